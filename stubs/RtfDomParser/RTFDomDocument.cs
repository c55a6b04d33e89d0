// Stand-in for the RtfDomParser library (RTF DOM reader): RTFDomDocument reads RTF text into
// paragraphs of formatted text runs and line breaks. It knows the font and colour tables,
// \par \line \tab \pard \plain \b \i \ul \strike \fs \f \cf \highlight \cb \ql \qc \qr \li \fi
// \sb \sa \sub \super \nosupersub, \'hh and \uN; other destinations ({\*...}, \info, \pict,
// \stylesheet, ...) are skipped.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

namespace RtfDomParser
{
    public class RTFDomDocument : RTFDomElement
    {
        private enum Destination { Text, Skip, FontTable, ColorTable }

        private class State
        {
            public DocumentFormatInfo Format = new DocumentFormatInfo();
            public Destination Destination = Destination.Text;
            public int UnicodeSkip = 1;

            public State Clone()
            {
                State s = (State)MemberwiseClone();
                s.Format = Format.Clone();
                return s;
            }
        }

        private Dictionary<int, string> _fonts;
        private List<Color?> _colors;
        private int _defaultFont;
        private Encoding _encoding;
        private State _state;
        private RTFDomParagraph _paragraph;
        private int _fontNumber;
        private StringBuilder _fontName;
        private int _red, _green, _blue;
        private bool _colorSet;
        private int _skipChars;

        public void Load(string path)
        {
            LoadRTFText(File.ReadAllText(path, Encoding.GetEncoding("iso-8859-1")));
        }

        public void LoadRTFText(string text)
        {
            Elements.Clear();
            _fonts = new Dictionary<int, string>();
            _colors = new List<Color?>();
            _defaultFont = 0;
            _encoding = GetEncoding(1252);
            _state = new State();
            _paragraph = new RTFDomParagraph();
            _fontName = new StringBuilder();
            Stack<State> stack = new Stack<State>();

            int i = 0;
            while (i < text.Length)
            {
                char c = text[i++];
                if (c == '{')
                {
                    stack.Push(_state);
                    _state = _state.Clone();
                }
                else if (c == '}')
                {
                    Destination closed = _state.Destination;
                    if (stack.Count > 0)
                    {
                        _state = stack.Pop();
                    }
                    if (closed == Destination.FontTable && _state.Destination != Destination.FontTable)
                    {
                        _state.Format.FontName = FontName(_defaultFont, _state.Format.FontName);
                    }
                }
                else if (c == '\\' && i < text.Length)
                {
                    i = ReadControl(text, i);
                }
                else if (c != '\r' && c != '\n')
                {
                    AddText(c.ToString());
                }
            }
            if (_paragraph.Elements.Count > 0)
            {
                EndParagraph();
            }
        }

        private int ReadControl(string text, int i)
        {
            char c = text[i];
            if (!char.IsLetter(c))
            {
                i++;
                switch (c)
                {
                    case '\'':
                        if (i + 2 <= text.Length)
                        {
                            byte b = Convert.ToByte(text.Substring(i, 2), 16);
                            AddText(_encoding.GetString(new byte[] { b }));
                            i += 2;
                        }
                        break;
                    case '*':
                        _state.Destination = Destination.Skip;
                        break;
                    case '~':
                        AddText("\u00a0");
                        break;
                    case '_':
                        AddText("-");
                        break;
                    case '\r':
                    case '\n':
                        ControlWord("par", false, 0);
                        break;
                    case '\\':
                    case '{':
                    case '}':
                        AddText(c.ToString());
                        break;
                }
                return i;
            }

            int start = i;
            while (i < text.Length && char.IsLetter(text[i]))
            {
                i++;
            }
            string word = text.Substring(start, i - start);
            int numStart = i;
            if (i < text.Length && text[i] == '-')
            {
                i++;
            }
            while (i < text.Length && char.IsDigit(text[i]))
            {
                i++;
            }
            bool hasParam = i > numStart && text[i - 1] != '-';
            int param = hasParam ? int.Parse(text.Substring(numStart, i - numStart)) : 0;
            if (i < text.Length && text[i] == ' ')
            {
                i++;
            }
            ControlWord(word, hasParam, param);
            return i;
        }

        private void ControlWord(string word, bool hasParam, int param)
        {
            DocumentFormatInfo f = _state.Format;
            switch (_state.Destination)
            {
                case Destination.Skip:
                    return;
                case Destination.FontTable:
                    if (word == "f")
                    {
                        _fontNumber = param;
                        _fontName.Clear();
                    }
                    return;
                case Destination.ColorTable:
                    if (word == "red") { _red = param; _colorSet = true; }
                    else if (word == "green") { _green = param; _colorSet = true; }
                    else if (word == "blue") { _blue = param; _colorSet = true; }
                    return;
            }
            bool on = !hasParam || param != 0;
            // Table words such as \trowd, \cell and \row match no case here, so cell text ends up
            // in ordinary paragraphs, whereas the library builds table, row and cell elements from
            // them.
            switch (word)
            {
                case "fonttbl":
                    _state.Destination = Destination.FontTable;
                    break;
                case "colortbl":
                    _state.Destination = Destination.ColorTable;
                    _colorSet = false;
                    _red = _green = _blue = 0;
                    break;
                case "stylesheet":
                case "info":
                // A picture is dropped whole here and leaves no element, where the library adds an
                // image element for it.
                case "pict":
                case "object":
                case "fldinst":
                case "header":
                case "headerl":
                case "headerr":
                case "headerf":
                case "footer":
                case "footerl":
                case "footerr":
                case "footerf":
                case "footnote":
                case "listtable":
                case "listoverridetable":
                case "rsidtbl":
                case "themedata":
                case "colorschememapping":
                case "latentstyles":
                case "datastore":
                    _state.Destination = Destination.Skip;
                    break;
                case "ansicpg":
                    _encoding = GetEncoding(param);
                    break;
                case "deff":
                    _defaultFont = param;
                    break;
                case "uc":
                    _state.UnicodeSkip = param;
                    break;
                case "u":
                    AddText(((char)(param < 0 ? param + 65536 : param)).ToString());
                    _skipChars = _state.UnicodeSkip;
                    break;
                case "par":
                    EndParagraph();
                    break;
                case "line":
                    _paragraph.Elements.Add(new RTFDomLineBreak());
                    break;
                case "tab":
                    AddText("\t");
                    break;
                case "pard":
                    f.ResetParagraph();
                    break;
                case "plain":
                    f.ResetCharacter(FontName(_defaultFont, "Arial"));
                    break;
                case "b":
                    f.Bold = on;
                    break;
                case "i":
                    f.Italic = on;
                    break;
                case "ul":
                    f.Underline = on;
                    break;
                case "ulnone":
                    f.Underline = false;
                    break;
                case "strike":
                    f.Strikeout = on;
                    break;
                case "fs":
                    f.FontSize = hasParam ? param / 2f : 12;
                    break;
                case "f":
                    f.FontName = FontName(param, f.FontName);
                    break;
                case "cf":
                    f.TextColor = GetColor(param) ?? Color.Black;
                    break;
                case "highlight":
                case "cb":
                    f.BackColor = GetColor(param) ?? Color.White;
                    break;
                case "ql":
                // \qj gives Left here, while the library keeps justified alignment as its own
                // value.
                case "qj":
                    f.Align = RTFAlignment.Left;
                    break;
                case "qc":
                    f.Align = RTFAlignment.Center;
                    break;
                case "qr":
                    f.Align = RTFAlignment.Right;
                    break;
                case "li":
                    f.LeftIndent = param;
                    break;
                case "fi":
                    f.ParagraphFirstLineIndent = param;
                    break;
                case "sb":
                    f.SpacingBefore = param;
                    break;
                case "sa":
                    f.SpacingAfter = param;
                    break;
                case "sub":
                    f.Subscript = on;
                    f.Superscript = false;
                    break;
                case "super":
                    f.Superscript = on;
                    f.Subscript = false;
                    break;
                case "nosupersub":
                    f.Subscript = f.Superscript = false;
                    break;
            }
        }

        private void AddText(string s)
        {
            switch (_state.Destination)
            {
                case Destination.FontTable:
                    if (s == ";")
                    {
                        _fonts[_fontNumber] = _fontName.ToString().Trim();
                        _fontName.Clear();
                    }
                    else
                    {
                        _fontName.Append(s);
                    }
                    return;
                case Destination.ColorTable:
                    if (s == ";")
                    {
                        _colors.Add(_colorSet ? Color.FromArgb(_red, _green, _blue) : null);
                        _colorSet = false;
                        _red = _green = _blue = 0;
                    }
                    return;
                case Destination.Skip:
                    return;
            }
            if (_skipChars > 0)
            {
                _skipChars--;
                return;
            }
            RTFDomText run = _paragraph.Elements.Count > 0 ? _paragraph.Elements[_paragraph.Elements.Count - 1] as RTFDomText : null;
            if (run == null || !run.Format.SameAs(_state.Format))
            {
                run = new RTFDomText();
                run.Format = _state.Format.Clone();
                _paragraph.Elements.Add(run);
            }
            run.Text.Append(s);
        }

        private void EndParagraph()
        {
            _paragraph.Format = _state.Format.Clone();
            Elements.Add(_paragraph);
            _paragraph = new RTFDomParagraph();
        }

        private string FontName(int number, string otherwise)
        {
            string name;
            return _fonts.TryGetValue(number, out name) && name.Length > 0 ? name : otherwise;
        }

        private Color? GetColor(int index)
        {
            return index >= 0 && index < _colors.Count ? _colors[index] : null;
        }

        private static Encoding GetEncoding(int codePage)
        {
            try
            {
                return Encoding.GetEncoding(codePage);
            }
            catch (Exception)
            {
                return Encoding.GetEncoding("iso-8859-1");
            }
        }
    }
}
