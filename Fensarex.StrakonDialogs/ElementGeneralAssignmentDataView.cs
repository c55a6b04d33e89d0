/*
 * A general-assignment grid row that pairs one element type with its layer and a flag for whether
 * specific assignments are enabled. The model sorts and looks up element types through
 * ElementName, which is the type's display text.
 */
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonDialogs
{
	public class ElementGeneralAssignmentDataView : ElementAssignmentDataView
	{
		private ElementsAssignmentModel.ElementTypeEnum _elementType;
		private bool _specificAssignment;

		public ElementsAssignmentModel.ElementTypeEnum ElementType { get { return _elementType; } }
		public string ElementName { get { return _elementType.ToString(); } }
		public bool SpecificAssignment
		{
			get { return _specificAssignment; }
			set
			{
				_specificAssignment = value;
				OnPropertyChanged("SpecificAssignment");
			}
		}

		public ElementGeneralAssignmentDataView()
			: base()
		{
		}

		/// <summary>
		/// The layer number is not validated here, because the owner attaches the Validator after
		/// construction.
		/// </summary>
		public ElementGeneralAssignmentDataView(
			int layerNumber,
			string layerName,
			ElementsAssignmentModel.ElementTypeEnum elementType,
			bool specificAssignment = false
			) : base(layerNumber, layerName)
		{
			_elementType = elementType;
			_specificAssignment = specificAssignment;
		}

	}
}
