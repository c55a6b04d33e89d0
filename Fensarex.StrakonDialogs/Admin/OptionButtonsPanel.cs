/* BEGIN_BODY */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fensarex.Imagery;
using Fensarex.DialogsBase.Controls;
using Button = System.Windows.Forms.Button;

namespace Fensarex.StrakonDialogs.Admin
{
    /// <summary>
    /// Flow panel of icon buttons, each addressed by its name. It tracks tooltips, the buttons that
    /// react to group enabling, and the buttons disabled on their own by name.
    /// </summary>
    public class OptionButtonsPanel : FlowLayoutPanel, IToolTipProvider
    {
        /// <summary>
        /// Tooltips are only stored here and reach a ToolTip when InitToolTip is called.
        /// </summary>
        private Dictionary<Control, String> _toolTipTextMap = new Dictionary<Control, String>();
        private List<Control> _groupEnabledControlled = new List<Control>();
        /// <summary>
        /// Buttons disabled through SetEnabledButtonByName. SetGroupEnabled leaves these untouched.
        /// </summary>
        private List<Control> _disabledControls = new List<Control>();

        public OptionButtonsPanel() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name becomes the control's key for the by-name lookups. The first button gets no
        /// margin and each later one gets a 3-pixel left gap.
        /// </summary>
        private void AddButton(Button button, String name, String toolTipText, EventHandler eh, bool isGroupEnabledControlled = true)
        {
            button.Name = name;
            button.Click += eh;
            // Dictionary.Add throws if the same button instance is added twice.
            _toolTipTextMap.Add(button, toolTipText);

            if (this.Controls.Count == 0)
            {
                button.Margin = new Padding(0, 0, 0, 0);
            }
            else
            {
                button.Margin = new Padding(3, 0, 0, 0);
            }

            this.Controls.Add(button);
            button.TabStop = true;

            if (isGroupEnabledControlled)
            {
                _groupEnabledControlled.Add(button);
            }
        }

        /// <summary>
        /// Same as the small-icon overload, but with a 20x20 IconButtonLarge.
        /// </summary>
        public void AddButton(String name, IconId20X20 icon, String toolTipText, EventHandler eh, bool isGroupEnabledControlled = true)
        {
            IconButtonLarge button = new IconButtonLarge();
			button.Icon = icon;
            this.AddButton(button, name, toolTipText, eh, isGroupEnabledControlled);
        }

        public void AddButton(String name, IconId12X12 icon, String toolTipText, EventHandler eh, bool isGroupEnabledControlled = true)
        {
            IconButtonSmall button = new IconButtonSmall();
			button.Icon = icon;
            this.AddButton(button, name, toolTipText, eh, isGroupEnabledControlled);
        }

        public void RemoveButtonByName(String name)
        {
            this.Controls.RemoveByKey(name);
        }

        /// <summary>
        /// Names not found in Controls are ignored, because the string indexer returns null for
        /// them.
        /// </summary>
        public void SetEnabledButtonByName(String name, bool enabled)
        {
            Control control = this.Controls[name];

            if (control == null)
            {
                return;
            }

            control.Enabled = enabled;

            // Disabling remembers the button so that SetGroupEnabled will not turn it back on.
            // Enabling it by name releases it again.
            if (enabled == false)
            {
                _disabledControls.Add(control);
            }
            else if (enabled == true && this._disabledControls.Contains(control))
            {
                _disabledControls.Remove(control);
            }
        }

        public void SetVisibleButtonByName(String name, bool visible)
        {
            Control control = this.Controls[name];

            if (control == null)
            {
                return;
            }
            control.Visible = visible;
        }

        /// <summary>
        /// If "deleteButton" was disabled by name, SetGroupEnabled(true) enables every other group
        /// button and leaves delete disabled.
        /// </summary>
        public void SetGroupEnabled(bool enabled)
        {
            _groupEnabledControlled
                .Where(ctrl => (_disabledControls.Contains(ctrl) == false))
                .ToList()
                .ForEach(ctrl => ctrl.Enabled = enabled);
        }

        /// <summary>
        /// Call this after the buttons are added. Buttons added later get no tooltip unless this
        /// runs again.
        /// </summary>
        public void InitToolTip(ToolTip tt)
        {
            foreach (var c in _toolTipTextMap)
            {
                tt.SetToolTip(c.Key, c.Value);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // OptionButtonsPanel
            // 
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(150, 30);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
/* END_BODY */
