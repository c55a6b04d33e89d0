using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;


using Fensarex.Imagery;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.DialogsBase
{
	/// <summary>
	/// Builds input controls from an object's fields through reflection. _frames is a stack of
	/// containers: Frame and Horizontal attributes push a container, and the field named in the
	/// attribute's Until pops it.
	/// </summary>
	public class GenericDialog : Dialog
	{
		/// <summary>
		/// Pairs an attribute with the container it opened. The root entry has a null attribute and
		/// is never popped.
		/// </summary>
		class UntilReference
		{
            UntilAttribute _until;
            IBox _iBox;
            internal UntilReference(UntilAttribute until, IBox iBox)
			{
				_until = until;
				_iBox = iBox;
			}
            internal string Until { get { return _until.Until; } }
            internal UntilAttribute UntilAttribute { get { return _until; } }
            internal IBox iBox { get { return _iBox; } }
            public void NewRow(byte shareFactor)
            {
                if (_iBox is TableSelect)
                {
                    (_iBox as TableSelect).NewRow(shareFactor);
                }
            }
            public bool IsTableSelect { get { return _iBox is TableSelect; } }
		}
		List<UntilReference> _frames;
		List<Type> _generating = new List<Type>();
		// The object whose fields are being generated, and what writes the controls back into
		// them on OK.
		object _owner;
		List<Action> _writeBacks = new List<Action>();
        #region private IContainer components;
		private TableSelect _tableSelect;
		private IContainer components;
        #endregion

		public GenericDialog()
		{
			this.ButtonSet = StandardButtonSets.OkCancel;
			InitializeComponent();
			_frames = new List<UntilReference>();
			_tableSelect.MaxColumns = 3;
			// The root entry keeps _frames non-empty, so CurrentControlContainer and
			// CurrentFrameReference always have a top.
			_frames.Add(new UntilReference(null,_tableSelect));
			LayoutMainControl(_tableSelect);
		}

		IBox CurrentControlContainer
		{
			get
			{
				return _frames[_frames.Count - 1].iBox;
			}
		}

		UntilReference CurrentFrameReference
		{
			get
			{
				return _frames[_frames.Count - 1];
			}
		}

		private void GenericDialog_Load(object sender, EventArgs e)
		{

		}

		public object[] SelectedTags
		{
			get
			{
				return _tableSelect.SelectedTags;
			}
			set
			{
				_tableSelect.SelectedTags = value;
			}
		}
		/// <summary>
		/// Closes the form if an item is clicked in one of the listboxes.
		/// </summary>
		/// <param name="sender">The object sending the event.</param>
		/// <param name="e">An <see cref="EventArgs" /> that contains the event data.</param>
		private void OnItemSelected(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}
		/// <summary>
		/// Closes the form if the Escape key is pressed. Assumes their was no Cancel button on the form and that the Close button 
		/// is enabled.
		/// </summary>
		/// <param name="sender">The object sending the event.</param>
		/// <param name="e">The KeyPress event data.</param>
		private void TableSelectDialog_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Escape closes the dialog only when there is no cancel button and the control box is
			// shown.
			if (e.KeyChar == ((char)27) && _cancelButton == null && ControlBox)
			{
				DialogResult = DialogResult.Cancel;
				e.Handled = true;
				this.Close();
			}
		}


		/// <summary>
		/// This method is called each time the minimum size is changed so that the dialog can be automatically
		/// resized.
		/// </summary>
        protected override void ChangeDialogDimensions()
		{
			// The dialog size follows the table's minimum size.
			System.Drawing.Size r = this._tableSelect.MinimumSize;
			this.Height = r.Height;
			this.Width = r.Width;
		}

        public bool GenerateItem(Type type, FieldInfo fieldInfo, object value, string label)
		{
			bool ret;
			if (fieldInfo != null)
			{
				// Frame is checked before Horizontal, so a field carrying both places the HBox
				// inside the new group box. The field itself goes into the newly opened container.
				Frame f = System.Attribute.GetCustomAttribute(fieldInfo, typeof(Frame)) as Frame;
				if (f != null)
				{
					Fensarex.DialogsBase.Controls.GroupBox g = new Fensarex.DialogsBase.Controls.GroupBox();
					g.BoxedContainer = true;
					g.Text = f.Title;
					TableSelect t = new TableSelect();
					t.MaxColumns = 2;
                    t.BoxedConfig.Alignment = ControlAlignment.Fill;
                    t.BoxedConfig.WidthExtention.Adaption = ControlExtAdaption.Fill;
                    t.BoxedConfig.HeightExtention.Adaption = ControlExtAdaption.Fill;
					g.Controls.Add(t);
					CurrentControlContainer.Add(g);
					_frames.Add(new UntilReference(f,t));
				}
				Horizontal h = System.Attribute.GetCustomAttribute(fieldInfo, typeof(Horizontal)) as Horizontal;
				if (h != null)
				{
					HBox hBox = new HBox();
                    hBox.BoxedConfig.Alignment = ControlAlignment.Fill;
                    hBox.BoxedConfig.WidthExtention.Adaption = ControlExtAdaption.Fill;
                    hBox.BoxedConfig.HeightExtention.Adaption = ControlExtAdaption.Fill;
					CurrentControlContainer.Add(hBox);
					_frames.Add(new UntilReference(h,hBox));
				}
			}
			if (type.IsEnum)
			{

				BoxedLabel l = new BoxedLabel();
				l.Text = label;
				CurrentControlContainer.Add(l);
				BoxedComboBox c = new BoxedComboBox();
				foreach (FieldInfo info in type.GetFields())
				{
					if (info.IsStatic)
					{
						c.Items.Add(info.Name);
					}
				}
				if (value != null)
				{
					c.SelectedItem = value.ToString();
				}
				WriteBackOnOk(fieldInfo, () => c.SelectedItem == null ? null : Enum.Parse(type, (string)c.SelectedItem));
				CurrentControlContainer.Add(c);
				ret = true;
			}
			else if (type == typeof(int))
			{
				BoxedLabel l = new BoxedLabel();
				l.Text = label;
				CurrentControlContainer.Add(l);
				StrakonTextBox stb = new StrakonTextBox();
				stb.Text = (value != null)? value.ToString() : "";
				WriteBackOnOk(fieldInfo, () => { int i; return int.TryParse(stb.Text, out i) ? (object)i : null; });
				CurrentControlContainer.Add(stb);
				ret = true;
			}
			else if (type == typeof(string))
			{
				BoxedLabel l = new BoxedLabel();
				l.Text = label;
				CurrentControlContainer.Add(l);
				StrakonTextBox stb = new StrakonTextBox();
				stb.Text = (value != null)?value.ToString() : "";
				WriteBackOnOk(fieldInfo, () => stb.Text);
				CurrentControlContainer.Add(stb);
				ret = true;
			}
			else if (type == typeof(bool))
			{
				BoxedLabel l = new BoxedLabel();
				l.Text = label;
				CurrentControlContainer.Add(l);
				HBox p = new HBox();
				// The 200-pixel gap pushes the checkbox toward the right edge.
				p.AddGap(200);
				Fensarex.DialogsBase.Controls.CheckBox cb = new Fensarex.DialogsBase.Controls.CheckBox();
				cb.Checked = value != null && (bool) value;
				WriteBackOnOk(fieldInfo, () => cb.Checked);
                cb.BoxedConfig.Alignment = ControlAlignment.MiddleRight;

				p.Add(cb);
				CurrentControlContainer.Add(p);
				ret = true;
			}
			else if (type.IsClass)
			{
				// Class-typed fields recurse with the field's value, adding their fields to the
				// current container.
				ret = GenerateItems(type,value);
			}
			else
			{
				ret = false;
			}
			UntilReference untilReference = CurrentFrameReference;
			// Only the innermost frame is tested, and at most one frame closes per field. A frame
			// therefore closes only if its Until field appears while that frame is on top.
			if (untilReference.UntilAttribute != null && untilReference.Until == fieldInfo.Name)
			{
				_frames.Remove(untilReference);
				untilReference = CurrentFrameReference;
			}
            if (untilReference.IsTableSelect)
            {
                // Each field ends with a new row of share factor 25 when the current container is
                // a TableSelect.
                untilReference.NewRow(25);
            }
			return ret;
		}

		public bool GenerateItems(Type type, object config)
		{
			bool ret = true;
			// A type already being generated further up is skipped, so a field of the class's own
			// type, such as a parent or next link, does not recurse without end.
			if (_generating.Contains(type))
			{
				return ret;
			}
			_generating.Add(type);
			object owner = _owner;
			_owner = config;
			// Non-public instance fields are included. Base-class private fields are not, because
			// FlattenHierarchy affects only static members. GetFields does not guarantee an order,
			// yet the Until closing depends on the order fields are visited.
			foreach (FieldInfo fieldInfo in type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy))
			{
				// &= keeps generating the remaining fields after one of them fails.
				ret &= GenerateItem(fieldInfo.FieldType, fieldInfo, config != null ? fieldInfo.GetValue(config) : null , fieldInfo.Name);
			}
			_owner = owner;
			_generating.Remove(type);
			return ret;
		}

		/// <summary>
		/// Writes the control's value into the field of the object being generated when the
		/// dialog is confirmed; a null value (text that is no number) leaves the field as it is.
		/// </summary>
		void WriteBackOnOk(FieldInfo fieldInfo, Func<object> controlValue)
		{
			object owner = _owner;
			if (owner != null)
			{
				_writeBacks.Add(() => { object v = controlValue(); if (v != null) fieldInfo.SetValue(owner, v); });
			}
		}

		/// <summary>
		/// config must not be null. When any field type is unsupported, the method returns false
		/// without showing the dialog. A non-class value becomes one item labelled "Wert". On OK
		/// the edited values are written back into config's fields (a non-class value is a copy
		/// and keeps its value).
		/// </summary>
		public static bool Show(object config)
		{
            
			GenericDialog gd = new GenericDialog();
			Type t = config.GetType();
			if (t.IsClass)
			{
				gd.Text = t.Name + " Konfiguration";
				if (!gd.GenerateItems(t,config))
				{
					return false;
				}
			}
			else
			{
				if (!gd.GenerateItem(t,null,config,"Wert"))
				{
					return false;
				}
			}
			if (gd.ShowDialog() != DialogResult.OK)
			{
				return false;
			}
			gd._writeBacks.ForEach(w => w());
			return true;
		}

        #region DISPOSE
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericDialog));
            Fensarex.DialogsBase.Controls.Border border1 = new Fensarex.DialogsBase.Controls.Border();
            this._tableSelect = new Fensarex.DialogsBase.Controls.TableSelect();
            this.SuspendLayout();
            // 
            // _tableSelect
            // 
            resources.ApplyResources(this._tableSelect, "_tableSelect");
            border1.Bottom = 0;
            border1.Left = 0;
            border1.Right = 0;
            border1.Top = 0;
            this._tableSelect.Border = border1;
            this._tableSelect.ItemFlow = false;
            this._tableSelect.MaxColumns = 0;
            this._tableSelect.MaxRows = 0;
            this._tableSelect.MinColumns = 1;
            this._tableSelect.MinItems = 1;
            this._tableSelect.Name = "_tableSelect";
            this._tableSelect.SelectedTags = new object[0];
            this._tableSelect.TableSelection = Fensarex.DialogsBase.Controls.TableSelection.SelectImmediately;
            // 
            // GenericDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableSelect);
			this.Name = "GenericDialog";
            this.Load += new System.EventHandler(this.GenericDialog_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TableSelectDialog_KeyPress);
            this.Controls.SetChildIndex(this._tableSelect, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

	}
  	/// <summary>
  	/// Until names the field after which the container opened by this attribute is closed. The
  	/// constructor is protected, so only Horizontal and Frame are applied.
  	/// </summary>
  	public class UntilAttribute : System.Attribute
	{
		string _until;
		protected UntilAttribute(string until)
		{
			_until = until;
		}
		public string Until
		{
			get
			{
				return _until;
			}
		}
	}

	public class Horizontal : UntilAttribute
	{

		public Horizontal(string until): base(until)
		{
		}
	}
	public class Frame : UntilAttribute
	{
		string _title;

		public Frame(string title,string until) : base(until)
		{
			_title = title;
		}
		public string Title
		{
			get
			{
				return _title;
			}
		}
	}
 
}
