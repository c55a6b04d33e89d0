/*
 * Extends the standard combo box with an optional borderless panel laid over its text area. The
 * panel paints TextForNegativeIndex while no item is selected (index -1). Turning
 * UseTextForNegativeIndex on creates the panel and turning it off removes it. The panel's
 * visibility is kept in step from the selected-index change handler, the SelectedIndex setter and
 * the TextForNegativeIndex setter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Controls
{
	public class ComboBox : System.Windows.Forms.ComboBox
	{
		private bool _useTextForNegativeIndex;
		private string _textForNegativeIndex;
		private Panel _negativeIndexPanel;

		public ComboBox()
		{
		}

		private void InitializeNegativeIndexTextBox()
		{
			this.SuspendLayout();
			_negativeIndexPanel = new Panel();
			_negativeIndexPanel.BorderStyle = BorderStyle.None;
			// Reads Parent.BackColor, so the combo must already have a parent when
			// UseTextForNegativeIndex is switched on.
			_negativeIndexPanel.BackColor = this.Parent.BackColor;
			// Leaves room for the drop-down button (scroll bar width) and 3 pixels of border, so
			// the panel covers only the text area.
			_negativeIndexPanel.Size = new System.Drawing.Size(this.Width - SystemInformation.VerticalScrollBarWidth - 3, this.Height - 3);
			_negativeIndexPanel.Location = new System.Drawing.Point(1, 1);
			_negativeIndexPanel.Margin = new Padding(0);
			_negativeIndexPanel.Visible = base.SelectedIndex == -1;
			this.Controls.Add(_negativeIndexPanel);
			this.ResumeLayout();
			_useTextForNegativeIndex = true;
			_negativeIndexPanel.Paint += _negativeIndexPanel_Paint;
		}

		private void _negativeIndexPanel_Paint(object sender, PaintEventArgs e)
		{
			var sizinf = e.Graphics.MeasureString(_textForNegativeIndex, this.Parent.Font);
			// Draws with the parent's font and fore colour, clipped to the panel's client area.
			e.Graphics.DrawString(_textForNegativeIndex, this.Parent.Font, new SolidBrush(this.Parent.ForeColor), _negativeIndexPanel.ClientRectangle);
		}

		private void ReleaseNegativeIndexTextBox()
		{
			this.SuspendLayout();
			this.Controls.Remove(_negativeIndexPanel);
			_negativeIndexPanel = null;
			this.ResumeLayout();
			_useTextForNegativeIndex = false;
		}

		public string TextForNegativeIndex
		{
			get
			{
				return _textForNegativeIndex;
			}
			set
			{
				_textForNegativeIndex = value;
				if (_useTextForNegativeIndex)
				{
					_negativeIndexPanel.Visible = base.SelectedIndex == -1;
				}
			}
		}

		public bool UseTextForNegativeIndex
		{
			get
			{
				return _useTextForNegativeIndex;
			}
			set
			{
				// Only a real change does anything; setting the current value again leaves the
				// panel as it is.
				if (!_useTextForNegativeIndex && value)
				{
					InitializeNegativeIndexTextBox();
					return;
				}
				else if (_useTextForNegativeIndex && !value)
				{
					ReleaseNegativeIndexTextBox();
					return;
				}
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (_useTextForNegativeIndex)
			{
				_negativeIndexPanel.Visible = base.SelectedIndex == -1;
			}
		}

		public override int SelectedIndex
		{
			get
			{
				return base.SelectedIndex;
			}
			set
			{
				base.SelectedIndex = value;
				if (_useTextForNegativeIndex)
				{
					// Uses the requested value; OnSelectedIndexChanged later sets the same
					// visibility from base.SelectedIndex.
					_negativeIndexPanel.Visible = value == -1;
				}
			}
		}
	}
}
