/*
 * Defines the XML form of the admin entries and converts between it and the AdminData records that
 * callers pass in. StackDataList holds StackData items and reads or writes them with
 * XmlSerializer, each entry as an Item element under a StackDataList root. StackData keeps one
 * entry's name, measurements, type, weight and spacing values. Its Type is stored in XML as text
 * through TypeString, and two methods copy its values to and from AdminData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Schema;
using System.Xml.Serialization;
using Fensarex.StrakonInterfaces.Stack;

namespace Fensarex.StrakonDialogs.Admin
{
    [XmlRoot("StackDataList")]
    public class StackDataList
    {
        private List<StackData> _items;
        /// <summary>
        /// Putting XmlElement on a list makes each entry a repeated Item element directly under the
        /// root, with no wrapper element around them.
        /// </summary>
        [XmlElement("Item", Form = XmlSchemaForm.Unqualified)]   
        public List<StackData> Items
        {
            get
            {
                return _items;
            }
            set
            {
               _items = value;
            }
        }

        public StackDataList()
        {
            // Starts with an empty list so callers can add to Items without a null check.
            // XmlSerializer also creates instances through this parameterless constructor.
            this.Items = new List<StackData> ();
        }

        #region Serialization

        /// <summary>
        /// Returns true and replaces list only after a successful read. On a bad path, a missing
        /// file or a deserialization error it returns false and leaves list as it was. Errors while
        /// opening the reader happen outside the try blocks and reach the caller.
        /// </summary>
        public static bool FromXml(string fileName, ref StackDataList list)
        {
            StackDataList tempList = null;
            FileInfo file = null;
            try
            {
                file = new FileInfo(fileName);

                if (!file.Exists)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            XmlSerializer deserializer = new XmlSerializer(typeof(StackDataList));
            TextReader reader = new StreamReader(file.FullName);
            try
            {
                // The reader is closed on both the success and failure paths before the method
                // returns.
                tempList = (StackDataList)deserializer.Deserialize(reader);
                reader.Close();
            }
            catch (Exception)
            {
                reader.Close();
                return false;
            }

            list = tempList;
            return true;
        }

        /// <summary>
        /// Overwrites the file. Serialization and I/O errors are passed on to the caller after
        /// the writer is closed.
        /// </summary>
        public static void ToXml(string fileName, StackDataList data)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(StackDataList));
            TextWriter writer = null;
            try
            {
            writer = new StreamWriter(fileName);
            serializer.Serialize(writer, data);
            writer.Close();
            }
            catch (Exception)
            {
                if (writer != null)
                {
                    writer.Close();
                }
                throw;
            }
        }

        #endregion
    }

    [Serializable]
    public class StackData
    {
        [XmlElement("Name", Form = XmlSchemaForm.Unqualified)]   
        public string Name { get; set; }

        [XmlElement("StackLength", Form = XmlSchemaForm.Unqualified)]   
        public double StackLength { get; set; }

        [XmlElement("StackWidth", Form = XmlSchemaForm.Unqualified)]   
        public double StackWidth { get; set; }

        [XmlElement("StackHeight", Form = XmlSchemaForm.Unqualified)]   
        public double StackHeight { get; set; }

        /// <summary>
        /// Type is written as Type.ToString() and read back with StackTypeEnum.TryParse. Text that
        /// does not parse becomes STANDARD_STACK rather than failing the whole read.
        /// </summary>
        [XmlElement("Type", Form = XmlSchemaForm.Unqualified)]   
        public string TypeString
        {
            get
            {
                return Type.ToString();
            }
            set
            {
                StackTypeEnum result;
                this.Type = StackTypeEnum.TryParse(value, out result) ? result : StackTypeEnum.STANDARD_STACK;
            }
        }

        /// <summary>
        /// Kept out of the XML itself; TypeString carries its value.
        /// </summary>
        [XmlIgnore]
        public StackTypeEnum Type { get; set; }

        [XmlElement("MaxWeight", Form = XmlSchemaForm.Unqualified)]   
        public double MaxWeight { get; set; }

        [XmlElement("SpaceBetweenStackable", Form = XmlSchemaForm.Unqualified)]   
        public double SpaceBetweenStackable { get; set; }

        [XmlElement("SpaceToOuter", Form = XmlSchemaForm.Unqualified)]
        public double SpaceToOuter { get; set; }

        /// <summary>
        /// Copies every field into a new AdminData, turning the type into a number with ToInt.
        /// </summary>
        public AdminData ConvertToStackAdminData()
        {
            return new AdminData()
                {
                    Name = this.Name,
                    StackLength = this.StackLength,
                    StackWidth = this.StackWidth,
                    StackHeight = this.StackHeight,
                    Type = this.Type.ToInt(),
                    MaxWeight = this.MaxWeight,
                    SpaceBetweenStackable = this.SpaceBetweenStackable,
                    SpaceToOuter = this.SpaceToOuter,
                };
        }

        /// <summary>
        /// Copies every field from AdminData. The type is parsed from data.Type and the TryParse
        /// result is not checked, so whatever value TryParse leaves in type is used either way.
        /// </summary>
        public static StackData ConvertFromStackAdminData(AdminData data)
        {
            StackTypeEnum type;

        StackData viewData = new StackData ()
            {
                Name =  data.Name,
                StackLength = data.StackLength,
                StackWidth = data.StackWidth,
                StackHeight = data.StackHeight
            };
            StackTypeEnum.TryParse(data.Type,out type);
            viewData.Type = type;
            viewData.MaxWeight = data.MaxWeight;
            viewData.SpaceBetweenStackable = data.SpaceBetweenStackable;
            viewData.SpaceToOuter = data.SpaceToOuter;
            return viewData;
        }
    }
}
