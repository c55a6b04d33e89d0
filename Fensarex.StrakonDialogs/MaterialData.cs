/*
 * Wraps a Material record for display and editing in dialogs. Most properties forward to the
 * wrapped Material, and the class adds derived values: the displayed group name, the texture name,
 * and 15x15 preview bitmaps of hatch and 3D colors. Group names and numbers and the texture list
 * live in static fields shared by all instances. GetGroups fills the groups from Strakon,
 * SetGroups replaces them, and UpdateTextures reloads the textures. The static List and
 * BindingMaterialDataList factories wrap sets of Materials and sort them by name; the binding
 * variant also registers column comparers and fills missing hatch data from a preset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.StrakonInterfaces.DrawingData;
using static Fensarex.StrakonInterfaces.Services;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using System.Drawing;
using Fensarex.StrakonUtil;
using System.Globalization;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs
{
    public class MaterialData : IComparable<MaterialData>
    {
        /// <summary>
        /// Set only by the TextureId setter; stays empty when no texture with that id is loaded.
        /// </summary>
        private String _textureName = string.Empty;

        /// <summary>
        /// Shared by all instances and null until UpdateTextures first runs. The TextureId setter
        /// searches it.
        /// </summary>
        private static List<Texture> Textures;
        private Material _material;
        private static int _nextNumberOfChapter;
        /// <summary>
        /// _groupsList and _groupNumbersList are parallel: the name at index i belongs to the group
        /// number at the same index.
        /// </summary>
        private static List<string> _groupsList;
        private static List<int> _groupNumbersList;
        private static int _maxGroupNumber;
        /// <summary>
        /// Kept only in this wrapper and never written to the wrapped Material, unlike the other
        /// hatch colors.
        /// </summary>
        private int _Hatch2DataInReinforcementDrawingColor;

        /// <summary>
        /// Replaces both static lists and _maxGroupNumber with the current values from Strakon, so
        /// it can be called again to refresh them.
        /// </summary>
        public static void GetGroups()
        {
            string[] groups;
            int[] numbers;

            Strakon.GetMaterialGroups(out groups, out numbers, out _maxGroupNumber);
            _groupsList = groups.ToList();
            _groupNumbersList = numbers.ToList();
        }
        /// <summary>
        /// Returns array copies of the static lists, so GetGroups or SetGroups must have run before
        /// this is called.
        /// </summary>
        public static void GetGroups(out string[] groups, out int[] numbers, out int maxGroupNumber)
        {
            groups = _groupsList.ToArray();
            numbers = _groupNumbersList.ToArray();
            maxGroupNumber = _maxGroupNumber;
        }
        /// <summary>
        /// Copies the arrays into new lists, so later changes to the caller's arrays do not reach
        /// the stored groups.
        /// </summary>
        public static void SetGroups(in string[] groups, in int[] numbers, in int maxGroupNumber)
        {
            _groupsList = groups.ToList<string>();
            _groupNumbersList = numbers.ToList<int>();
            _maxGroupNumber = maxGroupNumber;
        }

        /// <summary>
        /// Loads the groups on first use, then maps a type number to its group name by position.
        /// For example, with numbers [1, 5, 7] and groups [A, B, C], type 5 gives index 1 and
        /// returns "B". A type that is not in the list gives index -1, for which ElementAt throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string MaterialType2DisplayedType(int materialType)
        {
            if (_groupNumbersList == null)
                GetGroups();

            int index = _groupNumbersList.IndexOf(materialType);

            return _groupsList.ElementAt(index);
        }

        /// <summary>
        /// Logical name order used by both List factories before they return.
        /// </summary>
        public static Comparison<MaterialData> ComparisonName = (MaterialData v0, MaterialData v1) => { return Util.StringTool.StringCompareLogical(v0.Name, v1.Name); };


        /// <summary>
        /// Keeps the same list object and clears it before reloading, so entries are not
        /// duplicated.
        /// </summary>
        public static void UpdateTextures()
        {
            if (Textures == null)
            {
                Textures = new List<Texture>();
            }
            else
            {
                Textures.Clear();
            }

            int error = 0;

            //load textures via Admin
            TexturesAdminModel.LoadTextures(Textures, ref error);
            //the method updates the textures
        }

        public static int NextNumberOfChapter { get { return _nextNumberOfChapter; } set { _nextNumberOfChapter = value; } }

        /// <summary>
        /// The material id is the Material's NumberOfChapter.
        /// </summary>
        public int Id { get { return _material.NumberOfChapter; } set { _material.NumberOfChapter = value; } }
        public string Name { get { return _material.ShortName; } set { _material.ShortName = value; } }
        public string DisplayedType
        {
            get
            {
                // Unlike MaterialType2DisplayedType, this does not load the groups, so GetGroups
                // or SetGroups must have run first.
                int index = _groupNumbersList.IndexOf(_material.Type);

                return _groupsList.ElementAt(index);
            }
        }
        public int Type { get { return _material.Type; } set { _material.Type = value; } }
        public string Description { get { return _material.Description; } set { _material.Description = value; } }
        /// <summary>
        /// Materialgruppe für Gruppendarstellung
        /// </summary>
        public string GroupString { get { return _material.GroupString; } set { _material.GroupString = value; } }
        /// <summary>
        /// Materialgruppe für Gruppenauszug
        /// </summary>
        public string GroupNumber { get { return _material.GroupNumber; } set { _material.GroupNumber = value; } }

        public string Classification { get { return _material.Classification; } set { _material.Classification = value; } }



        public double SpecificWeight { get { return _material.SpecificWeight; } set { _material.SpecificWeight = value; } }
        public int Priority { get { return _material.Priority; } set { _material.Priority = value; } }

        public double ModulusElasticity { get { return _material.ModulusElasticity; } set { _material.ModulusElasticity = value; } }
        public double PoissonsRatio { get { return _material.PoissonsRatio; } set { _material.PoissonsRatio = value; } }
        public double ThermalExpansion { get { return _material.CoefficientThermalExpansion; } set { _material.CoefficientThermalExpansion = value; } }
        public int Color3d { get { return _material.Color3d; } set { _material.Color3d = value; } }
        public bool Transparency3d { get { return _material.Transparency3d; } set { _material.Transparency3d = value; } }

        public string TextureName { get { return _textureName; } }

        public int TextureId
        {
            get
            {
                return _material.Texture;
            }
            // Stores the id, then resolves the name with a linear search of the static Textures
            // list, which must already be loaded. An id with no match leaves the name empty.
            set
            {
                _material.Texture = value;
                _textureName = String.Empty;
                foreach (Texture tex in Textures)
                {
                    if (tex.Id == value)
                    {
                        _textureName = tex.Name; break;
                    }
                }

            }
        }

        public bool EnabledHatchDataInScale1 { get { return _material.EnabledHatchDataInScale1; } set { _material.EnabledHatchDataInScale1 = value; } }
        public bool EnabledHatchDataInScale2 { get { return _material.EnabledHatchDataInScale2; } set { _material.EnabledHatchDataInScale2 = value; } }
        public bool EnabledHatchDataInScale3 { get { return _material.EnabledHatchDataInScale3; } set { _material.EnabledHatchDataInScale3 = value; } }

        public bool EnabledHatch2DataInScale1 { get { return _material.EnabledHatch2DataInScale1; } set { _material.EnabledHatch2DataInScale1 = value; } }
        public bool EnabledHatch2DataInScale2 { get { return _material.EnabledHatch2DataInScale2; } set { _material.EnabledHatch2DataInScale2 = value; } }
        public bool EnabledHatch2DataInScale3 { get { return _material.EnabledHatch2DataInScale3; } set { _material.EnabledHatch2DataInScale3 = value; } }

        public bool EnabledHatchDataInReinforcementDrawing { get { return _material.EnabledHatchDataInReinforcementDrawing; } set { _material.EnabledHatchDataInReinforcementDrawing = value; } }

        public int ColorHatchInScale1 { get { return _material.HatchDataInScale1.Color; } set { _material.HatchDataInScale1.Color = value; } }
        public int ColorHatch2InScale1 { get { return _material.Hatch2DataInScale1.Color; } set { _material.Hatch2DataInScale1.Color = value; } }
        /// <summary>
        /// Scale 2 maps to the Material's unsuffixed HatchData and Hatch2Data.
        /// </summary>
        public int ColorHatchInScale2 { get { return _material.HatchData.Color; } set { _material.HatchData.Color = value; } }
        public int ColorHatch2InScale2 { get { return _material.Hatch2Data.Color; } set { _material.Hatch2Data.Color = value; } }
        public int ColorHatchInScale3 { get { return _material.HatchDataInScale3.Color; } set { _material.HatchDataInScale3.Color = value; } }
        public int ColorHatch2InScale3 { get { return _material.Hatch2DataInScale3.Color; } set { _material.Hatch2DataInScale3.Color = value; } }

        public int ColorHatchInReinforcementDrawing { get { return _material.HatchDataInReinforcementDrawing.Color; } set { _material.HatchDataInReinforcementDrawing.Color = value; } }
        public int ColorHatch2InReinforcementDrawing { get { return _Hatch2DataInReinforcementDrawingColor; } set { _Hatch2DataInReinforcementDrawingColor = value; } }

        /// <summary>
        /// Builds a 15x15 swatch filled with the BGR color. Type 2 adds three small black circles
        /// and type 1 adds three diagonal black lines; any other type stays a plain fill.
        /// </summary>
        private Image GetHatchBmp(int type, int color)
        {
            Bitmap bmp = new Bitmap(15, 15);
            Graphics g = Graphics.FromImage(bmp);
            SolidBrush brush = new SolidBrush(StrakonColor.ColorFromBgr(color));
            g.FillRectangle(brush, 0, 0, 15, 15);
            if (type == 2)
            {
                Pen pen = new Pen(Color.Black);
                g.DrawEllipse(pen, 6, 1, 3, 3);
                g.DrawEllipse(pen, 2, 6, 3, 3);
                g.DrawEllipse(pen, 9, 9, 3, 3);
            }
            else if (type == 1)
            {
                Pen pen = new Pen(Color.Black);
                g.DrawLine(pen, 7, 0, 0, 7);
                g.DrawLine(pen, 15, 0, 0, 15);
                g.DrawLine(pen, 15, 8, 8, 15);
            }
            return bmp;
        }

        private Image GetImageBmp(int color)
        {
            Bitmap bmp = new Bitmap(15, 15);
            Graphics g = Graphics.FromImage(bmp);
            SolidBrush brush = new SolidBrush(StrakonColor.ColorFromBgr(color));
            g.FillRectangle(brush, 0, 0, 15, 15);
            return bmp;
        }

        /// <summary>
        /// Each read builds a new bitmap from the current hatch type and color.
        /// </summary>
        public Image ImageHatch1InScale1 { get { return GetHatchBmp(_material.HatchDataInScale1.Type, _material.HatchDataInScale1.Color); } }
        public Image ImageHatch2InScale1 { get { return GetHatchBmp(_material.Hatch2DataInScale1.Type, _material.Hatch2DataInScale1.Color); } }
        public Image ImageHatch1InScale2 { get { return GetHatchBmp(_material.HatchData.Type, _material.HatchData.Color); } }
        public Image ImageHatch2InScale2 { get { return GetHatchBmp(_material.Hatch2Data.Type, _material.Hatch2Data.Color); } }
        public Image ImageHatch1InScale3 { get { return GetHatchBmp(_material.HatchDataInScale3.Type, _material.HatchDataInScale3.Color); } }
        public Image ImageHatch2InScale3 { get { return GetHatchBmp(_material.Hatch2DataInScale3.Type, _material.Hatch2DataInScale3.Color); } }
        public Image ImageHatchInReinforcementDrawing { get { return GetHatchBmp(_material.HatchDataInReinforcementDrawing.Type, _material.HatchDataInReinforcementDrawing.Color); } }

        public Image ImageHatchDataVisibleFaces { get { return GetHatchBmp(_material.HatchDataVisibleFaces.Type, _material.HatchDataVisibleFaces.Color); } }

        public bool EnabledHatchDataVisibleFaces { get { return _material.EnabledHatchDataVisibleFaces; } set { _material.EnabledHatchDataVisibleFaces = value; } }

        public Image ImageHatchDataHiddenCuttingFaces { get { return GetHatchBmp(_material.HatchDataHiddenCuttingFaces.Type, _material.HatchDataHiddenCuttingFaces.Color); } }
        public bool EnabledHatchDataHiddenCuttingFaces { get { return _material.EnabledHatchDataHiddenCuttingFaces; } set { _material.EnabledHatchDataHiddenCuttingFaces = value; } }

        /// <summary>
        /// Plain 15x15 fill in the 3D color, the same drawing that GetImageBmp does.
        /// </summary>
        public Image Image3D { get { Bitmap bmp = new Bitmap(15, 15); Graphics g = Graphics.FromImage(bmp); SolidBrush brush = new SolidBrush(StrakonColor.ColorFromBgr(Color3d)); g.FillRectangle(brush, 0, 0, 15, 15); return bmp; } }

        public MaterialAndScaleData PenDataInScale1 { get { return _material.PenDataInScale1; } set { _material.PenDataInScale1 = value; } }
        public MaterialAndScaleData PenDataInScale2 { get { return _material.PenDataInScale2; } set { _material.PenDataInScale2 = value; } }
        public MaterialAndScaleData PenDataInScale3 { get { return _material.PenDataInScale3; } set { _material.PenDataInScale3 = value; } }
        public MaterialAndScaleData PenDataInReinforcementDrawing { get { return _material.PenDataInReinforcementDrawing; } set { _material.PenDataInReinforcementDrawing = value; } }


        /// <summary>
        /// Returns the wrapped object itself, so edits made through this wrapper's setters show up
        /// there.
        /// </summary>
        public Material Material { get { return _material; } }


        /// <summary>
        /// Builds a complete default material: gray 3D color, texture -1, and the first hatch
        /// enabled and the second disabled in each scale. Every hatch and pen object is created so
        /// the getters find them.
        /// </summary>
        public MaterialData()
        {
            _material = new Material();
            _material.NumberOfChapter = 0;
            _material.Type = 0;
            _material.ShortName = "";
            _material.Description = "";

            _material.Priority = 0;

            _material.Color3d = StrakonColor.BgrFromColor(Color.Gray);
            _material.Texture = -1;

            _material.Classification = "";
            _material.GroupNumber = "";
            _material.GroupString = "";

            _material.ModulusElasticity = 0.0;
            _material.CoefficientThermalExpansion = 0.0;
            _material.PoissonsRatio = 0.0;
            _material.SpecificWeight = 0.0;

            _material.EnabledHatchDataInScale1 = true;
            _material.HatchDataInScale1 = new HatchData();
            _material.EnabledHatch2DataInScale1 = false;
            _material.Hatch2DataInScale1 = new HatchData();
            _material.EnabledHatchDataInScale2 = true;
            _material.HatchData = new HatchData();
            _material.EnabledHatch2DataInScale2 = false;
            _material.Hatch2Data = new HatchData();
            _material.EnabledHatchDataInScale3 = true;
            _material.HatchDataInScale3 = new HatchData();
            _material.EnabledHatch2DataInScale3 = false;
            _material.Hatch2DataInScale3 = new HatchData();

            _material.EnabledHatchDataInReinforcementDrawing = true;

            _material.HatchDataInReinforcementDrawing = new HatchData();

            _material.PenDataInScale1 = new MaterialAndScaleData();
            _material.PenDataInScale2 = new MaterialAndScaleData();
            _material.PenDataInScale3 = new MaterialAndScaleData();
            _material.PenDataInReinforcementDrawing = new MaterialAndScaleData();

            _material.HatchDataVisibleFaces = new HatchData();
            _material.EnabledHatchDataVisibleFaces = true;
            _material.HatchDataHiddenCuttingFaces = new HatchData();
            _material.EnabledHatchDataHiddenCuttingFaces = true;
        }

        /// <summary>
        /// Wraps the given Material without copying it. The texture name is resolved only for ids
        /// above 0; otherwise TextureName stays empty.
        /// </summary>
        public MaterialData(Material material)
        {
            _material = material;
            if (material != null && material.Texture > 0)
            {
                // Goes through the setter, which needs the static Textures list.
                // List(MaterialList) loads it first; List(List<Material>) does not.
                TextureId = material.Texture;
            }
        }

        /// <summary>
        /// Wraps each Material and sorts by name but does not reload textures.
        /// </summary>
        public static List<MaterialData> List(List<Material> materialList)
        {
            List<MaterialData> materialDataList = new List<MaterialData>();

            foreach(Material m in materialList)
            {
                MaterialData data = new MaterialData(m);
                materialDataList.Add(data);
            }
            materialDataList.Sort(ComparisonName);
            return materialDataList;
        }

        /// <summary>
        /// Reloads textures before wrapping, so each TextureName resolves against the current list.
        /// </summary>
        public static List<MaterialData> List(MaterialList materialList)
        {
            UpdateTextures();

            List<MaterialData> materialDataList = new List<MaterialData>();

            foreach (Material m in materialList.Items)
            {
                materialDataList.Add(new MaterialData(m));
            }
            materialDataList.Sort(ComparisonName);

            return materialDataList;
        }

        /// <summary>
        /// Keys the special comparers by property name. DisplayedType sorts by group then name, and
        /// Name and Description use a digit-aware German-culture comparer. Face hatches and second
        /// hatches that are null are filled with a separate clone of the preset, so materials never
        /// share one hatch object. The first hatches and the reinforcement hatch are left as they
        /// are.
        /// </summary>
        public static SortableBindingList<MaterialData> BindingMaterialDataList(MaterialList materials, HatchData hatchPreset)
        {
            List<MaterialData> list = List(materials);
            SortableBindingList<MaterialData> materialDataList = new SortableBindingList<MaterialData>();

            ((ISpecialComparersContainer)materialDataList).SpecialComparers.Add("DisplayedType", new DisplayedTypeComparer());
            ((ISpecialComparersContainer)materialDataList).SpecialComparers.Add("Name", new StringDigitsComparer(CultureInfo.GetCultureInfo("de", "de-DE")));
            ((ISpecialComparersContainer)materialDataList).SpecialComparers.Add("Description", new StringDigitsComparer(CultureInfo.GetCultureInfo("de", "de-DE")));

            // Items are added in the name order produced by List.
            foreach (MaterialData m in list)
            {
                if (m.Material.HatchDataVisibleFaces == null)
                    m.Material.HatchDataVisibleFaces = hatchPreset.MakeClone();
                if (m.Material.HatchDataHiddenCuttingFaces == null)
                    m.Material.HatchDataHiddenCuttingFaces = hatchPreset.MakeClone();

                if (m.Material.Hatch2DataInScale1 == null)
                    m.Material.Hatch2DataInScale1 = hatchPreset.MakeClone();
                if (m.Material.Hatch2Data == null)
                    m.Material.Hatch2Data = hatchPreset.MakeClone();
                if (m.Material.Hatch2DataInScale3 == null)
                    m.Material.Hatch2DataInScale3 = hatchPreset.MakeClone();

                materialDataList.Add(m);
            }
            return materialDataList;
        }


        /// <summary>
        /// Orders by the Type number rather than the displayed group name, then by Name, then by
        /// Description, using string.CompareTo instead of the logical comparison used elsewhere.
        /// </summary>
        int IComparable<MaterialData>.CompareTo(MaterialData other)
        {
            int res = this.Type.CompareTo(other.Type);

            if (res != 0)
                return res;
            res = this.Name.CompareTo(other.Name);
            if (res != 0)
                return res;
            return res = this.Description.CompareTo(other.Description);
        }
    }
}
