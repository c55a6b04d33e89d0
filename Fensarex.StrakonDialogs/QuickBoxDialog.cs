/*
 * Runs a single flyout tool window that hosts a QuickBoxControl beside a narrow toolbar, docked on
 * either the left or the right. The static methods create, re-show, close and forward calls to the
 * one live instance, which QuickBoxClosed clears. When flyout is on, the panel shrinks to its
 * toolbar 500 ms after the mouse leaves it, and hovering over the toolbar widens it again.
 * _expanded, _flyout and _userWidth carry this state between the timers, the hover and click
 * handlers, and the settings load and save. Every control gets a mouse-move handler in Load, and
 * each move restarts the outside timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Fensarex.Imagery;
using Fensarex.DialogsBase;
using Fensarex.Util;
using Fensarex.StrakonUtil;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonDialogs.Controls;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs
{
	public class QuickBoxDialog : Dialog
	{
		/// <summary>
		/// The one live dialog, or null. The static members do nothing while it is null.
		/// </summary>
		private static QuickBoxDialog quickBox;
		
		/// <summary>
		/// True during the short window after a hover expansion, when further hovers are ignored.
		/// </summary>
		private bool _ignoreHover = false;
		
		private ContextMenu _contextMenu = new ContextMenu ();
		/// <summary>
		/// Whether the window shows at full width. The resize helpers read it before
		/// ExpandOrCollapseDialog flips it.
		/// </summary>
		private bool _expanded = true;
		/// <summary>
		/// Whether the panel collapses on its own and expands on hover. The pin buttons and context
		/// menu item 3 toggle it.
		/// </summary>
		private bool _flyout = true;
		/// <summary>
		/// The last expanded width, used when expanding again. The 500 default matches the default
		/// read in LoadSettings.
		/// </summary>
		private int _userWidth = 500;
		/// <summary>
		/// A one-shot timer: its tick clears _ignoreHover and stops it.
		/// </summary>
		private System.Windows.Forms.Timer _ignoreHoverTimer = new System.Windows.Forms.Timer ();
		/// <summary>
		/// Ticks every 500 ms once started and collapses the panel if the mouse is outside it.
		/// </summary>
		private System.Windows.Forms.Timer _outsideTimer = new System.Windows.Forms.Timer ();
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripContainer _container;
		private System.Windows.Forms.ToolStrip _leftToolStrip;
		private System.Windows.Forms.ToolStrip _rightToolStrip;
		private QuickBoxControl _quickBoxControl;
		private System.Windows.Forms.ToolStripButton _leftQuickBoxButton;
		private System.Windows.Forms.ToolStripButton _rightQuickBoxButton;
		private System.Windows.Forms.ToolStripButton _leftHideAutomatically;
		private System.Windows.Forms.ToolStripButton _rightMinimize;
		private System.Windows.Forms.ToolStripButton _rightHideAutomatically;
		private System.Windows.Forms.ToolStripButton _leftMinimize;

		/// <summary>
		/// InitializeComponent must run first, because the next steps use _container and
		/// _quickBoxControl, which it creates.
		/// </summary>
		public QuickBoxDialog (string synonym, string rootDirectory)
		{
			InitializeComponent ();

			LayoutMainControl (_container);

			_quickBoxControl.Initialize (synonym, rootDirectory);
			_quickBoxControl.DialogOpened += new EventHandler (_quickBoxControl_DialogOpened);
		}

		public static void ShowQuickBoxDialog (string synonym, string rootDirectory)
		{
			// Only one instance exists; a second call brings it back to the front and restores it
			// from minimized.
			if (quickBox == null)
			{
				quickBox = new QuickBoxDialog (synonym, rootDirectory);
				quickBox.DoActivation = false;

				// The host window's screen number is recorded in the profile. It is 0 when there
				// is no host window.
				IWin32Window hwnd = StrakonHwndWrapper.GetStrakonHwnd ();
				// Without a host window (checked below) there is no handle to ask for its screen.
				int nr = hwnd != null ? Strakon.GetScreenNumberByHwnd (hwnd.Handle) : 0;
				Profile.SetValue ("I*2__VAL", "QuickBoxParent", nr.ToString ());
				
				if (hwnd != null)
					quickBox.Show (hwnd);
				else
					quickBox.Show ();
			}
			else
			{
				quickBox.Activate ();
				quickBox.WindowState = FormWindowState.Normal;
			}
		}
		/// <summary>
		/// Same as the overload above, but the owner is the host window on screen wndnr, and no
		/// screen number is written to the profile.
		/// </summary>
		public static void ShowQuickBoxDialog (string synonym, string rootDirectory, int wndnr)
		{
			if (quickBox == null)
			{
				quickBox = new QuickBoxDialog (synonym, rootDirectory);
				quickBox.DoActivation = false;
				
				IWin32Window hwnd = StrakonHwndWrapper.GetStrakonHwndByScreenNumber (wndnr);
				if (hwnd != null)
					quickBox.Show (hwnd);
				else
					quickBox.Show ();
			}
			else
			{
				quickBox.Activate ();
				quickBox.WindowState = FormWindowState.Normal;
			}
		}
		/// <summary>
		/// Close raises FormClosing, which stops the timers, and FormClosed, which clears the
		/// instance.
		/// </summary>
		public static void StopQuickBoxDialog ()
		{
			if (quickBox != null)
				quickBox.Close ();
		}
		public static bool QuickBoxIsRunning ()
		{
			return quickBox != null;
		}
		public static void QuickBoxExecute ()
		{
			if (quickBox != null)
				quickBox.Execute ();
		}
		public void Execute ()
		{
			_quickBoxControl.Execute ();
		}
		/// <summary>
		/// Passes favoritePath by reference to QuickBoxControl's static check. With no dialog
		/// running, the path is left unchanged.
		/// </summary>
		public static void FileCheckForExistance (ref string favoritePath)
		{
			if (quickBox != null)
				quickBox.QuickBoxFileCheckForExistance (ref favoritePath);
		}
		private void QuickBoxFileCheckForExistance (ref string favoritePath)
		{
			Fensarex.StrakonDialogs.Controls.QuickBoxControl.FileCheckForExistance (ref favoritePath);
		}

		#region Settings
		/// <summary>
		/// The base class writes its own values first. The keys written here are the ones
		/// LoadSettings reads back.
		/// </summary>
		protected override void SaveSettings (Settings settings)
		{
			base.SaveSettings (settings);

			settings.SetBool ("Flyout", _flyout);
			settings.SetBool ("Expanded", _expanded);
			// A collapsed or minimized Width would overwrite the width the user chose, so only an
			// expanded, normal window updates it.
			if (_expanded && WindowState != FormWindowState.Minimized)
			{
				_userWidth = Width;
			}
			settings.SetInt ("ExpandedWidth", _userWidth);
			// The splitter position lets the control's inner layout survive a restart.
			settings.SetInt ("SplitterDistance", _quickBoxControl.SplitterDistance);
			settings.SetBool ("ToolbarLeft", _container.LeftToolStripPanelVisible);
		}
		/// <summary>
		/// LoadPositionAndSizeOfDialog runs first, so the Left and Width adjustments below act on
		/// the restored position.
		/// </summary>
		protected override void LoadSettings (Settings settings)
		{
			LoadPositionAndSizeOfDialog (settings);

			_userWidth = settings.GetInt ("ExpandedWidth", 500);
			_quickBoxControl.SplitterDistance = settings.GetInt ("SplitterDistance", _quickBoxControl.SplitterDistance);
			
			_flyout = settings.GetBool ("Flyout", true);
			_expanded = settings.GetBool ("Expanded", true);
			// Exactly one toolbar side is visible; the right side is the default.
			_container.LeftToolStripPanelVisible = settings.GetBool ("ToolbarLeft", false);
			_container.RightToolStripPanelVisible = ! _container.LeftToolStripPanelVisible;

			// A collapsed panel with a right toolbar was saved with Left shifted right by
			// (expanded width - collapsed width), so shift it back to keep the right edge fixed.
			// Example: _userWidth 500, collapsed 42, Left 1000 becomes 542.
			if (!_expanded && _container.RightToolStripPanelVisible)
				Left = Left - _userWidth + GetCollapsedWidth ();

			Width = _userWidth;
			// The dialog always opens expanded, whatever "Expanded" held, because Width was just
			// set to the full width.
			_expanded = true;
			CheckVisibilityOfDialog ();
		}
		#endregion

		/// <summary>
		/// Called from the right-hand hover handler, so a second hover right after expanding cannot
		/// toggle the panel again.
		/// </summary>
		private void StartIgnoreHoverTimer ()
		{
			_ignoreHover = true;
			// Hovers within twice the system hover time after a fly-out are ignored. Example: 400
			// ms hover time gives 800 ms.
			_ignoreHoverTimer.Interval = SystemInformation.MouseHoverTime * 2;
			_ignoreHoverTimer.Start ();
		}
		private void OnIgnoreHoverTimer (object sender, System.EventArgs e)
		{
			_ignoreHover = false;
			_ignoreHoverTimer.Stop ();
		}
		private void RestartOutsideTimer ()
		{
			// Stop before Start restarts the 500 ms count, so the panel collapses only 500 ms
			// after the last mouse move.
			_outsideTimer.Interval = 500;
			_outsideTimer.Stop ();
			_outsideTimer.Start ();
		}	
		/// <summary>
		/// Stays running while the mouse is inside, so it keeps checking every 500 ms until a
		/// collapse. ExpandCollapseDialogToolbarRight stops it then.
		/// </summary>
		private void OnOutsideTimer (object sender, System.EventArgs e)
		{
			// Only an expanded, flyout, non-minimized panel collapses on its own.
			if (!_expanded || !_flyout || WindowState == FormWindowState.Minimized)
				return;
				
			if (MouseIsInsideDialog ())
				return;
			
			ExpandOrCollapseDialog ();
		}
		protected bool MouseIsInsideDialog ()
		{
			// Bounds includes the border, so a mouse on the frame still counts as inside.
			return Bounds.Contains (Control.MousePosition);
		}
		private int GetCollapsedWidth ()
		{
			// The border and the toolstrips remains
			int seperatorWidth = 1;
			// Window border plus toolbar plus a 1 px separator. Example: Width 520, ClientSize
			// 500, toolbar 21 gives 42. The left strip's width is used for both sides; both strips
			// are 21 wide.
			int width = Width - ClientSize.Width + _leftToolStrip.Width + seperatorWidth;

			// The form's minimum width is a floor. Example: a computed 42 with MinimumSize.Width
			// 60 gives 60.
			return Math.Max (MinimumSize.Width, width);
		}
		/// <summary>
		/// With the toolbar on the left only Width changes, so the left edge and the toolbar stay
		/// in place.
		/// </summary>
		private void ExpandCollapseDialogToolbarLeft ()
		{
			if (_expanded)
			{
				_userWidth = Width;
				Width = GetCollapsedWidth ();
			}
			else
			{
				Width = _userWidth;
			}
		}
		/// <summary>
		/// With the toolbar on the right, Left moves by the width difference so that the toolbar
		/// stays on the same screen edge.
		/// </summary>
		private void ExpandCollapseDialogToolbarRight ()
		{
			int width = GetCollapsedWidth ();
			
			// Prevent flickering
			Visible = false;
			if (_expanded)
			{
				_userWidth = Width;
				// Keep the right edge where it is. Example: Left 100, Width 500, collapsed 42
				// gives Left 558, Width 42, right edge still 600.
				Left = Left + Width - width;
				Width = width;
			}
			else
			{
				// Reverses the collapse shift. Example: Left 558, _userWidth 500, collapsed 42
				// gives Left 100.
				Left = Left - _userWidth + width;
				Width = _userWidth;
			}
			Visible = true;
			// A collapsed panel has nothing left to collapse. Hover or a menu choice restarts the
			// cycle.
			_outsideTimer.Stop ();
		}
		/// <summary>
		/// The single toggle behind the outside timer, the hover handlers and the flyout switches.
		/// It picks the resize path by which toolbar side is visible.
		/// </summary>
		private void ExpandOrCollapseDialog ()
		{
			if (_container.LeftToolStripPanelVisible)
				ExpandCollapseDialogToolbarLeft ();
			else
				ExpandCollapseDialogToolbarRight ();
			
			// The helpers above read _expanded as the state before the toggle, so it is flipped
			// only after resizing.
			_expanded = !_expanded;
				
			// Collapsing is the point where settings are written.
			if (!_expanded)
			{
				//settings are not saved on a regular basis, we could do so here.
				SaveSettings (_settings);
				this.WriteSettings ();

				Strakon2.ActivateStrakonWindow (true);
			}
		}
		/// <summary>
		/// Wired to both the right panel and the right strip. It expands only a collapsed flyout
		/// panel.
		/// </summary>
		private void OnRightToolStripPanel_MouseHover (object sender, System.EventArgs e)
		{
			if (_ignoreHover || !_flyout || _expanded) 
				return;

			_ignoreHover = true;
			StartIgnoreHoverTimer ();

			ExpandOrCollapseDialog ();
		}
		/// <summary>
		/// Wired to both the left panel and the left strip. Unlike the right-hand handler, it does
		/// not start the ignore-hover window.
		/// </summary>
		private void OnLeftToolStripPanel_MouseHover (object sender, EventArgs e)
		{
			if (_ignoreHover || !_flyout || _expanded) 
				return;

			ExpandOrCollapseDialog ();
		}
		/// <summary>
		/// Attached to every control by AddMouseMoveHandler. A move only postpones the next check;
		/// OnOutsideTimer decides by where the mouse is when it ticks.
		/// </summary>
		private void QuickBoxMouseMove (Object sender, MouseEventArgs e)
		{
			RestartOutsideTimer ();
		}
		/// <summary>
		/// Shared by both minimize buttons.
		/// </summary>
		private void Minimize_Click (object sender, System.EventArgs e)
		{
			if (WindowState != FormWindowState.Minimized)
				WindowState = FormWindowState.Minimized;
		}
		private void _HideAutomatically_Click (object sender, System.EventArgs e)
		{
			_flyout = !_flyout;
			InitializeFlyoutImage ();
			// Item 3 is the flyout item. It is toggled, not set, so it stays in step with _flyout
			// only because both start equal in InitializeContextMenu.
			_contextMenu.MenuItems [3].Checked = ! _contextMenu.MenuItems [3].Checked;
			
			// Turning flyout off while collapsed expands the panel, since nothing would expand it
			// again.
			if (!_flyout && !_expanded)
				ExpandOrCollapseDialog ();
		}
		private void OnContextMenuPopup (object sender, EventArgs e)
		{
			// The open menu may lie outside Bounds; stopping the timer keeps the panel from
			// collapsing under it.
			_outsideTimer.Stop ();
		}
		private void OnContextMenuCollapse (object sender, EventArgs e)
		{
			RestartOutsideTimer ();
		}
		/// <summary>
		/// All four menu items share this handler, which tells them apart by Index.
		/// </summary>
		private void OnContextMenuClick (object sender, EventArgs e)
		{
			MenuItem item = sender as MenuItem;
			if (item == null) return;
			
			// Indexes follow the add order in InitializeContextMenu: 0 left, 1 right, 2 minimize,
			// 3 flyout.
			if (item.Index == 0)
			{
				_contextMenu.MenuItems [0].Checked = true;
				_contextMenu.MenuItems [1].Checked = false;
				
				// Switching sides only swaps which panel is visible. Width and Left stay as they
				// are.
				_container.LeftToolStripPanelVisible = true;
				_container.RightToolStripPanelVisible = false;
			}
			else if (item.Index == 1)
			{
				_contextMenu.MenuItems [1].Checked = true;
				_contextMenu.MenuItems [0].Checked = false;
				
				_container.LeftToolStripPanelVisible = false;
				_container.RightToolStripPanelVisible = true;
			}
			else if (item.Index == 2)
			{
				WindowState = FormWindowState.Minimized;
			}
			else
			{
				//Hide automatically
				_flyout = !_flyout;
				InitializeFlyoutImage ();
				
				// The clicked item is item 3. Its check mark flips with _flyout, as in
				// _HideAutomatically_Click.
				item.Checked = !item.Checked;
				
				if (!_flyout && !_expanded)
					ExpandOrCollapseDialog ();
			}
		}
		/// <summary>
		/// The designer images are replaced with Imagery icons. Both toolbars get the same icons
		/// and tooltips, so either side looks the same.
		/// </summary>
		private void InitializeToolbarButton ()
		{
			_leftMinimize.Image = Fensarex.Imagery.Images.GetIcon (Fensarex.Imagery.IconId16X16.Minimize);
			_leftMinimize.ToolTipText = QuickBoxDialogStrings.Minimize;
			
			_rightMinimize.Image = Fensarex.Imagery.Images.GetIcon (Fensarex.Imagery.IconId16X16.Minimize);
			_rightMinimize.ToolTipText = QuickBoxDialogStrings.Minimize;
			
			_leftQuickBoxButton.Image = Fensarex.Imagery.Images.GetIcon (Fensarex.Imagery.IconId20X20.QuickBoxIcon);
			_rightQuickBoxButton.Image = Fensarex.Imagery.Images.GetIcon (Fensarex.Imagery.IconId20X20.QuickBoxIcon);
			
			InitializeFlyoutImage ();
			_leftHideAutomatically.ToolTipText = QuickBoxDialogStrings.Flyout;
			_rightHideAutomatically.ToolTipText = QuickBoxDialogStrings.Flyout;
		}
		/// <summary>
		/// PushPinDown shows flyout on and PushPin shows it off. It is called again each time
		/// _flyout toggles.
		/// </summary>
		private void InitializeFlyoutImage ()
		{
			if (_flyout)
			{
				_leftHideAutomatically.Image = Fensarex.Imagery.Images.GetIcon (Fensarex.Imagery.IconId16X16.PushPinDown);
				_rightHideAutomatically.Image = Fensarex.Imagery.Images.GetIcon (Fensarex.Imagery.IconId16X16.PushPinDown);
			}
			else
			{
				_leftHideAutomatically.Image = Fensarex.Imagery.Images.GetIcon (Fensarex.Imagery.IconId16X16.PushPin);
				_rightHideAutomatically.Image = Fensarex.Imagery.Images.GetIcon (Fensarex.Imagery.IconId16X16.PushPin);
			}
		}
		/// <summary>
		/// Check marks are copied from the container and _flyout at the time this runs. The add
		/// order fixes the Index values that OnContextMenuClick and _HideAutomatically_Click use.
		/// </summary>
		private void InitializeContextMenu ()
		{
			MenuItem item = new MenuItem (QuickBoxDialogStrings.Left, new EventHandler (OnContextMenuClick));
			item.Checked = _container.LeftToolStripPanelVisible;
			_contextMenu.MenuItems.Add (item);
			
			item = new MenuItem (QuickBoxDialogStrings.Right, new EventHandler (OnContextMenuClick));
			item.Checked = _container.RightToolStripPanelVisible;
			_contextMenu.MenuItems.Add (item);
			
			item = new MenuItem (QuickBoxDialogStrings.Minimize, new EventHandler (OnContextMenuClick));
			_contextMenu.MenuItems.Add (item);
			
			item = new MenuItem (QuickBoxDialogStrings.Flyout, new EventHandler (OnContextMenuClick));
			item.Checked = _flyout;
			_contextMenu.MenuItems.Add (item);
			
			_contextMenu.Popup += new EventHandler (OnContextMenuPopup);
			_contextMenu.Collapse += new EventHandler (OnContextMenuCollapse);
			// Assigning the menu to the form makes it open on a right-click over the form.
			this.ContextMenu = _contextMenu;
		}
		private void AddMouseMoveHandler (Control c)
		{
			// MouseMove does not bubble to parents, so every child needs its own handler. Controls
			// added after Load get none.
			c.MouseMove += new MouseEventHandler (QuickBoxMouseMove);
			
			if (c.Controls.Count > 0)
			{
				foreach (Control ctrl in c.Controls)
				{
					AddMouseMoveHandler (ctrl);
				}
			}
		}

		private void _quickBoxControl_DialogOpened (object sender, EventArgs e)
		{
			// Keeps the panel out while a dialog opened from the control is showing.
			_outsideTimer.Stop ();
		}
		/// <summary>
		/// Images come before the menu so both toolbars are ready. The timers get their Tick
		/// handlers here but start only on hover or mouse movement.
		/// </summary>
		private void QuickBoxDialog_Load (object sender, EventArgs e)
		{
			InitializeToolbarButton ();
			InitializeContextMenu ();
			_ignoreHoverTimer.Tick += new EventHandler (OnIgnoreHoverTimer);
			_outsideTimer.Tick += new EventHandler (OnOutsideTimer);
			// Runs in Load, after InitializeComponent has created all child controls.
			AddMouseMoveHandler (this);
		}
		/// <summary>
		/// Stopping both timers keeps a tick from resizing or collapsing a form that is closing.
		/// </summary>
		private void QuickBoxDialog_FormClosing (object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Stop hover timer 
			_ignoreHoverTimer.Stop ();
			_outsideTimer.Stop ();
		}

		private void QuickBoxClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Cleared so the next Show call creates a new dialog.
			quickBox = null;
		}

		#region Dispose, InitializeComponent
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only designer components held in components are disposed here, before the base class
			// cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickBoxDialog));
      this._container = new System.Windows.Forms.ToolStripContainer();
      this._quickBoxControl = new Fensarex.StrakonDialogs.Controls.QuickBoxControl();
      this._leftToolStrip = new System.Windows.Forms.ToolStrip();
      this._leftQuickBoxButton = new System.Windows.Forms.ToolStripButton();
      this._leftMinimize = new System.Windows.Forms.ToolStripButton();
      this._leftHideAutomatically = new System.Windows.Forms.ToolStripButton();
      this._rightToolStrip = new System.Windows.Forms.ToolStrip();
      this._rightQuickBoxButton = new System.Windows.Forms.ToolStripButton();
      this._rightMinimize = new System.Windows.Forms.ToolStripButton();
      this._rightHideAutomatically = new System.Windows.Forms.ToolStripButton();
      this._container.ContentPanel.SuspendLayout();
      this._container.LeftToolStripPanel.SuspendLayout();
      this._container.RightToolStripPanel.SuspendLayout();
      this._container.SuspendLayout();
      this._leftToolStrip.SuspendLayout();
      this._rightToolStrip.SuspendLayout();
      this.SuspendLayout();
			// 
			// _container
			// 
      this._container.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
			// 
			// _container.BottomToolStripPanel
			// 
      this._container.BottomToolStripPanelVisible = false;
			// 
			// _container.ContentPanel
			// 
      this._container.ContentPanel.Controls.Add(this._quickBoxControl);
      this._container.ContentPanel.Size = new System.Drawing.Size(771, 659);
			// 
			// _container.LeftToolStripPanel
			// 
      this._container.LeftToolStripPanel.Controls.Add(this._leftToolStrip);
      this._container.LeftToolStripPanel.MouseHover += new System.EventHandler(this.OnLeftToolStripPanel_MouseHover);
      this._container.Location = new System.Drawing.Point(0, -1);
      this._container.Name = "_container";
			// 
			// _container.RightToolStripPanel
			// 
      this._container.RightToolStripPanel.Controls.Add(this._rightToolStrip);
      this._container.RightToolStripPanel.MouseHover += new System.EventHandler(this.OnRightToolStripPanel_MouseHover);
      this._container.Size = new System.Drawing.Size(813, 659);
      this._container.TabIndex = 25;
      this._container.Text = "toolStripContainer1";
			// 
			// _container.TopToolStripPanel
			// 
      this._container.TopToolStripPanelVisible = false;
			// 
			// _quickBoxControl
			// 
      this._quickBoxControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this._quickBoxControl.Location = new System.Drawing.Point(3, 0);
      this._quickBoxControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
      this._quickBoxControl.Name = "_quickBoxControl";
      this._quickBoxControl.Size = new System.Drawing.Size(760, 659);
      this._quickBoxControl.TabIndex = 0;
			// 
			// _leftToolStrip
			// 
      this._leftToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this._leftToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
      this._leftToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this._leftToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._leftQuickBoxButton,
            this._leftMinimize,
            this._leftHideAutomatically});
      this._leftToolStrip.Location = new System.Drawing.Point(0, 3);
      this._leftToolStrip.Name = "_leftToolStrip";
      this._leftToolStrip.Size = new System.Drawing.Size(21, 71);
      this._leftToolStrip.TabIndex = 2;
      this._leftToolStrip.MouseHover += new System.EventHandler(this.OnLeftToolStripPanel_MouseHover);
			// 
			// _leftQuickBoxButton
			// 
      this._leftQuickBoxButton.AutoSize = false;
      this._leftQuickBoxButton.AutoToolTip = false;
      this._leftQuickBoxButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._leftQuickBoxButton.Image = ((System.Drawing.Image)(resources.GetObject("_leftQuickBoxButton.Image")));
      this._leftQuickBoxButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._leftQuickBoxButton.Name = "_leftQuickBoxButton";
      this._leftQuickBoxButton.Size = new System.Drawing.Size(20, 20);
      this._leftQuickBoxButton.Text = "toolStripButton1";
			// 
			// _leftMinimize
			// 
      this._leftMinimize.AutoSize = false;
      this._leftMinimize.AutoToolTip = false;
      this._leftMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._leftMinimize.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._leftMinimize.Name = "_leftMinimize";
      this._leftMinimize.Size = new System.Drawing.Size(20, 20);
      this._leftMinimize.Text = "-";
      this._leftMinimize.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this._leftMinimize.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this._leftMinimize.Click += new System.EventHandler(this.Minimize_Click);
			// 
			// _leftHideAutomatically
			// 
      this._leftHideAutomatically.AutoSize = false;
      this._leftHideAutomatically.AutoToolTip = false;
      this._leftHideAutomatically.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._leftHideAutomatically.Image = ((System.Drawing.Image)(resources.GetObject("_leftHideAutomatically.Image")));
      this._leftHideAutomatically.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._leftHideAutomatically.Name = "_leftHideAutomatically";
      this._leftHideAutomatically.Size = new System.Drawing.Size(20, 20);
      this._leftHideAutomatically.Text = "toolStripButton1";
      this._leftHideAutomatically.Click += new System.EventHandler(this._HideAutomatically_Click);
			// 
			// _rightToolStrip
			// 
      this._rightToolStrip.AllowMerge = false;
      this._rightToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this._rightToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this._rightToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._rightQuickBoxButton,
            this._rightMinimize,
            this._rightHideAutomatically});
      this._rightToolStrip.Location = new System.Drawing.Point(0, 3);
      this._rightToolStrip.Name = "_rightToolStrip";
      this._rightToolStrip.Size = new System.Drawing.Size(21, 71);
      this._rightToolStrip.TabIndex = 1;
      this._rightToolStrip.MouseHover += new System.EventHandler(this.OnRightToolStripPanel_MouseHover);
			// 
			// _rightQuickBoxButton
			// 
      this._rightQuickBoxButton.AutoSize = false;
      this._rightQuickBoxButton.AutoToolTip = false;
      this._rightQuickBoxButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._rightQuickBoxButton.Image = ((System.Drawing.Image)(resources.GetObject("_rightQuickBoxButton.Image")));
      this._rightQuickBoxButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._rightQuickBoxButton.Name = "_rightQuickBoxButton";
      this._rightQuickBoxButton.Size = new System.Drawing.Size(20, 20);
      this._rightQuickBoxButton.Text = "toolStripButton1";
			// 
			// _rightMinimize
			// 
      this._rightMinimize.AutoSize = false;
      this._rightMinimize.AutoToolTip = false;
      this._rightMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._rightMinimize.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._rightMinimize.Name = "_rightMinimize";
      this._rightMinimize.Size = new System.Drawing.Size(20, 20);
      this._rightMinimize.Text = "-";
      this._rightMinimize.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this._rightMinimize.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this._rightMinimize.Click += new System.EventHandler(this.Minimize_Click);
			// 
			// _rightHideAutomatically
			// 
      this._rightHideAutomatically.AutoSize = false;
      this._rightHideAutomatically.AutoToolTip = false;
      this._rightHideAutomatically.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this._rightHideAutomatically.Image = ((System.Drawing.Image)(resources.GetObject("_rightHideAutomatically.Image")));
      this._rightHideAutomatically.ImageTransparentColor = System.Drawing.Color.Magenta;
      this._rightHideAutomatically.Name = "_rightHideAutomatically";
      this._rightHideAutomatically.Size = new System.Drawing.Size(20, 20);
      this._rightHideAutomatically.Text = "toolStripButton1";
      this._rightHideAutomatically.Click += new System.EventHandler(this._HideAutomatically_Click);
			// 
			// QuickBoxDialog
			// 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(812, 653);
      this.Controls.Add(this._container);
      this.DoActivation = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.MinimizeBox = true;
      this.Name = "QuickBoxDialog";
      this.ShowInTaskbar = true;
      this.ShowLogo = false;
      this.Text = "QuickBox";
      this.WindowStyle = Fensarex.StrakonUtil.WindowStyle.Settings;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QuickBoxDialog_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.QuickBoxClosed);
      this.Load += new System.EventHandler(this.QuickBoxDialog_Load);
      this.Controls.SetChildIndex(this._container, 0);
      this._container.ContentPanel.ResumeLayout(false);
      this._container.LeftToolStripPanel.ResumeLayout(false);
      this._container.LeftToolStripPanel.PerformLayout();
      this._container.RightToolStripPanel.ResumeLayout(false);
      this._container.RightToolStripPanel.PerformLayout();
      this._container.ResumeLayout(false);
      this._container.PerformLayout();
      this._leftToolStrip.ResumeLayout(false);
      this._leftToolStrip.PerformLayout();
      this._rightToolStrip.ResumeLayout(false);
      this._rightToolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
		#endregion
		#endregion
	}
}
