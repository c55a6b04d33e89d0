/*
 * Lays out child controls in a row (HBox) or a column (VBox) inside a WinForms UserControl. Box
 * keeps two collections in step: the Controls collection and an ordered list that drives layout.
 * Each child added through Add gets this box as its config parent. Positionize calls the
 * subclass's PositionizeBox, which sizes and places the children. Minimum sizes climb upward
 * through UpdateMinimumSize: each box recomputes its own minimum and then calls its parent, until
 * the null parent ends the chain. Box also tracks checked tags and one marked child among markable
 * children, and IconBarConfigItem carries an icon, tooltip, tag and alignment.
 */
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System;
namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// Description of Box, a panel managing its content (add)itionally - abstract
	/// </summary>
	public abstract class Box : UserControl, IBoxedControl, IBox, IList<IBoxedControl>, IMarkableBoxContainer
	{
		protected BoxedConfig _config;

		public BoxedConfig BoxedConfig {
			get {
				return _config;
			}
		}

		/// <summary>
		/// deterines wheter each contained control gets the same width/height or not.
		/// if true, MinimumItemSizes() is determining width/height, else each control is placed individually (initial width/height)
		/// </summary>
		private bool _identicalSize = false;
		/// <summary>
		/// Space before the first child, between neighbours, and after the last child along the
		/// layout axis, in pixels.
		/// </summary>
		protected int _borderPre;
		protected int _borderInfix;
		protected int _borderPost;
	
		/// <summary>
		/// Update own minimum size according to content minimum, contained controls' positions, and distributing rules.
		/// </summary>
		public void UpdateMinimumSize() {
			// A flowing box reports no minimum width, only its minimum height, so its parent can
			// narrow it freely.
			if(this.BoxedConfig.Flowing) {
				Size tmpSize = this.GetMinimumSize();
				this.MinimumSize = new Size(0,tmpSize.Height);
			} else {
				this.MinimumSize=this.GetMinimumSize();
			}
			
			// Passes the change upward: the parent recomputes its own minimum and calls its parent
			// in turn; at the root the null parent ends the chain.
			_config.Parent.UpdateMinimumSize();
		}

		/// <summary>
		/// Positionize content according to current size and positioning scheme
		/// </summary>
		public void Positionize() {
			this.PositionizeBox();
		}

		public bool Marked {
			get {
				return _config.Marked;
			}
			set {
				_config.Marked = value;
			}
		}
		/// <summary>
		/// _selected holds the tags of checked markable children; _boxedControls holds the children
		/// in layout order, which Insert can make differ from the order of Controls.
		/// </summary>
		protected List<object> _selected;
		protected List<IBoxedControl> _boxedControls;
		protected InnerControlAlignment _innerAlignment;
		/// <summary>
		/// determines wheter ControlExtention.ShareFactor in WidthExtention/HeightExtention is regarded or all controls share equal.
		/// </summary>
		protected bool _regardSharing = false;
		public abstract Gap AddFixGap(int size);
		
		#region IList implementation
		public int IndexOf (IBoxedControl item)
		{
			return _boxedControls.IndexOf(item);
		}

		public void Insert (int index, IBoxedControl item)
		{
			// The control goes to the end of Controls but to index in the layout list; no layout
			// or minimum-size update runs.
			this.Controls.Add(item as Control);
			_boxedControls.Insert(index,item);
		}

		public void RemoveAt (int index)
		{
			// Removes through RemoveAndPositionize, so the remaining children are laid out again.
			this.RemoveAndPositionize(this[index]);
		}

		public IBoxedControl this [int index] {
			get {
				return _boxedControls[index];
			}
			set {
				throw new Exception("The method or operation is not implemented.");
			}
		}
		#endregion
		
		#region ICollection Members

		public void CopyTo (IBoxedControl[] array, int arrayIndex)
		{
			this._boxedControls.CopyTo(array,arrayIndex);
		}

		public int Count {
			get {
				// Counts the Controls collection, not the layout list.
				return this.Controls.Count;
			}
		}

		public bool IsReadOnly {
			get {
				return this.Controls.IsReadOnly;
			}
		}
		#endregion
		
		#region IEnumerable Members
		bool ICollection<IBoxedControl>.Remove (IBoxedControl item)
		{
			return this.RemoveAndPositionize(item);
		}

		public IEnumerator<IBoxedControl> GetEnumerator ()
		{
			// Enumerates in layout order; the non-generic enumerator below walks Controls instead.
			foreach(IBoxedControl ibc in _boxedControls) {
				yield return ibc;
			}
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator ()
		{
			foreach(IBoxedControl ibc in this.Controls) {
				yield return ibc;
			}
		}
		#endregion
		#region Markable , multiselection markable boxes Members	
		
		/// <summary>
		/// Sets Checked on every markable child whose Tag equals obj and returns whether any
		/// matched; _selected itself changes only through Check.
		/// </summary>
		public bool SelectByTag (object obj, bool selected)
		{
			bool retBool = false;
			foreach(IBoxedControl ibc in _boxedControls) {
				if((ibc as IMarkableBoxControl) != null) {
					if((ibc as Control).Tag.Equals(obj)) {
						retBool=true;
						(ibc as IMarkableBoxControl).Checked=selected;
					}
				}
			}
			return retBool;
		}

		public void SetSelectAll (bool selected)
		{
			foreach(IBoxedControl ibc in _boxedControls) {
				if((ibc as IMarkableBoxControl) != null) {
					(ibc as IMarkableBoxControl).Checked=selected;
				}
			}
		}
		/// <summary>
		/// Handle check, toggling selection status. This is called by MarkableBoxControls' OnCheckedChanged methods
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="newState"></param>
		public void Check(IMarkableBoxControl ctrl, bool newState) {
			// _selected changes only when the control already holds newState, meaning the call
			// comes after its Checked changed; otherwise the call only sets Checked. Adding skips
			// tags already present, so a tag appears at most once.
			if(ctrl.Checked == newState) {
				if(newState) {
					if(!_selected.Contains((ctrl as Control).Tag)) {
						_selected.Add((ctrl as Control).Tag);
					}
				} else {
					_selected.Remove((ctrl as Control).Tag);
				}
			} else {
				ctrl.Checked = newState;
			}
		}
		/// <summary>
		/// _marked is the single marked child and _markedIndex its position in the layout list, or
		/// -1 when nothing is marked.
		/// </summary>
		protected IMarkableBoxControl _marked = null;
		internal int _markedIndex = 0;
		/// <summary>
		/// Marking single _selected item, e.g. for keyboard activity
		/// </summary>
		/// <param name="ctrl"></param>
		/// <param name="newState"></param>
		public void Mark( IMarkableBoxControl ctrl, bool newState ) {
			if(newState) {
				// Finds ctrl by reference in layout order; if newState is false or ctrl is not a
				// child, the mark is cleared to null and -1.
				int posInBox = 0;
				foreach(IBoxedControl ibc in _boxedControls) {
					if( (object) ibc == (object) ctrl) {
						_markedIndex = posInBox;
						_marked = ctrl;
						return;
					}
					posInBox++;
				}
			}
			_marked = null;
			_markedIndex = -1;
		}

		/// <summary>
		/// Marking single _selected item by tag, getting the next wise position of Tag in the _selected, if not threre
		/// </summary>
		/// <param name="tag"></param>
		public bool Mark(object tag) {
			if(_marked!=null) {
				if( (_marked as Control).Tag==this.Tag) {
					return true;
				}
				_marked.Marked = false;
				_marked=null;
			}
			// Scans markable children for the first whose Tag equals tag, marks it and records its
			// layout index; returns false with index -1 when none matches.
			int i=0;
			foreach(IBoxedControl ibc in _boxedControls) {
				if((ibc as IMarkableBoxControl) !=null) {
					if((ibc as Control).Tag.Equals(tag)) {
						(ibc as IMarkableBoxControl).Marked=true;
						_markedIndex=i;
						return true;
					}
				}
				i++;
			}
			_markedIndex=-1;
			return false;
		}
		/// <summary>
		/// Property Get : returns the array of tags checked.
		/// </summary>
		public object[] SelectedTags {
			get {
				return _selected.ToArray();
			}
			set {
				// Unchecks every child, then checks each child whose tag is in value; tags with no
				// matching child are dropped.
				SetSelectAll(false);
				foreach(object o in value) {
					SelectByTag(o,true);
				}
			}
		}
		#endregion
		protected Box ()
		{
			this._config = new BoxedConfig();

			this._selected = new System.Collections.Generic.List<object> ();
			
			this._innerAlignment = InnerControlAlignment.Center;
			this._boxedControls = new System.Collections.Generic.List<IBoxedControl> ();
		}

		/// <summary>
		/// Border between two neighbouring controls.
		/// </summary>
		public int BorderInfix {
			get {
				return _borderInfix;
			}

			set {
				// Each border and alignment setter lays out again and then recomputes the minimum
				// size, which also notifies the parent.
				_borderInfix = value;
				((IBoxedControl)this).Positionize();
				UpdateMinimumSize();
			}
		}
		public int BorderPre {
			get {
				return _borderPre;
			}

			set {
				_borderPre = value;
				((IBoxedControl)this).Positionize();
				UpdateMinimumSize();
			}
		}
		public int BorderPost {
			get {
				return _borderPost;
			}

			set {
				_borderPost = value;
				((IBoxedControl)this).Positionize();
				UpdateMinimumSize();
			}
		}

		public InnerControlAlignment InnerAlignment {
			get {
				return _innerAlignment;
			}

			set {
				_innerAlignment = value;
				((IBoxedControl)this).Positionize();
				UpdateMinimumSize();
			}
		}

		public bool IdenticalSize {
			get {
				return _identicalSize;
			}

			set {
				// Changing this does not lay out again; the next Positionize or resize uses the
				// new value.
				_identicalSize = value;
			}
		}

		public virtual bool RegardSharing {
			get {
				return _regardSharing;
			}

			set {
				// Only HBox consults this; VBox always divides spare room by the share factors.
				_regardSharing = value;
			}
		}

		#region IList implementation	
		/// <summary>
		/// Lays out before recomputing the minimum, unlike Add, which only recomputes the minimum
		/// and leaves placement to the next Positionize or resize.
		/// </summary>
		public virtual void AddAndPositionize(IBoxedControl control) {
			if(control is Control) {
				// The child's config parent becomes this box, so minimum-size changes in the child
				// propagate here.
				control.BoxedConfig.Parent=this;
				this.Controls.Add(control as Control);
				_boxedControls.Add(control);
				((IBoxedControl)this).Positionize();
				UpdateMinimumSize();
			} else {
				throw new ArgumentException("first argument must be an IBoxedControl");
			}
		}
		#endregion
		public virtual void Add(IBoxedControl control) {

			if(control is Control) {
				control.BoxedConfig.Parent=this;
				this.Controls.Add(control as Control);
				_boxedControls.Add(control);

				UpdateMinimumSize();
			} else {
				throw new ArgumentException("first argument must be an IBoxedControl");
			}
		}
		public bool RemoveAndPositionize(IBoxedControl control) {
			
			if(this.Remove(control)) {
				((IBoxedControl)this).Positionize();
				return true;
			}
			return false;
		}
		#region ICollection
		public void Clear ()
		{
			while(this.Controls.Count>0) {	
				// Removes the first control on each pass and lays out again after every removal.
				this.RemoveAndPositionize((Controls[0] as IBoxedControl));
			}
		}
		public bool Contains (IBoxedControl item)
		{
			return this.Controls.Contains(item as Control);
		}
		#endregion
		public bool Remove(IBoxedControl control) {
			if(control is Control) {
				// Removes only children found in the layout list, from both collections; returns
				// false otherwise.
				bool ret = _boxedControls.Contains(control);
				if(ret) {
					this.Controls.Remove(control as Control);
					_boxedControls.Remove(control);
				}
				return ret;
			} else {
				throw new ArgumentException("first argument must be an IBoxedControl");
			}
		}
		/// <summary>
		/// Adds a fixed size empty space element
		/// </summary>
		/// <param name="shareFactor"></param>
		/// <returns></returns>
		public Gap AddGap(byte shareFactor) {
			Gap gap = new Gap();
			gap.ShareFactor = shareFactor;
			this.Add(gap);
			return gap;
		}

		public virtual int MinimumItemHeight() {
			int height=0;
			// Largest minimum height among all Controls, or 0 when empty; VBox uses it as the
			// common cell height when IdenticalSize is on.
			foreach(Control inner in this.Controls) {
				if(inner.MinimumSize.Height>height)
					height = inner.MinimumSize.Height;
			}
			return height;
		}

		public virtual int MinimumItemWidth() {
			int width=0;
			// Largest minimum width, or 0 when empty; HBox uses it as the common cell width when
			// IdenticalSize is on.
			foreach(Control inner in this.Controls) {
				if(inner.MinimumSize.Width>width)
					width = inner.MinimumSize.Width;
			}
			return width;
		}
		/// <summary>
		/// Minimum size to be requested from the parent
		/// </summary>
		/// <returns></returns>
		public abstract Size GetMinimumSize();
		#region IList implementation
		/// <summary>
		/// Layouts/positions all child controls to fill available space.
		/// </summary>
		protected abstract void PositionizeBox();
		#endregion

		/// <summary>
		/// Places control inside a cell whose top-left is point and whose size is itemSize,
		/// offsetting by the alignment. Example: with cell width 100 and control width 40,
		/// TopCenter adds 30 to X. Fill and alignments not listed keep the cell origin. Point is a
		/// struct copy, so the caller's value is unchanged.
		/// </summary>
		protected void PositionizeControl(Control control, Point point, Size itemSize) {
			switch((control as IBoxedControl).BoxedConfig.Alignment) {
				case ControlAlignment.TopCenter:
					point.X+=(itemSize.Width - control.Width)/2;
				break;

				case ControlAlignment.TopRight:
					point.X+=itemSize.Width - control.Width;
				break;

				case ControlAlignment.MiddleLeft:
					point.Y+=(itemSize.Height - control.Height)/2;
				break;

				case ControlAlignment.MiddleCenter:
					point.X+=(itemSize.Width - control.Width)/2;
					point.Y+=(itemSize.Height - control.Height)/2;
				break;

				case ControlAlignment.MiddleRight:
					point.X+=itemSize.Width - control.Width;
					point.Y+=(itemSize.Height - control.Height)/2;
				break;

				case ControlAlignment.BottomLeft:
					point.Y+= itemSize.Height - control.Height;
				break;

				case ControlAlignment.BottomCenter:
					point.X+=(itemSize.Width - control.Width)/2;
					point.Y+= itemSize.Height - control.Height;
				break;

				case ControlAlignment.BottomRight:
					point.X+=itemSize.Width - control.Width;
					point.Y+= itemSize.Height - control.Height;
				break;

				case ControlAlignment.Fill:
				break;
			}
			control.Location = point;
		}
		/// <summary>
		/// Resizes all contained controls to itemSize, overridden to fit only width, or height in vbox and 
		/// </summary>
		/// <param name="itemSize"></param>
		protected void UpdateControlSizes(Size itemSize) {
			
			// Per axis, Fill takes the cell size and any other adaption falls back to the
			// control's minimum size.
			foreach(IBoxedControl ibc in _boxedControls) {
				Control ctrl = (ibc as Control);
				if(ibc!=null) {
					int width, height;
					if(ibc.BoxedConfig.WidthExtention.Adaption == ControlExtAdaption.Fill) {
						width = itemSize.Width;
					} else	{
						width = ctrl.MinimumSize.Width;
					}
					if(ibc.BoxedConfig.HeightExtention.Adaption == ControlExtAdaption.Fill) {
						height = itemSize.Height;
					} else {
						height = ctrl.MinimumSize.Height;
					}
					ctrl.Size = new Size(width,height);
				}
			}
		}
		public string DebugView() {
			return "IdSize: "+_identicalSize.ToString()+" contains "+this.Controls.Count.ToString()
				+", "+_selected.Count.ToString()+" selected, /("
				+_borderPre.ToString()+"|"+_borderInfix+"|"+_borderPost+")";
		}

		/// <summary>
		/// Lays the children out again on every resize, before base raises Resize.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			((IBoxedControl)this).Positionize();
			base.OnResize(e);
		}

		/// <summary>
		/// Virtual hooks the layouts use to read child minimums and sizes, so a subclass can change
		/// what counts as a child's minimum.
		/// </summary>
		public virtual int GetMinimumWidth(IBoxedControl ibc) {
			return (ibc as Control).MinimumSize.Width;
		}

		public virtual int GetMinimumHeight(IBoxedControl ibc) {
			return (ibc as Control).MinimumSize.Height;
		}

		public virtual Size GetMinimumSize(IBoxedControl ibc) {
			return (ibc as Control).MinimumSize;
		}

		public virtual int GetWidth(int index) {
			return (this[index] as Control).Width;
		}

		public virtual int GetHeight(int index) {
			return (this[index] as Control).Height;
		}

		
		/// <summary>
		/// Returns the markable child whose horizontal center is nearest pixelPos. Scanning stops
		/// once a markable child is farther away than the best so far, so item holds the index
		/// where the scan stopped, not the index of the child found. Example: pixelPos 50 with
		/// centers 10, 45 and 80 gives distances 40, 5 and 30; the scan stops at index 2 and
		/// returns the child at index 1. With no stop, item ends at the child count.
		/// </summary>
		public virtual IMarkableBoxControl FindMarkable(int pixelPos, out int item) {
			item=0;
			IMarkableBoxControl found=null;
			int distance=int.MaxValue;
			while(item<_boxedControls.Count) {
				Control control = (this[item] as Control);
				if((control is IMarkableBoxControl)==true) {	
					int dist = control.Left + control.Width/2;
					dist =pixelPos-dist;
					if(dist<0) dist=-dist;
					if(dist<distance) {
						distance=dist;
						found = control as IMarkableBoxControl;
					} else if(dist>distance) break;
				}
				item++;
			}
			return found;
		}
	}

	/// <summary>
	/// Description of VBox - a vertically flowing panel.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("VBox | ( {DebugView()} )")]
	public class VBox : Box
	{

		public VBox() : base()
		{
		}

		#region IList implementation
		protected override void PositionizeBox() {
			// Returns early with no children, which also keeps the divisions by Controls.Count
			// below from dividing by zero.
			if(this.Controls.Count==0) return;
			Point locPoint;
			locPoint = new Point();
			
			Size itemSize;
			// Identical mode: every child gets the same cell, with the full box width and equal
			// height.
			if(IdenticalSize) {
				itemSize = new Size();
				itemSize.Height= MinimumItemHeight();
				itemSize.Width= this.Width;
				int minSize = this.Controls.Count*itemSize.Height+(this.Controls.Count-1)*BorderInfix+BorderPre+BorderPost;
				// If the cells at their largest minimum height plus borders do not fit, the box
				// raises its own minimum height and keeps that cell height; otherwise the height
				// is split evenly. Example: height 100, borders 5 and 5, infix 2 and three
				// children give (100-10-4)/3 = 28.
				if(  minSize > this.Height) {
					this.MinimumSize = new Size(this.MinimumSize.Width, minSize);
					UpdateMinimumSize();
				} else {
					itemSize.Height= (this.Height-BorderPre-BorderPost-(this.Controls.Count-1)*BorderInfix)/this.Controls.Count;
				}
				UpdateControlSizes(itemSize);
				
				int pos;
				// vertically adjust possition to alignment.
				pos = BorderPre;
				// Centers the block of cells: in the example above, cells and borders take 98
				// pixels, so pos = 5 + (100-98)/2 = 6.
				pos+=(this.Height-((this.Controls.Count-1)*(itemSize.Height+BorderInfix)+itemSize.Height+BorderPre+BorderPost))/2;
				foreach(IBoxedControl child in _boxedControls) {
					locPoint.Y=pos;
					PositionizeControl(child as Control, locPoint, itemSize);
					pos+=itemSize.Height + BorderInfix;
				}
			} else {
				// complex conditions: find minimum requirement of all children and hold spare space to expand

				int minSpace = 0;
				int sumFactor = 0;
				
				// minSpace sums child minimum heights without borders; sumFactor sums the height
				// share factors of every child, including those that keep their minimum size.
				foreach(IBoxedControl ibc in _boxedControls) {
					minSpace += GetMinimumHeight(ibc);
					sumFactor += ibc.BoxedConfig.HeightExtention.ShareFactor;
				}
				if(minSpace>this.Height) {
						this.MinimumSize = new Size(this.MinimumSize.Width, minSpace);
						UpdateMinimumSize();
				}
				// remainingSpace is the extra height left after minimums and borders; it is
				// negative when the box is smaller than that total.
				int remainingSpace = this.Height - minSpace - BorderPre - BorderPost - (this.Controls.Count-1)*BorderInfix;

				int childNo = 0;
				int[] heights = new int[this.Controls.Count];
				
				if(sumFactor==0) sumFactor=1; // keep / by zero in check

				int remainSpace = remainingSpace;
				foreach(IBoxedControl ibc in _boxedControls) {
					Control ctrl = (ibc as Control);
					switch(ibc.BoxedConfig.HeightExtention.Adaption) {
						case ControlExtAdaption.MinimumSize:
							switch(ibc.BoxedConfig.WidthExtention.Adaption) {
								case ControlExtAdaption.MinimumSize:
									ctrl.Size = GetMinimumSize(ibc);
								break;
								case ControlExtAdaption.Fill:
								default:
									ctrl.Size = new Size(this.Width, GetMinimumHeight(ibc));
								break;
							}
							heights[childNo]=GetMinimumHeight(ibc);
						break;
						case ControlExtAdaption.Fill:
							// A Fill child gets its share of the extra room on top of its minimum,
							// capped by what is still unassigned. Example: remainingSpace 90 and
							// shares 25 (minimum-size child), 50 and 25 (Fill children) make
							// sumFactor 100; the Fill children get 45 and 22, and 23 pixels stay
							// in remainSpace because the minimum-size child's share is never
							// handed out.
							int thisHeight = (ibc.BoxedConfig.HeightExtention.ShareFactor*remainingSpace)/sumFactor;
							if(thisHeight>remainSpace) thisHeight=remainSpace;
							remainSpace-=thisHeight;
							thisHeight+= GetMinimumHeight(ibc);
							
							heights[childNo]=thisHeight;
							
							switch(ibc.BoxedConfig.WidthExtention.Adaption) {
								case ControlExtAdaption.MinimumSize:
									ctrl.Size = new Size(GetMinimumWidth(ibc), thisHeight);
								break;
								case ControlExtAdaption.Fill:
								default:
									ctrl.Size = new Size(this.Width, thisHeight);
									break;
							}
						break;
					}
					// Each child lays out its own content after being sized.
					ibc.Positionize();
					childNo++;
				}
				int align;
				// align is twice the wanted shift, because the offset below is halved.
				switch(_innerAlignment) {
					case InnerControlAlignment.Front:
						align = 0;
					break;
					case InnerControlAlignment.Center:
						align = remainSpace;
					break;
					case InnerControlAlignment.Behind:
						align = remainSpace<<1;
					break;
					default:
						align = 0;
					break;
				}
				// Since remainingSpace was derived from Height, this reduces to BorderPre +
				// align/2: Front starts at BorderPre, Center adds half of the unassigned
				// remainSpace, and Behind adds all of it.
				locPoint.Y= BorderPre + (this.Height+align-((this.Controls.Count-1)*BorderInfix + minSpace + remainingSpace + BorderPre + BorderPost))/2;
				childNo = 0;
				foreach(IBoxedControl ibc in _boxedControls) {
					// Each cell spans the full box width and the child's computed height; children
					// are stacked with BorderInfix between them.
					PositionizeControl(ibc as Control, locPoint, new Size(this.Width,heights[childNo]));
					locPoint.Y+=heights[childNo]+BorderInfix;
					childNo++;
				}		
			}
		}

		/// <summary>
		/// totalHeight adds up the heights and totalWidth keeps the widest width. Minimums already
		/// set on the box are kept when larger, but only when there are children.
		/// </summary>
		public override Size GetMinimumSize() {
			// overall height = controls + spacings given by infix and pre/post.
			int totalWidth=0;
			
			// Example: minimum heights 20 and 30, borders 5 and 5, infix 2 give 5+5+20+30+2 = 62;
			// the width is the widest child minimum.
			int totalHeight = BorderPre+BorderPost;
			// increment?
			if(this.Controls.Count > 0) {		
				foreach(IBoxedControl child in _boxedControls) {
					totalHeight += GetMinimumHeight(child);
					int tmpMinWidth =GetMinimumWidth(child);
					if(totalWidth < tmpMinWidth) totalWidth=tmpMinWidth;
				}
				totalHeight+=(this.Controls.Count-1)*BorderInfix;

				if(totalWidth < this.MinimumSize.Width) 
					totalWidth = this.MinimumSize.Width;

				if(totalHeight < this.MinimumSize.Height) 
					totalHeight = this.MinimumSize.Height;
			}
			return new Size(totalWidth,totalHeight);
		}

		public override Gap AddFixGap (int size)
		{
			// A gap of fixed height: share factor 0 and a minimum-size height adaption keep it
			// from taking spare room. It is added without a new layout.
			Gap gap = new Gap();
			gap.ShareFactor=0;
			gap.MinimumSize = new Size(0,size);
			
			gap.BoxedConfig.HeightExtention.Adaption = ControlExtAdaption.MinimumSize;
			gap.BoxedConfig.Alignment = ControlAlignment.TopLeft;
			
			this.Add(gap);
			
			return gap;
		}
		#endregion
	}
	/// <summary>
	/// Description of HBox - a horizontally flowing box.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("HBox - ( {DebugView()} )")]
	public class HBox : Box
	{
		public HBox() : base()
		{
		}

		#region IList implementation
		protected override void PositionizeBox() {
			if(this.Controls.Count==0) return;
			
			Point locPoint = new Point();

			Size itemSize;
			if(IdenticalSize) {
				itemSize = new Size();
				itemSize.Height=this.Height;
				itemSize.Width=MinimumItemWidth();
				// A flowing HBox uses zero-width cells and never raises its minimum width; cell
				// origins then advance by BorderInfix alone.
				if(this.BoxedConfig.Flowing) {
					itemSize.Width=0;
				} else {
					int minSize = this.Controls.Count*itemSize.Width+BorderPre+BorderPost+(this.Controls.Count-1)*BorderInfix;
					if( minSize > this.Width) {
						this.MinimumSize = new Size(minSize, this.MinimumSize.Height);
						UpdateMinimumSize();
					} else {
						// Even split, as in VBox, but along the width.
						itemSize.Width= (this.Width-BorderPre-BorderPost-(this.Controls.Count-1)*BorderInfix)/this.Controls.Count;
					}
				}
				UpdateControlSizes(itemSize);
				
				int pos;
				// horizontally adjust possition to alignment.
				pos = BorderPre;
				pos+=(this.Width-((this.Controls.Count-1)*(itemSize.Width+BorderInfix)+itemSize.Width+BorderPre+BorderPost))/2;
				foreach(IBoxedControl child in _boxedControls) {
					Control tmp = child as Control;
					locPoint.X=pos;	

					PositionizeControl(tmp, locPoint, itemSize);
					pos+=itemSize.Width + BorderInfix;
				}
			} else {

			// complex conditions: find minimum requirement of all children and hold spare space to expand
				int minSpace = 0;
				int sumFactor = 0;
				foreach(IBoxedControl ibc in _boxedControls) {
					minSpace += GetMinimumWidth(ibc);
					// Only children whose width adaption is not the enum's zero value add their
					// share factor.
					if(ibc.BoxedConfig.WidthExtention.Adaption != 0)
						sumFactor += ibc.BoxedConfig.WidthExtention.ShareFactor;
				}
				// A flowing box never raises its minimum width, even when the children's minimums
				// exceed the box width.
				if(!this.BoxedConfig.Flowing) {
					if( minSpace > this.Width) {
						this.MinimumSize = new Size(minSpace, this.MinimumSize.Height);
						UpdateMinimumSize();
					}
				}
				int remainingSpace = this.Width - minSpace - BorderPre - BorderPost - (this.Controls.Count-1)*BorderInfix;

				int childNo = 0;
				int[] widths = new int[this.Controls.Count];
				
				if(sumFactor==0) sumFactor=1; // keep / by zero in check

				int remainSpace = remainingSpace;
				foreach(IBoxedControl ibc in _boxedControls) {
					Control ctrl = (ibc as Control);
					// A flowing child is set to its minimum size and takes only its minimum width.
					if(ibc.BoxedConfig.Flowing) {
						ctrl.Size = GetMinimumSize(ibc);
						widths[childNo]=GetMinimumWidth(ibc);
					} else {
					switch(ibc.BoxedConfig.WidthExtention.Adaption) {
						case ControlExtAdaption.MinimumSize:
							switch(ibc.BoxedConfig.HeightExtention.Adaption) {
								case ControlExtAdaption.MinimumSize:
									ctrl.Size = GetMinimumSize(ibc);
								break;
								case ControlExtAdaption.Fill:
								default:
									ctrl.Size = new Size(GetMinimumWidth(ibc), this.Height);
								break;
							}
							widths[childNo]=GetMinimumWidth(ibc);
						break;
						case ControlExtAdaption.Fill:
							int thisWidth;
							// Without RegardSharing, each Fill child gets the extra width divided
							// by the number of all children, not just Fill children: 90 extra
							// pixels over three children give a single Fill child 30, leaving 60
							// in remainSpace.
							if(RegardSharing) {
								thisWidth = (ibc.BoxedConfig.WidthExtention.ShareFactor*remainingSpace)/sumFactor;
							} else {
								thisWidth = (remainingSpace)/_boxedControls.Count;
							}
							if(thisWidth>remainSpace) thisWidth=remainSpace;
							remainSpace-=thisWidth;
							thisWidth+= GetMinimumWidth(ibc);
							
							widths[childNo]=thisWidth;
							
							switch(ibc.BoxedConfig.HeightExtention.Adaption) {
								case ControlExtAdaption.MinimumSize:
									ctrl.Size = new Size(thisWidth, GetMinimumHeight(ibc));
								break;
								case ControlExtAdaption.Fill:
								default:
									ctrl.Size = new Size(thisWidth, this.Height);
									break;
							}
						break;
					}
					}
					ibc.Positionize();
					childNo++;
				}
				int align;
				switch(_innerAlignment) {
					case InnerControlAlignment.Front:
						align = 0;
					break;
					case InnerControlAlignment.Center:
						align = remainSpace;
					break;
					case InnerControlAlignment.Behind:
						align = remainSpace<<1;
					break;
					default:
						align = 0;
					break;
				}
				// Same reduction as in VBox: the starting X is BorderPre plus align/2.
				locPoint.X= BorderPre + (this.Width+align-((this.Controls.Count-1)*BorderInfix + minSpace + remainingSpace + BorderPre + BorderPost))/2;
				childNo = 0;
				foreach(IBoxedControl ibc in _boxedControls) {
					// Cells take the computed widths and the full box height.
					PositionizeControl(ibc as Control, locPoint, new Size(widths[childNo],this.Height));
					locPoint.X+=widths[childNo]+BorderInfix;
					childNo++;
				}		
				
			}
		}
		#endregion
		/// <summary>
		/// totalWidth adds up the widths and totalHeight keeps the tallest height.
		/// </summary>
		public override Size GetMinimumSize() {
			// overall width = controls + spacings given by infix and pre/post.
			int totalHeight=0;
			
			int totalWidth = BorderPre+BorderPost;
			// increment?
			if(this.Controls.Count > 0) {
				
				foreach(IBoxedControl child in _boxedControls) {
					totalWidth += GetMinimumWidth(child);
					int tmpHeight = GetMinimumHeight(child);
					if(totalHeight<tmpHeight) totalHeight=tmpHeight;
				}
				// Example: minimum widths 40 and 60, borders 3 and 3, infix 4 give 3+3+40+60+4 =
				// 110; the height is the tallest child minimum.
				totalWidth+=(_boxedControls.Count-1)*BorderInfix;

				if(totalWidth < this.MinimumSize.Width) 
					totalWidth = this.MinimumSize.Width;

				if(totalHeight < this.MinimumSize.Height) 
					totalHeight = this.MinimumSize.Height;
			}
			return new Size(totalWidth,totalHeight);
		}

		public override Gap AddFixGap (int size)
		{
			// Fixed-width counterpart of VBox.AddFixGap.
			Gap gap = new Gap();
			gap.ShareFactor=0;
			gap.MinimumSize = new Size(size, 0);
			
			gap.BoxedConfig.WidthExtention.Adaption = ControlExtAdaption.MinimumSize;
			gap.BoxedConfig.Alignment = ControlAlignment.TopLeft;
			
			this.Add(gap);
			
			return gap;
		}
	}
	/// <summary>
	/// an imagebutton configuration: the icon, its size, and assigned Tag to know which one is clicked
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("IconBarConfigItem ( {DebugView()} )")]
	public  class IconBarConfigItem {
		/// <summary>
		/// Plain data record: all fields are public and set once by the constructor.
		/// </summary>
		public Imagery.IconId _iconId;
		public string _toolTip;
		public object _tag;
		public ControlAlignment _alignment;

		public IconBarConfigItem( Imagery.IconId iconId, string toolTip, object tag, ControlAlignment alignment ) {
			_iconId = iconId;
			_toolTip = toolTip;
			_tag = tag;
			_alignment = alignment;
		}

		public string DebugView() {
			return _iconId.ToString()+ ": "+ _alignment.ToString()+" ("+_toolTip+")";
		}
	}
}
