namespace Fensarex.DialogsBase.Controls
{
	partial class ExtendableComboBox
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this._comboBox = new Fensarex.DialogsBase.Controls.ComboBox();
			this._button = new Fensarex.DialogsBase.Controls.IconButtonSmall();
			this._tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _tableLayoutPanel
			// 
			this._tableLayoutPanel.ColumnCount = 2;
			this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
			this._tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
			this._tableLayoutPanel.Controls.Add(this._comboBox, 0, 0);
			this._tableLayoutPanel.Controls.Add(this._button, 1, 0);
			this._tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this._tableLayoutPanel.Name = "_tableLayoutPanel";
			this._tableLayoutPanel.RowCount = 1;
			this._tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._tableLayoutPanel.Size = new System.Drawing.Size(100, 21);
			this._tableLayoutPanel.TabIndex = 0;
			// 
			// _comboBox
			// 
			this._comboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this._comboBox.FormattingEnabled = true;
			this._comboBox.Location = new System.Drawing.Point(0, 0);
			this._comboBox.Margin = new System.Windows.Forms.Padding(0);
			this._comboBox.Name = "_comboBox";
			this._comboBox.Size = new System.Drawing.Size(79, 21);
			this._comboBox.TabIndex = 0;
			this._comboBox.SizeChanged += new System.EventHandler(this._comboBox_SizeChanged);
			// 
			// _button
			// 
			this._button.Dock = System.Windows.Forms.DockStyle.Top;
			this._button.Location = new System.Drawing.Point(79, 0);
			this._button.Margin = new System.Windows.Forms.Padding(0);
			this._button.Marked = false;
			this._button.MinimumSize = new System.Drawing.Size(10, 5);
			this._button.Name = "_button";
			this._button.Size = new System.Drawing.Size(21, 21);
			this._button.TabIndex = 1;
			this._button.UseVisualStyleBackColor = true;
			this._button.Click += new System.EventHandler(this._button_Click);
			// 
			// ExtendableComboBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this._tableLayoutPanel);
			this.Name = "ExtendableComboBox";
			this.Size = new System.Drawing.Size(100, 21);
			this._tableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
		private Fensarex.DialogsBase.Controls.ComboBox _comboBox;
		private Fensarex.DialogsBase.Controls.IconButtonSmall _button;
	}
}
