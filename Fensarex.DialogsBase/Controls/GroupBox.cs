/*
 * A group box that is itself a boxed control and can also hold boxed controls. When BoxedContainer
 * is true, Positionize lays out the first child inside 15 pixel margins below the title. If the
 * child's minimum doesn't fit, the box grows and pushes the change up to its own parent, then
 * repositions the child's contents. Added children get this box as their parent, so their size
 * changes reach it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Controls
{
	public class GroupBox : System.Windows.Forms.GroupBox, IBoxedControl, IBox
	{
		BoxedConfig _config;
		bool _boxedContainer;//should act like an independend box if true

		public bool BoxedContainer
		{
			get
			{
				return _boxedContainer;
			}
			set
			{
				_boxedContainer = value;
			}
		}
		public GroupBox()
			: base()
		{
			_config = new BoxedConfig();
			_config.Alignment = ControlAlignment.Fill;
			_config.WidthExtention.Adaption = ControlExtAdaption.Fill;
			_config.HeightExtention.Adaption = ControlExtAdaption.Fill;
			_boxedContainer = false;
		}
		#region IBoxedControl Members
		public BoxedConfig BoxedConfig
		{
			get { return _config; }
		}
		/// <summary>
		/// Has no size of its own to compute; it only forwards to the parent, and does nothing when
		/// there is none.
		/// </summary>
		public void UpdateMinimumSize()
		{
			if (_config.Parent != null)
				_config.Parent.UpdateMinimumSize();
		}
		public void Positionize()
		{
			if (!_boxedContainer)
				return;
			if (Controls.Count > 0)
			{
				// Only the first child control is laid out; any further children are left where
				// they are.
				Control subPanel = Controls[0];
				if (subPanel is IBoxedControl)
				{
					subPanel.Location = new Point(15, 15 + Font.Height);//space for the title
					// Adds 15 pixel margins on each side plus the title height: a child minimum of
					// 100x40 with font height 13 gives 130x83, and the child sits at (15, 28).
					int newWidth = subPanel.MinimumSize.Width + 30;
					int newHeight = subPanel.MinimumSize.Height + 30 + Font.Height;
					// When too small, the box grows to its minimum and tells its parent; otherwise
					// the child fills the inner area of Width - 30 by Height - 30 - Font.Height.
					if (this.Width < newWidth || this.Height < newHeight)
					{
						MinimumSize = new Size(newWidth, newHeight);
						Size = MinimumSize;
						UpdateMinimumSize();
					}
					else
					{
						MinimumSize = new Size(newWidth, newHeight);
						subPanel.Size = new Size(this.Width - 30, this.Height - 30 - Font.Height);
					}
					(Controls[0] as IBoxedControl).Positionize();
				}
			}
		}
		public bool Marked
		{
			get
			{
				return _config.Marked;
			}
			set
			{
				_config.Marked = value;
			}
		}

		#endregion

		#region IBox Members

		/// <summary>
		/// Anything that isn't a Control throws ArgumentException. The parent link is set before
		/// the add, so the child's later minimum-size updates reach this box.
		/// </summary>
		public virtual void Add(IBoxedControl control)
		{
			if (control is Control)
			{
				control.BoxedConfig.Parent = this;
				Controls.Add(control as Control);
				UpdateMinimumSize();
			}
			else
				throw new ArgumentException("first argument must be an IBoxedControl");
		}

		public virtual void AddAndPositionize(IBoxedControl control)
		{
			if (control is Control)
			{
				control.BoxedConfig.Parent = this;
				Controls.Add(control as Control);
				Positionize();
				UpdateMinimumSize();
			}
			else
				throw new ArgumentException("first argument must be an IBoxedControl");
		}


		/// <summary>
		/// Returns false when the control isn't a child. Neither layout nor minimum size is
		/// recomputed here, unlike RemoveAndPositionize.
		/// </summary>
		public bool Remove(IBoxedControl control)
		{
			if (Controls.Contains(control as Control))
			{
				Controls.Remove(control as Control);
				return true;
			}
			return false;
		}

		public bool RemoveAndPositionize(IBoxedControl control)
		{
			if (Controls.Contains(control as Control))
			{
				Controls.Remove(control as Control);
				Positionize();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Both item measures use the first child's minimum size, or 5 when the box is empty.
		/// </summary>
		public int MinimumItemHeight()
		{
			if (Controls.Count > 0)
				return Controls[0].MinimumSize.Height;
			else
				return 5;
		}
		public int MinimumItemWidth()
		{
			if (Controls.Count > 0)
				return Controls[0].MinimumSize.Width;
			else
				return 5;
		}

		#endregion

		protected override void OnResize(EventArgs e)
		{
			// Positionize runs before base.OnResize, so the child is already resized when Resize
			// handlers run.
			Positionize();
			base.OnResize(e);
		}

	}
}
