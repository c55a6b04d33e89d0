namespace Fensarex.Grape
{
	/// <summary>
	/// Enumeration of possible drawing styles.
	/// </summary>
	public class DrawStyle
	{

		/// <summary>
		/// Basic constructor
		/// </summary>
		/// <param name="name">Name of the style.</param>
		/// <param name="priority">Display priority.</param>
		public DrawStyle(string name, DrawPriority priority)
		{
            _name = name;
			_priority = priority;
        }

        /// <summary>
        /// DrawStyle.None is the style that will not be drawn by a layer display.
        /// </summary>
		public static readonly DrawStyle None = new DrawStyle("None", DrawPriority.Low);

        /// <summary>
        /// DrawStyle.Normal is the style that will be drawn by a layer display.
        /// </summary>
        public static readonly DrawStyle Normal = new DrawStyle("Normal", DrawPriority.High);

        /// <summary>
        /// DrawStyle.Pale is a dimmed color version of DrawStyle.Normal that
        /// will be drawn by a layer display.
        /// </summary>
        public static readonly DrawStyle Pale = new DrawStyle("Pale", DrawPriority.High);

        /// <summary>
        /// DrawStyle.Selected is used for currently selected shapes.
        /// </summary>
        public static readonly DrawStyle Selected = new DrawStyle("Selected", DrawPriority.High);

        /// <summary>
        /// DrawStyle.Preselected is used for shapes that are "active" because the
        /// cursor is close to the shape.
        /// </summary>
        public static readonly DrawStyle Preselected = new DrawStyle("Preselected", DrawPriority.High);

        /// <summary>
        /// DrawStyle.Cursor is used to draw the cross that shows the current 
        /// mouse position.
        /// </summary>
        public static readonly DrawStyle Cursor = new DrawStyle("Cursor", DrawPriority.High);

		/// <summary>
		/// DrawStyle.Marked is used for shapes that are marked for
		/// highlighting by a tool. 
		/// </summary>
		public static readonly DrawStyle Marked = new DrawStyle("Marked", DrawPriority.High);

		/// <summary>
		/// DrawStyle.Construction is used to draw construction lines.
		/// </summary>
		public static readonly DrawStyle Construction = new DrawStyle("Construction", DrawPriority.Low);

		/// <summary>
		/// DrawStyle.Undefined is the style that will be drawn in a style that
		/// indicates major problems with the object, e.g. if a polyline has
		/// only two points or a line has identical start and end points.
		/// </summary>
		public static readonly DrawStyle Undefined = new DrawStyle("Undefined", DrawPriority.Low);

		/// <summary>
		/// DrawStyle.Bold is used for rectangular items that should be drawn thick and
		/// where pixel-precise hit testing is not really necessary.
		/// </summary>
		public static readonly DrawStyle Bold = new DrawStyle("Bold", DrawPriority.High);

		/// <summary>
		/// Grip styles mark an entity's grip points in their normal, selected and preselected
		/// states.
		/// </summary>
		public static readonly DrawStyle NormalGrip = new DrawStyle("NormalGrip", DrawPriority.High);

		public static readonly DrawStyle SelectedGrip = new DrawStyle("SelectedGrip", DrawPriority.High);
		
		public static readonly DrawStyle PreselectedGrip = new DrawStyle("PreselectedGrip", DrawPriority.High);

		/// <summary>
		/// High priority, so this style is not hidden by shapes drawn with lower priority.
		/// </summary>
		public static readonly DrawStyle ParametrizedEdge = new DrawStyle("ParametrizedEdge", DrawPriority.High);


		/// <summary>
		/// Get the display priority. Every DrawStyle has a display priority. 
		/// It determines if shapes that are behind a point are hidden or not, 
		/// e.g. if a snap point is displayed when the cursor is exactly upon 
		/// an existing line. The snap point should be visible, so it has a 
		/// higher priority than the lines with the result that point display
		/// does not reset the pixels, that lines display has drawn.
		/// </summary>
		public DrawPriority Priority
		{
			get	{ return _priority; }
		}
        
		/// <summary>
		/// Returns the name given at construction.
		/// </summary>
		public override string ToString()
		{
			return _name;
		}

        private string _name;
		private DrawPriority _priority;
    }

}
