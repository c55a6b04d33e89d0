// Stand-in for the RtfDomParser library (RTF DOM reader): the DOM element classes
// (RTFDomElement, RTFDomParagraph, RTFDomText, RTFDomLineBreak) with the members RtfAnalyzer uses.
using System.Collections.Generic;
using System.Text;

namespace RtfDomParser
{
    public class RTFDomElement
    {
        private List<RTFDomElement> _elements = new List<RTFDomElement>();

        public List<RTFDomElement> Elements
        {
            get { return _elements; }
        }

        /// <summary>The plain text of this element and everything below it.</summary>
        public virtual string InnerText
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (RTFDomElement element in _elements)
                {
                    sb.Append(element.InnerText);
                }
                return sb.ToString();
            }
        }
    }

    public class RTFDomParagraph : RTFDomElement
    {
        private DocumentFormatInfo _format = new DocumentFormatInfo();

        public DocumentFormatInfo Format
        {
            get { return _format; }
            set { _format = value; }
        }
    }

    /// <summary>A run of text in one format.</summary>
    public class RTFDomText : RTFDomElement
    {
        private DocumentFormatInfo _format = new DocumentFormatInfo();
        internal StringBuilder Text = new StringBuilder();

        public DocumentFormatInfo Format
        {
            get { return _format; }
            set { _format = value; }
        }

        public override string InnerText
        {
            get { return Text.ToString(); }
        }
    }

    /// <summary>A line break inside a paragraph (\line).</summary>
    public class RTFDomLineBreak : RTFDomElement
    {
    }
}
