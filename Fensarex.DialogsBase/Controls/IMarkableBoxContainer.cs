/*
 * Container that selects items by tag or all at once, reads and writes the selected tags, and
 * checks or marks markable controls.
 */
namespace Fensarex.DialogsBase.Controls {
	public interface IMarkableBoxContainer {
		bool SelectByTag(object obj, bool selected);
		object[] SelectedTags { get; set; }
		void SetSelectAll(bool selected);
		void Check(IMarkableBoxControl ctrl, bool newState);
		void Mark(IMarkableBoxControl ctrl, bool newState);
		bool Mark(object obj);

	}
}
