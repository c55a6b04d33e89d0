/*
 * Turns a line-based QV script into entities in the editor's model. Parse splits the text into
 * lines and walks them with NextLine, dispatching on each line's first word. An "owner" line adds
 * a composite entity to the model, and that composite receives every following "poly" until the
 * next owner line. Polylines read before any owner line go straight into the model. A "poly N"
 * line consumes the next N non-blank lines as x y z points, and PrepareParsing resets the shared
 * cursor fields, so one reader can parse several scripts.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Fensarex.Geometry;
using Fensarex.Util;
using System.Linq;

namespace Fensarex.Grape
{
    /// <summary>
    /// Reads QV script.
    /// comment 1
    /// comment 2
    /// owner 1 MS-Excel/DEVIATION
    /// poly 2
    /// 880.000 -982.900 53.000
    /// 730.000 -982.900 53.000
    /// 
    /// poly 2
    ///1300.000 -982.900 53.000
    /// 880.000 -982.900 53.000
    /// 
    /// owner 1 Diff-Check (Visible I/O View/DEVIATION)
    /// poly 2
    ///1300.000 -982.900 53.000
    /// 680.000 -982.900 53.000
    /// 
    /// 
    /// </summary>
    public class QvScriptReader
    {
        string[] _lines;

        int _currentLineIndex;

        /// <summary>
        /// Trimmed text of the line under the cursor; it becomes null once NextLine runs past the
        /// last line, which ends the Parse loop.
        /// </summary>
        string _currentLine;

        /// <summary>
        /// Target for parsed polylines: the editor's model until the first owner line, then the
        /// latest owner composite.
        /// </summary>
        ICompositeEntity _currentComposite;

        /// <summary>
        /// Style for new polylines; an owner 0 line switches it to Pale, and it stays Pale until
        /// the next owner line.
        /// </summary>
        DrawStyle _currentDrawStyle;

        IEditor _editor;

        /// <summary>
        /// Construct a QV-Script reader.
        /// </summary>
        public QvScriptReader()
        {
            _lines = null;
            _currentLineIndex = -1;
        }

        public void Read(IEditor editor, string fileName)
        {
            using (TextReader reader = new StreamReader(fileName))
            {
                this.Parse(editor, reader.ReadToEnd());
            }
        }

        public void Parse(IEditor editor, string qvScript)
        {
            PrepareParsing(editor, qvScript);

            // Lines whose first word is neither poly nor owner, such as the comment lines in the
            // sample, fall through the switch and are skipped.
            while (_currentLine != null)
            {
                string command, args;
                ExtractCommandAndArgs(out command, out args);

                switch(command)
                {
                    case "poly":
                        ParsePoly(args);
                        break;
                    case "owner":
                        ParseOwner(args);
                        break;
                }
                // ParsePoly leaves the cursor on its last point line, so this advance moves past
                // the whole polyline block.
                NextLine();
            }
        }

        private void ParsePoly(string args)
        {
            int pointCount = int.Parse(args);
            var points = new List<Point3D>();

            for (int i = 0; i < pointCount; i++)
            {
                NextLine();
                // A null separator array splits on any whitespace and RemoveEmptyEntries drops the
                // gaps, so "   1.0  2.0\t 3.0" yields three tokens; tokens after the third are
                // ignored.
                string[] ords = _currentLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                double x = StringTool.ParseDouble(ords[0]);
                double y = StringTool.ParseDouble(ords[1]);
                double z = StringTool.ParseDouble(ords[2]);
                points.Add(new Point3D(x,y,z));
            }

            _currentComposite.AddEntity(new PolylineEntity(_editor, points.ToArray(), _currentDrawStyle));
        }

        private void ParseOwner(string args)
        {
            _currentComposite = new CompositeEntity(_editor);
            // Only the first whitespace-separated token is the owner number; in "1
            // MS-Excel/DEVIATION" the trailing name is dropped.
            int owner = int.Parse(args.Split(null, 2)[0]);
            _currentComposite.Tag = owner;

            if (owner == 0)
            {
                _currentDrawStyle = DrawStyle.Pale;
                _currentComposite.IsSelectable = false;
            }
            else
            {
                _currentDrawStyle = DrawStyle.Normal;
            }
            _editor.Model.AddEntity(_currentComposite);
        }

        private void PrepareParsing(IEditor editor, string qvScript)
        {
            // Splitting on both '\n' and '\r' with RemoveEmptyEntries handles \r\n endings without
            // empty entries; an empty script yields no lines, so Parse adds nothing.
            _lines = qvScript.Split(new char[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            _currentLineIndex = -1;
            _editor = editor;
            _currentComposite = _editor.Model;
            _currentDrawStyle = DrawStyle.Normal;
            NextLine();
        }

        private void ExtractCommandAndArgs(out string cmd, out string args)
        {
            // Splits at the first run of whitespace, e.g. "poly 2" into "poly" and "2".
            string [] items = _currentLine.Split(null, 2);
            cmd = items[0].Trim();
            args = items[1].Trim();
        }

        private void NextLine()
        {
            // Blank lines and whitespace-only lines are skipped here, both between blocks and
            // inside a point list.
            do
            {
                _currentLineIndex++;
                if (_currentLineIndex >= _lines.Length)
                {
                    _currentLine = null;
                    return;
                }
                _currentLine = _lines[_currentLineIndex].Trim();
            }
            while (_currentLine.Length == 0);
        }
    }
}
