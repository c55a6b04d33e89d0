/*
 * Holds one set of drawing parameters: the transform matrix, a clip rectangle, stroke and fill
 * color spaces and colors, text settings, line style and several loosely typed settings. Clone
 * builds a new instance and copies every public instance property onto it by reflection. The copy
 * gets its own Matrix, while all other values are assigned as they are.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;

namespace Fensarex.Pdf.PDFBox;

internal class GraphicsState : ICloneable
{
	public enum ColorSpace
	{
		DeviceGray,
		DeviceRGB,
		DeviceCMYK
	}

	public enum TextRenderingModes
	{
		Fill,
		Stroke,
		FillThenStroke,
		NeitherFillNonStroke,
		FillAndAddToPathForClipping,
		StrokeAndAddToPathForClipping,
		FillThenStrokeAndAddToPathForClipping,
		AddToPathForClipping
	}

	public Matrix CTM { get; set; }

	public Rectangle ClippingPath { get; set; }

	public ColorSpace ColorSpaceForStrokingOperations { get; set; }

	public ColorSpace ColorSpaceForNonStrokingOperations { get; set; }

	public Color ColorForStrokingOperations { get; set; }

	public Color ColorForNonStrokingOperations { get; set; }

	public object TextState { get; set; }

	public float CharacterSpacing { get; set; }

	public float WordSpacing { get; set; }

	public float TextHorizontalScaling { get; set; }

	public float? TextLeading { get; set; }

	public float FontSize { get; set; }

	public TextRenderingModes TextRenderingMode { get; set; }

	public float TextRise { get; set; }

	public float LineWidth { get; set; }

	public int LineCap { get; set; }

	public int LineJoin { get; set; }

	public float MiterLimit { get; set; }

	public object DashPattern { get; set; }

	public object RenderingIntent { get; set; }

	public bool StrokeAdjustment { get; set; }

	public object BlendMode { get; set; }

	public object SoftMask { get; set; }

	public float AlphaConstant { get; set; }

	public bool AlphaSource { get; set; }

	public bool OverPrint { get; set; }

	public float OverPrintMode { get; set; }

	public object BlackGeneration { get; set; }

	public object UnderColorRemoval { get; set; }

	public object Transfer { get; set; }

	public object Halftone { get; set; }

	public float Flatness { get; set; }

	public float Smoothness { get; set; }

	public GraphicsState()
	{
		// CTM starts as an identity matrix. Clone calls Clone on it, so it must not be null when
		// Clone runs.
		CTM = new Matrix();
	}

	public object Clone()
	{
		GraphicsState graphicsState = new GraphicsState();
		foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
		{
			object value = property.GetValue(this, null);
			// CTM is matched by name, so renaming the property would make Clone share the matrix
			// instead of copying it.
			if (property.Name == "CTM")
			{
				graphicsState.CTM = (value as Matrix).Clone();
			}
			else
			{
				// Float, enum, Color and Rectangle values are copied, while object-typed
				// properties such as DashPattern end up referencing the same objects in both
				// states.
				property.SetValue(graphicsState, value, null);
			}
		}
		return graphicsState;
	}
}
