/*
 * Backs the element-to-layer assignment dialog. Layer lists and assignments are read from and
 * written back to the Strakon service, either globally or for the layer set named at construction.
 * The constructor loads the layers, then one of the Fill methods builds a general list with one
 * row per element type or a specific list for a single type. GetLayerName is attached to every row
 * as its Validator. _specificAssignmentItems holds the service's item list, which the
 * specific-list methods add to, remove from and finally write back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
	public partial class ElementsAssignmentModel
	{
		/// <summary>
		/// ValidateLayerNumber rejects any number below -1 or at or above this value before
		/// searching the layer list.
		/// </summary>
		private const int MAX_LAYER_COUNT = 1000;
		protected LayerList _layers;
		private SortableBindingList<ElementGeneralAssignmentDataView> _generalBindingList;
		private SortableBindingList<ElementSpecificAssignmentDataView> _specificBindingList;
		private SpecificAssignmentItemList _specificAssignmentItems;
		private string _layerSetName;
		public string LayerSetName => _layerSetName;
		public UserMode Mode { get; set; }
		public ElementTypeEnum ElementType { get; protected set; }
		/// <summary>
		/// True for Rebar and Mesh, the two types whose specific entries are taken from item.Data.
		/// </summary>
		public bool ConditionsReadOnly
		{
			get
			{
				if (((ElementType == ElementTypeEnum.Rebar) || (ElementType == ElementTypeEnum.Mesh)))
				{
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// REGULAR uses the global service calls. FORLAYERSETEDIT uses the "ForSet" calls with
		/// _layerSetName.
		/// </summary>
		public enum UserMode
		{
			REGULAR,
			FORLAYERSETEDIT,
		}
		/// <summary>
		/// Returns the general list when both lists exist. Returns null until a Fill method has
		/// run.
		/// </summary>
		public IBindingList BindingList
		{
			get
			{
				if (_generalBindingList != null)
				{
					return _generalBindingList;
				}
				if (_specificBindingList != null)
				{
					return _specificBindingList;
				}
				return null;
			}
		}
		public LayerList Layers => _layers;
		/// <summary>
		/// Works as a class-based enum in which every static instance registers itself in Instance
		/// under its display name. Instance is declared above the instances because static field
		/// initializers run in text order.
		/// </summary>
		public sealed class ElementTypeEnum
		{
			public class ElementTypeComparer : SpecialComparer
			{
				private const int ASCENDING = 1;
				private const int DESCENDING = (- 1);
				private int _sortDirectionKey;
				public ElementTypeComparer()
				{
					_sortDirectionKey = ASCENDING;
				}
				public override ListSortDirection SortDirection
				{
					get
					{
						if (_sortDirectionKey != ASCENDING)
						{
							return ListSortDirection.Descending;
						}
						return ListSortDirection.Ascending;
					}
					set
					{
						_sortDirectionKey = ((value == ListSortDirection.Ascending) ? ASCENDING : DESCENDING);
					}
				}
				public override int Compare(object x, object y)
				{
					// Each argument's position in Instance.Values is found by its numeric code.
					int indexOfFirst = Instance.Values.ToList().FindIndex(item => (item.ToInt() == (x as ElementTypeEnum).ToInt()));
					int indexOfSecond = Instance.Values.ToList().FindIndex(item => (item.ToInt() == (y as ElementTypeEnum).ToInt()));
					// Equal positions still give ASCENDING, so this never returns 0. For example,
					// positions 0 and 2 give -1 when sorting ascending and +1 when sorting
					// descending.
					int retVal = indexOfFirst < indexOfSecond ? DESCENDING : ASCENDING;
					return _sortDirectionKey * retVal;
				}
			}
			/// <summary>
			/// Keyed by display string, so two types with the same text would leave only the later
			/// one registered.
			/// </summary>
			public static readonly Dictionary<string, ElementTypeEnum> Instance = new Dictionary<string, ElementTypeEnum>();
			/// <summary>
			/// The declaration order (Line, Circle, Rectangle, ...) is the order the comparer sorts
			/// by. FillGeneralViewModelItems and GetAllGeneralAssignmentsData order by ToInt
			/// instead, which puts Rectangle (2) before Circle (3).
			/// </summary>
			public static readonly ElementTypeEnum Line = new ElementTypeEnum(1, ElementsAssignmentDialogStrings.Lines);
			public static readonly ElementTypeEnum Circle = new ElementTypeEnum(3, ElementsAssignmentDialogStrings.Circles);
			public static readonly ElementTypeEnum Rectangle = new ElementTypeEnum(2, ElementsAssignmentDialogStrings.Rectangles);
			public static readonly ElementTypeEnum Ellipses = new ElementTypeEnum(14, ElementsAssignmentDialogStrings.Ellipses);
			public static readonly ElementTypeEnum Clothoid = new ElementTypeEnum(4, ElementsAssignmentDialogStrings.Clothoids);
			public static readonly ElementTypeEnum Polynomes = new ElementTypeEnum(15, ElementsAssignmentDialogStrings.Polynomes);
			public static readonly ElementTypeEnum Splines = new ElementTypeEnum(17, ElementsAssignmentDialogStrings.Splines);
			public static readonly ElementTypeEnum FreehandLines = new ElementTypeEnum(16, ElementsAssignmentDialogStrings.FreehandLines);
			public static readonly ElementTypeEnum Measures = new ElementTypeEnum(6, ElementsAssignmentDialogStrings.Measures);
			public static readonly ElementTypeEnum DatumLevels = new ElementTypeEnum(7, ElementsAssignmentDialogStrings.DatumLevels);
			public static readonly ElementTypeEnum Texts = new ElementTypeEnum(8, ElementsAssignmentDialogStrings.Texts);
			public static readonly ElementTypeEnum FormattedTexts = new ElementTypeEnum(19, ElementsAssignmentDialogStrings.FormattedTexts);
			public static readonly ElementTypeEnum Hatch = new ElementTypeEnum(9, ElementsAssignmentDialogStrings.Hatch);
			public static readonly ElementTypeEnum Walls = new ElementTypeEnum(5, ElementsAssignmentDialogStrings.Walls);
			public static readonly ElementTypeEnum Rebar = new ElementTypeEnum(11, ElementsAssignmentDialogStrings.Rebar);
			public static readonly ElementTypeEnum Mesh = new ElementTypeEnum(12, ElementsAssignmentDialogStrings.Mesh);
			public static readonly ElementTypeEnum Supporter = new ElementTypeEnum(18, ElementsAssignmentDialogStrings.Supporter);
			public static readonly ElementTypeEnum SlabFacades = new ElementTypeEnum(13, ElementsAssignmentDialogStrings.SlabFacades);

			private readonly string name;
			private readonly int value;
			private ElementTypeEnum(int value, string name)
			{
				this.name = name;
				this.value = value;
				Instance[name] = this;
			}

			public override string ToString()
			{
				return name;
			}

			public int ToInt()
			{
				return value;
			}

			/// <summary>
			/// Matches on display text, not on the numeric code. On failure, result is null.
			/// </summary>
			public static bool TryParse(String str, out ElementTypeEnum result)
			{
				if (Instance.TryGetValue(str, out result))
				{
					return true;
				}
				return false;
			}
			/// <summary>
			/// Returns a new list, so callers can sort it without touching Instance.
			/// </summary>
			public static List<ElementTypeEnum> GetAllElementTypes()
			{
				List<ElementTypeEnum> elementTypeEnums = new List<ElementTypeEnum>();
				foreach (KeyValuePair<string, ElementTypeEnum> el in Instance)
				{
					elementTypeEnums.Add(el.Value);
				}
				return elementTypeEnums;
			}
		}
		/// <summary>
		/// Mode must be set before SetLayerList, because that method branches on it.
		/// </summary>
		public ElementsAssignmentModel()
		{
			Mode = UserMode.REGULAR;
			_layerSetName = string.Empty;
			SetLayerList();
		}

		/// <summary>
		/// The set name is stored before SetLayerList, which passes it to the service.
		/// </summary>
		public ElementsAssignmentModel(string layerSetName)
		{
			Mode = UserMode.FORLAYERSETEDIT;
			_layerSetName = layerSetName;
			SetLayerList();
		}

		/// <summary>
		/// A Number -1 entry is prepended at index 0. The Fill methods fall back to index 0 for
		/// unknown layers, and UpdateLayerName resets rows to -1, which resolves to this entry.
		/// </summary>
		public void SetLayerList()
		{
			if (Mode == UserMode.REGULAR)
			{
				_layers = Strakon.GetLayerList();
			}
			else if (Mode == UserMode.FORLAYERSETEDIT)
			{
				Strakon.GetLayerListForSet(_layerSetName, ref _layers);
			}
			List<Layer> layerItems = _layers.Items.ToList();
			layerItems.Insert(0, new Layer() { Number = -1, Text = ElementsAssignmentDialogStrings.NoneAssignment });
			_layers.Items = layerItems;
		}

		/// <summary>
		/// The service returns flags as ints. Only 1 counts as true.
		/// </summary>
		public void FillGeneralViewModelItemsForSetEdit()
		{
			int[] layerNumbers;
			int[] specAssignments;
			Strakon.GetElementAssignmentForSet(_layerSetName, out layerNumbers, out specAssignments);
			List<bool> specAssList = new List<bool>();
			for (int i = 0; i < specAssignments.Length; i++)
			{
				specAssList.Add(specAssignments[i] == 1);
			}

			FillGeneralViewModelItems(layerNumbers.ToList(), specAssList);
		}

		/// <summary>
		/// Zip stops at the shorter list, and the i-th pair gets the i-th element type in ascending
		/// code order: the first pair becomes Line (1), the second Rectangle (2). elementTypes[i]
		/// needs no more pairs than there are element types.
		/// </summary>
		public void FillGeneralViewModelItems(List<int> numbers, List<bool> specAssi)
		{
			_generalBindingList = new SortableBindingList<ElementGeneralAssignmentDataView>();
			int index;
			int i = 0;
			List<ElementTypeEnum> elementTypes = ElementTypeEnum.GetAllElementTypes();
			elementTypes.Sort(
					delegate (ElementTypeEnum pair1, ElementTypeEnum pair2)
					{
						return pair1.ToInt().CompareTo(pair2.ToInt());
					}
					);
			foreach (var pair in numbers.Zip(specAssi, (n, s) => new { Number = n, SpecAssignment = s }))
			{
				ElementGeneralAssignmentDataView item;
				// A layer number that is not in the list is shown as the "none" entry at index 0.
				if (!IndexFromLayer(pair.Number, out index))
				{
					index = 0;
					item = new ElementGeneralAssignmentDataView(
						_layers.Items[index].Number,
						_layers.Items[index].Text,
						elementTypes[i],
						pair.SpecAssignment
						);
				}
				else
				{
					item = new ElementGeneralAssignmentDataView(
						pair.Number,
						_layers.Items[index].Text,
						elementTypes[i],
						pair.SpecAssignment
						);
				}
				// Attached after construction, so the loaded value is kept even if the Validator
				// would reject it.
				item.Validator += GetLayerName;
				_generalBindingList.Add(item);
				i++;
			}
			_generalBindingList.AllowNew = true;
			// The comparer is registered before SortBy, so the ElementType column sorts by
			// Instance order and not by text.
			SetSortComparerForBindingList();
			_generalBindingList.SortBy(nameof(ElementGeneralAssignmentDataView.ElementType), ListSortDirection.Ascending);
		}

		/// <summary>
		/// The element type column sorts by the order of ElementTypeEnum.Instance, not by name.
		/// </summary>
		private void SetSortComparerForBindingList()
		{
			if (_generalBindingList != null)
				_generalBindingList.SpecialComparers[nameof(ElementGeneralAssignmentDataView.ElementType)] = new ElementTypeEnum.ElementTypeComparer();
		}

		/// <summary>
		/// ElementType is set first because the set-edit branch of GetElementSpecificAssignments,
		/// MakeNewItemForSpecificAssignment and SetElementSpecificAssignments all read it.
		/// </summary>
		public void FillSpecificViewModelItems(ElementTypeEnum type, int defaultLayer)
		{
			ElementType = type;
			_specificBindingList = new SortableBindingList<ElementSpecificAssignmentDataView>();
			int index = 0;
			foreach (SpecificAssignmentData data in GetElementSpecificAssignments(type, defaultLayer))
			{
				if (!IndexFromLayer(data.Layer, out index))
				{
					index = 0;
				}
				ElementSpecificAssignmentDataView item = new ElementSpecificAssignmentDataView(
						data.Layer,
						_layers.Items[index].Text,
						data
						);
				item.Validator += GetLayerName;
				_specificBindingList.Add(item);
			}
			// New grid rows are created by the handler, which also appends the matching item to
			// _specificAssignmentItems.
			_specificBindingList.AddingNew += _specificBindingList_AddingNew;
			SetSortComparerForBindingList();
		}

		/// <summary>
		/// Rows are ordered by numeric code whatever the grid's current sort. This matches the
		/// order FillGeneralViewModelItems used to hand out types, so positions line up on a round
		/// trip. Both lists are cleared first.
		/// </summary>
		public void GetAllGeneralAssignmentsData(ref List<int> numbers, ref List<bool> specAssi)
		{
			numbers.Clear();
			specAssi.Clear();
			foreach (ElementAssignmentDataView item in _generalBindingList.OrderBy((item) => { return ElementTypeEnum.Instance[item.ElementName].ToInt(); }))
			{
				numbers.Add(item.LayerNumberAsInt);
				specAssi.Add((item as ElementGeneralAssignmentDataView).SpecificAssignment);
			}
		}

		public void SetGeneralAssignmentsDataForSetEdit()
		{
			List<int> numbers = new List<int>();
			List<bool> isSpecAssigned = new List<bool>();
			GetAllGeneralAssignmentsData(ref numbers, ref isSpecAssigned);

			int[] specAss = new int[isSpecAssigned.Count];
			for (int i = 0; i < isSpecAssigned.Count; i++)
			{
				specAss[i] = isSpecAssigned[i] == true ? 1 : 0;
			}

			Strakon.SetElementAssignmentForSet(_layerSetName, numbers.ToArray(), specAss);
		}

		/// <summary>
		/// Keeps the fetched list in _specificAssignmentItems, which the later set, add and delete
		/// calls work on. It then returns the part of each item that matches the type: Data,
		/// Datumlevel, Dimension, Text, Hatch, or Element for all other types.
		/// </summary>
		public List<SpecificAssignmentData> GetElementSpecificAssignments(ElementTypeEnum type, int defaultLayer)
		{
			if (Mode == UserMode.REGULAR)
			{
				_specificAssignmentItems = Strakon.GetElementSpecificAssignments(type.ToInt(), defaultLayer);
			}
			else if (Mode == UserMode.FORLAYERSETEDIT)
			{
				_specificAssignmentItems = Strakon.GetElementSpecificAssignmentsForSet(_layerSetName, ElementType.ToInt(), defaultLayer);
			}
			List<SpecificAssignmentData> retlist = new List<SpecificAssignmentData>();

			if ((type == ElementTypeEnum.Rebar) || (type == ElementTypeEnum.Mesh))
			{
				foreach (SpecificAssignmentItem item in _specificAssignmentItems.Items)
				{
					retlist.Add(item.Data);
				}
			}
			else if (type == ElementTypeEnum.DatumLevels)
			{
				foreach (SpecificAssignmentItem item in _specificAssignmentItems.Items)
				{
					retlist.Add(item.Datumlevel);
				}
			}
			else if (type == ElementTypeEnum.Measures)
			{
				foreach (SpecificAssignmentItem item in _specificAssignmentItems.Items)
				{
					retlist.Add(item.Dimension);
				}
			}
			else if (type == ElementTypeEnum.Texts)
			{
				foreach (SpecificAssignmentItem item in _specificAssignmentItems.Items)
				{
					retlist.Add(item.Text);
				}
			}
			else if (type == ElementTypeEnum.Hatch)
			{
				foreach (SpecificAssignmentItem item in _specificAssignmentItems.Items)
				{
					retlist.Add(item.Hatch);
				}
			}
			else
			{
				foreach (SpecificAssignmentItem item in _specificAssignmentItems.Items)
				{
					retlist.Add(item.Element);
				}
			}
			return retlist;
		}

		public void SetElementSpecificAssignments()
		{
			if (_specificBindingList == null)
			{
				return;
			}
			// Each row writes its layer and name into the data object it wraps before the list is
			// sent.
			foreach (ElementSpecificAssignmentDataView item in _specificBindingList)
			{
				item.FromViewToModel();
			}
			List<SpecificAssignmentItem> items = _specificAssignmentItems.Items.ToList();
			// Make model list to be same as binding list - for deleted items
			if (_specificBindingList.Count < _specificAssignmentItems.Items.Count)
			{
				// For example, with 5 model items and 3 rows, indices 3 and 4 are removed.
				items.RemoveRange(_specificBindingList.Count, _specificAssignmentItems.Items.Count - _specificBindingList.Count);
			}
			_specificAssignmentItems.Items = items;

			if (Mode == UserMode.REGULAR)
			{
				Strakon.SetElementSpecificAssignments(ElementType.ToInt(), ref _specificAssignmentItems);
			}
			else if (Mode == UserMode.FORLAYERSETEDIT)
			{
				Strakon.SetElementSpecificAssignmentsForSet(_layerSetName, ElementType.ToInt(), ref _specificAssignmentItems);
			}
		}

		private SpecificAssignmentData MakeNewItemForSpecificAssignment()
		{
			// The second argument is 0. The new item is appended so that the model list grows
			// together with the binding list.
			SpecificAssignmentItem item = Strakon.GetElementSpecificAssignmentDefault(ElementType.ToInt(), 0);
			List<SpecificAssignmentItem> items = _specificAssignmentItems.Items.ToList();
			items.Add(item);
			_specificAssignmentItems.Items = items;
			SpecificAssignmentData itemdata = null;

			if ((ElementType == ElementTypeEnum.Rebar) || (ElementType == ElementTypeEnum.Mesh))
			{
				itemdata = item.Data;
			}
			else if (ElementType == ElementTypeEnum.DatumLevels)
			{
				itemdata = item.Datumlevel;
			}
			else if (ElementType == ElementTypeEnum.Measures)
			{
				itemdata = item.Dimension;
			}
			else if (ElementType == ElementTypeEnum.Texts)
			{
				itemdata = item.Text;
			}
			else if (ElementType == ElementTypeEnum.Hatch)
			{
				itemdata = item.Hatch;
			}
			else
			{
				itemdata = item.Element;
			}

			return itemdata;
		}

		/// <summary>
		/// Reads the row at index, so it must be called while that row is still in the binding
		/// list. The first model item with a non-null part that Equals the row's data is removed.
		/// If nothing matches, the list is unchanged.
		/// </summary>
		public void SpecificBindingListDeletingItem(int index)
		{
			List<SpecificAssignmentItem> items = _specificAssignmentItems.Items.ToList();
			for (int i = 0; i < items.Count; i++)
			{
				// DataSource flushes the row's edits into the data before the comparison.
				SpecificAssignmentData dataToRemove = _specificBindingList[index].DataSource;
				SpecificAssignmentItem item = items[i];

				if (((item.Hatch != null) && dataToRemove.Equals(item.Hatch)) ||
					((item.Element != null) && dataToRemove.Equals(item.Element)) ||
					((item.Text != null) && dataToRemove.Equals(item.Text)) ||
					((item.Dimension != null) && dataToRemove.Equals(item.Dimension)) ||
					((item.Datumlevel != null) && dataToRemove.Equals(item.Datumlevel)) ||
					((item.Data != null) && dataToRemove.Equals(item.Data)))
				{
					items.RemoveAt(i);
					break;
				}
			}
			_specificAssignmentItems.Items = items;
		}

		public bool HasSpecificAssignments()
		{
			return _specificBindingList != null && _specificBindingList.Count > 0;
		}

		/// <summary>
		/// index is -1 when the number is not listed.
		/// </summary>
		private bool IndexFromLayer(int number, out int index)
		{
			return -1 != (index = _layers.Items.FindIndex(layer => layer.Number == number));
		}

		/// <summary>
		/// The range check runs first. -1 passes it and, after SetLayerList, is found at index 0.
		/// 1000 is rejected without a search.
		/// </summary>
		public bool ValidateLayerNumber(int number, out int index)
		{
			if (number < -1 || number >= MAX_LAYER_COUNT)
			{
				index = -1;
				return false;
			}
			return -1 != (index = _layers.Items.FindIndex(layer => layer.Number == number));
		}

		/// <summary>
		/// Has the same shape as ValidateLayerNumber on the row classes, so it serves as every
		/// row's Validator. name is empty when the number is rejected.
		/// </summary>
		public bool GetLayerName(int number, out string name)
		{
			int index = 0;
			var retVal = ValidateLayerNumber(number, out index);
			if (retVal)
			{
				name = _layers.Items[index].Text;
				return retVal;
			}
			name = String.Empty;
			return retVal;

		}

		/// <summary>
		/// Meant to run after the layer list is reloaded. Rows whose layer is gone drop to -1, and
		/// the others pick up changed names. BindingList is null, so a Fill call is needed first.
		/// </summary>
		public void UpdateLayerNames()
		{
			foreach (var item in BindingList)
			{
				(item as ElementAssignmentDataView).UpdateLayerName();
			}
		}

		private void _specificBindingList_AddingNew(object sender, AddingNewEventArgs e)
		{
			SpecificAssignmentData data = MakeNewItemForSpecificAssignment();
			string layerName;
			// If the default layer is not listed, the "none" text is shown instead.
			if (!GetLayerName(data.Layer, out layerName))
			{
				layerName = ElementsAssignmentDialogStrings.NoneAssignment;
			}
			e.NewObject = new ElementSpecificAssignmentDataView(
							data.Layer,
							layerName,
							data
						);
			(e.NewObject as ElementSpecificAssignmentDataView).Validator += GetLayerName;
		}
	}
}
