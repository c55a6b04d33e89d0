/*
 * Edits a list of property definitions in a data grid bound to a BindingList and copies them
 * between that list and a property container. FromContainerToDefinitions fills the list from the
 * container, FromDefinitionsToContainer writes it back, and grid edits, row moves and pool or
 * favourites dialogs change the list in between. SetColumns(bool) must run before editing, because
 * the grid handlers read the column fields it assigns, and PreDefined decides whether those
 * columns are read-only text columns or editable combo and button columns. Unit abbreviations
 * added here are announced through AddItemsToAbbreviationComboBox so that other instances can
 * merge them through UpdateAbbreviationComboBox, with the free-input entry kept last.
 * GetPropertiesFromDialog asks the host for the properties it currently holds, filtered by field
 * type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Fensarex.Util;
using Fensarex.Imagery;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Editor;

namespace Fensarex.StrakonDialogs.Controls
{
	public class PropertiesDefinitionControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Round trip to the host: the control fills Filter, raises GetPropertiesFromDialog, and
		/// then reads the properties that the handlers put into Properties.
		/// </summary>
		public class PropertiesFromDialogEA : EventArgs
		{
			public List<Fensarex.Editor.Property> Properties { get; private set; }
			public PropertiesDefinitionDialog.FieldType[] Filter { get; private set; }

			/// <summary>
			/// Duplicate filter entries are dropped, so passing Integer, Double, Integer leaves a
			/// Filter of two types.
			/// </summary>
			public PropertiesFromDialogEA(params PropertiesDefinitionDialog.FieldType[] filterElements)
			{
				Properties = new List<Fensarex.Editor.Property>();
				IEnumerable<PropertiesDefinitionDialog.FieldType> filterUnique = filterElements.Distinct();
				Filter = filterUnique.ToArray();
			}
		}

		/// <summary>
		/// Handlers should add the host's properties whose type is in args.Filter to
		/// args.Properties. The control uses them to pick free default names and as the choices for
		/// formula insertion.
		/// </summary>
		[Browsable(true)]
		public event EventHandler<PropertiesFromDialogEA> GetPropertiesFromDialog;

		/// <summary>
		/// Carries unit abbreviations that one control has added to its unit column.
		/// </summary>
		public class AddItemsToAbbreviationComboBoxEA : EventArgs
		{
			public List<string> Items { get; private set; }

			public AddItemsToAbbreviationComboBoxEA(List<string> items)
			{
				// Copies the caller's list, so later changes to that list do not reach the
				// handlers.
				Items = new List<string>(items);
			}
		}

		/// <summary>
		/// Raised after this control adds unit abbreviations to its own combo column, so that other
		/// instances can take them over through UpdateAbbreviationComboBox.
		/// </summary>
		public event EventHandler<AddItemsToAbbreviationComboBoxEA> AddItemsToAbbreviationComboBox;

		/// <summary>
		/// The container that FromContainerToDefinitions reads and FromDefinitionsToContainer
		/// overwrites.
		/// </summary>
		private PropertyContainer _propertyContainer;
		/// <summary>
		/// Source of the existing property entries for the pool button, the name/type check and the
		/// expression dialog.
		/// </summary>
		private PropertyPool _propertyPool;
		private PropertyMetadataProvider _metadataProvider;

		/// <summary>
		/// Row source of the grid. Swapping, inserting or replacing items here moves the grid rows
		/// directly.
		/// </summary>
		private BindingList<PropertiesDefinitionDialog.PropertyDefinition> _items;

		public PropertiesDefinitionControl()
		{
			InitializeComponent();

			_items = new BindingList<PropertiesDefinitionDialog.PropertyDefinition>();
			// Binding the grid to the list makes each grid row show the definition at the same
			// index.
			_dataGridView.DataSource = _items;

			// Hands MakeUniqueStringDelegate to every definition added later, including rows the
			// user creates in the grid.
			_items.ListChanged += _items_ListChanged;

			// The remaining grid handlers are wired in InitializeComponent. These three are
			// attached here.
			_dataGridView.EditingControlShowing += _dataGridView_EditingControlShowing;
			_dataGridView.RowValidating += _dataGridView_RowValidating;

			_dataGridView.CellBeginEdit += _dataGridView_CellBeginEdit;
		}

		/// <summary>
		/// Handler meant for other instances' AddItemsToAbbreviationComboBox events. It merges
		/// their new units into this control's unit column. For example, with [m, kg, FreeInput]
		/// and incoming [cm, m], the column becomes [m, kg, cm, FreeInput].
		/// </summary>
		public void UpdateAbbreviationComboBox(object sender, AddItemsToAbbreviationComboBoxEA e)
		{
			// Own events are ignored, because the units were already added to this column before
			// the event was raised.
			if (sender == this) return;
			// In PreDefined mode the unit column is a read-only text column with no item list.
			if (_colUnitAbbreviation is DataGridViewTextBoxColumn) return;

			// Remove the FreeInput first, and add it again later.
			int freeInputPos = (_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.IndexOf(Strings.FreeInput);
			(_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.RemoveAt(freeInputPos);

			// Only entries the column does not yet hold are appended, so repeated announcements
			// cause no duplicates.
			foreach (string item in e.Items)
			{
				if (!(_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Contains(item))
				{
					(_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Add(item);
				}
			}

			// Free input again at the end
			(_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Add(Strings.FreeInput);
		}

		/// <summary>
		/// When a row loses focus with an empty or whitespace-only name, it gets a default name of
		/// the form "&lt;Strings.Property&gt; n". n is the smallest number no property from the
		/// host uses yet. For example, if the host returns "… 0" and "… 1", the row gets "… 2".
		/// </summary>
		private void _dataGridView_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			// The grid's trailing new row has no item in _items yet and is skipped.
			if (e.RowIndex >= _items.Count) return;
			if (!string.IsNullOrEmpty(_items[e.RowIndex].Name) && !string.IsNullOrWhiteSpace(_items[e.RowIndex].Name)) return;

			// Asks for properties of seven field types, so the numbering sees every name of those
			// types.
			PropertiesFromDialogEA args = new PropertiesFromDialogEA(
				new PropertiesDefinitionDialog.FieldType[]
				{
					PropertiesDefinitionDialog.FieldType.Integer,
					PropertiesDefinitionDialog.FieldType.Double,
					PropertiesDefinitionDialog.FieldType.DoubleFormula,
					PropertiesDefinitionDialog.FieldType.Bool,
					PropertiesDefinitionDialog.FieldType.Date,
					PropertiesDefinitionDialog.FieldType.String,
					PropertiesDefinitionDialog.FieldType.PartType
				}
			);
			GetPropertiesFromDialog(this, args);

			int i = 0;
			// Counts up from 0 until no returned property has that exact name.
			while (args.Properties.FirstOrDefault(
					(v) => { return v.GetName() == string.Format("{0} {1}", Strings.Property, i); }
				   ) != null)
			{
				i++;
			}

			_items[e.RowIndex].Name = string.Format("{0} {1}", Strings.Property, i);
		}

		/// <summary>
		/// Remembers the editing control of the current cell. HandleExpression uses the
		/// default-value TextBox to insert text at the caret. The unit ComboBox is used to catch
		/// the free-input choice.
		/// </summary>
		private void _dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (_defaultValueEditingControl != null)
			{
				_defaultValueEditingControl = null;
			}

			// Unhooks the previous combo box before hooking a new one, so a reused editing control
			// never gets the handler twice.
			if (_unitAbbrevECtrl != null)
			{
				_unitAbbrevECtrl.SelectedIndexChanged -= new EventHandler(_unitAbbrevECtrl_SelectedIndexChanged);
				_unitAbbrevECtrl = null;
			}

			if (_dataGridView.CurrentCell.ColumnIndex == _colDefaultValue.Index)
			{
				_defaultValueEditingControl = (System.Windows.Forms.TextBox) e.Control;
			}
			else if (_dataGridView.CurrentCell.ColumnIndex == _colUnitAbbreviation.Index)
			{
				_unitAbbrevECtrl = (System.Windows.Forms.ComboBox) e.Control;
				_unitAbbrevECtrl.SelectedIndexChanged += new EventHandler(_unitAbbrevECtrl_SelectedIndexChanged);
			}
		}

		/// <summary>
		/// Reacts only when the free-input entry is picked in the unit combo box. It then shows a
		/// string selection dialog in which the user can choose an existing unit or enter a new
		/// one.
		/// </summary>
		private void _unitAbbrevECtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_unitAbbrevECtrl.SelectedItem.ToString() != Strings.FreeInput) return;

			// query user for name
			// If no name is given: reset the combobox selection to the first item.
			// If a name is given: add it to the dialog's own combobox items, set selection to this new value
			//                     AND notify other dialog users about the new item that has been added.

			string description = PropertiesDefinitionStrings.OutputDimension;

			// Builds parallel lists of display names and ids. For items [m, kg, FreeInput] this
			// gives names [FreeInput, m, kg] and ids [-1, 0, 1] once the free-input entry is put
			// first.
			List<string> names = new List<string>();
			List<int> strings = new List<int>();
			for (int i = 0; i < _unitAbbrevECtrl.Items.Count; i++)
			{
				string item = _unitAbbrevECtrl.Items[i].ToString();
				if (!string.IsNullOrEmpty(item) && !string.IsNullOrWhiteSpace(item) && item != Strings.FreeInput)
				{
					names.Add(item);
					strings.Add(i);
				}
			}

			names.Insert(0, Strings.FreeInput);
			// Id -1 marks the free input entry. The other ids are combobox indices, so a selection of 0
			// or more maps straight back to SelectedIndex.
			strings.Insert(0, -1);
			int[] selection = new int[0];
			int[] previous = new int[0];
			StringSelectionFlags flags = StringSelectionFlags.Null;
			FirstRowStates firstRowState = FirstRowStates.Normal;
			string[] nameArray = names.ToArray();

			// A true result means the dialog was confirmed, and selection holds the chosen ids.
			if (Exports.ShowStringSelectValueIDialog(
				description, 
				"UnitAbbreviationSelectDialog", 
				strings.ToArray(), 
				nameArray,
				(int) flags, 
				ref selection,
				ref previous,
				ref firstRowState)
			   )
			{
				// The handler is detached while SelectedIndex is set, so the assignment does not
				// start this method again.
				_unitAbbrevECtrl.SelectedIndexChanged -= new EventHandler(_unitAbbrevECtrl_SelectedIndexChanged);
				// An empty selection falls back to the first combo item.
				if (selection.Length == 0)
				{
					_unitAbbrevECtrl.SelectedIndex = 0;
				}
				else
				{
					if (selection[0] >= 0)
					{  // existing value was selected. Set combobox to this.
						_unitAbbrevECtrl.SelectedIndex = selection[0];
					}
					else
					{  // Freetext was selected and confirmed. OR the existing free input value was just changed.
						// At first: find out what the abbreviation is that the user had entered / changed.
						string newValue = nameArray[0] == Strings.FreeInput ? nameArray[0] + "(1)" : nameArray[0];
						// Appends "(j)" until the text is not in the column. If "mm" is entered
						// while "mm" and "mm(1)" exist, this yields "mm(2)".
						int j = 1;
						while ((_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Contains(newValue))
						{
							// We need a unique name!
							newValue = string.Format("{0}({1})", nameArray[0], j++);
						}


						// Add this value at the end of the list, before FreeInput
						int freeInputPos = (_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.IndexOf(Strings.FreeInput);
						(_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.RemoveAt(freeInputPos);
						// The editing combo box and the column items are changed in the same order
						// at the same position, so both lists stay aligned.
						_unitAbbrevECtrl.Items.RemoveAt(freeInputPos);
						_unitAbbrevECtrl.Items.Add(newValue);
						(_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Add(newValue);
						_unitAbbrevECtrl.Items.Add(Strings.FreeInput);
						(_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Add(Strings.FreeInput);

						// The new value took the old free-input position, so selecting that index
						// selects it. For example, [m, kg, FreeInput] with freeInputPos 2 becomes
						// [m, kg, new, FreeInput], and index 2 is selected.
						_unitAbbrevECtrl.SelectedIndex = freeInputPos;

						// Only the single new value is announced to other instances.
						if (AddItemsToAbbreviationComboBox != null)
						{
							List<string> toBeAdded = new List<string>();
							toBeAdded.Add(newValue);
							AddItemsToAbbreviationComboBox(this, new AddItemsToAbbreviationComboBoxEA(toBeAdded));
						}
					}
				}
				_unitAbbrevECtrl.SelectedIndexChanged += new EventHandler(_unitAbbrevECtrl_SelectedIndexChanged);
			}
			else
			{  // Dialog was cancelled. Dont leave the FreeInput setting, but fall back to first value.
				_unitAbbrevECtrl.SelectedIndexChanged -= new EventHandler(_unitAbbrevECtrl_SelectedIndexChanged);
				_unitAbbrevECtrl.SelectedIndex = 0;
				_unitAbbrevECtrl.SelectedIndexChanged += new EventHandler(_unitAbbrevECtrl_SelectedIndexChanged);
			}
		}

		/// <summary>
		/// Gives each newly added definition the control's unique-string delegate, unless one was
		/// already set. Items that exist before the delegate is assigned are not updated here.
		/// </summary>
		private void _items_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded && (MakeUniqueStringDelegate != null && _items[e.NewIndex].MakeUniqueStringDelegate == null))
			{
				_items[e.NewIndex].MakeUniqueStringDelegate = MakeUniqueStringDelegate;
			}
		}

#region properties
		/// <summary>
		/// Passed to every definition this control creates or receives, including rows filled by
		/// FillList and rows from the pool button.
		/// </summary>
		public Func<string, string> MakeUniqueStringDelegate { get; set; }

		public PropertyMetadataProvider MetadataProvider
		{
			get { return _metadataProvider; }
			set { _metadataProvider = value; }
		}

		/// <summary>
		/// The live list behind the grid. Changes to it show up in the grid at once.
		/// </summary>
		public BindingList<PropertiesDefinitionDialog.PropertyDefinition> Items
		{
			get { return _items; }
		}

		/// <summary>
		/// Showing or hiding the move buttons also resizes the grid. When the buttons are visible,
		/// the grid ends just above the up button's top margin. When they are hidden, it reaches
		/// the up button's bottom. For example, grid Top 20, button Top 200 and Margin.Top 3 give a
		/// height of 177.
		/// </summary>
		[Browsable(true)]
		public Boolean WithUpDownButtons
		{
			get { return _upButton.Visible; }
			set
			{
				_upButton.Visible = value;
				_downButton.Visible = value;

				if (_upButton.Visible)
				{
					_dataGridView.Height = _upButton.Top - _upButton.Margin.Top - _dataGridView.Top;
				}
				else
				{
					_dataGridView.Height = _upButton.Bottom - _dataGridView.Top;
				}

			}
		}

		/// <summary>
		/// SetColumns(bool) reads this value when it builds the columns, so set it before that
		/// call.
		/// </summary>
		[Browsable(true)]
		public Boolean PreDefined { get; set; }

		[Browsable(true)]
		[Localizable(true)]
		public String TitleText
		{
			get { return _titleLabel.Text; }
			set { _titleLabel.Text = value; }
		}

		/// <summary>
		/// Replaces every column with the caller's. The column fields used by the handlers are not
		/// assigned here.
		/// </summary>
		public void SetColumns(IList<DataGridViewColumn> columns)
		{
			_dataGridView.Columns.Clear();
			_dataGridView.AutoGenerateColumns = false;

			foreach (DataGridViewColumn column in columns)
			{
				_dataGridView.Columns.Add(column);
			}
		}

		private string[] GetBoolDefaultOptions()
		{
			return new string[]	{ Strings.Yes, Strings.No };
		}

		/// <summary>
		/// Builds the grid columns. In editable mode (PreDefined false), the type and unit columns
		/// are combo columns and two icon-button columns are added. In PreDefined mode, the columns
		/// are read-only text columns. The display order is Name, pool button, Description, Type,
		/// Unit, Default, default button, ReadOnly, Visible, with both buttons left out in
		/// PreDefined mode.
		/// </summary>
		public void SetColumns(bool isInstanceData)
		{
			_dataGridView.Columns.Clear();
			_dataGridView.AutoGenerateColumns = false;
			// No new row while columns are added: Mono sizes an AllCells column over the new row before that row has the column's cell.
			_dataGridView.AllowUserToAddRows = false;

			// The name column is bound to the definition's Id property.
			_colName = new DataGridViewTextBoxColumn()
			{
				Name = "Name",
				DataPropertyName = "Id",
				HeaderText = Strings.Name,
				ReadOnly = PreDefined,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
			};

			if (!PreDefined)
			{
				_colDataPoolButton = new IconButtonColumn()
				{
					Image = IconId12X12.Edit,
					Resizable = DataGridViewTriState.False,
					AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells
				};

				_colDefaultValueButton = new IconButtonColumn()
				{
					Image = IconId12X12.Edit,
					Resizable = DataGridViewTriState.False,
					AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells
				};

				InitComboBoxColumns();
			}
			else
			{
				_colTypeString = new DataGridViewTextBoxColumn()
				{
					Name = "TypeString",
					DataPropertyName = "TypeString",
					HeaderText = Strings.Type,
					ReadOnly = true,
					AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
					FillWeight = 50,
					Resizable = DataGridViewTriState.True
				};

				_colUnitAbbreviation = new DataGridViewTextBoxColumn()
				{
					Name = "UnitAbbreviation",
					DataPropertyName = "UnitAbbreviation",
					HeaderText = Strings.Units,
					ReadOnly = true,
					AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
					FillWeight = 50,
					Resizable = DataGridViewTriState.True
				};
			}

			// In PreDefined mode the description column shows the definition's Name property
			// instead of Description.
			_colDescription = new DataGridViewTextBoxColumn()
			{
				Name = "Description",
				DataPropertyName = PreDefined ? "Name" : "Description",
				HeaderText = Strings.Description,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly = PreDefined
			};

			// The default-value cell offers options from PropertyDefinition.GetBoolDefaultOptions
			// next to an edit icon. The cell takes no actions while read-only.
			_colDefaultValue = new DataGridViewTextBoxColumn()
			{
				Name = "DefaultValue",
				DataPropertyName = "DefaultValue",
				HeaderText = PropertiesDefinitionStrings.Favourites,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly = PreDefined,
				CellTemplate = new DataGridViewTextBoxWithOptionsAndActionsCellT1
				{
					FormattedEmptyValue = "",
					WithOptions = true,
					Icon = IconId12X12.Edit,
					AllowActionsIfReadOnly = false,
					Action = null,
					GetOptions = PropertiesDefinitionDialog.PropertyDefinition.GetBoolDefaultOptions
				}
			};

			// The ReadOnly column is shown only for instance data.
			_colReadOnly = new DataGridViewCheckBoxColumn()
			{
				Name = "ReadOnly",
				DataPropertyName = "ReadOnly",
				HeaderText = PropertiesDefinitionStrings.ReadOnly,
				Visible = isInstanceData,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
				Resizable = DataGridViewTriState.False
			};

			_colVisible = new DataGridViewCheckBoxColumn()
			{
				Name = "Visible",
				DataPropertyName = "Visible",
				HeaderText = PropertiesDefinitionStrings.Visible,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.None
			};


			// The order of the Add calls fixes the column indexes. CellValidating treats index 0
			// as the name column. HandleExpression reopens the cell one column left of the default
			// button, which is the default-value column.
			_dataGridView.Columns.Add(_colName);
			if (!PreDefined)
				_dataGridView.Columns.Add(_colDataPoolButton);

			_dataGridView.Columns.Add(_colDescription);
			_dataGridView.Columns.Add(_colTypeString);
			_dataGridView.Columns.Add(_colUnitAbbreviation);
			_dataGridView.Columns.Add(_colDefaultValue);

			if (!PreDefined)
				_dataGridView.Columns.Add(_colDefaultValueButton);

			_dataGridView.Columns.Add(_colReadOnly);
			_dataGridView.Columns.Add(_colVisible);

			// Row adding stays off until all columns exist, and then follows PreDefined.
			_dataGridView.AllowUserToAddRows = !PreDefined;
			_dataGridView.AllowUserToDeleteRows = !PreDefined;

			_dataGridView.DefaultValuesNeeded += _dataGridView_DefaultValuesNeeded;

		}

		/// <summary>
		/// When the user starts the new row, the grid has already created its bound item at the
		/// same index. That item gets the metadata provider here.
		/// </summary>
		void _dataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
		{
			PropertiesDefinitionDialog.PropertyDefinition.SetMetadataProvider(_metadataProvider, _items[e.Row.Index]);
		}

		/// <summary>
		/// Builds the editable type and unit combo columns. Type names are collected by stepping
		/// FieldType up from Integer until GetFieldTypeString returns an empty string, so the list
		/// follows the enum order up to the first value without text.
		/// </summary>
		private void InitComboBoxColumns()
		{
			_colTypeString = new DataGridViewComboBoxColumn()
			{
				Name = "TypeString",
				DataPropertyName = "TypeString",
				HeaderText = Strings.Type,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
				FillWeight = 50,
				Resizable = DataGridViewTriState.True
			};
			(_colTypeString as DataGridViewComboBoxColumn).DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

			PropertiesDefinitionDialog.FieldType propType = PropertiesDefinitionDialog.FieldType.Integer;
			string s = PropertiesDefinitionDialog.GetFieldTypeString(propType);
			while (s != "")
			{
				(_colTypeString as DataGridViewComboBoxColumn).Items.Add(s);
				propType++;
				s = PropertiesDefinitionDialog.GetFieldTypeString(propType);
			}

			List<String> units = PropertiesDefinitionDialog.GetRelevantUnits();
			// FreeInput is appended last. Later additions are placed before it, so it stays at the
			// end.
			units.Add(Strings.FreeInput);

			_colUnitAbbreviation = new DataGridViewComboBoxColumn()
			{
				Name = "UnitAbbreviation",
				DataPropertyName = "UnitAbbreviation",
				HeaderText = Strings.Units,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
				FillWeight = 50,
				Resizable = DataGridViewTriState.True,
				CellTemplate = new UnitAbbreviationComboBoxCell()
			};

			foreach (String unitAbbreviation in units)
			{
				(_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Add(unitAbbreviation);
			}
		}

		public PropertyContainer PropertyContainer
		{
			get { return _propertyContainer; }
			set { _propertyContainer = value; }
		}

		/// <summary>
		/// Must be set before the pool button, the formula button or the name/type check is used.
		/// Each of them calls GetPropertyEntries on it.
		/// </summary>
		public PropertyPool PropertyPool
		{
			get { return _propertyPool; }
			set { _propertyPool = value; }
		}

		/// <summary>
		/// Clears the list and refills it from the container. Without a container, the list stays
		/// empty.
		/// </summary>
		public void FromContainerToDefinitions()
		{
			_items.Clear();
			if (_propertyContainer != null)
			{
				PropertiesDefinitionDialog.PropertyDefinition.FillList(_metadataProvider, _items,
				                                                       _propertyContainer.GetProperties(),
				                                                       MakeUniqueStringDelegate);
			}
		}

		/// <summary>
		/// Same as the overload above, but only for properties of the given kind. After filling, it
		/// also adds to the unit column any unit abbreviation used by a loaded property that the
		/// column lacks.
		/// </summary>
		public void FromContainerToDefinitions(PropertyKind propertyKind)
		{
			_items.Clear();
			if (_propertyContainer != null)
			{
				PropertiesDefinitionDialog.PropertyDefinition.FillList(_metadataProvider, _items,
																	   _propertyContainer.GetProperties(),
																	   propertyKind,
				                                                       MakeUniqueStringDelegate);
			}

			// Check all items what unit strings we have in the instances/catalog self. Is there such a string in the combo box already
			// or do we need to add it?
			// It could also be that our combo box configure was not restored at all (if all units we knew were not
			// user doesnt need those). But the instance/catalog might have made properties with other unitstrings
			List<String> unitsToBeAdded = new List<string>();
			// For example, with the column [m, kg, FreeInput] and properties using "kg" and "lbs",
			// the column becomes [m, kg, lbs, FreeInput] and only "lbs" is announced. A unit used
			// by several properties is added once, because the second check finds it in the
			// column.
			foreach (var item in _items)
			{
				if (_colUnitAbbreviation is DataGridViewTextBoxColumn) continue;
				if ((_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Contains(item.UnitAbbreviation)) continue;

				unitsToBeAdded.Add(item.UnitAbbreviation);

				// In the column, add it before the FreeInput thing
				int freeInputPosition = (_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.IndexOf(Strings.FreeInput);
				// IndexOf returns -1 when the free-input entry is missing. The unit is then
				// appended.
				if (freeInputPosition < 0 || freeInputPosition >= (_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Count)
				{
					(_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Add(item.UnitAbbreviation);
				}
				else
				{
					(_colUnitAbbreviation as DataGridViewComboBoxColumn).Items.Insert(freeInputPosition, item.UnitAbbreviation);
				}
			}

			// Other instances are notified once, with all new units together.
			if (unitsToBeAdded.Count > 0 && AddItemsToAbbreviationComboBox != null)
			{
				AddItemsToAbbreviationComboBoxEA args = new AddItemsToAbbreviationComboBoxEA(unitsToBeAdded);
				AddItemsToAbbreviationComboBox(this, args);
			}
		}

		/// <summary>
		/// Replaces the container's contents with the current rows in list order, so rows deleted
		/// in the grid disappear from the container. Without a container, nothing happens.
		/// </summary>
		public void FromDefinitionsToContainer()
		{
			if (_propertyContainer == null) return;

			_propertyContainer.Clear();
			foreach (PropertiesDefinitionDialog.PropertyDefinition def in _items)
			{
				_propertyContainer.ReplaceOrAdd(def.Property);
			}
		}

#endregion

#region event handlers

		/// <summary>
		/// Swaps the row of the first selected cell with the row above by reassigning both list
		/// slots. It then moves the selection of the same columns up one row.
		/// </summary>
		private void _upButton_Click(object sender, EventArgs e)
		{
			if (_dataGridView.SelectedCells.Count == 0) return;

			int row = _dataGridView.SelectedCells[0].RowIndex;
			// Records the column of every selected cell so the same cells can be selected again on
			// the moved row.
			int[] columns = new int[_dataGridView.SelectedCells.Count];

			for (int i = 0; i < columns.Length; i++)
			{
#pragma warning disable S2234
				columns[i] = _dataGridView.SelectedCells[i].ColumnIndex;
#pragma warning restore S2234
			}

			PropertiesDefinitionDialog.PropertyDefinition temp = _items[row - 1];
			PropertiesDefinitionDialog.PropertyDefinition temp2 = _items[row];

			_items[row - 1] = temp2;
			_items[row] = temp;

			for (int j = 0; j < columns.Length; j++)
			{
				_dataGridView[columns[j], row - 1].Selected = true;
				_dataGridView[columns[j], row].Selected = false;
			}

			// Scrolls up when the moved row would be above the first visible row.
			if ((_dataGridView.FirstDisplayedScrollingRowIndex > row - 1))
				_dataGridView.FirstDisplayedScrollingRowIndex = row - 1;
		}

		/// <summary>
		/// Mirror of the up button: swaps the selected row with the row below and moves the cell
		/// selection down.
		/// </summary>
		private void _downButton_Click(object sender, EventArgs e)
		{
			if (_dataGridView.SelectedCells.Count == 0) return;

			int row = _dataGridView.SelectedCells[0].RowIndex;
			int[] columns = new int[_dataGridView.SelectedCells.Count];

			for (int i = 0; i < columns.Length; i++)
			{
#pragma warning disable S2234
				columns[i] = _dataGridView.SelectedCells[i].ColumnIndex;
#pragma warning restore S2234
			}

			PropertiesDefinitionDialog.PropertyDefinition temp = _items[row];
			PropertiesDefinitionDialog.PropertyDefinition temp2 = _items[row + 1];

			_items[row + 1] = temp;
			_items[row] = temp2;

			for (int j = 0; j < columns.Length; j++)
			{
				_dataGridView[columns[j], row + 1].Selected = true;
				_dataGridView[columns[j], row].Selected = false;
			}

			// Scrolls when row + 1 lies past the range of displayed rows, using DisplayedRowCount.
			if ((_dataGridView.FirstDisplayedScrollingRowIndex + _dataGridView.DisplayedRowCount(false)) < (row + 1))
				_dataGridView.FirstDisplayedScrollingRowIndex = row + 1 - _dataGridView.DisplayedRowCount(false);
		}

		/// <summary>
		/// Enables the move buttons only when every selected cell is in one row. Up is then
		/// disabled on row 0, and down on the last item. With no selected cells, row stays -1 and
		/// the buttons stay enabled. The click handlers return early in that case.
		/// </summary>
		private void _dataGridView_SelectionChanged(object sender, EventArgs e)
		{
			bool upEnabled = true;
			bool downEnabled = true;
			int row = -1;

			foreach (DataGridViewCell cell in _dataGridView.SelectedCells)
			{
				if (row == -1) row = cell.RowIndex;
				// The last item is locked for both directions when the grid has no extra new row,
				// that is when Rows.Count equals the item count.
				if (row != cell.RowIndex || ((row == _items.Count-1) && (_dataGridView.Rows.Count == _items.Count)))
				{
					upEnabled = false;
					downEnabled = false;
					break;
				}

				row = cell.RowIndex;
			}

			if (upEnabled && row == 0) upEnabled = false;
			if (downEnabled && row == _items.Count - 1) downEnabled = false;

			_upButton.Enabled = upEnabled;
			_downButton.Enabled = downEnabled;
		}

		/// <summary>
		/// Opens the favourites dialog for the row's default values. It works only when the clicked
		/// button cell is enabled, which DisableFavourites sets from the row's type.
		/// </summary>
		private void HandleDefaultValue(object sender, DataGridViewCellEventArgs e)
		{
			if (((_dataGridView.CurrentCell as IconButtonCell)?.Enabled) != true) return;

			DataGridViewCell cell = _dataGridView.Rows[e.RowIndex].Cells[_colDefaultValue.Index];
			String cellValue = cell.FormattedValue.ToString();

			// Splits on ';' and drops blank and duplicate entries. For example, "a;;b;a" becomes
			// [a, b].
			List<string> cellValueList = new List<string>(cellValue.Split(';'));
			cellValueList = cellValueList.Where(s => { return !string.IsNullOrWhiteSpace(s); }).Distinct().ToList();

			// Picks a validator matching the property type. Other types open the dialog without
			// one.
			if (_items[e.RowIndex].Property.GetPropertyType() == Property.Type.String)
			{
				SelectDefaultValueDialog.ShowDialog(PropertiesDefinitionStrings.Favourites, ref cellValueList, new StringValidator(80));
			}
			else if (_items[e.RowIndex].Property.GetPropertyType() == Property.Type.Integer)
			{
				SelectDefaultValueDialog.ShowDialog(PropertiesDefinitionStrings.Favourites, ref cellValueList, new IntegerValidator(true));
			}
			else if (_items[e.RowIndex].Property.GetPropertyType() == Property.Type.Double)
			{
				SelectDefaultValueDialog.ShowDialog(PropertiesDefinitionStrings.Favourites, ref cellValueList, new DoubleValidator(true));
			}
			else
			{
				SelectDefaultValueDialog.ShowDialog(PropertiesDefinitionStrings.Favourites, ref cellValueList, null);
			}

			// Joins the edited list with a ';' after every entry, so [a, b] is written back as
			// "a;b;".
			cellValue = string.Empty;

			foreach (string value in cellValueList)
			{
				if (value != string.Empty)
					cellValue += value + ";";
			}

			cell.Value = cellValue;
		}

		/// <summary>
		/// Inserts the name of one chosen numeric property into a formula default value. It asks
		/// the host for Integer, Double and DoubleFormula properties and accepts the choice only
		/// when exactly one property was picked.
		/// </summary>
		private void HandleExpression(object sender, DataGridViewCellEventArgs e)
		{
			_propertyPool.GetPropertyEntries();
			List<Property> selectedProperties = new List<Property>();

			PropertiesFromDialogEA args = new PropertiesFromDialogEA(
				new PropertiesDefinitionDialog.FieldType[]
				{
					PropertiesDefinitionDialog.FieldType.Integer,
					PropertiesDefinitionDialog.FieldType.Double,
					PropertiesDefinitionDialog.FieldType.DoubleFormula
				}
			);
			if (GetPropertiesFromDialog != null)
				GetPropertiesFromDialog(this, args);

			List<Property> propertiesFromDialiog = args.Properties;
			bool selectionOK = PropertyPoolAdminDialog.ShowSelectionMiniDialog(_metadataProvider, propertiesFromDialiog, ref selectedProperties, false) && selectedProperties.Count == 1;

			// If the default cell has an open text editor, the name replaces the selected text at
			// the caret. For "a+b" with the caret at 2 and no selection, inserting "x" gives
			// "a+xb". With the first character of "ab" selected, it gives "xb".
			if (selectionOK && _defaultValueEditingControl != null)
			{
				// replace the selection start with the new content
				string toInsert = selectedProperties[0].GetNameWithoutInvalidChars();
				StringBuilder sb = new StringBuilder();
				int charNo = -1;
				string inText = _defaultValueEditingControl.Text;
				foreach (var c in inText)
				{
					charNo++;
					if (charNo == _defaultValueEditingControl.SelectionStart)
					{
						sb.Append(toInsert);
						if (_defaultValueEditingControl.SelectionLength == 0)
							sb.Append(c);
					}
					else if (charNo > _defaultValueEditingControl.SelectionStart && charNo < _defaultValueEditingControl.SelectionStart + _defaultValueEditingControl.SelectionLength)
					{
						// nothing to be done
					}
					else
					{
						sb.Append(c);
					}
				}

				// The loop never reaches a caret at the end of the text, so the name is appended
				// after the loop. "ab" with the caret at 2 becomes "abx".
				if (_defaultValueEditingControl.SelectionStart == _defaultValueEditingControl.Text.Length)
					sb.Append(toInsert);

				_defaultValueEditingControl.Text = sb.ToString();
				_items[e.RowIndex].DefaultValue = sb.ToString();
				_items.ResetItem(e.RowIndex);
			}
			else if (selectionOK && _defaultValueEditingControl == null)
			{
				// Without an open editor, the name is appended to the stored default value.
				string toInsert = selectedProperties[0].GetNameWithoutInvalidChars();
				_items[e.RowIndex].DefaultValue = _items[e.RowIndex].DefaultValue + toInsert;
				_items.ResetItem(e.RowIndex);
			}

			// reopen the edit window in any case!
			DataGridViewCell cell = _dataGridView[e.ColumnIndex - 1, e.RowIndex];
			_dataGridView.CurrentCell = cell;
			_dataGridView.BeginEdit(false);
		}

		/// <summary>
		/// Dispatches clicks on the two icon-button columns. The default button opens the formula
		/// insertion for DoubleFormula rows and the favourites dialog for all other rows.
		/// </summary>
		private void _dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (_colDefaultValueButton != null && e.ColumnIndex == _colDefaultValueButton.Index && e.RowIndex >= 0)
			{
				if (_items[e.RowIndex].Type == PropertiesDefinitionDialog.FieldType.DoubleFormula)
				{
					HandleExpression(sender, e);
				}
				else
				{
					HandleDefaultValue(sender, e);
				}

			}

			// The pool button lets the user pick existing pool properties as new definitions.
			if (_colDataPoolButton != null && e.ColumnIndex == _colDataPoolButton.Index)
			{
				List<Property> selectedProperties = new List<Property>();
				List<Property> existingProperties = new List<Property>();

				existingProperties = _propertyPool.GetPropertyEntries();

				if (PropertyPoolAdminDialog.ShowSelectionDialog(_metadataProvider, existingProperties, ref selectedProperties))
				{
					// The first chosen property replaces the clicked row unless it is the new row.
					// Later choices are inserted starting at the clicked row, which pushes rows
					// already there down.
					for (int i = 0; i < selectedProperties.Count; i++)
					{
						if (i == 0 && e.RowIndex != _dataGridView.NewRowIndex)
						{
							_items[e.RowIndex] = new PropertiesDefinitionDialog.PropertyDefinition(_metadataProvider, selectedProperties[i])
							{
								MakeUniqueStringDelegate = MakeUniqueStringDelegate
							};
						}
						else if (e.RowIndex == _dataGridView.NewRowIndex)
						{
							_items.RemoveAt(e.RowIndex);
							_items.Insert(e.RowIndex, new PropertiesDefinitionDialog.PropertyDefinition(_metadataProvider, selectedProperties[i])
							{
								MakeUniqueStringDelegate = MakeUniqueStringDelegate
							});
						}
						else
						{
							_items.Insert(e.RowIndex + i - 1, new PropertiesDefinitionDialog.PropertyDefinition(_metadataProvider, selectedProperties[i])
							{
								MakeUniqueStringDelegate = MakeUniqueStringDelegate
							});
						}
					}
				}

				_dataGridView.Invalidate();

				// Refreshes the favourites state of the row holding the last item.
				DataGridViewRow row = _dataGridView.Rows[_items.Count - 1];
				DisableFavourites(_dataGridView, row);
			}
		}

		/// <summary>
		/// Editing the name or type arms the name/type consistency check in CellValidating.
		/// </summary>
		private void _dataGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			if (_colName.Index == e.ColumnIndex || _colTypeString.Index == e.ColumnIndex) _checkNameAndType = true;
		}

		/// <summary>
		/// The type may have changed, so the row's favourites state is worked out again.
		/// </summary>
		private void _dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewRow row = _dataGridView.Rows[e.RowIndex];

			DisableFavourites(_dataGridView, row);
			_dataGridView.Invalidate();
		}

		/// <summary>
		/// Shows the definition's OfficeName as the name cell's tooltip. Rows with no bound
		/// definition, such as the new row, are skipped.
		/// </summary>
		private void _dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridViewRow row = (sender as Fensarex.DialogsBase.Controls.DataGridView).Rows[e.RowIndex];
			PropertiesDefinitionDialog.PropertyDefinition pd = row.DataBoundItem as PropertiesDefinitionDialog.PropertyDefinition;

			if (pd != null)
			{
				row.Cells[_colName.Name].ToolTipText = PropertiesDefinitionStrings.OfficeName + ": " + pd.OfficeName;
			}
		}

		/// <summary>
		/// Sets the favourites state for every added row.
		/// </summary>
		private void _dataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
			{
				DataGridViewRow row = _dataGridView.Rows[i];
				DisableFavourites(_dataGridView, row);
			}

			_dataGridView.Invalidate();
		}

		/// <summary>
		/// Sets the default-value cell style and the default button state from the type cell's
		/// displayed text. Number, integer, text and formula rows get a grey default cell. Boolean
		/// rows and all other types get the reset style, and Boolean rows are also marked with Tag
		/// true. The button is enabled only for number, integer, text and formula rows.
		/// </summary>
		private void DisableFavourites(Fensarex.DialogsBase.Controls.DataGridView view, DataGridViewRow row)
		{
			DataGridViewCell cellType = null, cellDefault = null;
			IconButtonCell cellButton = null;

			foreach (DataGridViewCell cell in row.Cells)
			{
				// Cells are found by owning column, so the method works whatever the column order
				// is.
				if (cell.OwningColumn == _colTypeString) cellType = cell;
				if (cell.OwningColumn == _colDefaultValue) cellDefault = cell;
				if (cell.OwningColumn == _colDefaultValueButton) cellButton = cell as IconButtonCell;
			}

			if (cellType != null && cellDefault != null)
			{
				cellDefault.Tag = false;

				if (cellType.Value as string != PropertiesDefinitionStrings.DecimalNumber &&
					cellType.Value as string != PropertiesDefinitionStrings.Integer &&
					cellType.Value as string != PropertiesDefinitionStrings.Text &&
					cellType.Value as string != PropertiesDefinitionStrings.DecimalFormula &&
					cellType.Value as string != PropertiesDefinitionStrings.Boolean)
				{
					view.SetReadOnlyCellStyle(Fensarex.DialogsBase.Controls.DataGridView.ReadOnlyCellType.Reset, cellDefault);
				}
				else if (cellType.Value as string == PropertiesDefinitionStrings.Boolean)
				{
					cellDefault.Tag = true;
					view.SetReadOnlyCellStyle(Fensarex.DialogsBase.Controls.DataGridView.ReadOnlyCellType.Reset, cellDefault);
				}
				else
				{
					view.SetReadOnlyCellStyle(Fensarex.DialogsBase.Controls.DataGridView.ReadOnlyCellType.Grey, cellDefault);
				}
			}

			// The button column exists only in editable mode, where the type column is also
			// present, so cellType is set whenever cellButton is.
			if (cellButton != null)
			{
				if (cellType.Value as string != PropertiesDefinitionStrings.DecimalNumber &&
					cellType.Value as string != PropertiesDefinitionStrings.Integer &&
					cellType.Value as string != PropertiesDefinitionStrings.Text &&
					cellType.Value as string != PropertiesDefinitionStrings.DecimalFormula)
				{
					cellButton.Enabled = false;
				}
				else
				{
					cellButton.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Runs several checks on the pending cell value: a missing name, the default-value list
		/// against the property type, and a name reused in the pool with another type.
		/// </summary>
		private void _dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (_colName.Index == e.ColumnIndex && string.IsNullOrEmpty(e.FormattedValue as String))
			{
				// On the new row, an empty name is queried only while the cell is being edited.
				// Answering Yes keeps the user in the name cell. Answering No drops the pending
				// name/type check.
				if (e.RowIndex == _dataGridView.NewRowIndex)
				{
					if (!_dataGridView.CurrentCell.IsInEditMode) return;
					string s = Strings.PleaseEnterName;

					if (NotifyDialog.ShowMessage(Strings.Message, s, NotifyButtonSet.Yes_No) == NotifyDialogResult.Yes)
					{
						e.Cancel = true;
						CellReadyToInput(e.RowIndex, _colName.Index, null);
					}
					else
					{
						_checkNameAndType = false;
					}
				}
				else
				{
					string s = Strings.PleaseEnterName;
					NotifyDialog.ShowMessage(Strings.Message, s, NotifyButtonSet.Ok);
					e.Cancel = true;
					CellReadyToInput(e.RowIndex, _colName.Index, null);
				}
			}

			// String default values are split on ';' with blanks and duplicates removed, then
			// validated one by one. On the first failure, i holds that entry's index and the
			// favourites dialog opens on it. The corrected list is written back instead of
			// cancelling the edit.
			if (_colDefaultValue.Index == e.ColumnIndex &&
				e.RowIndex != _dataGridView.NewRowIndex &&
				_items[e.RowIndex].Property.GetPropertyType() == Property.Type.String)
			{

				StringValidator validator = new StringValidator(80);
				List<string> cellValueList = new List<string>(e.FormattedValue.ToString().Split(';'));
				cellValueList = cellValueList.Where(s => { return !string.IsNullOrWhiteSpace(s); }).Distinct().ToList();

				bool failed = false;
				int i = -1;
				foreach (string s in cellValueList)
				{
					++i;
					string message = validator.Validate(s);
					if (message != null)
					{
						NotifyDialog.ShowMessage(Strings.MessageBox_Hint, message, NotifyButtonSet.Ok);
						failed = true;
						break;
					}
				}

				if (failed)
				{
					SelectDefaultValueDialog.ShowDialog(PropertiesDefinitionStrings.Favourites, ref cellValueList, i, new StringValidator(80));

					string cellValue = string.Empty;

					foreach (string value in cellValueList)
					{
						if (value != string.Empty)
							cellValue += value + ";";
					}

					_dataGridView[e.ColumnIndex, e.RowIndex].Value = cellValue;
					_dataGridView.Refresh();
					return;
				}
			}
			else if (_colDefaultValue.Index == e.ColumnIndex &&
					 e.RowIndex != _dataGridView.NewRowIndex &&
					 _items[e.RowIndex].Property.GetPropertyType() == Property.Type.Integer)
			{
				IntegerValidator validator = new IntegerValidator(true);

				// Integer and Double values are split without filtering, so "1;2;" also passes an
				// empty last piece to the validator. The first invalid piece cancels the edit.
				string[] cellValueList = e.FormattedValue.ToString().Split(';');

				foreach (string s in cellValueList)
				{
					string message = validator.Validate(s);
					if (message != null)
					{
						NotifyDialog.ShowMessage(Strings.MessageBox_Hint, message, NotifyButtonSet.Ok);
						e.Cancel = true;
						break;
					}
				}
			}
			else if (_colDefaultValue.Index == e.ColumnIndex &&
					 e.RowIndex != _dataGridView.NewRowIndex &&
					 _items[e.RowIndex].Property.GetPropertyType() == Property.Type.Double)
			{
				DoubleValidator validator = new DoubleValidator(true);

				string[] cellValueList = e.FormattedValue.ToString().Split(';');

				foreach (string s in cellValueList)
				{
					string message = validator.Validate(s);
					if (message != null)
					{
						NotifyDialog.ShowMessage(Strings.MessageBox_Hint, message, NotifyButtonSet.Ok);
						e.Cancel = true;
						break;
					}
				}
			}

			// The pending value is used for the column being edited, and the current cell value
			// for the other of name and type.
			if (_checkNameAndType)
			{
				string pName = _dataGridView[_colName.Index, e.RowIndex].FormattedValue.ToString();
				Property.Type pType = TypeString2PropertyType(_dataGridView[_colTypeString.Index, e.RowIndex].FormattedValue.ToString());

				if (e.ColumnIndex == _colName.Index)
				{ pName = e.FormattedValue.ToString(); }
				else if (e.ColumnIndex == _colTypeString.Index)
				{ pType = TypeString2PropertyType(e.FormattedValue.ToString()); }

				if (!CheckNameAndType(pName, pType))
				{
					string s = string.Format(PropertiesDefinitionStrings.VariableWithSameNameAndOtherTypeExists, pName);

					// The edit is cancelled only when ShowMessage returns Cancel. Any other answer
					// clears the check and accepts the value.
					if (NotifyDialog.ShowMessage(Strings.Message, s, NotifyButtonSet.Yes_No) == NotifyDialogResult.Cancel)
					{
						e.Cancel = true;
						return;
					}
					_checkNameAndType = false;
					return;
				}
				else
				{
					// A name that keeps no characters after removeInvalidChars is refused. In the
					// name column (index 0), a message is shown. From other columns, the user is
					// sent to the name cell with the name text filled in.
					if (string.IsNullOrEmpty(Property.removeInvalidChars(pName)) && e.ColumnIndex == 0)
					{
						string s = string.Format(PropertiesDefinitionStrings.NameMustAaAzSymbolsHave, pName);
						NotifyDialog.ShowMessage(Strings.Message, s, NotifyButtonSet.Ok);
						e.Cancel = true;
						return;
					}
					else if (string.IsNullOrEmpty(Property.removeInvalidChars(pName)) && e.ColumnIndex != 0)
					{
						e.Cancel = true;
						_checkNameAndType = false;
						CellReadyToInput(e.RowIndex, 0, pName);
						return;
					}
					else
					{
						_checkNameAndType = false;
					}
				}
			}
		}

		/// <summary>
		/// Returns false when a pool entry has the same name but another type. Entries with other
		/// names leave the result alone, and an empty pool gives true. The last entry with that
		/// name decides the result.
		/// </summary>
		private bool CheckNameAndType(string pName, Property.Type pType)
		{
			List<Property> existingData = _propertyPool.GetPropertyEntries();
			bool success = true;

			foreach (Property entry in existingData)
			{
				if (pName == entry.GetName() && pType == entry.GetPropertyType())
				{
					success = true;
				}
				else if (pName == entry.GetName() && pType != entry.GetPropertyType())
				{
					success = false;
				}
			}

			return success;
		}

		/// <summary>
		/// Maps the localized type names shown in the type column back to property types. Any other
		/// text, including an empty one, maps to Unknown.
		/// </summary>
		private Property.Type TypeString2PropertyType(string value)
		{
			if (value == PropertiesDefinitionStrings.DecimalNumber)
				return Property.Type.Double;
			else if (value == PropertiesDefinitionStrings.DecimalFormula)
				return Property.Type.DoubleFormula;
			else if (value == PropertiesDefinitionStrings.Integer)
				return Property.Type.Integer;
			else if (value == PropertiesDefinitionStrings.Boolean)
				return Property.Type.Bool;
			else if (value == PropertiesDefinitionStrings.Date)
				return Property.Type.Date;
			else if (value == PropertiesDefinitionStrings.PartType)
				return Property.Type.PartType;
			else if (value == PropertiesDefinitionStrings.Text)
				return Property.Type.String;
			else
				return Property.Type.Unknown;
		}

		/// <summary>
		/// Moves the current cell, selects it and starts editing with its text selected. A non-null
		/// value is then written into the cell.
		/// </summary>
		private void CellReadyToInput(int rowIndex, int cellIndex, object value)
		{
			_dataGridView.CurrentCell = _dataGridView.Rows[rowIndex].Cells[cellIndex];
			_dataGridView.CurrentCell.Selected = true;
			_dataGridView.BeginEdit(true);

			if (value != null)
				_dataGridView.CurrentCell.Value = value;
		}
#endregion

		//--------------------------------------------------------------------------------
		#region Vom Designer generierter Code

		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private System.ComponentModel.IContainer components;

		private DataGridViewColumn _colName;
		private DataGridViewColumn _colDataPoolButton;
		private DataGridViewColumn _colDescription;
		private DataGridViewColumn _colTypeString;
		private DataGridViewColumn _colUnitAbbreviation;
		private DataGridViewColumn _colDefaultValue;
		private DataGridViewColumn _colDefaultValueButton;
		private DataGridViewColumn _colReadOnly;
		private DataGridViewColumn _colVisible;

		/// <summary>
		/// Set by CellBeginEdit for the name and type columns and cleared by CellValidating once
		/// the check is settled.
		/// </summary>
		private bool _checkNameAndType = false;

		/// <summary>
		/// The open TextBox of the default-value column, or null. It is replaced or cleared each
		/// time an editing control is shown.
		/// </summary>
		private System.Windows.Forms.TextBox _defaultValueEditingControl;
		/// <summary>
		/// The open unit ComboBox that has the free-input handler attached, or null.
		/// </summary>
		private System.Windows.Forms.ComboBox _unitAbbrevECtrl;

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesDefinitionControl));
            this._titleLabel = new Fensarex.DialogsBase.Controls.Label();
            this._dataGridView = new Fensarex.DialogsBase.Controls.DataGridView();
            this._upButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            this._downButton = new Fensarex.DialogsBase.Controls.IconButtonLarge();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _titleLabel
            // 
            resources.ApplyResources(this._titleLabel, "_titleLabel");
            this._titleLabel.FixedSize = false;
            this._titleLabel.Name = "_titleLabel";
            // 
            // _dataGridView
            // 
            this._dataGridView.AllowAddRow = true;
            this._dataGridView.AllowPaste = true;
            this._dataGridView.AllowPrint = true;
            resources.ApplyResources(this._dataGridView, "_dataGridView");
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BehaviorOnEnter = Fensarex.DialogsBase.Controls.DataGridView.BehaviorKindsOnEnter.Standard;
            this._dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._dataGridView.Name = "_dataGridView";
            this._dataGridView.QuestionOnDeleteRows = false;
            this._dataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellClick);
            this._dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this._dataGridView_CellEndEdit);
            this._dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this._dataGridView_CellFormatting);
            this._dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this._dataGridView_CellValidating);
            this._dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this._dataGridView_RowsAdded);
            this._dataGridView.SelectionChanged += new System.EventHandler(this._dataGridView_SelectionChanged);
            // 
            // _upButton
            // 
            resources.ApplyResources(this._upButton, "_upButton");
            this._upButton.Icon = Fensarex.Imagery.IconId20X20.TriangleUp;
            this._upButton.Marked = false;
            this._upButton.Name = "_upButton";
            this._upButton.UseVisualStyleBackColor = true;
            this._upButton.Click += new System.EventHandler(this._upButton_Click);
            // 
            // _downButton
            // 
            resources.ApplyResources(this._downButton, "_downButton");
            this._downButton.Icon = Fensarex.Imagery.IconId20X20.TriangleDown;
            this._downButton.Marked = false;
            this._downButton.Name = "_downButton";
            this._downButton.UseVisualStyleBackColor = true;
            this._downButton.Click += new System.EventHandler(this._downButton_Click);
            // 
            // PropertiesDefinitionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._downButton);
            this.Controls.Add(this._upButton);
            this.Controls.Add(this._dataGridView);
            this.Controls.Add(this._titleLabel);
            this.Name = "PropertiesDefinitionControl";
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private Fensarex.DialogsBase.Controls.Label _titleLabel;
		private Fensarex.DialogsBase.Controls.DataGridView _dataGridView;

		private Fensarex.DialogsBase.Controls.IconButtonLarge _upButton;
		private Fensarex.DialogsBase.Controls.IconButtonLarge _downButton;
        #endregion
    }
}
