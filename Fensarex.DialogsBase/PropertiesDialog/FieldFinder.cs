using System.Linq;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// Searches the visible fields of a grid's model for a text in their labels. Each GetResult
    /// returns the next match and starts over after the last one.
    /// </summary>
    public static class FieldFinder
    {
        private static PropertiesGrid _grid;
        private static PropertiesField _last;

        public static string Pattern { get; private set; }

        public static void SetParameters(string pattern, PropertiesGrid grid)
        {
            Pattern = (pattern ?? string.Empty).ToUpper();
            _grid = grid;
            _last = null;
        }

        /// <summary>
        /// Null when nothing matches or no pattern is set.
        /// </summary>
        public static PropertiesField GetResult()
        {
            if (_grid == null || _grid.Model == null || string.IsNullOrEmpty(Pattern))
                return null;

            var matches = _grid.Model.GetFields().Where(f => f.Visible && f.Label != null && f.Label.ToUpper().Contains(Pattern)).ToList();
            if (matches.Count == 0)
                return null;

            int index = _last == null ? -1 : matches.IndexOf(_last);
            _last = matches[(index + 1) % matches.Count];
            return _last;
        }
    }
}
