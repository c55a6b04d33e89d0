using System;

namespace Fensarex.StrakonInterfaces
{
    /// <summary>
    /// Interface to Strakon 
    /// </summary>
    public interface IStrakon2
    {

        /// <summary>
        /// show the dialog for changing the working directory and the drawing list
        /// </summary>
        void ShowChangeWorkingDirectoryDialog(ref DrawingData.DrawingList drawingList, ref String arbber,
                                                     ref bool abb);

        /// <summary>
        /// show the dialog to set or change current drawing data
        /// </summary>
        void ShowAdsImportDialog(ref DrawingData.Data drawingData);

        /// <summary>
        /// show the dialog to set or change current drawing data
        /// </summary>
        void ShowExpoDlg(ref DrawingData.Data drawingData, bool newPlan);

        /// <summary>
        /// show DIN-A Format-dialog for new drawing
        /// </summary>
        void GetDinAFormatOrPaperSize(ref int din, ref double breite, ref double hoehe);

        /// <summary>
        /// show the dialog to enter a new drawing number, if the number is
        /// already used
        /// </summary>
        void IsDrawingNameValid(ref String datneu, ref Boolean err, ref String caption, ref String message, ref String chars);

        /// <summary>
        /// show the dialog for drawing data
        /// </summary>
        void GetDrawingData(ref DrawingData.Data drawingData);

        /// <summary>
        /// show the dialog with grafic data
        /// </summary>
        void GetDrawingGrafic(ref DrawingData.Grafic drawingGrafic);

        /// <summary>
        /// delete a drawing
        /// </summary>
        void DoWieLoesc(ref String path, ref DrawingData.DrawingList drawingList);

        /// <summary>
        /// copy a drawing
        /// </summary>
        void DoWieKopie(String path, ref DrawingData.DrawingList drawingList);

        /// <summary>
        /// create the index page for a dip
        /// </summary>
        void DoPlanEnts(String path, ref DrawingData.DrawingList drawingList);

        /// <summary>
        /// create the heading page for a dip
        /// </summary>
        void DoPlanUebe(String path, ref DrawingData.DrawingList drawingList);

        /// <summary>
        /// create the heading page for a dip manually
        /// </summary>
        void DoPlanUebeManuell(String path, ref DrawingData.DrawingList drawingList);

        /// <summary>
        /// create a new drawing ("graphic draft")
        /// </summary>
        void DoGrVorsch(String path, ref bool multiselect, ref bool einl, ref DrawingData.DrawingList drawingList);

        /// <summary>
        /// called by drawing handling, when strakon is selected for 
        /// modifying drawing data of new or existent drawing by the user
        /// </summary>
        void ModifyDrawingData(String path, ref DrawingData.DrawingList drawingList);

        /// <summary>
        /// read complete session from given path
        /// </summary>
        void DoReadSession(String path ,ref DrawingData.DrawingList drawingList);

        /// <summary>
        /// write session with name from given path
        /// </summary>
        void DoWriteSession(String path, ref DrawingData.DrawingList drawingList);

        /// <summary>
        /// start the configured action for this favorite
        /// </summary>
        void StartFavorite(string favorite);

        /// <summary>
        /// get data about a favorite
        /// </summary>
        void GetFavoriteData(String favorite, ref DialogConfiguration.FavoriteData favoriteData);

        /// <summary>
        /// set data about a favorite
        /// </summary>
        void SetFavoriteData(String favorite, ref DialogConfiguration.FavoriteData favoriteData);

        /// <summary>
        /// create a favorite
        /// </summary>
        bool CreateFavoriteByIdentification(ref String favorite);

        /// <summary>
        /// create a favorite in an administration
        /// </summary>
        bool CreateFavoriteByAdministration(ref String favorite, int administration);

        /// <summary>
        /// create a favorite icon for a drawing
        /// </summary>
        bool CreateFavoriteIcon(String path, out String metaFile);

        /// <summary>
        /// activate all visible windows
        /// </summary>
        void ActivateStrakonWindow(bool activate);

        /// <summary>
        /// Called by EditorShell when the user selects STRAKON from the
        /// task bar.  There might be several Strakon windows open.  This
        /// ensures that the proper one comes to the front of the display
        /// depending upon the type of document that the user is working
        /// on.
        /// 
        /// First, Strakon will check if a non-modal dialog is open and if
        /// so it will activate it.  Then it will check for the current
        /// drawing and activate or open the main Strakon window for that
        /// drawing.
        /// </summary>
        /// <param name="iFunc">
        /// 0: activation, 1: deactivation, 2: closing, 3: opening
        /// </param>
    void DoStrakonActivation(Int32 iFunc, IntPtr iHwnd);

        /// <summary>
        /// Show (true) or hide (false) all Strakon modeless dialogs (search, change, statistics, entity)
        /// </summary>
        /// <param name="visible">true to show, false to hide</param>
        void ShowAllDialogs(bool visible);
        
        /// <summary>
        /// Returns the handle of the dialog the shell should treat as active; IntPtr keeps the
        /// native window handle at pointer width on both 32- and 64-bit processes, so callers must
        /// not narrow it to Int32. The shell can pass it back as a window handle, for example into
        /// DoStrakonActivation, without any conversion.
        /// </summary>
        IntPtr GetActiveDialog();
    }

}
