/*
 * Shows a small tool window with three image buttons. Each button sends a fixed action code to the
 * host application through Strakon.AdditionalActionBarEvents and then calls
 * Strakon2.ActivateStrakonWindow. At most one bar exists at a time, held in a static field:
 * ShowAdditionalActionBar creates and shows it, SetStatus enables or disables its buttons, and
 * CloseAdditionalActionbar closes it. Closing the window any other way also clears the field
 * through its FormClosed handler, so the next show builds a fresh instance.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Imagery;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
	public class AdditionalActionBar : Dialog
	{
		private System.ComponentModel.IContainer components;

		#region Control Declarations
		private ImageButton _intoFile;
        private ImageButton _fromFile;
		private Panel _mainPanel;
		private ImageButton _fromPos;
		#endregion

        /// <summary>
        /// The single shared bar; null means none is open.
        /// </summary>
        private static AdditionalActionBar _dlgAdditionalActionBar = null;

        /// <summary>
        /// Action codes the host receives through AdditionalActionBarEvents, one per button.
        /// </summary>
        private static class AddiActionBar
        {
            public const int FromFile = 1;
            public const int IntoFile = 2;
            public const int FromPos = 3;
        }

        public AdditionalActionBar()
        {
            this.InitializeComponent();

            LayoutMainControl(_mainPanel);
            this.Text = AdditionalActionBarStrings.Parameter;

            ToolTip tip = new ToolTip();
            tip.ShowAlways = true;
            tip.SetToolTip(_fromFile, AdditionalActionBarStrings.FromFile);
            tip.SetToolTip(_intoFile, AdditionalActionBarStrings.IntoFile);
            tip.SetToolTip(_fromPos, AdditionalActionBarStrings.FromPosition);
            DoActivation = false;
        }

        /// <summary>
        /// Affects only a bar that is currently open, so calls made before showing or after closing
        /// are dropped and must be repeated once the bar is shown.
        /// </summary>
        public static void SetStatus(bool fromFile, bool intoFile, bool fromPos)
        {
            if (_dlgAdditionalActionBar != null)
            {
                _dlgAdditionalActionBar._fromFile.Enabled = fromFile;
                _dlgAdditionalActionBar._intoFile.Enabled = intoFile;
                _dlgAdditionalActionBar._fromPos.Enabled = fromPos;
            }
        }

        public static void ShowAdditionalActionBar()
        {
            // Calling this while a bar is already open does nothing: it neither re-shows nor
            // reactivates the existing window.
            if (_dlgAdditionalActionBar == null)
            {
                _dlgAdditionalActionBar = new AdditionalActionBar();
                _dlgAdditionalActionBar.FormClosed += delegate(object s, FormClosedEventArgs e)
                {
                    // Checking the sender keeps a closing older instance from clearing the field
                    // once it points to a newer bar.
                    if (_dlgAdditionalActionBar == s)
                    {
                        _dlgAdditionalActionBar = null;
                    }
                };
                // With the host handle as owner, the tool window stays tied to the host window;
                // without one it is shown unowned.
                System.Windows.Forms.IWin32Window owner = StrakonHwndWrapper.GetStrakonHwnd();
                if (owner != null)
                {
                    _dlgAdditionalActionBar.Show(owner);
                }
                else
                {
                    _dlgAdditionalActionBar.Show();
                }
                Fensarex.StrakonInterfaces.Services.Strakon2.ActivateStrakonWindow(true);
            }
        }


        public static void CloseAdditionalActionbar()
        {
            if (_dlgAdditionalActionBar != null)
            {
                _dlgAdditionalActionBar.Close();
                _dlgAdditionalActionBar = null;
            }
        }

        private void _fromFile_Click( object sender, EventArgs e )
		{
			// Codes come from AddiActionBar: 1 for from-file, 2 for into-file, 3 for
			// from-position.
			Strakon.AdditionalActionBarEvents(AddiActionBar.FromFile);
            Strakon2.ActivateStrakonWindow(true);
		}

		private void _intoFile_Click( object sender, EventArgs e )
		{
			Strakon.AdditionalActionBarEvents(AddiActionBar.IntoFile);
            Strakon2.ActivateStrakonWindow(true);

		}


		private void _fromPos_Click( object sender, EventArgs e )
		{
			Strakon.AdditionalActionBarEvents(AddiActionBar.FromPos);
            Strakon2.ActivateStrakonWindow(true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null unless the designer created container components, so it is
			// only disposed when it exists.
			if ( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form Designer generierter Code
		private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdditionalActionBar));
            this._intoFile = new Fensarex.DialogsBase.Controls.ImageButton();
            this._fromFile = new Fensarex.DialogsBase.Controls.ImageButton();
            this._fromPos = new Fensarex.DialogsBase.Controls.ImageButton();
            this._mainPanel = new System.Windows.Forms.Panel();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _intoFile
            // 
            this._intoFile.Icon = Fensarex.Imagery.IconId.IntoFile;
            resources.ApplyResources(this._intoFile, "_intoFile");
            this._intoFile.Kind = Fensarex.Imagery.IconSize.Small;
            this._intoFile.Marked = false;
            this._intoFile.MinimumSize = new System.Drawing.Size(10, 5);
            this._intoFile.Name = "_intoFile";
            this._intoFile.Click += new System.EventHandler(this._intoFile_Click);
            // 
            // _fromFile
            // 
            this._fromFile.Icon = Fensarex.Imagery.IconId.FromFile;
            resources.ApplyResources(this._fromFile, "_fromFile");
            this._fromFile.Kind = Fensarex.Imagery.IconSize.Small;
            this._fromFile.Marked = false;
            this._fromFile.MinimumSize = new System.Drawing.Size(10, 5);
            this._fromFile.Name = "_fromFile";
            this._fromFile.Click += new System.EventHandler(this._fromFile_Click);
            // 
            // _fromPos
            // 
            this._fromPos.Icon = Fensarex.Imagery.IconId.FromPosition;
            resources.ApplyResources(this._fromPos, "_fromPos");
            this._fromPos.Kind = Fensarex.Imagery.IconSize.Small;
            this._fromPos.Marked = false;
            this._fromPos.MinimumSize = new System.Drawing.Size(10, 5);
            this._fromPos.Name = "_fromPos";
            this._fromPos.Click += new System.EventHandler(this._fromPos_Click);
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._fromFile);
            this._mainPanel.Controls.Add(this._intoFile);
            this._mainPanel.Controls.Add(this._fromPos);
            resources.ApplyResources(this._mainPanel, "_mainPanel");
            this._mainPanel.Name = "_mainPanel";
            // 
            // AdditionalActionBar
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AdditionalActionBar";
            this.ShowLogo = false;
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	}
}
