	/*
	 * Hosts an IEditor in a form with a left-docked toolbar, a status bar and a text input slot.
	 * The constructor creates the editor through the overridable CreateEditor, points its
	 * MessageService back at this form, builds the controls and then lets subclasses fill the
	 * toolbar via AddCommandsToToolBar. Toolbar clicks run the button's command. Keys pressed in
	 * an empty slot go to the editor as shortcut strings, Enter submits typed text, and the wheel
	 * over the slot zooms the active view.
	 */
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Fensarex.Geometry;
	using Fensarex.Grape;

	namespace Fensarex.GrapeUI
	{
	   public class EditorForm : System.Windows.Forms.Form
	   {
		  public IEditor _editor;
		  private System.Windows.Forms.ToolBar _toolBar;
		  private System.Windows.Forms.StatusBar _statusBar;
		  private System.Windows.Forms.StatusBarPanel _statusBarPanel;
		  protected System.Windows.Forms.TextBox _inputSlot;

		  private System.ComponentModel.Container components = null;

		  public EditorForm()
		  {
			    // CreateEditor runs before InitializeComponent, so an override must not touch the
			    // form's controls, which are still null here.
			    _editor = CreateEditor();
			    _editor.MessageService = new MessageService(this);

                InitializeComponent();
			    _toolBar.ImageList = IconManager.Instance.GetImageList();
			    _toolBar.Buttons.Clear();
			    AddCommandsToToolBar();
			    ShowStatusText("");
			    _inputSlot.Focus();
		  }

		  public IEditor Editor => _editor;

		  protected virtual void AddCommandsToToolBar()
		  {
		  }

		  protected virtual IEditor CreateEditor()
		  {
			    return new StandardEditor();
		  }

		  protected void AddSeparatorToToolBar()
		  {
			    ToolBarButton button = new ToolBarButton();
			    button.Style = ToolBarButtonStyle.Separator;
			    _toolBar.Buttons.Add(button);
		  }

		  protected void AddCommandToToolBar(Type commandType)
		  {
			    ICommand command = _editor.CommandRegistry.GetCommandByType(commandType);
			    _toolBar.Buttons.Add(new CommandToolBarButton(command));
		  }

		  protected override void Dispose(bool disposing)
		  {
			    if (disposing)
			    {
				      if (components != null) 
				      {
					      components.Dispose();
				      }
			    }
			    base.Dispose(disposing);
		  }

		  private void InitializeComponent()
		  {
			    this._toolBar = new System.Windows.Forms.ToolBar();
			    this._statusBar = new System.Windows.Forms.StatusBar();
			    this._statusBarPanel = new System.Windows.Forms.StatusBarPanel();
			    this._inputSlot = new System.Windows.Forms.TextBox();
			    ((System.ComponentModel.ISupportInitialize)(this._statusBarPanel)).BeginInit();
			    this.SuspendLayout();
			    // _toolBar
			    this._toolBar.ButtonSize = new System.Drawing.Size(24, 24);
			    this._toolBar.Dock = System.Windows.Forms.DockStyle.Left;
			    this._toolBar.DropDownArrows = true;
			    this._toolBar.Location = new System.Drawing.Point(0, 0);
			    this._toolBar.Name = "_toolBar";
			    this._toolBar.ShowToolTips = true;
			    this._toolBar.Size = new System.Drawing.Size(24, 406);
			    this._toolBar.TabIndex = 3;
			    this._toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.HandleToolBarButtonClick);
			    // _statusBar
			    this._statusBar.Location = new System.Drawing.Point(24, 384);
			    this._statusBar.Name = "_statusBar";
			    this._statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
												    this._statusBarPanel});
			    this._statusBar.ShowPanels = true;
			    this._statusBar.Size = new System.Drawing.Size(672, 22);
			    this._statusBar.TabIndex = 6;
			    // _statusBarPanel
			    this._statusBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			    this._statusBarPanel.Width = 656;
			    // _inputSlot
			    this._inputSlot.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom 
				  | System.Windows.Forms.AnchorStyles.Right));
			    this._inputSlot.Location = new System.Drawing.Point(200, 384);
			    this._inputSlot.Name = "_inputSlot";
			    this._inputSlot.Size = new System.Drawing.Size(480, 20);
			    this._inputSlot.TabIndex = 5;
			    this._inputSlot.Text = "";
			    this._inputSlot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleInputSlotKeyDown);
			    this._inputSlot.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.HandleInputSlotMouseWheel);
			    // EditorForm
			    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			    this.ClientSize = new System.Drawing.Size(696, 406);
			    this.Controls.Add(this._inputSlot);
			    this.Controls.Add(this._statusBar);
			    this.Controls.Add(this._toolBar);
			    this.Name = "EditorForm";
			    this.Text = "Polygon Editor";
			    this.Load += new System.EventHandler(this.HandleLoad);
			    ((System.ComponentModel.ISupportInitialize)(this._statusBarPanel)).EndInit();
			    this.ResumeLayout(false);

		  }

		  private void HandleToolBarButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		  {
			    ICommand command = (ICommand) e.Button.Tag;
			    _editor.OnCommand(command);
		  }

		  private void HandleMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		  {
			    _inputSlot.Focus();
		  }

		  public void ShowStatusText(string text)
		  {
			    _statusBarPanel.Text = text;
		  }

		  private void HandleLoad(object sender, System.EventArgs e)
		  {
			    _inputSlot.Focus();
                this.Text = _editor.Name;
		  }

		  public static string KeysToString(Keys keyData)
		  {
			    // Shortcuts with modifier keys are not properly processed with shortcut text boxes.
			    // As a workaround use a textbox without shortcut support
			    // and build the string manually.
			    string keyText = "";
			    if ((keyData & Keys.Control) != 0)
			    {
				      keyText += "Ctrl+";
			    }
			    // Only Control is reported as a modifier; Shift and Alt bits are stripped here, so
			    // Shift+A yields "A".
			    Keys pureKey = keyData & Keys.KeyCode;
			    if (pureKey == Keys.Escape)
			    {
				      keyText += "Esc";
			    }
			    else if (pureKey == Keys.Delete)
			    {
				      keyText += "Del";
			    }
			    else
			    {
				      // Other keys use their enum name, e.g. Keys.F5 gives "F5".
				      keyText += pureKey;
			    }
			    return keyText;
		  }

		  private void HandleInputSlotKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		  {
			    // A key is offered to the editor as a shortcut only while the slot is empty; if
			    // the editor consumes it, Enter handling is skipped.
			    if (_inputSlot.Text.Length == 0 && _editor.OnKey(KeysToString(e.KeyData)))
			    {
				      return;
			    }
			    if (e.KeyCode == Keys.Enter)
			    {
				      _editor.OnString(_inputSlot.Text);
				      _inputSlot.Text = "";
			    }
		  }
		  
		  private void HandleInputSlotMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		  {
			  if (_editor.ActiveView!=null && ViewControl.ActiveViewControl!=null) {
				  IntSize2D dim = _editor.ActiveView.DisplaySize;
				  double scalefactor = 1.25;
				  if (e.Delta<0)
					  scalefactor = 1/scalefactor;
				  Point p1 = new Point(e.X,e.Y);
				  // Wheel coordinates are relative to the input slot, so they are mapped through
				  // screen space into the active view control's client space.
				  Point p2 = _inputSlot.PointToScreen(p1);
				  Point p3 = ViewControl.ActiveViewControl.PointToClient(p2);
				  // Y is flipped to the bottom-up convention the view uses; a negative delta zooms
				  // out by 1/1.25 = 0.8.
				  new Zoomer(_editor.ActiveView).ZoomAt(p3.X,dim.Height-p3.Y,scalefactor);
			  }
		  }
	   }
	}
