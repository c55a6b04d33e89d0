/*
 * Tree view operations for the dialog: refilling the tree, selection, icon refresh now or later,
 * the OK button, renaming, and the top node index.
 */
using System.Collections.Generic;





namespace Fensarex.Editor

{
	public interface ITreeViewControl

	{

		void Refill();

		void ApplySelection();



		void UpdateIcons();



		void UpdateIconsLater();



		void EnableOkButton();



		void EditSelectedNodeName();



		List<int> GetTopNodeIndex();

		void SetTopNodeIndex(ref List<int> index);

	}

}
