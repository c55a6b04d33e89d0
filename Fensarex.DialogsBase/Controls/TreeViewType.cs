/*
 * Six tree view kinds, with SpatialStructure as the zero value.
 */
namespace Fensarex.DialogsBase.Controls {
	public enum TreeViewType{
	    SpatialStructure,
    	SubModel,
    	ViewModel,
    	ModelRef,
    	ViewOrSubModel,
        QuickBox
	}

	
}
