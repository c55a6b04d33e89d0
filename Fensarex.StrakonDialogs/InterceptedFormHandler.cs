/*
 * Shows one form at a time, modeless over the Strakon window, and while it is shown has
 * MouseInterceptor hook the mouse for that form's handles. ShowForm moves the Shown and FormClosed
 * handlers from the previous form to the new one, so Hook runs once the form is shown and Unhook
 * runs when it closes. Hook stores the drawing window handle, the form's handle tree and two
 * screen rectangles, a 20-pixel top strip and the area below it, and UpdateAreas recomputes them
 * from the current bounds.
 */
using Fensarex.DialogsBase;
using static Fensarex.StrakonInterfaces.Services;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs
{
    public static class InterceptedFormHandler
    {
        /// <summary>
        /// Only the most recently shown form is tracked, and all methods act on it.
        /// </summary>
        private static Form Form { get; set; }

        public static void Unhook()
        {
            MouseInterceptor.AreaFM = Rectangle.Empty;
            MouseInterceptor.AreaF = Rectangle.Empty;

            MouseInterceptor.ReleaseCapture();
            MouseInterceptor.UnhookWindowsHookEx(MouseInterceptor.HookID);

            MouseInterceptor.FormMainHandle = IntPtr.Zero;

            MouseInterceptor.InterceptedHandles = null;

            MouseInterceptor.UpdateAreas = null;
        }

        public static void Hook()
        {            
            MouseInterceptor.FormMainHandle = Strakon.GetHWNDDrawing();
            MouseInterceptor.InterceptedHandles = GetInterceptedHandles(Form);
            MouseInterceptor.HookID = MouseInterceptor.SetHook(MouseInterceptor.Proc);

            // For bounds (100, 50, 400, 300), AreaFM becomes (100, 70, 400, 280) and AreaF becomes
            // (100, 50, 400, 20).
            MouseInterceptor.AreaFM = new Rectangle(Form.Bounds.X, Form.Bounds.Y + 20, Form.Bounds.Width, Form.Bounds.Height - 20);
            MouseInterceptor.AreaF = new Rectangle(Form.Bounds.X, Form.Bounds.Y, Form.Bounds.Width, 20);
            // The interceptor keeps this delegate so it can recompute both rectangles from the
            // form's current bounds.
            MouseInterceptor.UpdateAreas = UpdateAreas;

            MouseInterceptor.SetFocusMainForm();
        }

        public static void UpdateAreas()
        {
            MouseInterceptor.AreaFM = new Rectangle(Form.Bounds.X, Form.Bounds.Y + 20, Form.Bounds.Width, Form.Bounds.Height - 20);
            MouseInterceptor.AreaF = new Rectangle(Form.Bounds.X, Form.Bounds.Y, Form.Bounds.Width, 20);
        }
        
        public static void ShowForm(Form form)
        {
            // Showing a form that is already open throws instead of rewiring it.
            foreach (Form openForm in Application.OpenForms)            
                if (openForm == form)
                    throw new Exception(String.Format("Form {0} is open", form.Name));


            if (Form != null)
            {
                Form.Shown -= Form_Shown;
                Form.FormClosed -= Form_FormClosed;
            }
            Form = form;
            if (Form != null)
            {
                Form.Shown += Form_Shown;
                Form.FormClosed += Form_FormClosed;
            }
            // The Strakon window becomes the owner when the wrapper returns one; otherwise the
            // form is shown without an owner.
            IWin32Window wf = StrakonHwndWrapper.GetStrakonHwnd();
            if (wf != null)            
                Form.Show(wf);            
            else Form.Show();
        }
        public static void CloseForm()
        {
            if (Form == null) return;
            Form.Close();
        }
        /// <summary>
        /// Collects handles depth-first, each parent before its children, so every nested control
        /// is included.
        /// </summary>
        private static IntPtr[] GetInterceptedHandles(Control ctrl)
        {
            List<IntPtr> list = new List<IntPtr>();
            list.Add(ctrl.Handle);
            foreach (Control child in ctrl.Controls)
            {
                IntPtr[] childhandles = GetInterceptedHandles(child);
                list.AddRange(childhandles);
            }
            return list.ToArray();
        }

        private static void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the form always removes the hook and clears the interceptor state.
            Unhook();
        }

        private static void Form_Shown(object sender, EventArgs e)
        {
            Hook();
        }
    }
}
