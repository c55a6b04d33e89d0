/*
 * Holds one row of the part-type grid: id, type text, description, property-template file name, a
 * BGR color value and an IFC export class. The grid binds Image3D to a color swatch drawn on
 * demand. It binds IfcExportClassString to display text, which is looked up in
 * IfcPartTypeMappingModel.IfcBeSubClasses in both directions. The id can only be set through the
 * constructor and read back through GetId.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms.Design;
using Fensarex.Editor;
using Fensarex.StrakonDialogs.PropertiesDialog;

namespace Fensarex.StrakonDialogs
{
    public class Part
    {
        private int _id;
        private string _type;
        private string _description;
        private string _propertyTemplate;
        private int _color;
        private IfcBuildingElementSubClass _IfcExportClass;

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Description
        {
            get {return _description;}
            set { _description = value; }
        }

        public string PropertyTemplate
        {
            get { return _propertyTemplate; }
            set { _propertyTemplate = value; }
        }

        public Image Image3D
        {
            get
            {
                {
                    // A new 15x15 bitmap filled with the color, converted from BGR, is drawn on
                    // every read.
                    Bitmap bitmap = new Bitmap(15, 15);
                    Graphics g = Graphics.FromImage(bitmap);
                    SolidBrush brush1 = new SolidBrush(StrakonUtil.StrakonColor.ColorFromBgr(_color));
                    g.FillRectangle(brush1, 0, 0, 15, 15);
                    return bitmap;
                }
            }
        }

        public int Color
        {
            get { return _color; }
            set { _color = value; }
        }

        //get set string
        public string IfcExportClassString
        {
            get
            {
                string val = string.Empty;
                GetIfcExportClassString(_IfcExportClass, out val);
                return val;
            }
            set
            {
                // The display text is matched against the mapping values. Text with no match gets
                // the default KeyValuePair, so the key becomes enum value 0.
                GetIfcExportClass(out _IfcExportClass, value);
            }
        }

        //get as int without converting values
        public int IfcExportClassAsInt
        {
            // The raw enum value, as stored in PartType.IfcExportClass by GetPartTypeList.
            get { return (int)_IfcExportClass; }
        }

        public Part()
        {
            // Rows created in the grid keep id -1, and GetPartTypeList copies it into PartType.Id
            // unchanged.
            _id = -1;
            _type = "";
            // All three bytes are equal, so the value reads the same as BGR or RGB.
            _color = 0xc0c0c0; // default is Color.Silver
            _description = "";
            _propertyTemplate = "";
        }

        public Part(
            int id,
            string type,
            string description,
            string propertyTemplate,
            int color,
            IfcBuildingElementSubClass ifcExportClass)
        {
            _id = id;
            _type = type;
            _description = description;
            _propertyTemplate = propertyTemplate;
            _color = color;
            _IfcExportClass = ifcExportClass;
        }

        public int GetId()
        {
            return _id;
        }

        public void GetIfcExportClass(out IfcBuildingElementSubClass key, string value)
        {
            // Reverse lookup over the mapping pairs; the first pair whose value equals the text
            // wins.
            key = IfcPartTypeMappingModel.IfcBeSubClasses().FirstOrDefault(x => x.Value.Equals(value)).Key;
        }

        public void GetIfcExportClassString(IfcBuildingElementSubClass key, out string value)
        {
            value = (IfcPartTypeMappingModel.IfcBeSubClasses())[key];
        }

    }
}
