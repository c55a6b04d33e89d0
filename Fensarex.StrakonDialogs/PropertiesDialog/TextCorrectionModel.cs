/*
 * Builds a properties dialog for text objects, and a Mode passed to the constructor decides which
 * fields exist, whether they are enabled, and where values are loaded from and saved to. The
 * constructor stores the mode, lays out categories and fields through a builder, then sets up the
 * right-hand Search action group. SetFieldValues and GetFieldValues copy between a TextData object
 * and the fields, and skip the fields the mode never created. ShowDialog ties these together: in
 * Input mode it uses persisted settings through the nested value mapper, and in every other mode
 * it uses the caller's TextData. In Correction mode each field change refreshes a text preview.
 */
using System.Collections.Generic;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog {
    public class TextCorrectionModel : StrakonPropertiesModel {

        /// <summary>
        /// Values start at 1, so 0 is not a named member. Selection, GlobalCorrection and
        /// LayerSelection share the per-field enable switches. Show turns off editing, Correction
        /// and Show add the info fields, and Input adds the settings fields instead of the text and
        /// layer fields.
        /// </summary>
        public enum Mode {Input=1,Selection,Correction,Show, GlobalCorrection,LayerSelection};

        /// <summary>
        /// Set once in the constructor; every Init and copy method branches on it.
        /// </summary>
        private Mode _mode;

        /// <summary>
        /// Read-only number and position fields, built only in Correction and Show mode.
        /// </summary>
        public class TextInfoFields {
            public NumberField Number;
            public NumberField PositionX;
            public NumberField PositionY;
            }
        public class TextDataFields {
            public TextWithTextManagerFieldNew TextWithTextManager;
            public TextField Text;
            public NumberWithDefaultValuesField Angle;
            public ReferencePointField ReferencePoint;
            }
        public class TextParameterFields {
            public StrakonTextPenSet TextPenSet;
            public StrakonLayerField Layer;
            public BoolField Overlain;
            public BoolField Underline;
            public StrakonPenField UnderlinePen;
            public NumberField UnderlineToTextDistance;
            public NumberField UnderlineOverhang;
            }
        public class TextSettingsFields {
            public NumberField MinTextCharacters;
            public NumberField MinTextLines;
            public BoolField SortCurrentTexts;
            }

        /// <summary>
        /// Each member is filled through an out parameter of a builder call, so a field the current
        /// mode skips stays null; the mode checks in the copy methods guard against that.
        /// </summary>
        private TextInfoFields       TextInfo         = new TextInfoFields();
        private TextDataFields       TextData         = new TextDataFields();
        private TextParameterFields  TextParameter    = new TextParameterFields();
        public  TextSettingsFields   TextSettings     = new TextSettingsFields();

        /// <summary>
        /// InitFields must run before InitializeRootActionGroups, because the group's action reads
        /// fields that InitFields creates.
        /// </summary>
        public TextCorrectionModel(Mode mode, string layerSetName) : base() {
            _mode = mode;
            InitFields(layerSetName);
            InitializeRootActionGroups();
            }

        protected override void InitializeRootActionGroups() {
            // _mode is 0 until the constructor body assigns it, so any call before that assignment
            // returns without building groups.
            if (_mode == 0) {
                return;
            }

            // There is no left group. The right group is a Search group whose action is
            // GetOtherTextData.
            RootActionsGroup1 = null;
            RootActionsGroup2 = StandardRightGroup(
                (_mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection)
                    ? RightGroupType.Search
                    : _mode != Mode.Show ? RightGroupType.Search : RightGroupType.Search,
                GetOtherTextData);
            }

        /// <summary>
        /// Every field lives under one root category. Example: in Show mode enabled is false and
        /// canBeDisabledManually is false, so every field is read-only. In Selection mode both are
        /// true, so the user can switch single fields off.
        /// </summary>
        private void InitFields(string layerSetName) {
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            builder.RootCategory(TextCorrectionStrings.Text, null);
            
            bool enabled = _mode != Mode.Show;
            bool canBeDisabledManually = _mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection;
            

            InitTextDataFields(builder, enabled, canBeDisabledManually);
            InitTextParameterFields(builder, enabled, canBeDisabledManually, layerSetName);
            
            if (_mode == Mode.Input) {
                InitTextSettingsFields(builder);
                }


            if (_mode == Mode.Correction || _mode == Mode.Show) {
                InitTextInfoFields(builder);
                }
            }

        /// <summary>
        /// The text field is created only outside Input mode; angle and reference point are always
        /// created.
        /// </summary>
        private void InitTextDataFields(StrakonPropertiesModelBuilder builder, bool enabled,
                                               bool canBeDisabledManually) {

            builder.SubCategory(TextCorrectionStrings.TextData, null);

            if (_mode != Mode.Input) {
                builder.TextWithTextManagerFieldNew(out TextData.TextWithTextManager, TextCorrectionStrings.Text)
                    .WithEditable() .WithEnabled(enabled) .WithCanBeDisabledManually(canBeDisabledManually);
                }

            // The angle is in degrees with two decimal places; the two trailing strings are passed
            // to the builder as they stand.
            builder.NumberWithDefaultValuesField(out TextData.Angle, 

                TextCorrectionStrings.Angle, TextCorrectionStrings.AngleHelp, "REAL*4_VORBELEGUNGEN", "Winkel")

                .WithUnit(Util.Unit.Degree) .WithDecimalPlaces(2) .WithEnabled(enabled)
                
                .WithCanBeDisabledManually(canBeDisabledManually);

            builder.ReferencePointField(out TextData.ReferencePoint,

                TextCorrectionStrings.ReferencePoint, TextCorrectionStrings.ReferencePointHelp) .WithEnabled(enabled)
                    
                    .WithCanBeDisabledManually(canBeDisabledManually);
            }

        private void InitTextParameterFields(StrakonPropertiesModelBuilder builder, bool enabled,
                                                    bool canBeDisabledManually, string layerSetName) {

            builder.SubCategory(TextCorrectionStrings.TextParameter, null);


            builder.SubSubCategory(TextCorrectionStrings.Text, null);

            // The pen set combines font, pen and height, with the height in centimetres. Its three
            // parts are configured through positional arguments in that order rather than fluent
            // calls.
            builder.StrakonTextPenSet(out TextParameter.TextPenSet, 

                TextCorrectionStrings.Font, TextCorrectionStrings.FontHelp,
                TextCorrectionStrings.Pen, TextCorrectionStrings.PenHelp,
                TextCorrectionStrings.Height, TextCorrectionStrings.HeightHelp,
                Util.Unit.Centimeter);

            TextParameter.TextPenSet.SetEnabled(enabled, enabled, enabled);
            TextParameter.TextPenSet.SetCanBeDisabledManually(canBeDisabledManually,
                canBeDisabledManually, canBeDisabledManually);

            // The layer field exists only outside Input mode. In LayerSelection mode it stays
            // switchable by the user for the other modes' sake but cannot be disabled manually, so
            // the layer is always part of the selection.
            if (_mode != Mode.Input) {
                builder.StrakonLayerField(out TextParameter.Layer, TextCorrectionStrings.Layer) .WithEnabled(enabled) .WithCanBeDisabledManually(canBeDisabledManually && _mode != Mode.LayerSelection);


                // A non-empty set name limits the offered layers to that set; ShowDialog's default
                // of an empty string skips this.
                if (_mode == Mode.LayerSelection && layerSetName != string.Empty) {
                    TextParameter.Layer.WithLayerListForSet(layerSetName);
                }
            }

            builder.BoolField(out TextParameter.Overlain, 

                  TextCorrectionStrings.Overlain, TextCorrectionStrings.OverlainHelp) .WithEnabled(enabled)
                      
                .WithCanBeDisabledManually(canBeDisabledManually);


            builder.SubSubCategory(TextCorrectionStrings.Underline, null);

            builder.BoolField(out TextParameter.Underline, 

                TextCorrectionStrings.Underline, TextCorrectionStrings.UnderlineHelp) .WithEnabled(enabled)
                    
                .WithCanBeDisabledManually(canBeDisabledManually);
            
            builder.StrakonPenField(out TextParameter.UnderlinePen, 

                TextCorrectionStrings.Pen, TextCorrectionStrings.UnderlinePenHelp) .WithEnabled(enabled)
                
                .WithCanBeDisabledManually(canBeDisabledManually);

            // The value is kept in centimetres and shown in millimetres with one decimal place;
            // the overhang below follows the same rule.
            builder.NumberField(out TextParameter.UnderlineToTextDistance,

                TextCorrectionStrings.Distance, TextCorrectionStrings.DistanceHelp) .WithUnit(Util.Unit.Centimeter)
                    
                .WithDisplayedUnit(Util.Unit.Millimeter) .WithDecimalPlaces(1) .WithEnabled(enabled)
                    
                .WithCanBeDisabledManually(canBeDisabledManually);


            builder.NumberField(out TextParameter.UnderlineOverhang,

                TextCorrectionStrings.Overhang, TextCorrectionStrings.OverhangHelp)

                .WithUnit(Util.Unit.Centimeter) .WithDisplayedUnit(Util.Unit.Millimeter) .WithDecimalPlaces(1)

                .WithEnabled(enabled) .WithCanBeDisabledManually(canBeDisabledManually);
            }

        /// <summary>
        /// Built only in Input mode, with no enable settings, so these fields stay editable.
        /// Allowed ranges are 1 to 999 characters and 1 to 99 lines.
        /// </summary>
        private void InitTextSettingsFields(StrakonPropertiesModelBuilder builder) {

            builder.SubCategory(TextCorrectionStrings.DirectTextCorrection, null);

            builder.NumberField(out TextSettings.MinTextCharacters,

                TextCorrectionStrings.MinTextCharacters, TextCorrectionStrings.MinTextCharactersHelp)
                
                .WithRange(1, 999);

            builder.NumberField(out TextSettings.MinTextLines,

                TextCorrectionStrings.MinTextLines, TextCorrectionStrings.MinTextLinesHelp)
                
                .WithRange(1, 99);


            builder.SubCategory(TextCorrectionStrings.CurrentTexts, null);

            builder.BoolField(out TextSettings.SortCurrentTexts, 

                TextCorrectionStrings.SortCurrentTexts, TextCorrectionStrings.SortCurrentTextsHelp);
            }

        /// <summary>
        /// All three fields are disabled, and positions show seven decimal places.
        /// </summary>
        private void InitTextInfoFields(StrakonPropertiesModelBuilder builder) {

            builder.SubCategory(TextCorrectionStrings.TextInfo, null);
            
            builder.NumberField(out TextInfo.Number,

                TextCorrectionStrings.TextNumber).WithEnabled(false);

            builder.NumberField(out TextInfo.PositionX,

                TextCorrectionStrings.PositionX).WithEnabled(false) .WithDecimalPlaces(7);
    
            builder.NumberField(out TextInfo.PositionY,

                TextCorrectionStrings.PositionY).WithEnabled(false) .WithDecimalPlaces(7);
            }

        /// <summary>
        /// The base update runs first. Only a Change reason in Correction mode sends the current
        /// field values to the preview, which takes the TextData by reference.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason) {
            base.UpdateModel(updateReason);

            if (updateReason==PropertiesUpdateReason.Change && _mode == Mode.Correction) {
                TextData td = new TextData();
                GetFieldValues(td);
                Strakon.UpdateTextPreview(ref td);
                }
            }

        /// <summary>
        /// Loads a TextData into the fields. Fields that are not built in the current mode are
        /// skipped, because they are null.
        /// </summary>
        public void SetFieldValues(TextData data) {

            if (_mode == Mode.Correction || _mode == Mode.Show) {
                TextInfo.Number .Value = data.TextNumber;
                TextInfo.PositionX .Value = data.PositionX;
                TextInfo.PositionY .Value = data.PositionY;
                }

            if (_mode != Mode.Input) {
                TextData.TextWithTextManager .Value = data.Text;
                }

            TextData.Angle .Value = data.Angle;
            TextData.ReferencePoint .Value = data.ReferencePoint;

            TextParameter.TextPenSet.Font .Value = data.Font;
            TextParameter.TextPenSet.Pen .Value = data.TextPen;
            TextParameter.TextPenSet.Height .Value = data.TextHeight;

            if (_mode != Mode.Input) {
                // Layer is declared on SpecificAssignmentData, the base class of TextData.
                TextParameter.Layer.Value = data.Layer;
            }

            TextParameter.Overlain .Value = data.Overlain;
            TextParameter.Underline .Value = data.Underline;
            TextParameter.UnderlinePen .Value = data.UnderlinePen;
            TextParameter.UnderlineToTextDistance .Value = data.UnderlineToTextDistance;
            TextParameter.UnderlineOverhang .Value = data.UnderlineOverhang;

            // In the three selection modes each field's Enabled state mirrors its Enable flag in
            // the data, so unchecked properties stay excluded.
            if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection) {
                TextData.TextWithTextManager .Enabled = data.EnableText;
                TextData.Angle .Enabled = data.EnableAngle;
                TextData.ReferencePoint .Enabled = data.EnableReferencePoint;

                TextParameter.TextPenSet.Font .Enabled = data.EnableFont;
                TextParameter.TextPenSet.Pen .Enabled = data.EnableTextPen;
                TextParameter.TextPenSet.Height .Enabled = data.EnableTextHeight;

                // In LayerSelection mode the layer field keeps its builder setting, and
                // data.EnableLayer is not applied.
                if (_mode != Mode.LayerSelection) {
                    TextParameter.Layer .Enabled = data.EnableLayer;
                    }

                TextParameter.Overlain .Enabled = data.EnableOverlain;
                TextParameter.Underline .Enabled = data.EnableUnderline;
                TextParameter.UnderlinePen .Enabled = data.EnableUnderlinePen;
                TextParameter.UnderlineToTextDistance .Enabled = data.EnableUnderlineToTextDistance;
                TextParameter.UnderlineOverhang .Enabled = data.EnableUnderlineOverhang;
                }
            }

        /// <summary>
        /// The reverse of SetFieldValues. Info fields are never written back, so TextNumber and the
        /// positions in data keep whatever they held.
        /// </summary>
        public void GetFieldValues(TextData data) {

            if (_mode != Mode.Input) {
                data.Text = TextData.TextWithTextManager .Value;
                }

            data.Angle = TextData.Angle .Value;
            data.ReferencePoint = TextData.ReferencePoint .Value;

            data.Font = (TextParameter.TextPenSet.Font .Value);
            data.TextPen = (TextParameter.TextPenSet.Pen .Value);
            data.TextHeight = (TextParameter.TextPenSet.Height .Value);

            if (_mode != Mode.Input) {
                data.Layer = TextParameter.Layer.Value;
                }
            
            data.Overlain = (TextParameter.Overlain .Value);
            data.Underline = (TextParameter.Underline .Value);
            data.UnderlinePen = (TextParameter.UnderlinePen .Value);
            data.UnderlineToTextDistance = (TextParameter.UnderlineToTextDistance .Value);
            data.UnderlineOverhang = (TextParameter.UnderlineOverhang .Value);

            if (_mode == Mode.Selection || _mode == Mode.GlobalCorrection || _mode == Mode.LayerSelection) {
                data.EnableText = (TextData.TextWithTextManager .Enabled);
                data.EnableAngle = (TextData.Angle .Enabled);
                data.EnableReferencePoint = (TextData.ReferencePoint .Enabled);

                data.EnableFont = (TextParameter.TextPenSet.Font .Enabled);
                data.EnableTextPen = (TextParameter.TextPenSet.Pen .Enabled);
                data.EnableTextHeight = (TextParameter.TextPenSet.Height .Enabled);

                // In LayerSelection mode EnableLayer in data is left untouched.
                if (_mode != Mode.LayerSelection) {
                    data.EnableLayer = (TextParameter.Layer .Enabled);
                    }

                data.EnableOverlain = (TextParameter.Overlain .Enabled);
                data.EnableUnderline = (TextParameter.Underline .Enabled);
                data.EnableUnderlinePen = (TextParameter.UnderlinePen .Enabled);
                data.EnableUnderlineToTextDistance = (TextParameter.UnderlineToTextDistance .Enabled);
                data.EnableUnderlineOverhang = (TextParameter.UnderlineOverhang .Enabled);
                }
            }

        /// <summary>
        /// Called from the Search action. Current values are passed in, Strakon fills the TextData
        /// from an identified text, and on success the fields are reloaded from it.
        /// </summary>
        public void GetOtherTextData() { 
            TextData textData = new TextData();
            GetFieldValues(textData);

            // The using block keeps the switch to Strakon input active only while the text is
            // being identified.
            using (new SwitchToStrakonInput()) {
                if (Strakon.GetTextDataWithIdent(ref textData)) {
                    // In Correction mode the number and position of the text being edited are
                    // kept, so only the other text's properties are taken over.
                    if (_mode == Mode.Correction) {
                        textData.TextNumber = (int)TextInfo.Number .Value;
                        textData.PositionX = TextInfo.PositionX .Value;
                        textData.PositionY = TextInfo.PositionY .Value;
                        }
                    
                    SetFieldValues(textData);
                    }
                }
            }
           
        #region Dialog Showing + Value Mapping
        /// <summary>
        /// Returns true only when the dialog ends with OK. Input mode reads and writes persisted
        /// settings and ignores data; every other mode loads from data and, on OK, writes the
        /// edited values back into the same object.
        /// </summary>
        public static bool ShowDialog(Mode mode, TextData data, string layerSetName = "") {
            TextCorrectionModel model = new TextCorrectionModel(mode, layerSetName);
            TextSettingsValueMapper mapper = new TextSettingsValueMapper(model);

            bool reloadValues = mode == Mode.Input;
            
            if (reloadValues) {
                mapper.GetValues();
                }
            else {
                model.SetFieldValues(data);
                }
            // Each call creates a new preview, and the model and mode-specific title go to the
            // Pure dialog style.
            bool okPressed = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, new TextCorrectionPreview(), null, 
                GetTitle(mode), "TextCorrection")==System.Windows.Forms.DialogResult.OK;

            if (okPressed) {
                if (reloadValues) {
                    mapper.PutValues();
                    }
                else {
                    model.GetFieldValues(data);
                    }
                
                return true;
                }
            else {
                return false;
                }
            }

        /// <summary>
        /// Returns an empty title for a value outside the six named modes, such as 0.
        /// </summary>
        private static string GetTitle(Mode mode) {
            string title = "";
            
            switch (mode) {
                case Mode.Input:
                    title = TextCorrectionStrings.TextSettings;
                    break;
                    
                case Mode.Selection:
                    title = TextCorrectionStrings.TextSelection;
                    break;
                    
                case Mode.Correction:
                    title = TextCorrectionStrings.TextCorrection;
                    break;

                case Mode.Show:
                    title = TextCorrectionStrings.TextInfo;
                    break;

                case Mode.GlobalCorrection:
                    title = TextCorrectionStrings.GlobalCorrection;
                    break;

                case Mode.LayerSelection:
                    title = TextCorrectionStrings.LayerSelection;
                    break;
                }

            return title;
            }

        /// <summary>
        /// Gives a fresh snapshot of the current field values; the preview uses it so it never
        /// changes caller data.
        /// </summary>
        internal TextData GetTextValues() {
            TextData textData = new TextData();
            GetFieldValues(textData);
            return textData;
            }
        #endregion Dialog Showing + Value Mapping
        #region ValueMapper
        /// <summary>
        /// Nested inside the model so it can reach the private field groups; it is used only for
        /// Input mode.
        /// </summary>
        public class TextSettingsValueMapper : StrakonValueMapper {
            private readonly TextCorrectionModel _model;

            public TextSettingsValueMapper(TextCorrectionModel model) {
                _model = model;
                }

            public override void PutValues() {
                // Overlain is stored outside the mapping list as an integer: -1 when checked and
                // -4711 when not. It is written before the base class stores the mapped values.
                int deckend = _model.TextParameter.Overlain.Value ? -1 : -4711;
                Settings.SetInt("TEXTE", "DECKEND", deckend);

                base.PutValues();
                }

            public override void GetValues() {
                // The mapped values load first. Overlain then becomes true unless GetInt's return
                // value equals -4711, the value PutValues writes for unchecked.
                base.GetValues();

                int deckend;
                int result = Settings.GetInt("TEXTE", "DECKEND", out deckend);
                _model.TextParameter.Overlain.Value = result != -4711;
                }

            /// <summary>
            /// Lazily yields one mapping per persisted field, each pairing a field with its storage
            /// key and a value converter. Overlain is missing here because it is handled by hand
            /// above.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings() {
                yield return Mapping(_model.TextData.Angle, SdbpodDat("TEXTE", "WINK"), Number);
                yield return Mapping(_model.TextData.ReferencePoint, SdbpodDat("TEXTE", "LAG"), IntNumber);
                yield return Mapping(_model.TextParameter.TextPenSet.Font, SdbpodDat("TEXTE", "TTYP"), IntNumber);
                yield return Mapping(_model.TextParameter.TextPenSet.Pen, SdbpodDat("TEXTE", "STI"), IntNumber);
                yield return Mapping(_model.TextParameter.TextPenSet.Height, SdbpodDat("TEXTE", "HOE"), Number);

                yield return Mapping(_model.TextParameter.Underline, SdbpodDat("TEXTE", "TUNTER"), BoolTo10);
                yield return Mapping(_model.TextParameter.UnderlinePen, SdbpodDat("TEXTE", "TUNTER_STI"), IntNumber);
                yield return Mapping(_model.TextParameter.UnderlineToTextDistance, SdbpodDat("TEXTE", "TUNTER_DY"), Number);
                yield return Mapping(_model.TextParameter.UnderlineOverhang, SdbpodDat("TEXTE", "TUNTER_DX"), Number);
                
                // These three use the StrasysVor store instead of SdbpodDat, each with an extra
                // string argument passed as it stands.
                yield return Mapping(_model.TextSettings.MinTextCharacters, StrasysVor("I*2__VAL", "TEXTBLO_AUTO_ZEICH", "80"), Number);
                yield return Mapping(_model.TextSettings.MinTextLines, StrasysVor("I*2__VAL", "TEXTBLO_AUTO_ZEIL", "5"), Number);
                yield return Mapping(_model.TextSettings.SortCurrentTexts, StrasysVor("L____VAL", "TEXTSPEICHER_V13", "0"), BoolTo10);
                }
            }
        #endregion ValueMapper
        }
    }
