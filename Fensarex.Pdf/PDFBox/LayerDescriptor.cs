/*
 * Builds a tree of named, titled layers: AddLayer appends a child and sets its Owner to this
 * layer, and Layers returns a new array of the children on each read.
 */
using System.Collections.Generic;

namespace Fensarex.Pdf.PDFBox;

public class LayerDescriptor
{
	public LayerDescriptor Owner { get; private set; }

	public string Name { get; private set; }

	public string Title { get; private set; }

	public LayerDescriptor[] Layers => _layers.ToArray();

	private List<LayerDescriptor> _layers = new List<LayerDescriptor>();

	public LayerDescriptor(string name, string title)
	{
		Name = name;
		Title = title;
	}

	public void AddLayer(LayerDescriptor layer)
	{
		layer.Owner = this;
		_layers.Add(layer);
	}
}
