/*
 * Lets the user map material names from an IFC import to Strakon material numbers and stores those
 * mappings in ifcmaterial.xml. ShowDialog reads the file and builds one row per imported name,
 * reusing stored numbers and giving unmatched names -1. It then opens the grid, where only the
 * Strakon column can be edited, through Strakon's material dialog. After OK, the chosen numbers
 * are written back into the caller's dictionary, with untranslated rows taking the default
 * material. The file is then rewritten, keeping stored entries that were not shown, unless reading
 * it failed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using Fensarex.StrakonUtil;
using System;
using System.ComponentModel;
using Services = Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
	public class IfcMaterialModel : ImportTranslationFileDialog {
		private const int _ifcMaterialColumnIndex = 0;
		/// <summary>
		/// This is the only column listed as editable; the IFC name column stays read-only.
		/// </summary>
		private const int _strakonMaterialColumnIndex = 1;
		
		private readonly string _fileName;

		public IfcMaterialModel(string fileName, int defaultValue) : base(defaultValue, Mode.IFCMATERIAL) {
			InitDataGridViewColumns();
			Text = ImportTranslationFileStrings.MaterialSettings;
			_fileName = fileName;

			_bindingList = new SortableBindingList<IfcMaterialView>();

			_editableColumnIndices = new List<int> { _strakonMaterialColumnIndex };
		}

		private void InitDataGridViewColumns() {
			var columns = new List<DataGridViewColumn>();

			// The second arguments match the IfcMaterialView property names IfcMaterialName and
			// StrakonMaterialName.
			columns.Add(CreateDataGridViewColumn(
				"_ifcMaterialColumn",
				"IfcMaterialName",
				ImportTranslationFileStrings.IfcMaterial,
				new DataGridViewTextBoxCell(),
				-1));
			columns.Add(CreateDataGridViewColumn(
				"_strakonMaterialColumn",
				"StrakonMaterialName",
				ImportTranslationFileStrings.StrakonMaterial,
				new DataGridViewTextBoxCell(),
				-1));

			InitDataGridViewColumns(columns);
		}

		private void FillBindingList(IfcMaterials materials) {
			foreach(var material in materials.Items) {
				_bindingList.Add(new IfcMaterialView(material));
			}
		}
		
		/// <summary>
		/// Starts from the row's current number, which the Strakon material dialog may change by
		/// reference. The method always reports success.
		/// </summary>
		protected override bool GetNewValue(int valueIndex, out int value) {
			// Get value for the chosen material from Strakon
			value = (_bindingList[valueIndex] as IfcMaterialView).StrakonMaterialNumber;
			Services.Strakon.ShowMaterialDialog(ref value);
			return true;
		}

		/// <summary>
		/// Assigns only on a real change, so no property-changed event is raised when the number is
		/// the same.
		/// </summary>
		protected override void SetNewValue(int valueIndex, int value) {
			if(value != (_bindingList[valueIndex] as IfcMaterialView).StrakonMaterialNumber) {
				(_bindingList[valueIndex] as IfcMaterialView).StrakonMaterialNumber = value;
			}
		}

		/// <summary>
		/// Updates only names that are already keys of the dictionary; rows for other names are
		/// ignored. For example, with default 5, a row "Concrete" still at -1 sets
		/// materials["Concrete"] to 5, while a row at 12 sets 12.
		/// </summary>
		private void GetAllTranslations(Dictionary<string, int> materials, ref int defaultMaterial) {
			int id = 0;
			defaultMaterial = _settingsModel.DefaultValue;
			foreach(IfcMaterialView material in _bindingList) {
				if(materials.ContainsKey(material.IfcMaterialName)) {
					id = material.StrakonMaterialNumber;
					if(id == -1) {
						// Material was added but not translated
						// --> Use default material
						id = defaultMaterial;
					}
					materials[material.IfcMaterialName] = id;
				}
			}

		}

		/// <summary>
		/// Rows numbered 0 or below are dropped. Stored entries whose names are not among the kept
		/// rows are appended. For example, stored A=3 and B=7 with rows A=4 and C=-1 give A=4 and
		/// B=7 in the saved file.
		/// </summary>
		private void SaveAllTranslations(IfcMaterials materialsFromFile) {
			IfcMaterials resultMaterials = new IfcMaterials();
			resultMaterials.Items = new List<IfcMaterial>();
			foreach(IfcMaterialView material in _bindingList) {
				// Skip materials without a valid translation
				if(material.StrakonMaterialNumber <= 0) {
					continue;
				}
				// Copies the row's edited values into its IfcMaterial before that object is saved.
				material.FromViewToModel();
				resultMaterials.Items.Add(material.Data);
			}
			
			IfcMaterials materialsToAdd = new IfcMaterials();
			// Get all materials from file that are not already
			// included in the list of the materials to save
			foreach(var item in materialsFromFile.Items) {
				if(!resultMaterials.Items.Exists(x => item.Name.Equals(x.Name))) {
					materialsToAdd.Items.Add(item);
				}
			}
			resultMaterials.Items.AddRange(materialsToAdd.Items);
			// The default material is saved with an empty name; only its id matters when the file
			// is read back.
			resultMaterials.DefaultMaterial = new IfcMaterial(_settingsModel.DefaultValue, string.Empty);
			
			IfcMaterials.SaveIfcMaterialFile(_fileName, resultMaterials);
		}
		
		/// <summary>
		/// The keys of ifcMaterials are the imported names, and their values are overwritten only
		/// when the user confirms. The method returns true for OK and false otherwise.
		/// </summary>
		public static bool ShowDialog(Dictionary<string, int> ifcMaterials, ref int defaultMaterial) {
			// Read file, get Translations from there
			string file;
			string directory;
			Services.Strakon.GetSystemPath(false, "material.sys", "", out directory);
			// A missing directory is logged and cleared, which selects the fallback path below.
			if(!Directory.Exists(directory)){
				nint log;
				Services.Strakon.LogGet("IfcMaterialModel", out log);
				Services.Strakon.LogError(log, "\"" + directory + "\" does not exist.");
				directory = string.Empty;
			}
			if(directory == string.Empty) {
				// Backup file
				file = @"C:\Temp\ifcmaterial.xml";
			} else {
				file = Path.Combine(directory, "ifcmaterial.xml");
			}
			IfcMaterials resultMaterials = new IfcMaterials();
			IfcMaterials materialsFromFile = IfcMaterials.ReadIfcMaterialFile(file);
			if(ifcMaterials.Count > 0) {
				int index;
				if(materialsFromFile != null && materialsFromFile.Items != null) {
					index = 0;
					bool someMaterialsNotFound = false;
					foreach(string ifcMaterial in ifcMaterials.Keys) {
						// Search for material from import file in translation file content
						if((index = materialsFromFile.Items.FindIndex(x => x.Name.Equals(ifcMaterial))) > -1) {
							// If found, add it to resulting material list
							resultMaterials.Items.Add(materialsFromFile.Items[index]);
						}else {
							// If not found add a new one to the resulting list
							resultMaterials.Items.Add(new IfcMaterial(-1, ifcMaterial));
							someMaterialsNotFound = true;
						}
					}
					// CompareTo orders only -1 entries against others, so this sort moves
					// untranslated rows to the top.
					if(someMaterialsNotFound) {
						// Not found materials are in the list now
						// --> Sort the resulting list
						resultMaterials.Items.Sort();
					}
				}else {
					foreach(string ifcMaterial in ifcMaterials.Keys) {
						resultMaterials.Items.Add(new IfcMaterial(-1, ifcMaterial));
					}
				}
			}
			// The file's default is used when its id is positive. A missing or unreadable file has
			// id 0, so the caller's defaultMaterial is used instead.
			var searchForDefaultMaterialFromFile = materialsFromFile.DefaultMaterial.Id > 0;
			var matDefaultMaterial = searchForDefaultMaterialFromFile ? materialsFromFile.DefaultMaterial.Id : defaultMaterial;
			var ifcMaterialModel = new IfcMaterialModel(file, matDefaultMaterial);
			ifcMaterialModel.FillBindingList(resultMaterials);
			if(ifcMaterialModel.ShowDialog() == DialogResult.OK) {
				// Get Translations from dialog
				ifcMaterialModel.GetAllTranslations(ifcMaterials, ref defaultMaterial);
				// An unreadable file is left untouched rather than replaced by the dialog
				// contents.
				if(!materialsFromFile.ReadFailed) {
					ifcMaterialModel.SaveAllTranslations(materialsFromFile);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Wraps one IfcMaterial for the grid. Edits change only the view's fields until
		/// FromViewToModel copies them back into Data.
		/// </summary>
		public class IfcMaterialView : ImportTranslationFileDataView {
			private string _ifcMaterial;
			private int _strakonMaterialNumber;

			public IfcMaterial Data { get; protected set; }

			public string IfcMaterialName {
				get {
					return _ifcMaterial;
				}
			}

			public string StrakonMaterialName {
				get {
					// Negative numbers, such as -1 for untranslated rows, show as a blank name.
					if(_strakonMaterialNumber < 0) {
						return string.Empty;
					}
					return Services.Strakon.GetMaterialName(_strakonMaterialNumber);
				}
			}

			/// <summary>
			/// Hidden from property-based display; the grid shows the resolved name instead.
			/// </summary>
			[Browsable(false)]
			public int StrakonMaterialNumber {
				get {
					return _strakonMaterialNumber;
				}
				set {
					_strakonMaterialNumber = value;
					// Raises the change for the name property so the displayed material name
					// refreshes.
					OnPropertyChanged("StrakonMaterialName");
				}
			}

			public IfcMaterialView(IfcMaterial material) {
				Data = material;
				FromModelToView();
			}

			public void FromViewToModel() {
				Data.Name = _ifcMaterial;
				Data.Id = _strakonMaterialNumber;
			}

			public void FromModelToView() {
				// Set data of the model to the displayed view
				_ifcMaterial = Data.Name;
				_strakonMaterialNumber = Data.Id;
			}
		}

		/// <summary>
		/// Root object for the XML file. Items are written as repeated IfcMaterial elements, and
		/// the default as a DefaultMaterial element.
		/// </summary>
		public class IfcMaterials {
			private List<IfcMaterial> _items = new List<IfcMaterial>();
			private IfcMaterial _defaultMaterial = new IfcMaterial();
			
			[XmlElement(Type = typeof(IfcMaterial), ElementName = "IfcMaterial")]
			public List<IfcMaterial> Items {
				get {
					return _items;
				}
				set {
					_items = value;
				}
			}

			[XmlElement(Type = typeof(IfcMaterial), ElementName = "DefaultMaterial")]
			public IfcMaterial DefaultMaterial {
				get {
					return _defaultMaterial;
				}
				set {
					_defaultMaterial = value;
				}
			}

			/// <summary>
			/// Set only when reading fails, and never written to the file.
			/// </summary>
			[XmlIgnore]
			internal bool ReadFailed { get; private set; }

			public IfcMaterials() {}
			
			/// <summary>
			/// A missing or unreadable file gives an empty list with a default material of id 0.
			/// An unreadable one is marked ReadFailed, so ShowDialog does not overwrite it.
			/// </summary>
			public static IfcMaterials ReadIfcMaterialFile(string fileName) {
				XmlSerializer serializer = new XmlSerializer(typeof(IfcMaterials));
				IfcMaterials result = new IfcMaterials();
				
				// If file exists, read settings for displayed view from it
				if(File.Exists(fileName)) {
					try {
						using(TextReader textReader = new StreamReader(fileName)) {
							result = (IfcMaterials)serializer.Deserialize(textReader);
						}
					}catch {
						// If reading data fails use default data
						result = new IfcMaterials { ReadFailed = true };
					}
				}
				return result;
			}
			
			public static void SaveIfcMaterialFile(string fileName, IfcMaterials data) {
				XmlSerializer serializer = new XmlSerializer(typeof(IfcMaterials));
				
				// StreamWriter replaces any existing file contents.
				using(TextWriter textWriter = new StreamWriter(fileName)) {
					serializer.Serialize(textWriter, data);
				}
			}
		}

		public class IfcMaterial: IComparable<IfcMaterial> {
			private int _id;
			private string _name;
			
			[XmlElement("id")]
			public int Id {
				get {
					return _id;
				}
				set {
					_id = value;
				}
			}
			
			[XmlElement("name")]
			public string Name {
				get {
					return _name;
				}
				set {
					_name = value;
				}
			}
			
			public IfcMaterial() {
				_id = 0;
				_name = "";
			}
			
			public IfcMaterial(int id, string name) {
				_id = id;
				_name = name;
			}

			/// <summary>
			/// Only -1 is ranked. For example, -1 against 4 gives -1, 4 against -1 gives 1, and 3
			/// against 5 gives 0.
			/// </summary>
			public int CompareTo(IfcMaterial other) {
				if(Id < other.Id && Id == -1) {
					return -1;
				}else if(Id > other.Id && other.Id == -1) {
					return 1;
				}else {
					return 0;
				}
			}
		}
	}
}
