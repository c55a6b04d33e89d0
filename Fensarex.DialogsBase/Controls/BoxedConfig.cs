/*
 * Holds the per-control layout settings that boxes read. A ControlExtention per axis says whether
 * the control keeps its minimum size or fills, with a share factor weighting its part of spare
 * room. BoxedConfig bundles the two extentions with alignment, the flowing and marked flags and
 * the parent link. BoxedConfigNull is the placeholder parent that ends the upward passing of
 * minimum-size changes.
 */
namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// One entity defining the relationship of a control to positions, distribution of extra room.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("ControlExtention( {DebugView()} )")]
	public class ControlExtention
	{
		private short _extention;
		private ControlExtAdaption _adaption;
		private byte _shareFactor;

		public byte ShareFactor {
			get {
				return _shareFactor;
			}

			set {
				_shareFactor = value;
			}
		}

		public short Extention {
			get {
				return _extention;
			}

			set {
				_extention = value;
			}
		}

		public ControlExtAdaption Adaption {
			get {
				return _adaption;
			}

			set {
				_adaption = value;
			}
		}

		/// <summary>
		/// Defaults: keep the minimum size, share factor 25, extention 50.
		/// </summary>
		public ControlExtention ()
		{
			_adaption = ControlExtAdaption.MinimumSize;
			_shareFactor = 25;
			_extention = 50;
		}

		public ControlExtention (ControlExtAdaption adaption, short extention, byte shareFactor)
		{
			_adaption = adaption;
			_shareFactor = shareFactor;
			_extention = extention;
		}

		public string DebugView() {
			return "A:"+_adaption.ToString()+", Ext: "+_extention.ToString()+"/Share:"+_shareFactor.ToString();
		}
	}

	/// <summary>
	/// Centralization of appearance and positioning of a control within its parent box.
	/// </summary>
	public class BoxedConfig
	{
		ControlAlignment _alignment;
		ControlExtention _widthExtention;
		ControlExtention _heightExtention;

		public BoxedConfig ()
		{
			_alignment = ControlAlignment.MiddleCenter;
			_widthExtention = new ControlExtention();
			_heightExtention = new ControlExtention();
			// Every new config starts with the shared null parent, so Parent.UpdateMinimumSize can
			// be called without a null check; a box replaces it when the control is added.
			_Parent = BoxedConfigNull.Value;
		}

		public ControlAlignment Alignment {
			get {
				return _alignment;
			}
			set {
				_alignment = value;
			}
		}

		public ControlExtention WidthExtention {
			get {
				return _widthExtention;
			}
			set {
				_widthExtention = value;
			}
		}

		public ControlExtention HeightExtention {
			get {
				return _heightExtention;
			}

			set {
				_heightExtention = value;
			}
		}
		/// <summary>
		/// When set, a box reports no minimum width of its own, and an HBox gives such a child only
		/// its minimum size.
		/// </summary>
		bool _flowing;

		public bool Flowing {
			get {
				return _flowing;
			}
			set {
				_flowing = value;
			}
		}

		/// <summary>
		/// true for selected cells in the container (but not inside (box), as these need marking themselves)
		/// </summary>
		bool _marked;
		public bool Marked {
			get {
				return _marked;
			}
			set {
				_marked = value;
			}
		}	

		IBoxedControl _Parent;

		public IBoxedControl Parent {
			get {
				return _Parent;
			}

			set {
				_Parent = value;
			}
		}

	}

	/// <summary>
	/// Null-object parent: every member does nothing or reports false or null, so the chain of
	/// minimum-size updates stops at the top box.
	/// </summary>
	public class BoxedConfigNull : IBoxedControl {
		public Fensarex.DialogsBase.Controls.BoxedConfig BoxedConfig {
			get { return null; }
		}

		public void UpdateMinimumSize ()
		{
			
		}

		public void Positionize ()
		{

		}

		public bool Marked {
			get { return false; }
			set {  }
		}

		public BoxedConfigNull() {}

		/// <summary>
		/// Single shared instance, used as the default parent of every new BoxedConfig.
		/// </summary>
		public static BoxedConfigNull Value = new BoxedConfigNull();
	}

}
