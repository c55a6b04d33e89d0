/*
 * Declares what an editor dialog host must provide: status text, title, view tool tips, a context
 * menu built from Dynabar controls, named commands, a numeric input field, rebuilds and refreshes
 * of the UI and ribbon, control focus, a version query, closing and the cursor. Several operations
 * also come with an Invoke-prefixed member that is separate from the direct one.
 */
using System.Collections.Generic;


using System.Runtime.InteropServices;



#pragma warning disable CA1401



namespace Fensarex.Editor
{
    public interface IEditorDialog

    {

        void SetStatusText(string msg);

        void SetTitle(string msg);

        void SetViewToolTip(string msg, int flag);

        void SetViewToolTip(string msg);

        void ShowViewToolTip();

        void HideViewToolTip();

        void ShowContextMenu(List<Dynabar.Control> controls);

        void ExecuteDialogCommand(string commandName);

        void SetNumericInputValue(string value);

        void SetNumericInputLabel(string label);

        void EditNumericInputValue();

        void EnableNumericInput([MarshalAs(UnmanagedType.U1)] bool b);

        void UpdateCommandState();

        /// <summary>
        /// The mode values are bits, so several UI parts can be named in one call.
        /// </summary>
        void UpdateUi(UiUpdateMode mode);

        void InvokeUpdateUi(UiUpdateMode mode);

        void RebuildRibbon();

        void RebuildUiPart2();

        void InvokeRebuildRibbon();

        void InvokeRebuildUiPart2();

        void SetControlFocus(Dynabar.Control control);

        void InvokeSetControlFocus(Dynabar.Control control);



        /// <summary>
        /// The version is passed by reference, so the implementation writes its result into it.
        /// </summary>
        void StrakonVersion(ref string version);



        void Close();



        void SetCursor(int cursor);

    }





}
