/*
 * Maps PDF drawing attributes (pen colour and width, font name, dash pattern, layer) to Strakon
 * numbers and stores the map as XML. The root class holds four tables, each a list of entries that
 * pairs a PDF-side description with a Strakon-side number or layer. FromXml reads a file with
 * XmlSerializer and returns null rather than throwing for a missing file or unreadable content;
 * ToXml writes a map back. The Equals overloads on pen, colour and line let callers match a PDF
 * attribute against stored entries, comparing floats after rounding to five decimals. XML names
 * come from the attribute strings, not the property names, so renaming a property keeps the file
 * format but changing a string does not.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

namespace Fensarex.StrakonUtil
{
	/// <summary>
	/// Mapping von Pdf-Zeichenstiften zu Strakon-Stiften und umgekehrt.<br/>
	/// Das Schreiben und Laden der Strakon-Stifteinstellungen obliegt
	/// ausschließlich dem nutzendenden Programm.
	/// </summary>
	[XmlRoot("PdfStrakonMap")]
	public class PdfStrakonMapType
	{
		/// <summary>
		/// The XmlSerializer leaves a field null when its element is missing from the file, so any
		/// of the four tables can be null after FromXml and must be checked before use.
		/// </summary>
		PenEntriesType penItemsField;
		FontEntriesType fontItemsField;
		LineEntriesType lineItemsField;
		LayerEntriesType layerItemsField;

		/// <summary>
		/// Has no XML attribute, so it is written as a child element named Flags; a file without
		/// that element reads as 0.
		/// </summary>
		public int Flags { get; set; }

		/// <summary>
		/// Values of Flags: 1 while a map holds the layer assignments only (the import drops the pen entries).
		/// </summary>
		public static class TranslationFileFlag
		{
			public const int LayerAssignment = 1;
		}

		/// <summary>
		/// Zuordung Stift Pdf zu Strakon.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("PenEntries",
		   Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PenEntriesType PenItems
		{
			get { return this.penItemsField; }
			set { this.penItemsField = value; }
		}

		/// <summary>
		/// Schriftenzuordungstabelle von Pdf zu Strakon.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("FontEntries",
		   Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public FontEntriesType FontItems
		{
			get { return this.fontItemsField; }
			set { this.fontItemsField = value; }
		}

		/// <summary>
		/// Linientypenzuordungstabelle von Pdf zu Strakon.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("LineEntries",
		   Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public LineEntriesType LineItems
		{
			get { return this.lineItemsField; }
			set { this.lineItemsField = value; }
		}

		/// <summary>
		/// Unlike the other three tables, the layer table also carries DefaultStrakonLayerNum as an
		/// attribute on the LayerEntries element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("LayerEntries",
		   Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public LayerEntriesType LayerItems
		{
			get { return this.layerItemsField; }
			set { this.layerItemsField = value; }
		}

		/// <summary>
		/// Erzeugung eines Objekts aus einer XML - Datei.
		/// </summary>
		/// <param name="fileName">vollständiger Name und Pfad</param>
		/// <returns>deserialisierte Mappingtabelle</returns>
		public static PdfStrakonMapType FromXml(string fileName)
		{
			// Returns null when the file is missing, the path is invalid or deserialisation fails.
			PdfStrakonMapType map = null;

			// Declared outside the try so that FullName is still available after the existence
			// check.
			FileInfo tFi = null;
			try
			{
				// The FileInfo constructor throws on a null, empty or malformed path; the catch
				// below turns that into the same null result as a missing file.
				tFi = new FileInfo(fileName);
				if (!tFi.Exists)
				{
					return null;
				}
			}
			catch (Exception)
			{
				return null;
			}

			// XmlSerializer needs a public parameterless constructor on every type in the graph;
			// all classes here rely on the implicit one, so adding a constructor with parameters
			// also needs an empty one.
			XmlSerializer serializer = new XmlSerializer(typeof(PdfStrakonMapType));
			// The reader is opened outside the try, so an error while opening goes to the caller.
			TextReader textReader = new StreamReader(tFi.FullName);
			try
			{
				// Deserialize the XML document.
				map = (PdfStrakonMapType)serializer.Deserialize(textReader);
				textReader.Close();
			}
			catch (Exception)
			{
				// On a deserialisation error map is still null, so the caller cannot tell a
				// corrupt file from a missing one.
				textReader.Close();
			}

			return map;
		}

		/// <summary>
		/// Serialisierung des Objekts in eine XML - Datei.
		/// </summary>
		/// <param name="fileName">vollständiger Name und Pfad</param>
		/// <param name="psMap">zu serialisierende Mappingtabelle</param>
		public static void ToXml(string fileName, PdfStrakonMapType psMap)
		{
			// The StreamWriter below creates the file or overwrites an existing one in full.
			XmlSerializer serializer = new XmlSerializer(typeof(PdfStrakonMapType));
			// Errors during serialisation are swallowed, so a half-written file can be left
			// behind.
			TextWriter textWriter = new StreamWriter(fileName);
			try
			{
				// XML document wird erzeugt.
				serializer.Serialize(textWriter, psMap);
				// Close flushes the buffered text; without it the file could stay empty or
				// truncated.
				textWriter.Close();
			}
			catch (Exception)
			{
				textWriter.Close();
			}
		}
	}

	/// <summary>
	/// Zuordung Stift Pdf zu Strakon.
	/// </summary>
	[System.SerializableAttribute()]
	public class PenEntriesType
	{
		/// <summary>
		/// Because XmlElement is on a list, each PenEntry element sits directly under PenEntries
		/// with no extra wrapper element.
		/// </summary>
		List<PenEntryType> penEntryField;

		/// <summary>
		/// PenEntries.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(
			"PenEntry", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public List<PenEntryType> Items
	    {
			get { return this.penEntryField; }
			set { this.penEntryField = value; }
	    }
	}

	/// <summary>
	/// Pairs one PDF pen (colour plus width) with one Strakon pen number.
	/// </summary>
	[System.SerializableAttribute()]
	public class PenEntryType
	{
		PdfPenType pdfPenField;
		StrakonPenType strakonPenField;

		[System.Xml.Serialization.XmlElementAttribute("PdfPen",
			Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] 
		public PdfPenType PdfPen
		{
			get { return this.pdfPenField; }
			set { this.pdfPenField = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute("StrakonPen",
			Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public StrakonPenType StrakonPen
		{
			get { return this.strakonPenField; }
			set { this.strakonPenField = value; }
		}
	}

	[System.SerializableAttribute()]
	public class PdfPenType
	{
		PdfColorType pdfColorField;
		/// <summary>
		/// Written as the PenWidth attribute of PdfPen, next to the PdfColor child element.
		/// </summary>
		float penWidthField;

		[System.Xml.Serialization.XmlElementAttribute("PdfColor",
			Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PdfColorType PdfColor
		{
			get {return this.pdfColorField;}
			set {this.pdfColorField = value;}
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public float PenWidth
		{
			get { return this.penWidthField; }
			set { this.penWidthField = value; }
		}
        
		/// <summary>
		/// An overload, not an override of object.Equals, so List.Contains, Dictionary and similar
		/// collections don't use it; only direct calls match by colour and rounded width. Example:
		/// widths 0.3499999 and 0.35 both round to 0.35000 and match, while 0.35001 and 0.35 stay
		/// different.
		/// </summary>
		public bool Equals(PdfPenType pdfPen)
		{
			// A null argument or one without a colour never matches.
			if (pdfPen == null || pdfPen.PdfColor == null) return false;
			// Throws when this.PdfColor is null.
			if (!this.PdfColor.Equals(pdfPen.PdfColor)) return false;
			// rundungen sind notwendig da minimale abweichungen trotzdem auftreten
			float other = Convert.ToSingle(Math.Round(pdfPen.penWidthField, 5));
			// Math.Round works on the width widened to double; the result is narrowed back to
			// float, so the final test compares floats.
			float me = Convert.ToSingle(Math.Round(this.penWidthField, 5));

			// Maps infinity to the finite limits before comparing.
			if (Single.IsPositiveInfinity(other)) other = Single.MaxValue;
			else if (Single.IsNegativeInfinity(other)) other = Single.MinValue;
			if (Single.IsPositiveInfinity(me)) other = Single.MaxValue;
			else if (Single.IsNegativeInfinity(me)) other = Single.MinValue;

			// A NaN width stays NaN through rounding, so such a pen never matches, not even
			// itself.
			return other == me;
		}
	}

	[System.SerializableAttribute()]
	public class PdfColorType
	{
		/// <summary>
		/// Colour components are stored as given, with no range check.
		/// </summary>
		int rField;
		int gField;
		int bField;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int R
		{
			get { return this.rField; }
			set { this.rField = value; }
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int G
		{
			get { return this.gField; }
			set { this.gField = value; }
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int B
		{
			get { return this.bField; }
			set { this.bField = value; }
		}

		/// <summary>
		/// An overload compared component by component with exact integer equality; unlike the pen
		/// and line tests it applies no tolerance.
		/// </summary>
		public bool Equals(PdfColorType color)
		{
			if (color == null) return false;
			if (color == null) return false;

			return this.R == color.R &&
				this.G == color.G &&
				this.B == color.B;
		}
	}

	[System.SerializableAttribute()]
	public class StrakonPenType
	{
		private int numberField;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int Number
		{
			get { return this.numberField; }
			set { this.numberField = value; }
		}
	}

	/// <summary>
	/// Schriftenzuordungstabelle von Pdf zu Strakon.
	/// </summary>
	[System.SerializableAttribute()]
	public class FontEntriesType
	{
		private List<FontEntryType> items;

		/// <summary>
		/// FontEntries.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("FontEntry",
										   Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public List<FontEntryType> Items
		{
			get {return this.items;}
			set {this.items = value;}
        }

	}

	[System.SerializableAttribute()]
	public class FontEntryType
	{
		private PdfFontType pdfFontField;
		private StrakonFontType strakonFontField;

		[System.Xml.Serialization.XmlElementAttribute("PdfFont", 
			Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PdfFontType PdfFont
		{
			get { return this.pdfFontField; }
			set { this.pdfFontField = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute("StrakonFont",
			Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public StrakonFontType StrakonFont
		{
			get { return this.strakonFontField; }
			set { this.strakonFontField = value; }
		}
	}

    [System.SerializableAttribute()]
    public class PdfFontType
    {
        /// <summary>
        /// Null when the Name attribute is missing from the file.
        /// </summary>
        private string nameField;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Name
		{
			get { return this.nameField; }
			set { this.nameField = value; }
		}
    }

    [System.SerializableAttribute()]
    public class StrakonFontType
    {
        private int numberField;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int Number
		{
			get { return this.numberField; }
			set { this.numberField = value; }
		}
    }

    /// <summary>
    /// Linientypenzuordungstabelle von Pdf zu Strakon.
    /// </summary>
    [System.SerializableAttribute()]
    public class LineEntriesType
    {
        private List<LineEntryType> items;
        
		[System.Xml.Serialization.XmlElementAttribute("LineEntry",
			Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public List<LineEntryType> Items
        {
			get { return this.items; }
			set { this.items = value; }
        }
    }

    [System.SerializableAttribute()]
    public class LineEntryType
    {
        private PdfLineType pdfLineField;
        private StrakonLineType strakonLineField;

        [System.Xml.Serialization.XmlElementAttribute("PdfLine",
			Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PdfLineType PdfLine
		{
			get { return this.pdfLineField; }
			set { this.pdfLineField = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute("StrakonLine",
			Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public StrakonLineType StrakonLine
        {
			get { return this.strakonLineField; }
			set { this.strakonLineField = value; }
        }
    }

    [System.SerializableAttribute()]
    public class PdfLineType
    {
		/// <summary>
		/// XmlArray writes a Pattern element holding one PatternItem element per float.
		/// </summary>
		private List<float> patternField;

		[System.Xml.Serialization.XmlArray("Pattern")]
		[System.Xml.Serialization.XmlArrayItemAttribute("PatternItem", typeof(System.Single))]
		public List<float> Pattern
        {
			get { return this.patternField; }
			set { this.patternField = value; }
		}

		/// <summary>
		/// Two null patterns match; a null pattern and a non-null one, even an empty list, do not.
		/// Lists of different length never match. Example: [3, 1] and [3.000001, 1] match after
		/// rounding each item to five decimals, while [3, 1] and [3, 1, 3] fail on the count.
		/// </summary>
		public bool Equals(PdfLineType pdfLine)
		{
			if (pdfLine == null) return false;
			if ((pdfLine.Pattern == null && this.Pattern != null) ||
				(this.Pattern == null && pdfLine.Pattern != null))
				return false;
			if (pdfLine.Pattern == null && this.Pattern == null)
				return true;

			if (pdfLine.Pattern.Count != this.Pattern.Count)
			{
				return false;
			}

			// Never reached, because the counts were already found equal above.
			if (pdfLine.Pattern.Count == 1 && this.Pattern.Count != 1)
			{
				pdfLine.Pattern.Add(pdfLine.Pattern[0]);
			}

			for (int i = 0; i < this.Pattern.Count; ++i)
			{
				// Same 5-decimal rounding as the pen width, so tiny float differences in a dash
				// pattern still match.
				double other = Convert.ToSingle(Math.Round(pdfLine.Pattern[i], 5));
				double me = Convert.ToSingle(Math.Round(this.Pattern[i], 5));
				if (other != me)
				{
					return false;
				}
			}
			return true;
		}
    }

    [System.SerializableAttribute()]
    public class StrakonLineType
    {

        private int numberField;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public int Number
		{
			get {return this.numberField;}
			set {this.numberField = value;}
		}
    }

	/// <summary>
	/// Strakon-Layer from PDF layers.
	/// </summary>
    [System.SerializableAttribute()]
	public class LayerEntriesType
	{
		private List<LayerEntryType> items;

		/// <summary>
		/// Written on every save as an attribute of LayerEntries; a file without the attribute
		/// reads as 0.
		/// </summary>
		private int defaultStrakonLayerNum = 0;

		/// <summary>
		/// Layer from PDF.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("LayerEntry",
			Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public List<LayerEntryType> Items
		{
			get { return this.items; }
			set { this.items = value; }
		}

		[System.Xml.Serialization.XmlAttribute()]
		public int DefaultStrakonLayerNum
		{
			get { return this.defaultStrakonLayerNum; }
			set { this.defaultStrakonLayerNum = value; }
		}
	}

	[System.SerializableAttribute()]
	public class LayerEntryType
	{
		private PdfLayerType pdfLayerField;
		private StrakonLayerType strakonLayerField;

		/// <summary>
		/// Runtime-only flag, not stored in the XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore()]
		public bool NewLayer { get; set; }

		/// <summary>
		/// Written on every save, so a saved file carries Import="true" explicitly even for the
		/// default.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public bool Import
		{
			get { return this.import; }
			set { this.import = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute("PdfLayer",
			Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PdfLayerType PdfLayer
		{
			get { return this.pdfLayerField; }
			set { this.pdfLayerField = value; }
		}

		[System.Xml.Serialization.XmlElementAttribute("StrakonLayer",
			Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public StrakonLayerType StrakonLayer
		{
			get { return this.strakonLayerField; }
			set { this.strakonLayerField = value; }
		}

		/// <summary>
		/// Layers without an Import attribute in the XML are imported by default.
		/// </summary>
		private bool import = true;
	}

	[System.SerializableAttribute()]
	public class PdfLayerType
	{
		/// <summary>
		/// Both strings are null when their attributes are missing from the file.
		/// </summary>
		string captionField;
		string nameField;

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Caption
		{
			get { return this.captionField; }
			set { this.captionField = value; }
		}

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Name
		{
			get { return this.nameField; }
			set { this.nameField = value; }
		}
	}

    [System.SerializableAttribute()]
    public class StrakonLayerType
    {
        int numberField;
		string nameField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Number
        {
            get { return this.numberField; }
            set { this.numberField = value; }
        }

		[System.Xml.Serialization.XmlAttributeAttribute()]
		public string Name
		{
			get { return this.nameField; }
			set { this.nameField = value; }
		}
    }
}
