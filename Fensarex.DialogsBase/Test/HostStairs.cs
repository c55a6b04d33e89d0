// Plain stand-in for the host's stair module (Services.Stairs), installed by BaseFixture. It builds no geometry:
// the Show*Geometry calls accept the data and write the stair files the dialogs then copy, the model (.smd) at
// resultPath and the data file beside it (.str for stairs, .stm for stair wells, .rmp for ramps). Every file holds
// the type and the data given, as JSON; the Read/Write calls, the type queries and the multi-stair queries read
// them back. The cube editing dialogs of the module answer as DummyStairs does (cancelled).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Fensarex.DialogsBase.Test
{
	public class HostStairs : DummyStairs, IStairs
	{
		public new bool ShowStairStraightGeometry(ref StairStraightData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr)
		{
			return WriteModel(ref resultPath, "str", "straightStair", data);
		}

		public new bool ShowStairSingleWinderGeometry(ref StairSingleWinderData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr, ref StairWindingMethodManualData lastTreadData, ref StairPlacementDataList firstLastTreadLocation)
		{
			return WriteModel(ref resultPath, "str", "singleWinderStair", data);
		}

		public new bool ShowStairDoubleWinderGeometry(ref StairDoubleWinderData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr, ref StairWindingMethodManualData lastTreadData, ref StairPlacementDataList firstLastTreadLocation)
		{
			return WriteModel(ref resultPath, "str", "doubleWinderStair", data);
		}

		public new bool ShowStairWellGeometry(ref StairWellData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr)
		{
			return WriteModel(ref resultPath, "stm", "multipleStairs", data);
		}

		public new bool ShowRampHelixGeometry(ref RampHelixData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr)
		{
			return WriteModel(ref resultPath, "rmp", "helixRamp", data);
		}

		public new bool GetRampType(string flexRampPath, ref string rampType)
		{
			return GetStairType(flexRampPath, ref rampType);
		}

		public new bool GetStairType(string flexStairPath, ref string stairType)
		{
			JObject file = ReadFile(flexStairPath);
			if (file == null)
				return false;
			stairType = (string)file["Type"];
			return true;
		}

		public new bool ReadStairStraightData(ref StairStraightData data, string flexStairPath) { return Read("straightStair", flexStairPath, ref data); }
		public new bool ReadStairSingleWinderData(ref StairSingleWinderData data, string flexStairPath) { return Read("singleWinderStair", flexStairPath, ref data); }
		public new bool ReadStairDoubleWinderData(ref StairDoubleWinderData data, string flexStairPath) { return Read("doubleWinderStair", flexStairPath, ref data); }
		public new bool ReadStairWellData(ref StairWellData data, string flexStairPath) { return Read("multipleStairs", flexStairPath, ref data); }
		public new bool ReadRampHelixData(ref RampHelixData data, string flexStairPath) { return Read("helixRamp", flexStairPath, ref data); }
		public new bool ReadStairStdFormData(ref StairWMStdFormData data, string stdFormPath) { return Read("stdForm", stdFormPath, ref data); }
		public new bool ReadStairStdDoubleFormData(ref StairWMStdDoubleFormData data, string stdFormPath) { return Read("stdDoubleForm", stdFormPath, ref data); }
		public new bool ReadStairWMManualData(ref StairWindingMethodManualData data, string manualWindingPath) { return Read("manualWinding", manualWindingPath, ref data); }

		public new bool WriteStairStraightData(ref StairStraightData data, string flexStairPath) { return Write(flexStairPath, "straightStair", data); }
		public new bool WriteStairSingleWinderData(ref StairSingleWinderData data, string flexStairPath) { return Write(flexStairPath, "singleWinderStair", data); }
		public new bool WriteStairDoubleWinderData(ref StairDoubleWinderData data, string flexStairPath) { return Write(flexStairPath, "doubleWinderStair", data); }
		public new bool WriteStairWellData(ref StairWellData data, string flexStairPath) { return Write(flexStairPath, "multipleStairs", data); }
		public new bool WriteStairStdFormData(ref StairWMStdFormData data, string stdFormPath) { return Write(stdFormPath, "stdForm", data); }
		public new bool WriteStairStdDoubleFormData(ref StairWMStdDoubleFormData data, string stdFormPath) { return Write(stdFormPath, "stdDoubleForm", data); }
		public new bool WriteStairWMManualData(ref StairWindingMethodManualData data, string manualWindingPath) { return Write(manualWindingPath, "manualWinding", data); }

		/// <summary>
		/// The stair of a story's flight is written as its own model and data file beside the stair well,
		/// named after it with the one-based story and flight numbers ("well_2_1.smd").
		/// </summary>
		public new bool ExtractStairFileFromStairWellFile(string stairWellPath, int storyIndexOneBased, int subStoryIndexOneBased, ref string resultStairPath)
		{
			StairWellData well = null;
			if (!Read("multipleStairs", stairWellPath, ref well) || storyIndexOneBased < 1 || storyIndexOneBased > well.Stories.Count)
				return false;
			var flights = well.Stories[storyIndexOneBased - 1].SubStories;
			if (subStoryIndexOneBased < 1 || subStoryIndexOneBased > flights.Count)
				return false;
			StairTypeSelectionData stair = flights[subStoryIndexOneBased - 1].StairSelection;
			object data = stair.StairSelection == "singleWinderStair" ? stair.SingleWinderStairData
				: stair.StairSelection == "doubleWinderStair" ? stair.DoubleWinderStairData : stair.StraightStairData;
			resultStairPath = Path.ChangeExtension(stairWellPath, null) + "_" + storyIndexOneBased + "_" + subStoryIndexOneBased + ".smd";
			return WriteModel(ref resultStairPath, "str", stair.StairSelection, data);
		}

		/// <summary>
		/// The model of a stair stands for its drawing decoration; iret is 0 when the stair file reads.
		/// </summary>
		public new void UpdateStairGetDrawingDecoration(string flexStairPath, int perspective, bool showFinishing, int iStory, int iDimensionStyle, bool forCubeModel, ref string decorationPath, ref int iret)
		{
			string stairType = null;
			iret = GetStairType(flexStairPath, ref stairType) ? 0 : 1;
			if (iret == 0)
				decorationPath = Path.ChangeExtension(flexStairPath, "smd");
		}

		public new bool GetMultiStairChildren(string parentMultiStairPath, out string[] childStairPaths)
		{
			childStairPaths = null;
			StairWellData well = null;
			if (!Read("multipleStairs", parentMultiStairPath, ref well))
				return false;
			var paths = new List<string>();
			for (int story = 1; story <= well.Stories.Count; story++)
				for (int flight = 1; flight <= well.Stories[story - 1].SubStories.Count; flight++)
				{
					string path = null;
					if (ExtractStairFileFromStairWellFile(parentMultiStairPath, story, flight, ref path))
						paths.Add(path);
				}
			childStairPaths = paths.ToArray();
			return true;
		}

		/// <summary>
		/// Each story is written as its own file beside the stair well ("well_2.smd"); its offset is the
		/// finished floor of its lower level, its height the step to the finished floor of its upper level.
		/// </summary>
		public new bool GetMultiStairStories(string parentMultiStairPath, out string[] childStoryNames, out string[] childStoryPaths, out double[] childStoryOffsets, out double[] childStoryHeights)
		{
			childStoryNames = childStoryPaths = null;
			childStoryOffsets = childStoryHeights = null;
			StairWellData well = null;
			if (!Read("multipleStairs", parentMultiStairPath, ref well))
				return false;
			var stories = well.Stories.ToList();
			childStoryNames = stories.Select(s => s.Name).ToArray();
			childStoryPaths = stories.Select((s, i) => Path.ChangeExtension(parentMultiStairPath, null) + "_" + (i + 1) + ".smd").ToArray();
			for (int i = 0; i < stories.Count; i++)
				Write(childStoryPaths[i], "story", stories[i]);
			childStoryOffsets = stories.Select(s => s.LowerLevel.DatumFinishedFloor).ToArray();
			childStoryHeights = stories.Select(s => s.UpperLevel.DatumFinishedFloor - s.LowerLevel.DatumFinishedFloor).ToArray();
			return true;
		}

		/// <summary>
		/// The model at resultPath and the data file beside it hold the same; a preview without a
		/// path gets one in the temporary folder.
		/// </summary>
		private static bool WriteModel(ref string resultPath, string dataExtension, string type, object data)
		{
			if (string.IsNullOrEmpty(resultPath))
				resultPath = Path.Combine(Path.GetTempPath(), "stairpreview_" + Guid.NewGuid().ToString("N") + ".smd");
			return Write(Path.ChangeExtension(resultPath, dataExtension), type, data) && Write(resultPath, type, data);
		}

		private static bool Write(string path, string type, object data)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllText(path, JsonConvert.SerializeObject(new { Type = type, Data = data }, Formatting.Indented, StrakonHost.DataJson.Settings));
			return true;
		}

		private static bool Read<T>(string type, string path, ref T data)
		{
			JObject file = ReadFile(path);
			if (file == null || (string)file["Type"] != type)
				return false;
			data = file["Data"].ToObject<T>(JsonSerializer.Create(StrakonHost.DataJson.Settings));
			return true;
		}

		private static JObject ReadFile(string path)
		{
			try { return File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : null; }
			catch (JsonException) { return null; }
		}
	}
}
