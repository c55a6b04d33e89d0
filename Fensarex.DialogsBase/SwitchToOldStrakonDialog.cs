/*
 * Two disposable scopes that hand input to the Strakon window: each constructor calls
 * ActivateStrakonWindow(true) and each Dispose calls it with false, so they are meant to wrap a
 * using block. Every call on Services.Strakon2 is skipped when it is null, and the window calls
 * then do nothing. SwitchToOldStrakonDialog can also hide a calling form for the scope and show it
 * again on Dispose. SwitchToStrakonInput instead hides all dialogs with ShowAllDialogs(false) and
 * shows them again afterwards, undoing its two calls in reverse order.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Fensarex.StrakonInterfaces;

namespace Fensarex.DialogsBase
{
    public class SwitchToOldStrakonDialog : IDisposable
    {
        /// <summary>
        /// Non-null only when the constructor hid a form; Dispose uses it to decide whether a form
        /// must be restored.
        /// </summary>
        private Form _callingForm;
        public SwitchToOldStrakonDialog()
        {
            if (Services.Strakon2 != null)
            {
                _callingForm = null;
                Services.Strakon2.ActivateStrakonWindow(true);
            }
        }

        public SwitchToOldStrakonDialog(bool hideCallingForm, Form callingForm)
        {
            _callingForm = callingForm;
            if (callingForm != null & hideCallingForm)
            {
                _callingForm.Visible = false;
                // set form to background
                if (Services.Strakon2 != null)
                    Services.Strakon2.DoStrakonActivation(2, _callingForm.Handle);
            }
            else
                _callingForm = null;

            if (Services.Strakon2 != null)
                Services.Strakon2.ActivateStrakonWindow(true);
        }

        public void Dispose()
        {
            if (Services.Strakon2 != null)
                Services.Strakon2.ActivateStrakonWindow(false);
            if (_callingForm != null)
            {
                // Only a form that is still hidden is shown and reactivated, so a form made
                // visible elsewhere during the scope is left alone.
                if (!_callingForm.Visible)
                {
                    _callingForm.Visible = true;
                    // activate again
                    if (Services.Strakon2 != null)
                        Services.Strakon2.DoStrakonActivation(1, _callingForm.Handle);
                }
            }
        }
    }

    public class SwitchToStrakonInput : IDisposable
    {
        public SwitchToStrakonInput()
        {
            if (Services.Strakon2 != null)
            {
                Services.Strakon2.ShowAllDialogs(false);
                Services.Strakon2.ActivateStrakonWindow(true);  
            }
        }

        public void Dispose()
        {
            if (Services.Strakon2 != null)
            {
                Services.Strakon2.ActivateStrakonWindow(false);
                Services.Strakon2.ShowAllDialogs(true);
            }
        }
    }
}
