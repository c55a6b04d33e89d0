/*
 * Static helpers that show levels in a string row selection dialog, each row holding the level
 * name and its height formatted in the standard length unit. GetLevelSelection does the display
 * and returns the chosen indices. SelectLevel and the Level-returning overload build single
 * selections on top of it, preselecting rows by Id.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Fensarex.Util;
using Fensarex.Geometry;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.DialogsBase;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs
{
	public class LevelDataSelectDialog : Dialog
	{
		/// <summary>
		/// Shows the list for multi-selection and discards the result.
		/// </summary>
		public static void ShowLevelDataSelectDialog(List<LevelData> datas)
		{
			List<int> selectedLevels = new List<int>();
			LevelDataSelectDialog.GetLevelSelection(datas, false, ref selectedLevels);
			
		}
		
		public static void ShowLevelDataSelectDialog(LevelList levelList)
		{
			List<int> selectedLevels = new List<int>();
			LevelDataSelectDialog.GetLevelSelection(LevelData.List(levelList), false, ref selectedLevels);
		}
		
		public static bool ShowLevelDataSelectDialog(int levelId, Fensarex.StrakonInterfaces.DrawingData.LevelList levelList, out Fensarex.StrakonInterfaces.DrawingData.Level selectedLevel)
		{
			LevelData data = SelectLevel(levelId, LevelData.List(levelList));
			
			selectedLevel = null;
			if (data != null)
			{
				selectedLevel = LevelData.Level(data);
				return true;
			}
			return false;
		}
		
		public static LevelData SelectLevel(int levelId, List<LevelData> dataList)
		{
			// An empty list shows a message and returns null without opening the selection.
			if (dataList.Count <= 0)
			{
				NotifyDialog.ShowMessage(LevelDataStrings.Meldung,
				                             LevelDataStrings.NoLevelsPrepared,
				                             NotifyButtonSet.Ok);
				return null;
			}
				
			List<int> selectedLevels = new List<int>();
			
			// Every row whose Id matches is preselected; if none match, no row is preselected.
			int i=0;	
			foreach (LevelData data in dataList)
			{
				if (levelId == data.Id)
					selectedLevels.Add(i);
				++i;
			}
			
			if (GetLevelSelection(dataList, true, ref selectedLevels))
			{
				if (selectedLevels.Count > 0)
				{
					// Only the first selected index is used.
					return dataList[selectedLevels[0]];
				}
			}
			return null;
		}

		
		public static bool GetLevelSelection(List<LevelData> dataList, bool single, ref List<int> selectedLevels)
		{
			List<string[]> data = new List<string[]>();
			string format = "F" + StrakonUnit.GetDecimalPlacesForStandardLengthUnit().ToString();
			
			foreach (LevelData levelData in dataList)
			{
				string[] item = new string[2];
				item[0] = levelData.Name;
				// Height rather than HeightCm is formatted, so the text matches the grid; with
				// format F2 a height of 0.21 reads "0.21".
				string levelHeight = String.Format("{0:" + format + "}",levelData.Height);
				item[1] = levelHeight;
				data.Add(item);
			}
			
			int[] selection = null;
			// An empty list passes null, meaning no preselection.
			if (selectedLevels.Count > 0)
				selection = selectedLevels.ToArray();
			
            // Multi-select is the inverse of single, and the chosen row indices come back through
            // selection.
            bool result = Exports.ShowStringSelectRowDialog(
                LevelDataStrings.Levels,
                "LevelSelection",
                !single, true, new double[0], data.ToArray(), ref selection);

			if (result)
			{
				// selectedLevels is replaced only when the dialog returns true, so cancelling
				// leaves the caller's list as it was.
				selectedLevels.Clear();
				selectedLevels.AddRange(selection);
			}
			
			return result;
		}
	}
}
