/*
 * Keeps an editable working copy of one export filter taken from a filter registry: a list of
 * excluded property set definitions plus one view row per excluded set holding the ids of the
 * properties chosen for inclusion. LoadExportFilter or CreateNewExportFilter picks the filter and
 * rebuilds the rows. AddPropertySetsToFilter and DeletePropertySetsFromFilter change only the
 * working copy and mark it changed. SaveActualExportFilter writes the differences back to the
 * registry's filter, and SaveNewExportFilter copies the working state into a new filter. Property
 * sets are matched everywhere by the string value of their id.
 */
namespace Fensarex.StrakonDialogs
{
	using Fensarex.DialogsBase;
	using DkPropApi;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;

	public class ExportFilterModel
	{
		private readonly PropertyExportFilterRegistry _exportFilterRegistry;
		private readonly UserPropertyRegistry _userPropertyRegistry;
		private readonly PropertySetDefinitionArray _allPropertySets;
		/// <summary>
		/// Working list of excluded sets; it holds only sets found among _allPropertySets, and it
		/// stays apart from the filter until a save.
		/// </summary>
		private readonly List<PropertySetDefinition> _actualExcludedPropertySets;
		/// <summary>
		/// Set by add and delete, cleared by load, save, create and delete; editing a row's
		/// IncludedPropertiesIds does not set it.
		/// </summary>
		private bool _exportFilterChanged;

		private PropertyExportFilter _actualFilter;

		public string ActualFilterName
		{
			// Empty string when no filter is loaded, for example right after
			// DeleteActualExportFilter.
			get { return _actualFilter != null ? _actualFilter.name() : string.Empty; }
		}

		public List<PropertySetDefinition> NotExcludedPropertySets
		{
			// Keeps registry order and compares id values, so with sets A, B, C and B excluded the
			// result is A, C.
			get
			{
				var allCount = _allPropertySets.Count;
				var excludedCount = _actualExcludedPropertySets.Count;
				var notExcludedPropertySets = new List<PropertySetDefinition>();
				foreach (var set in _allPropertySets)
				{
					if (!_actualExcludedPropertySets.Exists((s) =>
					{
						return s.id().value().Equals(set.id().value());
					}))
					{
						notExcludedPropertySets.Add(set);
					}
				}
				return notExcludedPropertySets;
			}
		}

		/// <summary>
		/// Builds the same "id (displayName)" text used for row display names, for example id X
		/// named Y gives "X (Y)".
		/// </summary>
		public string[] ToIdsAndNames(List<PropertySetDefinition> sets)
		{
			var idsAndNames = new List<string>();
			foreach (var set in sets)
			{
				idsAndNames.Add($"{set.id().value()} ({set.displayName()})");
			}
			return idsAndNames.ToArray();
		}

		public PropertySetId[] ToIds(List<PropertySetDefinition> sets)
		{
			var ids = new List<PropertySetId>();
			foreach (var set in sets)
			{
				ids.Add(set.id());
			}
			return ids.ToArray();
		}

		/// <summary>
		/// Names come back in registry order, one entry per filter, duplicates included.
		/// </summary>
		public string[] ExportFilterNames
		{
			get
			{
				var filters = _exportFilterRegistry.filters();
				var names = new string[filters.Count];
				for (int i = 0; i < filters.Count; ++i)
				{
					names[i] = filters[i].name();
				}
				return names;
			}
		}

		public bool ExportFilterChanged
		{
			get { return _exportFilterChanged; }
		}

		/// <summary>
		/// One row per excluded set, rebuilt by FillViewList and appended to by
		/// AddPropertySetsToFilter.
		/// </summary>
		public SortableBindingList<PropertySetView> Items { get; private set; }
		public bool UsePSetDescriptionsAsExportNames { get; set; }

		public ExportFilterModel(PropertyExportFilterRegistry exportFilterRegistry, UserPropertyRegistry userPropertyRegistry)
		{
			this._exportFilterRegistry = exportFilterRegistry;
			this._userPropertyRegistry = userPropertyRegistry;
			// Fetched once here and reused by findSet and NotExcludedPropertySets.
			this._allPropertySets = userPropertyRegistry.propertySetDefinitions();
			this._actualExcludedPropertySets = new List<PropertySetDefinition>();
			this.Items = new SortableBindingList<PropertySetView>();
			this.UsePSetDescriptionsAsExportNames = false;
		}

		// Load a Filter from the registry
		public void LoadExportFilter(string filterName)
		{
			// Keine Änderung
			if (_actualFilter != null && _actualFilter.name().Equals(filterName))
			{
				// Loading the filter that is already current returns early, so unsaved edits and
				// the changed flag are kept.
				return;
			}

			if (null != _actualExcludedPropertySets)
				this._actualExcludedPropertySets.Clear();
			// Switching filters drops any unsaved working changes.
			_exportFilterChanged = false;

			foreach (var filter in _exportFilterRegistry.filters())
			{
				if (filter.name().Equals(filterName))
				{
					_actualFilter = filter;
					this.UsePSetDescriptionsAsExportNames = filter.useSetDescriptionsAsExportNames();
					// Excluded ids with no matching definition are left out of the working list,
					// so a later SaveActualExportFilter includes them again.
					foreach (var set in filter.excludedPropertySets())
					{
						var definitionSet = this.findSet(set);
						if (null != definitionSet)
							this._actualExcludedPropertySets.Add(definitionSet);
					}
					FillViewList();
					return;
				}
			}
			// Filter nicht gefunden -> neuen Filter anlegen
			_actualFilter = new PropertyExportFilter(filterName);
			_exportFilterRegistry.addFilter(_actualFilter);
			// Points _actualFilter at the last registry entry with this name, and keeps the
			// constructed instance if no entry matches.
			_actualFilter = _exportFilterRegistry.filters().LastOrDefault((f) => f.name().Equals(filterName)) ?? _actualFilter;
			this.UsePSetDescriptionsAsExportNames = false;
			FillViewList();
		}

		// add a Set to actual Filter
		public void AddPropertySetsToFilter(Array setsIds)
		{
			if (null == _actualFilter)
				return;
			// Each element is cast to PropertySetId, so any other element type throws
			// InvalidCastException. Ids without a definition are skipped, and an id that is
			// already excluded is added a second time.
			foreach (PropertySetId setId in setsIds)
			{
				var definitionSet = this.findSet(setId);
				if (null != definitionSet)
				{
					this._actualExcludedPropertySets.Add(definitionSet);
					var setAndName = $"{definitionSet.id().value()} ({definitionSet.displayName()})";
					var propertyModels = new List<PropertyModel>();
					foreach (var includedProperty in definitionSet.propertyDefinitions(_userPropertyRegistry))
					{
						var propertyModel = PropertyModel.createProperty(includedProperty.id().value(), includedProperty.displayName());
						// createProperty returns null for an empty id, so such properties get no
						// model.
						if (propertyModel != null)
						{
							propertyModels.Add(propertyModel);
						}
					}
					// Passing null gives the row an empty included list, so a newly excluded set
					// starts with no included properties.
					var item = new PropertySetView(setAndName, setId.value(), propertyModels, null);
					this.Items.Add(item);
					this._exportFilterChanged = true;
				}
			}
		}

		// delete a Set from actual Filter
		public void DeletePropertySetsFromFilter(string setId)
		{
			if (null == _actualFilter)
				return;
			// Only the first matching entry is removed, and the row in Items stays.
			int i = this._actualExcludedPropertySets.FindIndex((s) =>
			{
				return s.id().value().Equals(setId);
			});

			if (i != -1)
			{
				this._actualExcludedPropertySets.RemoveAt(i);
			}
			// The flag is set even when no entry matched.
			this._exportFilterChanged = true;
		}


		// Save all changes made to the actual filter
		public bool SaveActualExportFilter()
		{
			if (null == _actualFilter)
				return false;
			// The excluded ids are copied to a list before the loops below change the filter, so
			// both loops compare against the state before saving.
			var setIds = _actualFilter.excludedPropertySets().ToList();

			// include sets which are no longer in excluded list
			foreach (var setId in setIds)
			{
				if (!_actualExcludedPropertySets.Exists((s) => s.id().value() == setId.value()))
				{
					_actualFilter.includePropertySet(setId);
				}
			}

			// exclude sets which are now in excluded list
			foreach (var set in _actualExcludedPropertySets)
			{
				// Example: filter excluded {A, B}, working list {B, C}; the first loop includes A
				// again, this loop excludes C, and B is left as it is.
				if (!setIds.Exists((id) => id.value() == set.id().value()))
				{
					_actualFilter.excludePropertySet(set.id());
				}

				var item = Items.Find(view => view.Id.Equals(set.id().value()));
				if (null == item)
				{
					// A set without a row keeps its included properties unchanged.
					continue;
				}
				// Property diff for one set, for example row {p1, p2} against filter {p2, p3}: p1
				// is included and p3 is excluded.
				var includedPropIds = _actualFilter.includedProperties(set.id()).ToList();


				// include properties which are new in the included list
				foreach (var incProp in item.IncludedPropertiesIds)
				{
					if (!includedPropIds.Exists((propId) => propId.value() == incProp))
					{
						this._actualFilter.includeProperty(set.id(), new UserPropertyId(incProp));
					}
				}

				// exclude properties which are no longer in the included list
				foreach (var propId in includedPropIds)
				{
					if (!item.IncludedPropertiesIds.Exists((_propId) => _propId == propId.value()))
					{
						this._actualFilter.excludeProperty(set.id(), propId);
					}
				}
			}
			this._actualFilter.setUseSetDescriptionsAsExportNames(this.UsePSetDescriptionsAsExportNames);
			this._exportFilterChanged = false;
			return true;
		}

		public bool IsFilterNameUnique(string newName)
		{
			var allFilters = _exportFilterRegistry.filters();
			// A null filter collection means there is nothing to clash with.
			if (null == allFilters)
				return true;
			// String == compares ordinally, so names differing only in case count as unique.
			var filter = allFilters.Where((f) => f.name() == newName);
			if (filter.Count() > 0)
				return false;
			return true;
		}

		// Save changes made to the actual filter with a new name
		public void SaveNewExportFilter(string name)
		{
			// The old filter in the registry is left untouched, and the working list and rows now
			// belong to the new filter.
			PropertyExportFilter newFilter = new PropertyExportFilter(name);

			foreach (var set in _actualExcludedPropertySets)
			{
				newFilter.excludePropertySet(set.id());
				var item = Items.Find(view => view.Id.Equals(set.id().value()));
				if (null == item)
				{
					continue;
				}
				foreach (var userProperty in item.IncludedPropertiesIds)
				{
					newFilter.includeProperty(set.id(), new UserPropertyId(userProperty));
				}
			}
			newFilter.setUseSetDescriptionsAsExportNames(this.UsePSetDescriptionsAsExportNames);
			_exportFilterRegistry.addFilter(newFilter);
			_actualFilter = newFilter;
			this._exportFilterChanged = false;
		}

		// create new Exportfilter
		public void CreateNewExportFilter(string name)
		{
			PropertyExportFilter newFilter = new PropertyExportFilter(name);
			_exportFilterRegistry.addFilter(newFilter);
			var filters = _exportFilterRegistry.filters();
			// No break, so the last filter with this name wins; if none matches, _actualFilter
			// stays as it was.
			foreach (var filter in filters)
			{
				if (filter.name().Equals(name))
				{
					_actualFilter = filter;
				}
			}

			this._actualExcludedPropertySets.Clear();
			this.Items.Clear();
			this.UsePSetDescriptionsAsExportNames = false;
			this._exportFilterChanged = false;
		}
		// delete actual Exportfilter
		public void DeleteActualExportFilter()
		{
			if (null == _actualFilter)
				return;
			this._exportFilterRegistry.deleteFilter(_actualFilter);
			// With no current filter, add, delete and save return early until a filter is loaded
			// or created.
			this._actualFilter = null;
			this._actualExcludedPropertySets.Clear();
			this.Items.Clear();
			this.UsePSetDescriptionsAsExportNames = false;
			this._exportFilterChanged = false;
		}

		/// <summary>
		/// Linear search by id value; returns null when the id is unknown.
		/// </summary>
		private PropertySetDefinition findSet(PropertySetId setId)
		{
			foreach (var set in _allPropertySets)
			{
				if (set.id().value().Equals(setId.value()))
				{
					return set;
				}
			}
			return null;
		}

		/// <summary>
		/// _actualFilter must be set before calling. Rows are built from the working list, and
		/// their included ids are read from the filter.
		/// </summary>
		private void FillViewList()
		{
			if (this.Items != null)
				this.Items.Clear();

			var excludedSets = _actualFilter.excludedPropertySets(); // this one is a set of ids

			foreach (var setId in _actualExcludedPropertySets) // these sets had a corresponding id in the set of ids
			{
				var includedPropSorted = _actualFilter.includedProperties(setId.id());
				var includedPropIds = new List<string>();
				foreach (var includedProp in includedPropSorted)
				{
					includedPropIds.Add(includedProp.value());
				}

				var setAndName = string.Format("{0} ({1})", setId.id().value(), setId.displayName());
				var setIdString = setId.id().value();
				var propertyModels = new List<PropertyModel>();
				foreach (var includedProperty in setId.propertyDefinitions(_userPropertyRegistry))
				{
					// The result is added as returned, including a null model for an empty id.
					propertyModels.Add(PropertyModel.createProperty(includedProperty.id().value(), includedProperty.displayName()));
				}
				var item = new PropertySetView(setAndName, setIdString, propertyModels, includedPropIds);
				this.Items.Add(item);
			}
		}

		/// <summary>
		/// Bindable row for one excluded set; the members marked not browsable are hidden from
		/// bound grids that honour the attribute.
		/// </summary>
		public class PropertySetView : INotifyPropertyChanged
		{
			private string _displayName;
			private string _id;
			private List<PropertyModel> _properties = new List<PropertyModel>();
			private List<string> _includedPropertiesIds = new List<string>();

			public PropertySetView()
			{
			}
			public PropertySetView(string name, string id, List<PropertyModel> properties, List<string> includedPropertiesIds)
			{
				this._displayName = name;
				this._id = id;
				this._properties = properties;
				if (null == includedPropertiesIds)
				{
					this._includedPropertiesIds = new List<string>();
				}
				else
				{
					this._includedPropertiesIds = includedPropertiesIds;
				}
			}


			public event PropertyChangedEventHandler PropertyChanged;
			private void OnPropertyChanged(string propertyName)
			{
				if (PropertyChanged != null)
					PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
			public string DisplayName
			{
				get { return _displayName; }
			}

			[Browsable(false)]
			public string Id
			{
				get { return _id; }
			}
			public string NumberIncludedProps
			{
				get
				{
					var majorNumber = this._properties.Count();
					var includeNumber = _includedPropertiesIds == null ? 0 : _includedPropertiesIds.Count();
					// The included count is argument 0 and the total property count is argument 1,
					// for example 2 of 5 properties gives (2, 5).
					return string.Format(PropertySetsExportFilterStrings.CountExcludedProperties, includeNumber, majorNumber);
				}
			}
			[Browsable(false)]
			public List<PropertyModel> Properties
			{
				get { return _properties; }
			}
			[Browsable(false)]
			public List<string> IncludedPropertiesIds
			{
				get { return _includedPropertiesIds; }
				// Replacing the list notifies NumberIncludedProps so bound views refresh the
				// count; changing the list in place raises nothing.
				set
				{
					this._includedPropertiesIds = value;
					this.OnPropertyChanged("NumberIncludedProps");
				}
			}

		}

		public class PropertyModel
		{
			public string DisplayName { get; private set; }
			public string Id { get; private set; }
			/// <summary>
			/// Returns null only for an empty id; a null id still produces a model.
			/// </summary>
			public static PropertyModel createProperty(string id, string displayName)
			{
				if (id == string.Empty)
					return null;
				return new PropertyModel()
				{
					Id = id,
					DisplayName = displayName
				};
			}
		}
	}
}
