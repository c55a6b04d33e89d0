using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs 
{
	/// <summary>
	/// Beinhaltet die von PdfTranslationFileLayerView realisierte IView, fuer
	/// die Anzeige alle Zeilen einer pdi Datei. (narrowing auf LayerEntriesType)
	/// </summary>
	public class PdfImportTranslationFileLayerDialog : ImportTranslationFileLayerDialog 
	{

		#region Attributes

		private PdfStrakonMapType		_psMapForAssignment;
		private PdfStrakonMapType		_defaultPSMap;
		private string					_pdiFilePath;
		private PropertiesDialog.AssignmentsRangeFlag _flag;
		#endregion
		#region Properties


		protected override string ImportLayerColumnName
		{
			get { return PdfImportTranslationDialogsStrings.PdfLayerName; }
		}
		#endregion
		#region constructor
		/// <summary>
		/// Dialogkonstruktor
		/// </summary>
		/// <param name="pdiFilePath">der komplette Dateipfad zur importierten .pdi; dient nur der Anzeige</param>
		/// <param name="psMap">Referenz</param>
		/// <param name="flag">Wert gibt Auskunft, ob es sich um lokale oder globale Einstellungen handelt.</param>
		public PdfImportTranslationFileLayerDialog(string pdiFilePath, ref PdfStrakonMapType psMap, PropertiesDialog.AssignmentsRangeFlag flag)
		{
			// Only the file name goes into the title. The full path is kept because
			// FillBindingList rereads the .pdi file from it.
			this.Text			= PdfImportTranslationDialogsStrings.PdfImportTranslationFileLayerDialogTitle + " - " + Path.GetFileName(pdiFilePath);
			_pdiFilePath		= pdiFilePath;
			_psMapForAssignment = psMap;
			_flag				= flag;

			// In a map that holds only layer assignments, the sixth grid column is hidden.
			if (psMap.Flags == PdfStrakonMapType.TranslationFileFlag.LayerAssignment)
				_dataGridView.Columns[5].Visible = false; 

			// The list must exist before FillBindingList, which clears it and adds to it.
			_bindingList = new SortableBindingList<PdfTranslationFileLayerView>();
			FillBindingList();
		}
		#endregion
		#region Event handler
		/// <summary>
		/// Die vom DataGridView validierten Daten werden an das ModelObject weiter gereicht.
		/// Anschliessend wird das Dialogresultat auf OK gesetzt.
		/// </summary>
		/// <param name="sender">absender</param>
		/// <param name="e">argumente</param>
		protected override void HandleOkButtonClick(object sender, System.EventArgs e)
		{
			// die Daten am Model abliefern
			foreach (PdfTranslationFileLayerView v in _bindingList)
				v.FromViewToModel();
			// Defaultlayer am Model abliefern
			if (_psMapForAssignment != null)
			{
				// LayerItems is created here so the default layer number can be stored even when
				// the map had no layer section.
				if (_psMapForAssignment.LayerItems == null)
					_psMapForAssignment.LayerItems = new LayerEntriesType();
				_psMapForAssignment.LayerItems.DefaultStrakonLayerNum = _defaultStrakonLayerNum;
			}
			// anschliessend die Default-Abarbeitung
			base.HandleOkButtonClick(sender, e);
		}
		#endregion

		/// <summary>
		/// Fuellt den verwendeten BindingList mit Values.
		/// </summary>
		private void FillBindingList()
		{
			if (_psMapForAssignment != null && _psMapForAssignment.LayerItems != null)
			{
				_bindingList.Clear();
				// Only when differences are observed is the .pdi file reloaded as a default map. Rows that
				// are already in that map are left out of the grid. Other ranges show every row.
				if (_flag == PropertiesDialog.AssignmentsRangeFlag.ObserveDifference) 
				{
					_defaultPSMap = PdfStrakonMapType.FromXml(_pdiFilePath);
				}

				// Must run before nextStrakonLayer is seeded from the default layer number.
				SetDefaultStrakonLayerNum();

				// With no entries, the default number is still set and the grid stays empty.
				if (_psMapForAssignment.LayerItems.Items == null)
					return;

				// The search for free numbers starts at the default layer number and only moves
				// forward. Example: with default 10 and layers 10 and 11 in use, the first
				// unmatched PDF layer gets 12 and the next search starts at 13.
				int nextStrakonLayer = _defaultStrakonLayerNum;
				foreach (LayerEntryType xmlLayer in _psMapForAssignment.LayerItems.Items)
				{
					bool existsInDefaultMap = false;
					if (_defaultPSMap != null && _defaultPSMap.LayerItems != null && _defaultPSMap.LayerItems.Items != null)
					{
						// The caption comparison is ordinal and case-sensitive.
						existsInDefaultMap = _defaultPSMap.LayerItems.Items.Exists(x => x.PdfLayer.Caption.Equals(xmlLayer.PdfLayer.Caption));
					}

					if (existsInDefaultMap == false)
					{
						string strakonLayerName = string.Empty;
						if (xmlLayer.StrakonLayer == null)
						{
							xmlLayer.StrakonLayer = new StrakonLayerType();

							// wenn Liste der Strakonlayer's genauso viele Elemente wie die erlaubte Menge hat, dann setze den letzten Stralayer
							if (_layerList.Items.Count == MAX_LAYER_COUNT)
							{
								xmlLayer.StrakonLayer.Number = _layerList.Items[MAX_LAYER_COUNT-1].Number;
								xmlLayer.StrakonLayer.Name = _layerList.Items[MAX_LAYER_COUNT-1].Text;
							}
							// Layercontainer ist noch nicht voll
							else
							{
								// versuche den gleichen Layer in Strakon zu finden
								int index = _layerList.Items.FindIndex(l => l.Text.Equals(xmlLayer.PdfLayer.Caption));
								if (index > -1)
								{
									xmlLayer.StrakonLayer.Number = _layerList.Items[index].Number;
									xmlLayer.StrakonLayer.Name = _layerList.Items[index].Text;
								}
								// wenn nicht gefunden
								else
								{
									// versuche einen Layer zu finden, der noch nicht belegt ist
									while (nextStrakonLayer < MAX_LAYER_COUNT)
									{
										if (LayerNumberInUse(nextStrakonLayer) == false)
										{
											xmlLayer.StrakonLayer.Number = nextStrakonLayer;
											xmlLayer.StrakonLayer.Name = xmlLayer.PdfLayer.Caption;
											xmlLayer.NewLayer = true;
											_newLayers.Add(new Layer { Number = nextStrakonLayer, Text = xmlLayer.PdfLayer.Caption });
											nextStrakonLayer ++;
											break;
										}

										nextStrakonLayer ++;
									}

									// wenn alle Layer im Container belegt sind
									if (string.IsNullOrEmpty(xmlLayer.StrakonLayer.Name))
									{
										// ordne den pdflayer in den letzten zugewiesenen neuen Strakonlayer ein
										if (_newLayers.Count > 0)
										{
											// The remaining PDF layers share the most recently
											// created new layer. Only if no new layer was created
											// do they go to the first entry of the layer list.
											xmlLayer.StrakonLayer.Number = _newLayers[_newLayers.Count - 1].Number;
											xmlLayer.StrakonLayer.Name   = _newLayers[_newLayers.Count - 1].Text;
											xmlLayer.NewLayer = true;
										}
										// ordne den Pdflayer in den Strakonlayer mit der Nummer 1 ein
										else
										{
											xmlLayer.StrakonLayer.Number = _layerList.Items[0].Number;
											xmlLayer.StrakonLayer.Name = _layerList.Items[0].Text;
										}
									}
								}
							}
						}
						// Zeichenschicht ist Importspezifisch
						else if (LayerNumberInLayerList(xmlLayer.StrakonLayer.Number, out strakonLayerName))
						{
							xmlLayer.StrakonLayer.Name = strakonLayerName;
						}
						// Zeichenschicht ist vom Exporteur als neue Zeichenschicht erfasst worden
						else if (LayerNumberInNewLayerList (xmlLayer.StrakonLayer.Number, out strakonLayerName))
						{
							xmlLayer.StrakonLayer.Name = strakonLayerName;
							xmlLayer.NewLayer = true;
						}
						// Der vom Exporteur exportierte Layer existiert nicht in der Zeichenschicht- oder NeuerZeichenschichtmenge
						else
						{
							// fuege den Layer als neu im View ein.
							_newLayers.Add(new Layer {Number = xmlLayer.StrakonLayer.Number, Text = xmlLayer.StrakonLayer.Name});
							xmlLayer.NewLayer = true; 
						}

						// The assignments above are already written into the model entry here,
						// before OK is pressed.
						PdfTranslationFileLayerView v = new PdfTranslationFileLayerView {DataSource = xmlLayer};
						v.FromModelToView();
						_bindingList.Add(v);
					}
				}	// foreach
			}
		}

		
		private void SetDefaultStrakonLayerNum()
		{
			// The document default from the .pdi file takes priority over the map being edited.
			if (_defaultPSMap != null && _defaultPSMap.LayerItems != null) // document default
				_defaultStrakonLayerNum = _defaultPSMap.LayerItems.DefaultStrakonLayerNum;			
			else if (_psMapForAssignment != null || _psMapForAssignment.LayerItems != null) // fallback, it a property
				_defaultStrakonLayerNum = _psMapForAssignment.LayerItems.DefaultStrakonLayerNum;
		}

		/// <summary>
		/// Changes go into the passed map object itself. The result only tells whether OK was
		/// pressed.
		/// </summary>
		public static bool ShowDialog (string pdiFilePath, PdfStrakonMapType psMapForAssignment, PropertiesDialog.AssignmentsRangeFlag flag)
		{
			PdfImportTranslationFileLayerDialog d = new PdfImportTranslationFileLayerDialog(pdiFilePath, ref psMapForAssignment, flag);
			return d.ShowDialog() == DialogResult.OK;
		}


		/// <summary>
		/// View auf  dei Zeile einer Pdf-Exporttabelle fuer die Anzeige von Layer-Eintraegen (LayerEntryType)
		/// </summary>
		public class PdfTranslationFileLayerView : ImportTranslationFileLayerView
		{
			public LayerEntryType DataSource { get; set; }

			#region methods
			/// <summary>
			/// Daten werden vom View ins Modelobjekt uebertragen.
			/// </summary>
			public void FromViewToModel()
			{
				if (DataSource == null)
					return;
				DataSource.Import				= _import;
				// StrakonLayer is non-null for every row shown, because FillBindingList creates or
				// keeps it before adding the view.
				DataSource.StrakonLayer.Number	= _assignedStrakonLayerNumber;
				DataSource.StrakonLayer.Name	= _assignedStrakonLayerName;
				DataSource.NewLayer				= NewLayer;
			}
			/// <summary>
			/// Daten werden vom Modelobjekt zum View uebertragen.
			/// </summary>
			public void FromModelToView()
			{
				if (DataSource == null)
					return;
				_importLayerName				= DataSource.PdfLayer.Caption;
				_import							= DataSource.Import;     
				_assignedStrakonLayerNumber		= DataSource.StrakonLayer.Number;
				_assignedStrakonLayerName		= DataSource.StrakonLayer.Name;
				NewLayer						= DataSource.NewLayer;
			}
			#endregion
		}
	}
}
