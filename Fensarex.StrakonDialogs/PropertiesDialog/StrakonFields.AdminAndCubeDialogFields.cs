/*
 * Property-grid fields for a properties dialog: each shows a readable value and, when activated,
 * opens a host selection or settings dialog, writing the chosen value back and raising Changed.
 * The simple fields each wrap one host call, and most commit only on OK, a true result or a
 * non-empty result. The three cube fields keep element text, an element count, passive elements
 * read from a file, and offsets and rotation. They pass these to a stair model's Stairs dialogs
 * and copy them to and from GeneralCubeModel or StairPlacementData through FieldValuesFromData and
 * FieldValuesToData. While a cube dialog runs, their getters report no active elements.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.Editor;
using Fensarex.Util;
using Fensarex.DialogsBase;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonDialogs.TableSelect;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonUtil;
using Fensarex.StrakonInterfaces.Geometry3D;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.Geometry2D;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	/// <summary>
	/// String field whose value is a mesh chosen in the mesh admin dialog opened at _meshAdminPath.
	/// </summary>
	public class StrakonMeshField : DialogField<string>
	{
		string _meshAdminPath = string.Empty;

		public StrakonMeshField(PropertiesCategory category, string label, string help, string meshAdminPath)
			: base(category, label, help)
		{
			_meshAdminPath = meshAdminPath;
		}

		public override void ShowDialog()
		{
			string selectedValue = base.Value;
			// An empty string from the dialog counts as no selection and keeps the current Value.
			selectedValue = Exports.ShowMeshAdminDialog(_meshAdminPath, 0);
			if(selectedValue != string.Empty)
			{
				base.Value = selectedValue;
			}
		}
	}

	/// <summary>
	/// Stores a material number but displays the material name that Strakon resolves for it.
	/// </summary>
	public class StrakonMaterialField : DialogField<int>
	{
		public StrakonMaterialField(PropertiesCategory category, string label, string help)
			: base(category, label, help)
		{
		}

		public override object GetValueToDisplay()
		{
			return Strakon.GetMaterialName(Value);
		}

		public override void ShowDialog()
		{
			int val = base.Value;
			// The dialog edits a local copy by ref, and the result is written back whether or not
			// the user changed it.
			Strakon.ShowMaterialDialog(ref val);
			base.Value = val;
		}
	}

	/// <summary>
	/// Stores a font index; the two flags narrow which fonts the selection dialog offers.
	/// </summary>
	public class StrakonFontField : DialogField<int>
	{
		bool _onlyFontsForList;
		bool _onlyTTypeFonts;

		public StrakonFontField(PropertiesCategory category, string label, string help, bool onlyFontsForList = false, bool onlyTTypeFonts = false)
			: base(category, label, help)
		{
			_onlyFontsForList = onlyFontsForList;
			_onlyTTypeFonts = onlyTTypeFonts;
		}

		public override object GetValueToDisplay()
		{
			return Strakon.GetFont(Value);
		}

		public override void ShowDialog()
		{
			var fontDialog = new FontSelectionDialog(Value,_onlyFontsForList,_onlyTTypeFonts);
			// Only OK commits the index, so cancelling keeps the current font.
			if (fontDialog.ShowDialog() == DialogResult.OK)
				{
				Value = fontDialog.SelectedFontIndex;
				}
		}
	}

	/// <summary>
	/// Value is not used; the displayed name and the edited settings both belong to the host device
	/// identified by _device.
	/// </summary>
	public class StrakonOutputDeviceField : DialogField<string>
	{
		readonly StrakonOutputDevice _device;

		public StrakonOutputDeviceField(PropertiesCategory category, string label, string help, StrakonOutputDevice device)
			: base(category, label, help)
		{
			_device = device;
		}

		public override object GetValueToDisplay()
		{
			return Strakon.GetNameOfOutputDevice((int)_device);
		}

		public override void ShowDialog()
		{
			// The SwitchToOldStrakonDialog scope is disposed as soon as the host dialog returns,
			// even when it throws.
			using (new SwitchToOldStrakonDialog())
			{
				Strakon.ShowOutputDeviceDialog((int)_device);
			}
			// The host dialog returns no result, so the field is marked changed on every call.
			Changed = true;
		}
	}

	/// <summary>
	/// The DWG settings live in the host, so the grid shows only a fixed ellipsis and Changed comes
	/// from the dialog's result.
	/// </summary>
	public class StrakonDwgSettingsField : DialogField<string>
	{
		public StrakonDwgSettingsField(PropertiesCategory category, string label, string help)
			: base(category, label, help)
		{
		}

		public override object GetValueToDisplay()
		{
			return "...";
		}

		public override void ShowDialog()
		{
			string path = "Dateipfad";
			// The path variable is passed by ref, but its value afterwards is discarded.
			Changed = Strakon.ShowDxfDwgSettingsDialog(ref path, (int)DxfDwgSettings.Dwg);
		}
	}

	/// <summary>
	/// Same pattern as the DWG field, selecting the DXF variant of the shared settings dialog.
	/// </summary>
	public class StrakonDxfSettingsField : DialogField<string>
	{
		public StrakonDxfSettingsField(PropertiesCategory category, string label, string help)
			: base(category, label, help)
		{
		}

		public override object GetValueToDisplay()
		{
			return "...";
		}

		public override void ShowDialog()
		{
			string path = "Dateipfad";
			Changed = Strakon.ShowDxfDwgSettingsDialog(ref path, (int)DxfDwgSettings.Dxf);
		}
	}

	/// <summary>
	/// PDF settings are keyed by the parent category's label, and Changed is set unconditionally
	/// because the dialog returns nothing.
	/// </summary>
	public class StrakonPdfSettingsField : DialogField<string>
	{
		public StrakonPdfSettingsField(PropertiesCategory category, string label, string help)
			: base(category, label, help)
		{
		}

		public override object GetValueToDisplay()
		{
			return "...";
		}

		public override void ShowDialog()
		{
			Strakon.ShowPdfSettingsDialog(ParentCategory.Label);
			Changed = true;
		}
	}

	/// <summary>
	/// Editable text field whose value can also be picked as an address file; only OK commits the
	/// pick and marks a change.
	/// </summary>
	public class StrakonAddressDataDialogField : EditableDialogField<string>
	{
		public StrakonAddressDataDialogField(PropertiesCategory category, string label, string help)
			: base(category, label, help)
		{
		}

		public override void ShowDialog()
		{
			string selectedValue = base.Value;
			if (DialogResult.OK == AddressDataSelectDialog.SelectAddressFile(ref selectedValue))
			{
				Changed = true;
				base.Value = selectedValue;
			}
		}
	}

	/// <summary>
	/// Stores a hatch number and displays the hatch name looked up from it.
	/// </summary>
	public class StrakonHatchStylesField : DialogField<int>
	{
		public StrakonHatchStylesField(PropertiesCategory category, string label, string help)
			: base(category, label, help)
		{
		}

		public override object GetValueToDisplay()
		{
			return HatchingStylesDialog.GetHatchNameFromNumber(base.Value);
		}

		public override void ShowDialog()
		{
			int selectedValue = base.Value;
			// Value and Changed are touched only when the dialog reports a selection.
			if (Exports.ShowHatchingStylesDialog(ref selectedValue))
			{
				Changed = true;
				base.Value = selectedValue;
			}
		}
	}

	/// <summary>
	/// String field choosing one design hatch from the list the host currently provides.
	/// </summary>
	public class StrakonDesignHatchField : DialogField<string>
	{
		public StrakonDesignHatchField(PropertiesCategory category, string label, string help)
			: base(category, label, help)
		{
		}

		public override void ShowDialog()
		{
			string[] hatches = Strakon.GetDesignHatches();
			// The current value is preselected only when it is still in the host list; otherwise
			// the dialog starts with nothing selected.
			string[] preselectedValue = hatches.Contains(base.Value) ? (new string[] { base.Value }) : (new string[0]);
			string[] selectedValue = new string[0];
			if (Exports.ShowStringSelectValueSDialog(Strings.DesignHatchChoice, "DesignHatchSelect", hatches, hatches, 4, ref preselectedValue, ref selectedValue))
			{
				Changed = true;
				// The committed value is read from the first entry of preselectedValue, not from
				// selectedValue.
				base.Value = preselectedValue[0];
			}
		}
	}

	/// <summary>
	/// Edits a free text for the additional element kind given by _type; the result is written back
	/// unconditionally.
	/// </summary>
	public class StrakonAdditionalElementTextField : DialogField<string>
	{
		int _type;
		public StrakonAdditionalElementTextField(PropertiesCategory category, string label, string help, int type = 0)
			: base(category, label, help)
			{
			_type = type;
			}

			public override void ShowDialog()
			{
			string text = base.Value;
			Strakon.ShowAdditionalElementText(_type,ref text);
			base.Value = text;
			}
	}

	#region StrakonFileTypeDialogField - mit generischem FileType
	/// <summary>
	/// Field holding a file path and an alias picked through the editor's file dialog; the grid
	/// shows the file name without extension, plus the alias.
	/// </summary>
	public class StrakonFileTypeDialogField : TextWithFavoritesAndActionsField
	{
		FileType _fileType;
		string _path;
		string _name;
		string _alias;

		/// <summary>
		/// The setter keeps _name in step with the path, so display always reflects the current
		/// file.
		/// </summary>
		public string Path
		{
			get { return _path; }
			set
			{
				_path = value;
				NameFromPath(_path);
			}
		}
		public string Alias { get { return _alias; } set { _alias = value; } }

		public StrakonFileTypeDialogField(PropertiesCategory category, string label, string help, FileType fileType)
			: base(category, label, help, (ActionDescriptor)null)
		{
			_fileType = fileType;
			_path = "";
			_name = "";
			_alias = "";

			// Replaces the null descriptor given to the base with one action button that opens the
			// file dialog.
			ActionDescriptors = new ActionDescriptor[] { new ActionDescriptor(IconId12X12.StrakonIcons_80, new EventHandler(EventHandlerFileTypeDialogField)) };
		}

		void NameFromPath(string path) { _name = System.IO.Path.GetFileNameWithoutExtension(path); }

		public void EventHandlerFileTypeDialogField(object sender, EventArgs ea)
		{
			string activated = "";
			bool inactivateSceenCurves = true;
			EditorDialogs dlg = new EditorDialogs();
			// The dialog edits _path and _alias directly by ref, bypassing the Path setter, so
			// _name must be recomputed here after a successful selection.
			if(dlg.ShowSelectFileDialog(_fileType, ref _path, ref _alias, ref activated, null, inactivateSceenCurves))
			{
				NameFromPath(_path);
				Changed = true;
			}
		}

		/// <summary>
		/// Example: path "models/Stair.smd" with alias "A" shows "Stair [A]"; with an empty alias
		/// it shows "Stair". An empty name shows "" even when an alias is set.
		/// </summary>
		public override object GetValueToDisplay()
		{
			string name = "";
			if(_name != "")
			{
				name = _name;
				if(_alias != "")
				{
					name += " [" + _alias + "]";
				}
			}
			return name;
		}
	}
	#endregion

	/// <summary>
	/// Part type field storing the id; it shows the name and description and offers an action to
	/// pick another part type.
	/// </summary>
	public class ParttypeDescriptionField : TypedFieldWithFavoritesAndActions<int>
	{
		public ParttypeDescriptionField(PropertiesCategory category, string label, string help, ActionDescriptor actionDescriptor = null)
			: base(category, label, help, actionDescriptor)
		{
			// This overwrites the first descriptor, so the base constructor must already have
			// created the ActionDescriptors array with at least one slot.
			ActionDescriptors[0] = new ActionDescriptor(IconId12X12.StrakonIcons_80, new Action(PerformActionSelectParttype));
		}

		public override object GetValueToDisplay()
		{
			string name;
			string descr;
			Strakon.GetPartType(Value, out name, out descr);
			// Example: name "Beam" and description "Steel" display as "Beam;Steel".
			return string.Format("{0};{1}", name, descr);
		}

		/// <summary>
		/// Left empty, so activating a favorite does not change the part type id.
		/// </summary>
		protected override void SetFieldValueByActiveFavorit()
		{
		}


		void PerformActionSelectParttype()
		{
			int prid = Value;
			string name = null;
			// The name returned by the dialog is not used; only the id is kept.
			Strakon.ShowPartTypeAdministrationDialog(ref prid, out name);
			// Whatever id the part type dialog leaves in prid is taken, and that is the current
			// part type when the dialog leaves it unchanged.
			Value = prid;
		}

	}


	/// <summary>
	/// Field for elements added to a cube of a stair model; active elements are edited in the
	/// Stairs dialog and shown only as contains or contains no elements.
	/// </summary>
	public class StrakonAddElementsInCubeDialogField : TextWithFavoritesAndActionsField
	{
		FileType _fileType;
		string _activeElements;
		/// <summary>
		/// Stair model that supplies the application pointer and the preview calculation the dialog
		/// needs.
		/// </summary>
		FlexStairGeneralTypeModel _owningStairModel;
		/// <summary>
		/// True only while the cube dialog runs; the public getters then report an empty string and
		/// zero.
		/// </summary>
		bool _editingActiveElements;
		int _countActiveElements;
		string _passiveElements;
		/// <summary>
		/// Not set by the constructor, so it stays unassigned until UpdatePassiveElementsFromFile
		/// runs; the dialog handler reads its Abbreviation.
		/// </summary>
		Unit _unit;
		string _elementTypeToAdd;

		public string ActiveElements
		{
			get
			{
				if (_editingActiveElements)
					return "";
				else
					return _activeElements;
			}
			// Changed is raised only when the text really differs, so reloading identical data
			// does not mark the field dirty.
			set
			{
				if (_activeElements != value)
				{
					_activeElements = value;
					Changed = true;
				}
			}
		}
		public int CountActiveElements
		{
			get
			{
				if (_editingActiveElements)
					return 0;
				else
					return _countActiveElements;
			}
			// Same rule as ActiveElements: only a different count raises Changed.
			set
			{
				if (_countActiveElements != value)
				{
					_countActiveElements = value;
					Changed = true;
				}
			}
		}
		public string PassiveElements { get { return _passiveElements; } set { _passiveElements = value; } }
		Point3D _passiveOffset = new Point3D();

		public StrakonAddElementsInCubeDialogField(PropertiesCategory category, string label, string help, FileType fileType, FlexStairGeneralTypeModel owningStairModel, string elementTypeToAdd)
			: base(category, label, help, (ActionDescriptor)null)
		{
			_fileType = fileType;
			_activeElements = "";
			_passiveElements = "";
			_owningStairModel = owningStairModel;
			_elementTypeToAdd = elementTypeToAdd;
			_editingActiveElements = false;

			ActionDescriptors = new ActionDescriptor[] { new ActionDescriptor(IconId12X12.StrakonIcons_80, new EventHandler(EventHandlerStrakonAddElementsInCubeDialogField)) };
		}

		public void EventHandlerStrakonAddElementsInCubeDialogField(object sender, EventArgs ea)
		{
			// Without a valid application pointer the handler does nothing and no dialog opens.
			if (!_owningStairModel.HasValidApplicationPtr(true))
				return;

			// The flag is set before CalcPreview, so anything reading ActiveElements or
			// CountActiveElements during the preview or the dialog sees empty and zero.
			_editingActiveElements = true;
			_owningStairModel.CalcPreview(FlexStairGeneralTypeModel.StairPreviewType.PreviewType_CalcOnly);
			// The dialog writes the backing fields by ref, bypassing the setters, so Changed is
			// taken from the dialog's result instead.
			if (Stairs.ShowAddElementsInCubeDialog(ref _activeElements, ref _countActiveElements, _passiveElements, _elementTypeToAdd, ref _passiveOffset, _unit.Abbreviation, _owningStairModel.ApplicationPtr))
				Changed = true;
			_editingActiveElements = false;
		}

		public override object GetValueToDisplay()
		{
			// Reads through the getter, so while the dialog is open the field shows no elements.
			if (CountActiveElements > 0)
				return StrakonFieldsStrings.ContainsElements;
			else
				return StrakonFieldsStrings.ContainsNoElements;
		}

		/// <summary>
		/// Loads the whole file as passive element text and stores the offset and the unit whose
		/// abbreviation the dialog later receives.
		/// </summary>
		public void UpdatePassiveElementsFromFile(string smdFileName, double xOffset, double yOffset, double zOffset, Unit offsetUnit)
		{
			using (StreamReader sr = new StreamReader(smdFileName))
			{
				PassiveElements = sr.ReadToEnd();
			}

			_passiveOffset.X = xOffset;
			_passiveOffset.Y = yOffset;
			_passiveOffset.Z = zOffset;
			_unit = offsetUnit;
		}

		#region FieldValues 
		/// <summary>
		/// Uses the setters, so loading data that differs from the current values marks the field
		/// changed.
		/// </summary>
		internal void FieldValuesFromData(GeneralCubeModel data)
		{
			ActiveElements = data.Elements;
			CountActiveElements = data.CountElements;
		}

		/// <summary>
		/// Reads through the getters, so while the dialog is open empty text and a zero count are
		/// written out.
		/// </summary>
		internal void FieldValuesToData(ref GeneralCubeModel data)
		{
			data.Elements = ActiveElements;
			data.CountElements = CountActiveElements;
		}
		#endregion FieldValues 

	}

	/// <summary>
	/// Field placing an element set in a stair cube by a 2D offset and a rotation; the grid shows
	/// "x, y / angle".
	/// </summary>
	public class StrakonPlaceElementsInCubeDialogField : TextWithFavoritesAndActionsField
	{
		FileType _fileType;
		FlexStairGeneralTypeModel _owningStairModel;
		string _activeElements;
		bool _editingActiveElements;
		int _countActiveElements;
		string _passiveElements;
		Point3D _passiveOffset = new Point3D();
		/// <summary>
		/// Offset and rotation are kept in _unit and degrees and converted only for display.
		/// </summary>
		Point3D _offset = new Point3D();
		double _rotation;
		Unit _unit;
		Unit _displayedUnit;
		int _decimalPlaces;
		string _nameFlexpart;

		public string ActiveElements
		{
			get
				{
                if (_editingActiveElements)
                    return "";
				else
                    return _activeElements;
                }
			set
			{
				if (_activeElements != value)
				{
					_activeElements = value;
					Changed = true;
				}
			}
		}
		public int CountActiveElements
		{
			get
			{
				if (_editingActiveElements)
					return 0;
				else
					return _countActiveElements;
			}
			set
			{
				if (_countActiveElements != value)
				{
					_countActiveElements = value;
                    Changed = true;
				}
			}
		}
		public string PassiveElements { get { return _passiveElements; } set { _passiveElements = value; } }

		public string NameFlexpart { get { return _nameFlexpart; } set { _nameFlexpart = value; } }
		
		public StrakonPlaceElementsInCubeDialogField(PropertiesCategory category, string label, string help, FileType fileType, FlexStairGeneralTypeModel owningStairModel, string nameFlexpart,
            Unit unit, Unit displayedUnit, int decimalPlaces)
			: base(category, label, help, (ActionDescriptor)null)
		{
			_fileType = fileType;
			_activeElements = "";
			_passiveElements = "";
			_owningStairModel = owningStairModel;
			_editingActiveElements = false;
			_nameFlexpart = nameFlexpart;

			_unit = unit; //Einheit, in der die Zeitgliedelemente gelesen wurden === Basiseinheit
			_displayedUnit = displayedUnit; //die aktuell anzuzeigende Einheit
			_decimalPlaces = decimalPlaces; //Runden bzw. wieviele Stellen nach dem Komma angezeigt werden sollen

			ActionDescriptors = new ActionDescriptor[] { new ActionDescriptor(IconId12X12.StrakonIcons_80, new EventHandler(EventHandlerStrakonMoveElementsInCubeDialogField)) };
		}

		/// <summary>
		/// The placement name is the active element text if present, otherwise the flexpart name;
		/// with empty active text and _nameFlexpart "post" the name is "post".
		/// </summary>
		public StairPlacementData StairPlacementData()
		{
            string name = _activeElements.Length > 0 ? _activeElements : _nameFlexpart;
			return new StairPlacementData { Name = name, Offset = new Point2D { X = _offset.X, Y = _offset.Y }, RotationAngle = _rotation };
		}

		/// <summary>
		/// Looks for the first entry whose name matches this field's placement name and takes its
		/// offset and rotation; returns true only if a value differed and false when no entry
		/// matches.
		/// </summary>
		public bool UpdatePlacementData(StairPlacementDataList spdl)
		{
			foreach(var element in spdl.PlacementData)
			{
				string name = _activeElements.Length > 0 ? _activeElements : _nameFlexpart;
                if (element.Name == name)
				{
					bool changed = false;
					if(_offset.X != element.Offset.X || _offset.Y != element.Offset.Y || _rotation != element.RotationAngle)
					{
						// A placement change is reported as a visual change, not through the plain
						// Changed flag.
						SetChanged(true, ChangeKinds.Visual);
						changed = true;
					}
					_offset.X = element.Offset.X;
					_offset.Y = element.Offset.Y;
					_rotation = element.RotationAngle;
					return changed;
				}
			}
			return false;
		}

		public void EventHandlerStrakonMoveElementsInCubeDialogField(object sender, EventArgs ea)
		{
			if (!_owningStairModel.HasValidApplicationPtr(true))
				return;

			_editingActiveElements = true;
			_owningStairModel.CalcPreview(FlexStairGeneralTypeModel.StairPreviewType.PreviewType_CalcOnly);
			// The dialog receives the placement data of all elements from the model, and on
			// success the whole edited list goes back to the model.
			StairPlacementDataList spdlIn = _owningStairModel.GetPlacementData();
			if (Stairs.ShowMoveElementsInCubeDialog(ref spdlIn, _passiveElements, ref _passiveOffset, _unit.Abbreviation, _owningStairModel.ApplicationPtr))
			{
				Changed = true;
				_owningStairModel.UpdatePlacementData(spdlIn);
			}
			_editingActiveElements = false;
		}

		public override object GetValueToDisplay()
		{
			// Both offset parts are converted to the displayed unit and rounded to _decimalPlaces,
			// giving text such as "12.5, 30" before the rotation.
			string sOffset = string.Format("{0}, {1}", Math.Round(_unit.ConvertTo(_displayedUnit,_offset.X),_decimalPlaces), Math.Round(_unit.ConvertTo(_displayedUnit,_offset.Y),_decimalPlaces));
			string sRotation = string.Format("{0}", Unit.Degree.ConvertToAndRound(_rotation,Unit.Degree,Unit.Degree));
			return string.Format("{0} / {1}", sOffset, sRotation);
		}

		public override string GetLabelToDisplay(bool useIndentation)
			{
			string label = base.GetLabelToDisplay(useIndentation);
			// The displayed unit wins; when it is null the base unit is used, and with Unit.None
			// the label gets no abbreviations.
			Unit aktUnit = _displayedUnit ?? _unit;
			if(aktUnit != Unit.None)
				{
				// The unit abbreviation is added first, then " / " and the degree abbreviation,
				// matching the "offset / rotation" value layout.
				label = aktUnit.AddAbbreviation(label);
				label = Unit.Degree.AddAbbreviation(label + " / ");
				}
			return label;
			}

		/// <summary>
		/// Loads passive elements and offset like the add field, and also derives the active
		/// element name from the file name.
		/// </summary>
		public void UpdateElementsFromFile(string smdFileName, double xOffset, double yOffset, double zOffset, Unit offsetUnit)
		{
			string tmpName = smdFileName;

			using (StreamReader sr = new StreamReader(smdFileName))
			{
				PassiveElements = sr.ReadToEnd();
			}

			_passiveOffset.X = xOffset;
			_passiveOffset.Y = yOffset;
			_passiveOffset.Z = zOffset;
			_unit = offsetUnit;

            // Example: "dir/Cube.smd" with _nameFlexpart "post" becomes "dir/Cube.post.smd", so
            // ActiveElements becomes "cube.post.smd" after lowercasing.
            string newName = Path.ChangeExtension(tmpName,_nameFlexpart + Path.GetExtension(tmpName));
            ActiveElements = Path.GetFileName(newName).ToLowerInvariant();
		}

		#region FieldValues 
		/// <summary>
		/// Only offset and rotation are copied; the name stays as set by UpdateElementsFromFile or
		/// the constructor.
		/// </summary>
		internal void FieldValuesFromData(StairPlacementData data)
		{
			_offset.X = data.Offset.X;
			_offset.Y = data.Offset.Y;
			_rotation = data.RotationAngle;
		}

		internal void FieldValuesToData(ref StairPlacementData data)
		{
			data.Offset.X = _offset.X;
			data.Offset.Y = _offset.Y;
			data.RotationAngle = _rotation;
		}
		#endregion FieldValues 
	}

	/// <summary>
	/// Like the place field, but for treads of a winder stair: it also carries a target vector, a
	/// distance from the corner and the tread name.
	/// </summary>
	public class StrakonMoveTreadElementsInCubeDialogField : TextWithFavoritesAndActionsField
	{
		FileType _fileType;
		FlexStairBaseWinderModel _owningStairModel;
		string _activeElements;
		bool _editingActiveElements;
		int _countActiveElements;
		string _passiveElements;
		Point3D _passiveOffset = new Point3D();
		Point3D _offset = new Point3D();
		Point2D _targetVector = new Point2D();
		double _rotation;
		/// <summary>
		/// Starts at double.MinValue and is replaced only by FieldValuesFromData or a positive
		/// distance in UpdatePlacementData.
		/// </summary>
		double _projectedDistanceFromCorner;
		Unit _unit;
		Unit _displayedUnit;
		int _decimalPlaces;
		string _nameFlexpart;

		public string ActiveElements
		{
			get
			{
				if (_editingActiveElements)
					return "";
				else
					return _activeElements;
			}
			set
			{
				if (_activeElements != value)
				{
					_activeElements = value;
					Changed = true;
				}
			}
		}
		public int CountActiveElements
		{
			get
			{
				if (_editingActiveElements)
					return 0;
				else
					return _countActiveElements;
			}
			set
			{
				if (_countActiveElements != value)
				{
					_countActiveElements = value;
					Changed = true;
				}
			}
		}
		public string PassiveElements { get { return _passiveElements; } set { _passiveElements = value; } }
		
		public string NameFlexpart { get { return _nameFlexpart; } set { _nameFlexpart = value; } }

		public StrakonMoveTreadElementsInCubeDialogField(PropertiesCategory category, string label, string help, FileType fileType, FlexStairBaseWinderModel owningStairModel, string nameFlexpart,
            Unit unit, Unit displayedUnit, int decimalPlaces)
			: base(category, label, help, (ActionDescriptor)null)
		{
			_fileType = fileType;
			_activeElements = "";
			_passiveElements = "";
			_owningStairModel = owningStairModel;
			_editingActiveElements = false;
			_nameFlexpart = nameFlexpart;
			_projectedDistanceFromCorner = double.MinValue;

			_unit = unit; //Einheit, in der die Zeitgliedelemente gelesen wurden === Basiseinheit
			_displayedUnit = displayedUnit; //die aktuell anzuzeigende Einheit
			_decimalPlaces = decimalPlaces; //Runden bzw. wieviele Stellen nach dem Komma angezeigt werden sollen

			ActionDescriptors = new ActionDescriptor[] { new ActionDescriptor(IconId12X12.StrakonIcons_80, new EventHandler(EventHandlerStrakonMoveTreadElementsInCubeDialogField)) };
		}

		/// <summary>
		/// Builds a snapshot of the current tread placement, with the same name fallback as the
		/// place field; UpdatePlacementData compares against it.
		/// </summary>
		public StairPlacementData TreadPlacementData()
		{
            string name = _activeElements.Length > 0 ? _activeElements : _nameFlexpart;
			return new StairPlacementData { Name = name, Offset = new Point2D { X = _offset.X, Y = _offset.Y }, RotationAngle = _rotation,
									TargetVector=new Point2D{X=_targetVector.X,Y=_targetVector.Y}, DistanceFromCorner=_projectedDistanceFromCorner};
		}

		/// <summary>
		/// Returns false for null or an equal placement. Otherwise it copies every value, including
		/// the name into the backing field without raising Changed, and reports a visual change.
		/// </summary>
		public bool UpdatePlacementData(StairPlacementData tpd)
		{
			if (tpd == null)
				return false;

			//is it changed?
			if (TreadPlacementData().isEqual(tpd))
				return false;

			//we have to update
			SetChanged(true, ChangeKinds.Visual);
			_offset.X = tpd.Offset.X;
			_offset.Y = tpd.Offset.Y;
			_rotation = tpd.RotationAngle;
			_targetVector.X = tpd.TargetVector.X;
			_targetVector.Y = tpd.TargetVector.Y;
			_activeElements = tpd.Name;
			// A zero or negative distance leaves the previous distance in place.
			if(tpd.DistanceFromCorner > 0)
				_projectedDistanceFromCorner = tpd.DistanceFromCorner;
			return true;
		}

		public void EventHandlerStrakonMoveTreadElementsInCubeDialogField(object sender, EventArgs ea)
		{
			if (!_owningStairModel.HasValidApplicationPtr(true))
				return;

			_editingActiveElements = true;
			//die vorderen/hinteren Tritte ausfüllen, damit der Benutzer sieht, wovon er abstandhalten möchte
			double extLeft, extRight;
			bool leftTreadModified = _owningStairModel.IsFirstTreadModified(out extLeft);
			bool rightTreadModified = _owningStairModel.IsLastTreadModified(out extRight);
			bool tmpchangedFlagStairs = false;
			// Only treads whose modification extent is negative are switched off, and the same two
			// conditions are passed back on re-enable, so only those treads are restored.
			if ((leftTreadModified && extLeft < 0) || (rightTreadModified && extRight < 0))
			{
				tmpchangedFlagStairs = true;
				_owningStairModel.DisableFirstLastTreadModify((leftTreadModified && extLeft < 0), (rightTreadModified && extRight < 0));
			}
			_owningStairModel.CalcPreview(FlexStairGeneralTypeModel.StairPreviewType.PreviewType_CalcOnly);
			//die vorderen/hinteren Tritte zurückstellen
			if (tmpchangedFlagStairs == true)
				_owningStairModel.EnableFirstLastTreadModify((leftTreadModified && extLeft < 0), (rightTreadModified && extRight < 0));

			// The dialog edits the tread placement list by ref, and the model receives the edited
			// list only when the dialog reports success.
			StairPlacementDataList spdlIn = _owningStairModel.GetTreadPlacementData(true);
			if (Stairs.ShowMoveTreadsInCubeDialog(ref spdlIn, _owningStairModel.OutsideFacePrefix(), _passiveElements, ref _passiveOffset, _unit.Abbreviation,
				_owningStairModel.ApplicationPtr))
			{
				Changed = true;
				_editingActiveElements = false; //dann werden auch die freien Tritte angelegt ...
				_owningStairModel.UpdateTreadPlacementData(spdlIn);
			}
			_editingActiveElements = false;
		}

		public override object GetValueToDisplay()
		{
			string sOffset = string.Format("{0}, {1}", Math.Round(_unit.ConvertTo(_displayedUnit,_offset.X),_decimalPlaces), Math.Round(_unit.ConvertTo(_displayedUnit,_offset.Y),_decimalPlaces));
			string sRotation = string.Format("{0}",Unit.Degree.ConvertToAndRound(_rotation,Unit.Degree,Unit.Degree));
			return string.Format("{0} / {1}", sOffset, sRotation);
		}

		public override string GetLabelToDisplay(bool useIndentation)
			{
			string label = base.GetLabelToDisplay(useIndentation);
			Unit aktUnit = _displayedUnit ?? _unit;
			// Builds the label the same way as the place field, so unit and degree abbreviations
			// match the "offset / rotation" value.
			if(aktUnit != Unit.None)
				{
				label = aktUnit.AddAbbreviation(label);
				label = Unit.Degree.AddAbbreviation(label + " / ");
				}
			return label;
			}

		/// <summary>
		/// Unlike the place field, this loads only passive elements and offset; the active tread
		/// name is left untouched.
		/// </summary>
		public void UpdateElementsFromFile(string smdFileName, double xOffset, double yOffset, double zOffset, Unit offsetUnit)
		{
			using (StreamReader sr = new StreamReader(smdFileName))
			{
				PassiveElements = sr.ReadToEnd();
			}

			_passiveOffset.X = xOffset;
			_passiveOffset.Y = yOffset;
			_passiveOffset.Z = zOffset;
			_unit = offsetUnit;
		}

		#region FieldValues 
		/// <summary>
		/// Copies every placement value, including name and corner distance, so together with
		/// FieldValuesToData it round-trips the whole StairPlacementData.
		/// </summary>
		internal void FieldValuesFromData(StairPlacementData data)
		{
			_offset.X = data.Offset.X;
			_offset.Y = data.Offset.Y;
			_rotation = data.RotationAngle;
			_targetVector.X = data.TargetVector.X;
			_targetVector.Y = data.TargetVector.Y;
			_activeElements = data.Name;
			_projectedDistanceFromCorner = data.DistanceFromCorner;
		}

		internal void FieldValuesToData(ref StairPlacementData data)
		{
			data.Offset.X = _offset.X;
			data.Offset.Y = _offset.Y;
			data.RotationAngle = _rotation;
			data.TargetVector.X = _targetVector.X;
			data.TargetVector.Y = _targetVector.Y;
			data.Name = _activeElements;
			data.DistanceFromCorner = _projectedDistanceFromCorner;
		}
		#endregion FieldValues 
	}
}
