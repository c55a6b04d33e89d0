/*
 * Implements the host interfaces IStrakon2, IProfile and ISettings so dialogs can be run and
 * checked apart from the host. Every IStrakon2 method either shows a message box with a fixed text
 * or does nothing, and leaves its ref arguments as they came in. IProfile reads and writes typed
 * entries of strasys.vor through one SysFile, keyed by chapters named after value types. ISettings
 * reads entries from sdbpod.dat and falls back to vorein/standard.set, copying each fallback value
 * into sdbpod.dat's in-memory copy. Neither settings class saves on its own; only the explicit
 * Write methods save.
 */
using System;
using System.Data;
using Fensarex.StrakonInterfaces;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.StrakonInterfaces.Mesh;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonUtil.Settings;
using Fensarex.StrakonUtil;

namespace Fensarex.DialogsBase.Test
{
	/// <summary>
	/// Each call that shows a message box blocks until the box is closed. The box text is not
	/// always the method's name: DoFinishNewPlan shows "DoNeuEnde" and ShowAdsImportDialog shows
	/// "SendQuickBoxEvent".
	/// </summary>
	public class DummyStrakon2 : IStrakon2
	{

		public void DoFinishNewPlan(ref Data drawingData, ref bool neuanesc, ref bool lpini, ref bool bildsp, ref bool neupla, ref int status, ref bool abbrucherlaubt, ref bool err)
		{
			MessageBox.Show("DoNeuEnde");
		}
		public void ShowOpenDlg(ref Data drawingData, ref Grafic drawingGrafic, ref bool neupla, ref bool lgesich, ref int status, ref bool lexit, ref bool bildsp, ref bool lplini)
		{
			MessageBox.Show("ShowOpenDlg");
		}
		public void ShowOpenPverwDlg(ref Data drawingData, ref Grafic drawingGrafic, ref bool neupla, ref bool lgesich, ref int status, ref bool lexit, ref bool bildsp, ref bool lplini)
		{
			MessageBox.Show("ShowOpenPverwDlg");
		}
		public void DoLoadSession(ref Data drawingData, ref Grafic drawingGrafic, ref bool neupla, ref int status)
		{
			MessageBox.Show("DoLoadSession");
		}
		public void ShowSaveDlg(ref Data drawingData, ref bool neupla, ref int status, ref bool bildsp, ref string datneu)
		{
			MessageBox.Show("ShowSaveDlg");
		}
		public void ShowSaveAsDlg(ref Data drawingData, ref bool neupla, ref int status, ref bool bildsp)
		{
			MessageBox.Show("ShowSaveAsDlg");
		}
		public void ShowChangeWorkingDirectoryDialog(ref DrawingList drawingList, ref string arbber, ref bool abb)
		{
			MessageBox.Show("ShowChangeWorkingDirectoryDialog");
		}
		public void ShowAdsImportDialog(ref Data drawingData)
		{
			MessageBox.Show("SendQuickBoxEvent");
		}

		public void ShowExpoDlg(ref Data drawingData, bool newPlan)
		{
			MessageBox.Show("ShowExpoDlg");

		}

		public void GetDinAFormatOrPaperSize(ref int din, ref double breite, ref double hoehe)
		{
			MessageBox.Show("GetDinAFormatOrPaperSize");
		}

		public void IsDrawingNameValid(ref string datneu, ref bool err, ref string caption, ref string message, ref string chars)
		{
			MessageBox.Show("IsDrawingNameValid");
		}

		public void GetDrawingData(ref Data drawingData)
		{
			MessageBox.Show("GetDrawingData", "Hinweis");
		}

		public void GetDrawingGrafic(ref Grafic drawingGrafic)
		{
			MessageBox.Show("GetDrawingGrafic");
		}

		public void DoWieLoesc(ref string path, ref DrawingList drawingList)
		{
			MessageBox.Show("DoWieLoesc");
		}

		public void DoWieKopie(string path, ref DrawingList drawingList)
		{
			MessageBox.Show("DoWieKopie");
		}

		public void DoPlanEnts(string path, ref DrawingList drawingList)
		{
			MessageBox.Show("DoPlanEnts");
		}

		public void DoPlanUebe(string path, ref DrawingList drawingList)
		{
			MessageBox.Show("DoPlanUebe");
		}

		public void DoPlanUebeManuell(string path, ref DrawingList drawingList)
		{
			MessageBox.Show("DoPlanUebeManuell");
		}

		public void DoGrVorsch(string path, ref bool multiselect, ref bool einl, ref DrawingList drawingList)
		{
			MessageBox.Show("DoGrVorsch");
		}

		public void ModifyDrawingData(string path, ref DrawingList drawingList)
		{
			MessageBox.Show("ModifyDrawingData");
		}

		public void DoReadSession(string path, ref DrawingList drawingList)
		{
			MessageBox.Show("DoReadSession");
		}

		public void DoWriteSession(string path, ref DrawingList drawingList)
		{
			MessageBox.Show("DoWriteSession");
		}

		public void StartFavorite(string favorite)
		{
			MessageBox.Show("StartFavorite");
		}

		public void GetFavoriteData(string favorite, ref FavoriteData favoriteData)
		{}

		public void SetFavoriteData(string favorite, ref FavoriteData favoriteData)
		{
			MessageBox.Show("SetFavoriteData");
		}

		public bool CreateFavoriteByIdentification(ref string favorite)
		{
			MessageBox.Show("CreateFavoriteByIdentification");
			return false;
		}

		public bool CreateFavoriteByAdministration(ref string favorite, int administration)
		{
			MessageBox.Show("CreateFavoriteByAdministration");
			return false;
		}

		/// <summary>
		/// The out parameter must be assigned on every path, so metaFile is set to an empty string.
		/// Returning false tells the caller that no icon was made.
		/// </summary>
		public bool CreateFavoriteIcon(string path, out string metaFile)
		{
			MessageBox.Show("CreateFavoriteIcon");
			metaFile = "";
			return false;
		}

		public void ActivateStrakonWindow(bool activate)
		{
			MessageBox.Show("ActivateStrakonWindow");
		}

		public void DoStrakonActivation(int iFunc, IntPtr iHwnd)
		{}

        public void ShowAllDialogs(bool visible)
        { }

        /// <summary>
        /// IntPtr.Zero is the null window handle, so callers see no active dialog.
        /// </summary>
        public IntPtr GetActiveDialog()
        {
            return IntPtr.Zero;
        }
    }

    public class DummyProfile : IProfile
    {
        /// <summary>
        /// The field is public and can be set to null from outside. The next read or write then
        /// loads the file again, through ReadStrasysVor.
        /// </summary>
        public SysFile _strasysVor;

        public DummyProfile()
        {
            _strasysVor = new SysFile();
            _strasysVor.Read(System.IO.Path.Combine(Config.StrakonDirectory, "strasys.vor"));
        }

        /// <summary>
        /// Loads strasys.vor from Config.StrakonDirectory only when nothing is loaded. The
        /// constructor always loads it, so this branch runs only after the field has been cleared.
        /// </summary>
        public void ReadStrasysVor()
        {
            if (_strasysVor == null)
            {
                _strasysVor = new SysFile();
                _strasysVor.Read(System.IO.Path.Combine(Config.StrakonDirectory, "strasys.vor"));                
            }
        }

        /// <summary>
        /// The Set methods never call this. Changes made through them reach the file only when this
        /// is called.
        /// </summary>
        public void WriteStrasysVor()
        {
            _strasysVor.Write(System.IO.Path.Combine(Config.StrakonDirectory, "strasys.vor"));
        }

        // I*2
        public int GetInt(string entryName, int defaultValue)
        {
            // The default goes in as text, so a missing entry gives back the default's own digits,
            // which then parse. A value of "abc" fails to parse and returns defaultValue instead.
            string value = GetValue("I*2__VAL", entryName, defaultValue.ToString());
            try
            {
                return Int32.Parse(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        // R*4
        public double GetFloat(string entryName, double defaultValue)
        {
            // Parse and ToString both use the current culture, so the default converts back to
            // itself. A file value written under another culture's decimal separator may fail to
            // parse, or may parse to a different number.
            string value = GetValue("R*4__VAL", entryName, defaultValue.ToString());
            try
            {
                return Double.Parse(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        // I*2
        public bool GetBool(string entryName, bool defaultValue)
        {
            string value;

            // The default is passed as "1" or "0", so a missing entry parses back to the same
            // bool.
            if (defaultValue == true)
                value = GetValue("I*2__VAL", entryName, "1");
            else
                value = GetValue("I*2__VAL", entryName, "0");

            try
            {
                int val = Int32.Parse(value);

                // Only exactly 1 gives true. A stored 2 or 0 gives false, and text that is not a
                // number gives defaultValue.
                if (val == 1)
                    return true;

                return false;
            }
            catch
            {
                return defaultValue;
            }
        }


        // CHR
        public string GetString(string entryName, string defaultValue)
        {
            return GetValue("CHR__VAL", entryName, defaultValue);
        }

        // CHR
        public string GetStringWithQuotes(string entryName, string defaultValue)
        {
            // This reads the same CHR__VAL chapter as GetString, with no quote handling of its
            // own.
            return GetValue("CHR__VAL", entryName, defaultValue);
        }

        // gernerische Funktion
        public string GetValue(string chapter, string entryName, string defaultValue)
        {
            // This ensures a SysFile is loaded before the lookup, so callers need no setup order.
            ReadStrasysVor();
            string val = _strasysVor.GetValue(chapter, entryName);

            // A null from the file means the entry is absent, and only then is the default used,
            // less its trailing blanks as the host's Windows profile API gives it; an empty value
            // is returned as it stands.
            if (val == null)
                return defaultValue?.TrimEnd(' ');

            return val;
        }

        // I*2
        public void SetInt(string entryName, int value)
        {
            SetValue("I*2__VAL", entryName, value.ToString());
        }

        // R*4
        public void SetFloat(string entryName, double value)
        {
            SetValue("R*4__VAL", entryName, value.ToString());
        }

        // I*2
        public void SetBool(string entryName, bool value)
        {
            // Stores 1 or 0 in the I*2__VAL chapter, the same form GetBool reads back.
            if (value == true)
                SetValue("I*2__VAL", entryName, "1");
            else
                SetValue("I*2__VAL", entryName, "0");

        }


        // CHR
        public void SetString(string entryName, string value)
        {
            SetValue("CHR__VAL", entryName, value);
        }

        // CHR
        public void SetStringWithQuotes(string entryName, string value)
        {
            SetValue("CHR__VAL", entryName, value);
        }

        // gernerische Funktion
        public void SetValue(string chapter, string entryName, string value)
        {
            // This only updates the loaded SysFile. WriteStrasysVor must be called afterwards to
            // save the change.
            ReadStrasysVor();
            _strasysVor.SetValue(chapter, entryName, value);
        }
    }

	/// <summary>
	/// The three SysFile fields are loaded once, in the constructor. sdbpod.dat is the working copy
	/// that gets read and written. standard.set serves only as the fallback source.
	/// </summary>
	public class DummySettings : ISettings {
		public Fensarex.StrakonUtil.Settings.SysFile _sdbpod;
		public Fensarex.StrakonUtil.Settings.SysFile _standardSet;
		public Fensarex.StrakonUtil.Settings.SysFile _plantexIni;

		public DummySettings() 
        {
			_sdbpod = new Fensarex.StrakonUtil.Settings.SysFile();
			_sdbpod.Read(System.IO.Path.Combine(Config.StrakonWorkDirDirectory, "sdbpod.dat"));

			_standardSet = new Fensarex.StrakonUtil.Settings.SysFile();
			_standardSet.Read(System.IO.Path.Combine(Config.StrakonDirectory, "vorein/standard.set"));


			_plantexIni = new Fensarex.StrakonUtil.Settings.SysFile();
			// FileType is set before Read so the file is parsed as a text settings file.
			_plantexIni.FileType = Fensarex.StrakonUtil.Settings.SysFile.FileTypes.TEXT_SETTINGS;
			_plantexIni.Read(System.IO.Path.Combine(Config.StrakonDirectory, "plantex.ini"));
		}

		/// <summary>
		/// As in the profile class, this reloads only if _sdbpod has been set to null from outside.
		/// </summary>
		public void ReadSdbpod()
        {
			if (_sdbpod == null)
            {
				_sdbpod = new Fensarex.StrakonUtil.Settings.SysFile();
				_sdbpod.Read(System.IO.Path.Combine(Config.StrakonWorkDirDirectory, "sdbpod.dat"));
			}
		}

		public void WriteSdbpod()
        {
			_sdbpod.Write(System.IO.Path.Combine(Config.StrakonWorkDirDirectory, "sdbpod.dat"));
		}

		/// <summary>
		/// The error code is always 0. A missing or non-numeric entry therefore surfaces as an
		/// exception from int.Parse, not as a nonzero error.
		/// </summary>
		public int GetInt(string chapter, string entryName, out int error) {
			return int.Parse(GetString(chapter, entryName, out error));
		}

		public double GetFloat(string chapter, string entryName, out int error) {
			return double.Parse(GetString(chapter, entryName, out error));
		}

		/// <summary>
		/// bool.Parse accepts only "True" or "False", ignoring case and surrounding blanks. A
		/// stored "1" throws a FormatException.
		/// </summary>
		public bool GetBool(string chapter, string entryName, out int error) {
			return bool.Parse(GetString(chapter, entryName, out error));
		}

		public string GetString(string chapter, string entryName, out int error)
        {
			// _standardSet has no reload step, so it must have been loaded by the constructor.
			ReadSdbpod();
			error = 0;
			string value = _sdbpod.GetValue(chapter, entryName);
			// A null from sdbpod.dat means the entry is absent there. Only then is standard.set
			// consulted.
			if (value == null) {
				value = _standardSet.GetValue(chapter, entryName);
				// The fallback is copied into _sdbpod, even when it is null. A later WriteSdbpod
				// may then save the default into sdbpod.dat.
				_sdbpod.SetValue(chapter, entryName, value);
			}
			return value;
		}

		/// <summary>
		/// Goes through SetString, so the value lands in _sdbpod as decimal text, such as 42 stored
		/// as "42".
		/// </summary>
		public void SetInt(string chapter, string entryName, int value) {
			this.SetString(chapter, entryName, value.ToString());
		}

		public void SetFloat(string chapter, string entryName, double value) {
		}

		public void SetBool(string chapter, string entryName, bool value) {
		}

		/// <summary>
		/// Like the profile setters, this changes only the loaded sdbpod.dat. WriteSdbpod saves it.
		/// </summary>
		public void SetString(string chapter, string entryName, string value) {
			ReadSdbpod();
			_sdbpod.SetValue(chapter, entryName, value);
		}
	}
}
