namespace Fensarex.Imagery
{
	/// <summary>
	/// Collection of all known 12x12 icons.
	/// </summary>
	public enum IconId12X12 {
		/// <summary>
		/// Values are fixed icon identifiers, not positions, so renumbering or reordering a member
		/// changes which icon a caller gets.
		/// </summary>
		Active = 2,
		Add = 3,
		Administration = 25,
		Calendar = 127,
		Check = 153,
		ClearFilter = 165,
		Collapsed = 171,
		/// <summary>
		/// Copy shares number 199 with the 16x16 enum.
		/// </summary>
		Copy = 199,
		Dots = 396,
		Dots2 = 397,
		Expanded = 453,
		Filter = 493,
		FloorEqual = 504,
		Format = 509,
		LockClose = 690,
		LockOpen = 691,
		MarkAll = 710,
		MeasureDistance = 731,
		MeasureDistance2 = 732,
		Minus = 762,
		NoImageForFunction = 828,
		OGLLess = 830,
		OGLOk = 831,
		Open = 837,
		Paste = 893,
		Placeholder = 915,
		Plot = 922,
		Plus = 925,
		Preview = 941,
		QuantityFromOverviewOff = 1029,
		QuantityFromOverviewOn = 1030,
		Remove = 1102,
		Save = 1153,
		SaveAs = 1154,
		ShowAllCatalogs = 1225,
		ShowSingleCatalog = 1266
	}
}
