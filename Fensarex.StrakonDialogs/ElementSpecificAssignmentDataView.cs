/*
 * A specific-assignment grid row that edits one SpecificAssignmentData entry, namely its layer and
 * its name. Reading DataSource first writes the row's current values into the data. Assigning
 * DataSource copies the data's values into the row.
 */
using System;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonDialogs
{
	class ElementSpecificAssignmentDataView : ElementAssignmentDataView
	{
		private SpecificAssignmentData _dataSource;
		private string _assignmentName;

		public SpecificAssignmentData DataSource
		{
			get
			{
				FromViewToModel();
				return _dataSource;
			}
			set
			{
				_dataSource = value;
				FromModelToView();
			}
		}
		public string AssignmentName
		{
			get
			{
				return _assignmentName;
			}
			set
			{
				_assignmentName = value;
				OnPropertyChanged("AssignmentName");
			}
		}
		public bool Condition
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Both fields stay null or empty until DataSource is assigned.
		/// </summary>
		public ElementSpecificAssignmentDataView() :base()
		{
			_dataSource = null;
			_assignmentName = String.Empty;
		}

		public ElementSpecificAssignmentDataView(
			int layerNumber,
			string layerName,
			SpecificAssignmentData dataSource) : base(layerNumber, layerName)
		{
			if (dataSource != null)
			{
				_dataSource = dataSource;
				_assignmentName = dataSource.Name;
			}

		}

		/// <summary>
		/// Skipped when no data is attached. After this, the data's layer and name match the grid.
		/// </summary>
		public void FromViewToModel()
		{
			if (_dataSource == null)
			{
				return;
			}
			_dataSource.Layer = LayerNumberAsInt;
			_dataSource.Name = _assignmentName;
		}

		/// <summary>
		/// The layer goes through LayerNumberAsInt, so it is copied only if a Validator is set and
		/// accepts it.
		/// </summary>
		public void FromModelToView()
		{
			if (_dataSource == null)
			{
				return;
			}
			LayerNumberAsInt = _dataSource.Layer;
			AssignmentName = _dataSource.Name;
		}

	}
}
