using System;
using System.Windows.Forms;
using Fensarex.Util;
using Fensarex.Editor;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Property model behind the slab settings dialog. Mode 0 is the plan view with pen, line type,
    /// material, thickness and height; any other mode is 3D, which leaves out pen and line type and
    /// uses 3D wording for height.
    /// </summary>
    public class SlabSettingsModel : StrakonPropertiesModel
    {
        public GeneralFields General = new GeneralFields();

        public class GeneralFields
        {
            /// <summary>
            /// Left null in 3D mode, because InitFields creates it only when mode is 0.
            /// </summary>
            public StrakonLineTypeField LineType;
            /// <summary>
            /// Left null in 3D mode, like LineType; any code that reads it must check the mode
            /// first.
            /// </summary>
            public StrakonPenField Pen;
            public NumberField Thickness;
            public NumberField Height;
            public StrakonMaterialField Material;
        }

        /// <summary>
        /// Mode is fixed at construction, because the set of fields is built once from it and
        /// cannot change afterwards.
        /// </summary>
        private readonly int _mode;
        private readonly Unit _lengthUnit;
        private readonly int _decimalPlacesForLength;

        public SlabSettingsModel(Unit lengthUnit, int mode)
        {
            _mode = mode;
            _lengthUnit = lengthUnit;
            // Sets the number of decimals so that the displayed length unit shows millimetre
            // precision; both number fields use it.
            _decimalPlacesForLength = _lengthUnit.GetDecimalPlacesForPrecisionOf(Unit.Millimeter);
            // Must run after the fields above are set, because building the fields reads the mode,
            // unit and decimal count.
            InitFields();
        }

        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);
            // Pen and line type are created only in mode 0; GetFieldValues and SetFieldValues test
            // the same condition so they never touch those fields while they are null.
            if (_mode == 0)
            {
                builder.RootCategory(SlabSettingsStrings.Slab, SlabSettingsStrings.SlabHelp);
                builder
                    .StrakonPenField(out General.Pen, SlabSettingsStrings.Pen, SlabSettingsStrings.PenHelp);
                builder.StrakonLineTypeField(out General.LineType, SlabSettingsStrings.LineType, SlabSettingsStrings.LineTypeHelp);
            }
            else
            {
                builder.RootCategory(SlabSettingsStrings.DDD, SlabSettingsStrings.Help3D);
            }

            builder.StrakonMaterialField(out General.Material, SlabSettingsStrings.Material, SlabSettingsStrings.MaterialHelp);
            // Stored in centimetres but shown in the user's length unit; the range makes zero the
            // smallest allowed thickness, so negative input is refused while any positive value is
            // accepted.
            builder.NumberField(out General.Thickness ,SlabSettingsStrings.Thickness, SlabSettingsStrings.ThicknessHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength).WithRange(0, Double.MaxValue);
            // Height gets no range, so unlike thickness it may be zero or negative; only its label
            // and help text change with the mode.
            if (_mode == 0)
            {
                builder.NumberField(out General.Height, SlabSettingsStrings.Height, SlabSettingsStrings.HeightHelp).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength).WithUnit(Unit.Centimeter);
            }
            else
            {
                builder.NumberField(out General.Height, SlabSettingsStrings.Height3D, SlabSettingsStrings.HeightHelp3D).WithDisplayedUnit(_lengthUnit).WithDecimalPlaces(_decimalPlacesForLength).WithUnit(Unit.Centimeter);

            }
        }

        private void GetFieldValues(SlabData slabdata)
        {
            // This condition must match the one in InitFields; reading Pen or LineType in 3D mode
            // would fail with a null reference.
            if (_mode == 0)
            {
                // Writes straight into the caller's object; it is only called after the dialog
                // returns OK, so a cancelled dialog leaves slabdata untouched.
                slabdata.LineType = General.LineType.Value;
                slabdata.Pen = General.Pen.Value;
            }
            slabdata.Thickness = General.Thickness.Value;
            slabdata.Height = General.Height.Value;
            slabdata.Material = General.Material.Value;
        }

        private void SetFieldValues(SlabData slabdata)
        {
            // Must match the mode check in InitFields, for the same reason as in GetFieldValues.
            if (_mode == 0)
            {
                General.LineType.Value = slabdata.LineType;
                General.Pen.Value = slabdata.Pen;
            }
            General.Thickness.Value = slabdata.Thickness;
            General.Height.Value = slabdata.Height;
            General.Material.Value = slabdata.Material;
        }

        public static bool ShowDialog(Unit lengthUnit, int mode, SlabData slabdata)
        {
            // Any mode other than 0 gets the 3D title, in line with the field layout chosen in
            // InitFields.
            string dialogTitle = SlabSettingsStrings.SlabSettingsDialog; 
            if (mode != 0)
            {
                dialogTitle = SlabSettingsStrings.DDDSettingsDialog;
            }
            var model = new SlabSettingsModel(lengthUnit, mode);
            // Loads the slab's current values before the dialog opens, so the user edits them
            // rather than starting from empty fields.
            model.SetFieldValues(slabdata);
            // The "SlabSettingsDialog" key is passed as a fixed literal for both modes, so the
            // plan and 3D variants share it.
            if (StrakonPropertiesDialog.ShowDialog(
                    PropertiesDialogStyle.Pure,
                    model,
                    dialogTitle,
                    "SlabSettingsDialog",
                    false
                ) == DialogResult.OK)
            {
                // Copies the edited values back only on OK; any other result returns false and
                // leaves slabdata as it was.
                model.GetFieldValues(slabdata);
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// A localizable string table.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SlabSettingsStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SlabSettingsStrings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The resource base name must stay equal to this class's full name, or every
                    // lookup in the table fails at run time.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Fensarex.StrakonDialogs.PropertiesDialog.SlabSettingsStrings", typeof(SlabSettingsStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Static, so it changes the language of every slab dialog string for all callers
                // at once.
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looked up a localized string similar to 3D.
        /// </summary>
        internal static string DDD {
            get {
                return ResourceManager.GetString("DDD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to 3D Settings.
        /// </summary>
        internal static string DDDSettingsDialog {
            get {
                return ResourceManager.GetString("DDDSettingsDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Height.
        /// </summary>
        internal static string Height {
            get {
                return ResourceManager.GetString("Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Height.
        /// </summary>
        internal static string Height3D {
            get {
                // Kept as a separate key from Height so the 3D label can be translated
                // differently, even though the two texts currently read the same.
                return ResourceManager.GetString("Height3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Height of the slab.
        /// </summary>
        internal static string HeightHelp {
            get {
                return ResourceManager.GetString("HeightHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Height construction grid.
        /// </summary>
        internal static string HeightHelp3D {
            get {
                return ResourceManager.GetString("HeightHelp3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Helpline about 3D.
        /// </summary>
        internal static string Help3D {
            get {
                return ResourceManager.GetString("Help3D", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to LineType.
        /// </summary>
        internal static string LineType {
            get {
                return ResourceManager.GetString("LineType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Hier die Linienführung der aktiven Schicht wählen.
        /// </summary>
        internal static string LineTypeHelp {
            get {
                // Some stored texts in this table are German rather than English, so the default
                // resource mixes languages.
                return ResourceManager.GetString("LineTypeHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Material.
        /// </summary>
        internal static string Material {
            get {
                return ResourceManager.GetString("Material", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Schraffurmuster definieren.
        /// </summary>
        internal static string MaterialHelp {
            get {
                return ResourceManager.GetString("MaterialHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Pen.
        /// </summary>
        internal static string Pen {
            get {
                return ResourceManager.GetString("Pen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Definiert die Linienstärke.
        /// </summary>
        internal static string PenHelp {
            get {
                return ResourceManager.GetString("PenHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Slab.
        /// </summary>
        internal static string Slab {
            get {
                return ResourceManager.GetString("Slab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Helpline about slabs.
        /// </summary>
        internal static string SlabHelp {
            get {
                return ResourceManager.GetString("SlabHelp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Slab Settings.
        /// </summary>
        internal static string SlabSettingsDialog {
            get {
                return ResourceManager.GetString("SlabSettingsDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Thickness.
        /// </summary>
        internal static string Thickness {
            get {
                return ResourceManager.GetString("Thickness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looked up a localized string similar to Thickness of the slab.
        /// </summary>
        internal static string ThicknessHelp {
            get {
                return ResourceManager.GetString("ThicknessHelp", resourceCulture);
            }
        }
    }
}
