// Plain stand-ins for the host's editor view, colour schemes and printer drivers (IEditor, IAmbience,
// IPrinterDriver), so the dialogs can run without the host program. They keep what they are given in
// memory for the run.
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Test
{
	/// <summary>
	/// The host's editor view does not exist here: showing it does nothing, a modal showing
	/// returns 0.
	/// </summary>
	public class DummyEditor : IEditor
	{
		public void ShowDialog(IntPtr editor)
		{}

		public int ShowDialogModal(IntPtr editor, bool zoomAll)
		{
			return 0;
		}

		public void ShowExistingDialog()
		{}

		public void SetEditorOfDialog(IntPtr editor, int mode)
		{}

		public void CloseDialog()
		{}

		public void HideExistingNonModalDialog(bool hide)
		{}
	}

	/// <summary>
	/// Colour schemes kept by name in memory, from the start the scheme "Standard", selected as in
	/// the host; the standard ambience is one more entry.
	/// </summary>
	public class DummyAmbience : IAmbience
	{
		private Dictionary<string, Ambience> _ambiences = new Dictionary<string, Ambience>(StringComparer.OrdinalIgnoreCase) { { "Standard", new Ambience() } };
		private Ambience _standard;
		private string _selected = "Standard";

		public bool GetStandardAmbience(ref Ambience ambience)
		{
			if (_standard == null) _standard = new Ambience();
			ambience = _standard.MakeClone();
			return true;
		}

		public bool SetStandardAmbience(ref Ambience ambience)
		{
			if (ambience == null) return false;
			_standard = ambience.MakeClone();
			return true;
		}

		public string GetSelectedSchemaName()
		{
			return _selected;
		}

		public bool OpenAmbience(ref Ambience ambience, string name)
		{
			Ambience stored;
			if (name == null || !_ambiences.TryGetValue(name, out stored)) return false;
			ambience = stored.MakeClone();
			return true;
		}

		public bool CopyColorSet(string source, string destination)
		{
			Ambience stored;
			if (source == null || destination == null || !_ambiences.TryGetValue(source, out stored)) return false;
			_ambiences[destination] = stored.MakeClone();
			return true;
		}

		public bool SaveAmbienceAs(ref Ambience ambience, string name)
		{
			if (ambience == null || string.IsNullOrEmpty(name)) return false;
			_ambiences[name] = ambience.MakeClone();
			return true;
		}

		public bool DeleteAmbience(string name)
		{
			return name != null && _ambiences.Remove(name);
		}

		public bool ListAmbiences(out string[] colorSets)
		{
			colorSets = _ambiences.Keys.ToArray();
			return true;
		}

		public bool ActivateColorScheme(string colorSet)
		{
			if (colorSet == null || !_ambiences.ContainsKey(colorSet)) return false;
			_selected = colorSet;
			return true;
		}

		public bool ActivateCurrentScheme()
		{
			return _selected != null;
		}

		public bool SetActiveColorScheme(string colorSet)
		{
			_selected = colorSet;
			return true;
		}
	}

	/// <summary>
	/// Driver objects and saved pen setups kept in memory; a setup saved under a file name in this
	/// run can be loaded again, any other file does not load.
	/// </summary>
	public class DummyPrinterDriver : IPrinterDriver
	{
		private class PenSetup
		{
			public int ColorMode;
			public int PensNumber;
			public int[] PrinterColors;
			public int[] ScreenColors;
		}

		private Dictionary<IntPtr, int[]> _drivers = new Dictionary<IntPtr, int[]>();
		private Dictionary<string, PenSetup> _files = new Dictionary<string, PenSetup>(StringComparer.OrdinalIgnoreCase);
		private int _nextHandle = 1;

		public IntPtr Create(int pens, int nploPen, int[] defaultColors)
		{
			IntPtr handle = new IntPtr(_nextHandle++);
			int[] penData = new int[Math.Max(pens, 0)];
			if (defaultColors != null)
				Array.Copy(defaultColors, penData, Math.Min(defaultColors.Length, penData.Length));
			_drivers[handle] = penData;
			return handle;
		}

		public bool Load(IntPtr driver, string filename, ref int colorMode, ref int pensNumber, ref int[] printerColors, ref int[] screenColors)
		{
			PenSetup setup;
			if (!_drivers.ContainsKey(driver) || filename == null || !_files.TryGetValue(filename, out setup)) return false;
			colorMode = setup.ColorMode;
			pensNumber = setup.PensNumber;
			printerColors = (int[])setup.PrinterColors.Clone();
			screenColors = (int[])setup.ScreenColors.Clone();
			return true;
		}

		public bool GetPens(IntPtr driver, out int[] pens)
		{
			int[] penData;
			bool found = _drivers.TryGetValue(driver, out penData);
			pens = found ? (int[])penData.Clone() : null;
			return found;
		}

		public bool SetPens(IntPtr driver, int[] pens)
		{
			if (!_drivers.ContainsKey(driver) || pens == null) return false;
			_drivers[driver] = (int[])pens.Clone();
			return true;
		}

		public bool Save(IntPtr driver, string filename, int colorMode, int pensNumber, int[] printerColors, int[] screenColors)
		{
			if (!_drivers.ContainsKey(driver) || filename == null) return false;
			_files[filename] = new PenSetup
			{
				ColorMode = colorMode,
				PensNumber = pensNumber,
				PrinterColors = printerColors == null ? new int[0] : (int[])printerColors.Clone(),
				ScreenColors = screenColors == null ? new int[0] : (int[])screenColors.Clone()
			};
			return true;
		}

		public void Destroy(IntPtr driver)
		{
			_drivers.Remove(driver);
		}

		public bool SupportsColor(string filename)
		{
			return true;
		}
	}
}
