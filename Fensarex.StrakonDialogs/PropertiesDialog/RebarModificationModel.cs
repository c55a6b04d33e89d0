/*
 * Builds and runs a properties dialog for editing reinforcement drawing settings held in an
 * AllSettings object, with HA, NA, EA and table sections, each shown only when its part of
 * AllSettings is non-null. The constructor first calls InitFields, whose shared builder creates
 * the dialog fields through out parameters, and only then copies stored values into them with the
 * Set methods. That order matters because the sub-fields of the illustration, point and table
 * holders stay null until the builder assigns them. Stored numbers carry an on/off flag in their
 * sign, and the field shows the magnitude. ShowDialog runs the dialog and, on OK, GetFieldValues
 * writes enabled fields back into the same AllSettings instance.
 */
using System;
using System.Drawing;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.SteelBarSetting;
using Fensarex.Util;
using Strings = Fensarex.StrakonDialogs.PropertiesDialog.RebarSettingsStrings;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{   
    /// <summary>
    /// Data model for RebarModificationDialog
    /// Contains Even more Helper Classes on the way
    /// </summary>
    public class RebarModificationModel : StrakonPropertiesModel
    {
        #region Public Member

        /// <summary>
        /// Text settings (font, pen, height) for the HA, NA and EA sections; when a section is
        /// built, the builder's out parameter replaces the matching initial instance, and a section
        /// that is not built keeps the one created here.
        /// </summary>
        public StrakonTextPenSet HAText = new StrakonTextPenSet();
        public StrakonTextPenSet NAText = new StrakonTextPenSet();
        public StrakonTextPenSet EAText = new StrakonTextPenSet();

        /// <summary>
        /// Holders for the pen, line type and representation fields of each section; the holder
        /// objects exist from construction, but their three fields stay null unless the matching
        /// Init method ran, so the Set and Get methods only touch them under the same conditions
        /// that decided whether they were built.
        /// </summary>
        public ReinforceIllustration HAIllustration = new ReinforceIllustration();
        public ReinforceIllustration NAIllustration = new ReinforceIllustration();
        public ReinforceIllustration EAIllustration = new ReinforceIllustration();

        /// <summary>
        /// Point symbol and pen fields for the NA section; their fields are only created when the
        /// NA data has a non-zero NrPenPunktDarst.
        /// </summary>
        public NAPointIllustration NAPoint = new NAPointIllustration();

        //Table
        public ReinforceTable EATabelle = new ReinforceTable();

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the fields for every non-null section and then loads the stored values into them;
        /// withCheckBoxes is passed to every field and decides whether the user can switch it off.
        /// </summary>
        public RebarModificationModel(AllSettings AllAttributes, bool withCheckBoxes)
        {
            InitFields(AllAttributes, withCheckBoxes);

            // Each Set method dereferences fields that InitFields creates only for a non-null
            // section, so these checks have to match the ones in InitFields.
            if (AllAttributes.HA != null)
                SetHAAttributesFields(AllAttributes.HA);

            if (AllAttributes.NA != null)
                SetNAAttributesFields(AllAttributes.NA);

            if (AllAttributes.EA != null)
                SetEAAttributesFields(AllAttributes.EA);

            if (AllAttributes.TAB != null)
                setTABAttributeFields(AllAttributes.TAB);
        }
        #endregion

        #region Options
        /// <summary>
        /// The numeric values equal the DarstArt codes that the Set methods read and GetFieldValues
        /// writes, so renumbering them changes what is stored.
        /// </summary>
        public enum ReinforcementRepresentation
        {
            Standard = 0,
            OnetoOne = 1,
            Round = 2
        }

        /// <summary>
        /// Option list for the representation kind, pairing a display label and an image with each
        /// value; a new list is built on every call, so the HA, NA and EA fields each receive their
        /// own instance.
        /// </summary>
        static ListFieldOptions<ReinforcementRepresentation> GetRepresentationOptions()
        {
            return new ListFieldOptions<ReinforcementRepresentation>
            {
                { Strings.Standard, ReinforcementSettingsImages.FullsizeStd, ReinforcementRepresentation.Standard},
                { Strings.OneToOne, ReinforcementSettingsImages.Fullsize1To1, ReinforcementRepresentation.OnetoOne},
                { Strings.BarRepresentationBent, ReinforcementSettingsImages.FullsizeRnd, ReinforcementRepresentation.Round}
            };
        }

        /// <summary>
        /// These values are used directly as PunktTyp codes: SetNAAttributesFields casts the
        /// magnitude of PunktTyp to this enum and GetFieldValues casts back to int, so 0 is Empty
        /// and 1 to 10 are the symbols in the declared order.
        /// </summary>
        public enum ReinforcementNAPoint
        {
            Full = 1,
            Half = 2,
            QuarterOne = 3,
            QuarterTwo = 4,
            QuarterThree = 5,
            QuarterFour = 6,
            HalfAndQuarter = 7,
            Cross = 8,
            DoubleCircle = 9,
            FullDoubleCircle = 10,
            Empty = 0
        }

        /// <summary>
        /// Option list for the NA point symbol in display order; Empty is listed last although its
        /// value is 0, since list order and enum values are independent, and several labels are
        /// literal fractions rather than entries from the strings resource.
        /// </summary>
        static ListFieldOptions<ReinforcementNAPoint> GetNAPointOptions()
        {
            return new ListFieldOptions<ReinforcementNAPoint>
            {
                { Strings.Full, RebarSettingsImages.Repr01, ReinforcementNAPoint.Full},
                { "1/2", RebarSettingsImages.Repr02, ReinforcementNAPoint.Half},
                { "1/4-1", RebarSettingsImages.Repr03, ReinforcementNAPoint.QuarterOne},
                { "1/4-2", RebarSettingsImages.Repr04, ReinforcementNAPoint.QuarterTwo},
                { "1/4-3", RebarSettingsImages.Repr05, ReinforcementNAPoint.QuarterThree},
                { "1/4-4", RebarSettingsImages.Repr06, ReinforcementNAPoint.QuarterFour},
                { "2/4", RebarSettingsImages.Repr07, ReinforcementNAPoint.HalfAndQuarter},
                { Strings.Cross, RebarSettingsImages.Repr08, ReinforcementNAPoint.Cross},
                { Strings.DoubleCircle, RebarSettingsImages.Repr09, ReinforcementNAPoint.DoubleCircle},
                { Strings.FilledDoubleCircle, RebarSettingsImages.Repr10, ReinforcementNAPoint.FullDoubleCircle},
                { Strings.Empty, RebarSettingsImages.Repr11, ReinforcementNAPoint.Empty }
            };
        }

        #endregion

        #region Sub Classes
        /// <summary>
        /// Groups the three line-related fields shown in one section; HA, NA and EA each own an
        /// instance.
        /// </summary>
        public class ReinforceIllustration
        {
            public StrakonPenField Pen;
            public StrakonLineTypeField Linetyp;
            public ListField<ReinforcementRepresentation> RepresentationKind;
        }

        /// <summary>
        /// Groups the symbol and pen fields for the point drawn in the NA section.
        /// </summary>
        public class NAPointIllustration
        {
            public ListField<ReinforcementNAPoint> Symbol;
            public StrakonPenField Pen;
        }

        /// <summary>
        /// Groups the table section's fields: a font, pen and height for the entries, plus pens for
        /// the border and the dividing lines.
        /// </summary>
        public class ReinforceTable
        {
            public StrakonPenField PenSurround;
            public StrakonPenField PenSeparationLines;
            public StrakonPenField PenTabText;
            public StrakonFontField FontTabText;
            public NumberField HeightTabText;
        }
        #endregion

        /// <summary>
        /// Adds the HA root category with a text sub category and a representation sub category;
        /// HAText and the three HAIllustration fields are assigned by the builder through out
        /// parameters, so they exist only after this call.
        /// </summary>
        public void InitHAFields(StrakonPropertiesModelBuilder builder, bool withCheckBoxes)
        {
            builder.RootCategory(Strings.MainView).WithHelpImage(HelpImageId.reinforcementHA);

            builder.SubCategory(Strings.ReinforcementText);
            builder.StrakonTextPenSet(out HAText,
                Strings.Font,   RebarSettingsStrings.ReinforcementText_Font_help,
                Strings.Pen,    RebarSettingsStrings.ReinforcementText_Pen_help,
                Strings.Height, RebarSettingsStrings.ReinforcementText_Height_help, Unit.Millimeter);
            // Applies the checkbox flag to all three parts of the text set at once, the same flag
            // the single fields below receive.
            HAText.SetCanBeDisabledManually(withCheckBoxes, withCheckBoxes, withCheckBoxes);

            builder.SubCategory(Strings.Representation);
            builder.StrakonPenField(out HAIllustration.Pen, Strings.Pen, RebarSettingsStrings.Pen_help).WithCanBeDisabledManually(withCheckBoxes);
            builder.StrakonLineTypeField(out HAIllustration.Linetyp, Strings.LineType, RebarSettingsStrings.LineType_help).WithCanBeDisabledManually(withCheckBoxes);
            builder.ListField(out HAIllustration.RepresentationKind, Strings.FullSize, RebarSettingsStrings.FullSize_help, GetRepresentationOptions()).WithCanBeDisabledManually(withCheckBoxes);
        }

        /// <summary>
        /// Adds the NA root category; eisen and point decide whether the rebar and point groups
        /// exist, and InitFields derives them from the same NA data that SetNAAttributesFields and
        /// GetFieldValues check later, so a group skipped here is skipped there too.
        /// </summary>
        public void InitNAFields(StrakonPropertiesModelBuilder builder, bool eisen, bool point, bool withCheckBoxes)
        {
            builder.RootCategory(Strings.CountView).WithHelpImage(HelpImageId.reinforcementHA);

            builder.SubCategory(Strings.ReinforcementText);
            builder.StrakonTextPenSet(out NAText,
                Strings.Font,   RebarSettingsStrings.ReinforcementText_Font_help,
                Strings.Pen,    RebarSettingsStrings.ReinforcementText_Pen_help,
                Strings.Height, RebarSettingsStrings.ReinforcementText_Height_help, Unit.Millimeter);
            NAText.SetCanBeDisabledManually(withCheckBoxes, withCheckBoxes, withCheckBoxes);


            builder.SubCategory(Strings.Representation);
            // Without rebar data the pen, line type and representation fields of NAIllustration
            // are not created and stay null.
            if(eisen)
            {
                builder.SubSubCategory(Strings.Rebar);
                builder.StrakonPenField(out NAIllustration.Pen, Strings.Pen, RebarSettingsStrings.Pen_help).WithCanBeDisabledManually(withCheckBoxes);
                builder.StrakonLineTypeField(out NAIllustration.Linetyp, Strings.LineType, RebarSettingsStrings.LineType_help).WithCanBeDisabledManually(withCheckBoxes);
                builder.ListField(out NAIllustration.RepresentationKind, Strings.FullSize, RebarSettingsStrings.FullSize_help, GetRepresentationOptions()).WithCanBeDisabledManually(withCheckBoxes);
            }
            // The point group is added after the rebar group, so with both flags set both follow
            // the same representation sub category.
            if(point)
            {
                builder.SubSubCategory(Strings.Point);
                builder.ListField(out NAPoint.Symbol, Strings.Symbol, RebarSettingsStrings.Point_Symbol_help, GetNAPointOptions()).WithCanBeDisabledManually(withCheckBoxes);
                builder.StrakonPenField(out NAPoint.Pen, Strings.Pen, RebarSettingsStrings.Pen_help).WithCanBeDisabledManually(withCheckBoxes);
            }
        }

        /// <summary>
        /// Adds the EA root category; unlike the NA case, the text and representation fields are
        /// built whatever parts of the EA data are present.
        /// </summary>
        public void InitEAFields(StrakonPropertiesModelBuilder builder, bool withCheckBoxes)
        {
            builder.RootCategory(Strings.BarRepresentation).WithHelpImage(HelpImageId.reinforcementHA);

            builder.SubCategory(Strings.ReinforcementText);
            builder.StrakonTextPenSet(out EAText,
                Strings.Font,   RebarSettingsStrings.ReinforcementText_Font_help,
                Strings.Pen,    RebarSettingsStrings.ReinforcementText_Pen_help,
                Strings.Height, RebarSettingsStrings.ReinforcementText_Height_help, Unit.Millimeter);
            EAText.SetCanBeDisabledManually(withCheckBoxes, withCheckBoxes, withCheckBoxes);


            builder.SubCategory(Strings.Representation);
            builder.StrakonPenField(out EAIllustration.Pen, Strings.Representation, RebarSettingsStrings.Pen_help).WithCanBeDisabledManually(withCheckBoxes);
            builder.StrakonLineTypeField(out EAIllustration.Linetyp, Strings.LineType, RebarSettingsStrings.LineType_help).WithCanBeDisabledManually(withCheckBoxes);
            builder.ListField(out EAIllustration.RepresentationKind, Strings.FullSize, RebarSettingsStrings.FullSize_help, GetRepresentationOptions()).WithCanBeDisabledManually(withCheckBoxes);
        }

        /// <summary>
        /// Unlike the other Init methods, this opens no root category of its own and only adds a
        /// sub category with the table fields.
        /// </summary>
        public void InitTabFields(StrakonPropertiesModelBuilder builder, bool withCheckBoxes)
        {
            builder.SubCategory(Strings.BrTable);
            builder.StrakonFontField(out EATabelle.FontTabText, Strings.FontListEntries, RebarSettingsStrings.FontListEntries_help, false, false).WithCanBeDisabledManually(withCheckBoxes);
            builder.StrakonPenField(out EATabelle.PenTabText, Strings.PenListEntries, RebarSettingsStrings.PenListEntries_help).WithCanBeDisabledManually(withCheckBoxes);
            // The height accepts any non-negative millimetre value with two decimal places; the
            // loader passes the stored height through Math.Abs first, so a negative stored height
            // still lands inside this range.
            builder.NumberField(out EATabelle.HeightTabText, Strings.Height, RebarSettingsStrings.HeightListEntries_help).WithUnit(Unit.Millimeter).WithRange(0, double.MaxValue).WithDecimalPlaces(2).WithCanBeDisabledManually(withCheckBoxes);
            builder.StrakonPenField(out EATabelle.PenSurround, Strings.PenBorder, RebarSettingsStrings.PenBorder_help).WithCanBeDisabledManually(withCheckBoxes);
            builder.StrakonPenField(out EATabelle.PenSeparationLines, Strings.PenDividingLines, RebarSettingsStrings.PenDividingLines_help).WithCanBeDisabledManually(withCheckBoxes);
        }

        //Necessary for the first launch of the dialog. There is made a difference between withCheckBoxes, because during the first launch of the dialog, 
        //there is no need of checkboxes for activiting diffrent fields.
        public void InitFields(AllSettings allAttributes, bool withCheckBoxes)
        {
            // One builder is shared by all four Init calls, so the sections appear in the order
            // HA, NA, EA, table, and any section whose data is null is left out entirely.
            StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

            if (allAttributes.HA != null)
                InitHAFields(builder, withCheckBoxes);

            if (allAttributes.NA != null)
                InitNAFields(builder, allAttributes.NA.Darst != null, allAttributes.NA.NrPenPunktDarst != 0, withCheckBoxes); //Darst = null ? Eisen per default ausblenden! : NrPenPunktDarst gibt wert ungleich 0 wenn "Punkt zeichnen" aktiviert ist

            if (allAttributes.EA != null)
                InitEAFields(builder, withCheckBoxes);

            if (allAttributes.TAB != null)
                InitTabFields(builder, withCheckBoxes);
        }

        /// <summary>
        /// Copies HA values into the fields by decoding the sign: a positive stored number enables
        /// the field, zero or negative disables it, and the field shows the magnitude; for example
        /// a pen of -3 gives a disabled field showing 3, and a pen of 0 a disabled field showing 0.
        /// </summary>
        public void SetHAAttributesFields(HAAttributes HAattribs)
        {
            if (HAText != null)
            {
                HAText.Font.Enabled = HAattribs.BewText.FontIndex > 0;
                HAText.Font.Value = Math.Abs(HAattribs.BewText.FontIndex);

                HAText.Pen.Enabled = HAattribs.BewText.Pen > 0;
                HAText.Pen.Value = Math.Abs(HAattribs.BewText.Pen);

                HAText.Height.Enabled = HAattribs.BewText.Height > 0.0;
                HAText.Height.Value = Math.Abs(HAattribs.BewText.Height);
            }

            if (HAIllustration != null)
            {
                HAIllustration.Pen.Enabled = HAattribs.Darst.Pen > 0;
                HAIllustration.Pen.Value = Math.Abs(HAattribs.Darst.Pen);

                HAIllustration.Linetyp.Enabled = HAattribs.Darst.Linetype > 0;
                HAIllustration.Linetyp.Value = Math.Abs(HAattribs.Darst.Linetype);

                // The representation code is tested with >= 0, so code 0 (Standard) counts as
                // enabled, whereas for pens, line types, fonts and heights a zero means disabled.
                HAIllustration.RepresentationKind.Enabled = HAattribs.DarstArt >= 0;
                // The magnitude picks the enum value; any code beyond 2, for example 5 or -7,
                // falls back to Standard, with -7 also disabling the field.
                switch (Math.Abs(HAattribs.DarstArt))
                {
                    case 0:
                        HAIllustration.RepresentationKind.Value = ReinforcementRepresentation.Standard;
                        break;
                    case 1:
                        HAIllustration.RepresentationKind.Value = ReinforcementRepresentation.OnetoOne;
                        break;
                    case 2:
                        HAIllustration.RepresentationKind.Value = ReinforcementRepresentation.Round;
                        break;
                    default:
                        HAIllustration.RepresentationKind.Value = ReinforcementRepresentation.Standard;
                        break;
                }
            }
        }

        /// <summary>
        /// Same decoding as for HA, except that the rebar and point groups are only loaded when the
        /// NA data has them, matching the eisen and point flags from InitFields.
        /// </summary>
        public void SetNAAttributesFields(NAAttributes NAattribs)
        {
            if (NAText != null)
            {
                NAText.Font.Enabled = NAattribs.BewText.FontIndex > 0;
                NAText.Font.Value = Math.Abs(NAattribs.BewText.FontIndex);

                NAText.Pen.Enabled = NAattribs.BewText.Pen > 0;
                NAText.Pen.Value = Math.Abs(NAattribs.BewText.Pen);

                NAText.Height.Enabled = NAattribs.BewText.Height > 0.0;
                NAText.Height.Value = Math.Abs(NAattribs.BewText.Height);
            }

            if (NAIllustration != null && NAattribs.Darst != null)
            {
                NAIllustration.Pen.Enabled = NAattribs.Darst.Pen > 0;
                NAIllustration.Pen.Value = Math.Abs(NAattribs.Darst.Pen);

                NAIllustration.Linetyp.Enabled = NAattribs.Darst.Linetype > 0;
                NAIllustration.Linetyp.Value = Math.Abs(NAattribs.Darst.Linetype);

                NAIllustration.RepresentationKind.Enabled = NAattribs.DarstArt >= 0;
                switch (Math.Abs(NAattribs.DarstArt))
                {
                    case 0:
                        NAIllustration.RepresentationKind.Value = ReinforcementRepresentation.Standard;
                        break;
                    case 1:
                        NAIllustration.RepresentationKind.Value = ReinforcementRepresentation.OnetoOne;
                        break;
                    case 2:
                        NAIllustration.RepresentationKind.Value = ReinforcementRepresentation.Round;
                        break;
                    default:
                        NAIllustration.RepresentationKind.Value = ReinforcementRepresentation.Standard;
                        break;
                }
            }

            // A zero NrPenPunktDarst means the point fields were not built, so the block is
            // skipped; a negative value still enters it and yields a disabled pen field showing
            // the magnitude.
            if(NAPoint != null && NAattribs.NrPenPunktDarst != 0)
            {
                NAPoint.Symbol.Enabled = NAattribs.PunktTyp >= 0;
                // The magnitude of PunktTyp is cast straight to the enum; for example PunktTyp -3
                // gives a disabled field set to QuarterOne.
                NAPoint.Symbol.Value = (ReinforcementNAPoint)Math.Abs(NAattribs.PunktTyp);

                NAPoint.Pen.Enabled = NAattribs.NrPenPunktDarst > 0;
                NAPoint.Pen.Value = Math.Abs(NAattribs.NrPenPunktDarst);
            }
        }

        /// <summary>
        /// EA decoding follows the HA pattern, but the text fields are only loaded when BewText
        /// exists; otherwise they keep the state the builder gave them.
        /// </summary>
        public void SetEAAttributesFields(EAAttributes EAattribs)
        {
            if (EAText != null)
            {
                if (EAattribs.BewText !=  null) //if the "Stabdarstellung" checkbox is not enabled, the textinfos are not included in the methoddata. Using the checkboxes doesn't change this fact.
                {
                    EAText.Font.Enabled = EAattribs.BewText.FontIndex > 0;
                    EAText.Font.Value = Math.Abs(EAattribs.BewText.FontIndex); 

                    EAText.Pen.Enabled = EAattribs.BewText.Pen > 0;
                    EAText.Pen.Value = Math.Abs(EAattribs.BewText.Pen);

                    EAText.Height.Enabled = EAattribs.BewText.Height > 0.0;
                    EAText.Height.Value = Math.Abs(EAattribs.BewText.Height);
                }

                // EA Darst is dereferenced without a null check, so EA data must carry a Darst
                // whenever EA is present.
                if (EAIllustration != null)
                {
                    EAIllustration.Pen.Enabled = EAattribs.Darst.Pen > 0;
                    EAIllustration.Pen.Value = Math.Abs(EAattribs.Darst.Pen);

                    EAIllustration.Linetyp.Enabled = EAattribs.Darst.Linetype > 0;
                    EAIllustration.Linetyp.Value = Math.Abs(EAattribs.Darst.Linetype);

                    EAIllustration.RepresentationKind.Enabled = EAattribs.DarstArt >= 0;
                    switch (Math.Abs(EAattribs.DarstArt))
                    {
                        case 0:
                            EAIllustration.RepresentationKind.Value = ReinforcementRepresentation.Standard;
                            break;
                        case 1:
                            EAIllustration.RepresentationKind.Value = ReinforcementRepresentation.OnetoOne;
                            break;
                        case 2:
                            EAIllustration.RepresentationKind.Value = ReinforcementRepresentation.Round;
                            break;
                        default:
                            EAIllustration.RepresentationKind.Value = ReinforcementRepresentation.Standard;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Loads the table fields only when TabText exists; the two line pens are stored on
        /// TabAttributes itself but are skipped as well when TabText is null, so in that case the
        /// whole table section keeps its builder state.
        /// </summary>
        public void setTABAttributeFields(TabAttributes tabAttribs)
        {
            if (EATabelle != null && tabAttribs.TabText != null)
            {
                EATabelle.FontTabText.Enabled = tabAttribs.TabText.FontIndex > 0;
                EATabelle.FontTabText.Value = Math.Abs(tabAttribs.TabText.FontIndex);

                EATabelle.PenTabText.Enabled = tabAttribs.TabText.Pen > 0;
                EATabelle.PenTabText.Value = Math.Abs(tabAttribs.TabText.Pen);

                EATabelle.HeightTabText.Enabled = tabAttribs.TabText.Height > 0.0;
                EATabelle.HeightTabText.Value = Math.Abs(tabAttribs.TabText.Height);

                // The border and dividing-line pens follow the same sign rule; for example
                // NrPenTabUm -2 gives a disabled field showing 2.
                EATabelle.PenSurround.Enabled = tabAttribs.NrPenTabUm > 0;
                EATabelle.PenSurround.Value = Math.Abs(tabAttribs.NrPenTabUm);

                EATabelle.PenSeparationLines.Enabled = tabAttribs.NrPenTabTrennL > 0;
                EATabelle.PenSeparationLines.Value = Math.Abs(tabAttribs.NrPenTabTrennL);
            }
        }

        /// <summary>
        /// Writes the edited values back into the given settings in place, section by section; only
        /// enabled fields are written, so a field left switched off keeps the stored number, sign
        /// included. It must receive settings with the same non-null sections as the ones the model
        /// was built from, because it reads fields that exist only for those sections.
        /// </summary>
        public void GetFieldValues(AllSettings AllAttribute)
        {
            if (AllAttribute.HA != null)
            {
                HAAttributes HAAttributes = AllAttribute.HA;
                // Example: a stored pen of -1 loads as disabled; if it stays off, -1 stays in the
                // settings, and if the user enables it, the field value, say 1, replaces -1.
                if (HAText.Pen.Enabled) HAAttributes.BewText.Pen = HAText.Pen.Value;
                if (HAText.Font.Enabled) HAAttributes.BewText.FontIndex = HAText.Font.Value;
                if (HAText.Height.Enabled) HAAttributes.BewText.Height = HAText.Height.Value;

                if (HAIllustration.Pen.Enabled) HAAttributes.Darst.Pen = HAIllustration.Pen.Value;
                if (HAIllustration.Linetyp.Enabled) HAAttributes.Darst.Linetype = HAIllustration.Linetyp.Value;

                // Maps the enum back to code 0, 1 or 2; the default branch writes 0, the same code
                // as Standard.
                if (HAIllustration.RepresentationKind.Enabled)
                {
                    switch (HAIllustration.RepresentationKind.Value)
                    {
                        case ReinforcementRepresentation.Standard:
                            HAAttributes.DarstArt = 0;
                            break;
                        case ReinforcementRepresentation.OnetoOne:
                            HAAttributes.DarstArt = 1;
                            break;
                        case ReinforcementRepresentation.Round:
                            HAAttributes.DarstArt = 2;
                            break;
                        default:
                            HAAttributes.DarstArt = 0;
                            break;
                    }
                }
            }
            if (AllAttribute.NA != null)
            {
                NAAttributes NAAttributes = AllAttribute.NA;
                if(NAText != null)
                {
                    if (NAText.Pen.Enabled) NAAttributes.BewText.Pen = NAText.Pen.Value;
                    if (NAText.Font.Enabled) NAAttributes.BewText.FontIndex = NAText.Font.Value;
                    if (NAText.Height.Enabled) NAAttributes.BewText.Height = NAText.Height.Value;
                }

                if(NAIllustration != null)
                {
                    // Guarded by the same Darst check that decided whether these fields were built
                    // and loaded.
                    if(NAAttributes.Darst != null)
                    {
                        if (NAIllustration.Pen.Enabled) NAAttributes.Darst.Pen = NAIllustration.Pen.Value;
                        if (NAIllustration.Linetyp.Enabled) NAAttributes.Darst.Linetype = NAIllustration.Linetyp.Value;

                        if (NAIllustration.RepresentationKind.Enabled)
                        {
                            switch (NAIllustration.RepresentationKind.Value)
                            {
                                case ReinforcementRepresentation.Standard:
                                    NAAttributes.DarstArt = 0;
                                    break;
                                case ReinforcementRepresentation.OnetoOne:
                                    NAAttributes.DarstArt = 1;
                                    break;
                                case ReinforcementRepresentation.Round:
                                    NAAttributes.DarstArt = 2;
                                    break;
                                default:
                                    NAAttributes.DarstArt = 0;
                                    break;
                            }
                        }
                    }
                    

                    // Tested against the stored NrPenPunktDarst before the next line may overwrite
                    // it, so the decision uses the value the point fields were built from.
                    if (NAPoint != null && NAAttributes.NrPenPunktDarst != 0)
                    {
                        if (NAPoint.Pen.Enabled) NAAttributes.NrPenPunktDarst = NAPoint.Pen.Value;
                        // The symbol is stored as its enum number, so choosing Empty writes 0.
                        if (NAPoint.Symbol.Enabled) NAAttributes.PunktTyp = (int)NAPoint.Symbol.Value;
                    }
                }
            }
            if (AllAttribute.EA != null)
            {
                EAAttributes EAAttributes = AllAttribute.EA;
                // Matches the BewText check in SetEAAttributesFields, so text fields that were
                // built but never loaded are not written back.
                if (EAAttributes.BewText != null)
                {
                    if (EAText.Pen.Enabled) EAAttributes.BewText.Pen = EAText.Pen.Value;
                    if (EAText.Font.Enabled) EAAttributes.BewText.FontIndex = EAText.Font.Value;
                    if (EAText.Height.Enabled) EAAttributes.BewText.Height = EAText.Height.Value;
                }

                // Like the loader, this relies on EA Darst being non-null.
                if (EAIllustration.Pen.Enabled) EAAttributes.Darst.Pen = EAIllustration.Pen.Value;
                if (EAIllustration.Linetyp.Enabled) EAAttributes.Darst.Linetype = EAIllustration.Linetyp.Value;

                if (EAIllustration.RepresentationKind.Enabled)
                {
                    switch (EAIllustration.RepresentationKind.Value)
                    {
                        case ReinforcementRepresentation.Standard:
                            EAAttributes.DarstArt = 0;
                            break;
                        case ReinforcementRepresentation.OnetoOne:
                            EAAttributes.DarstArt = 1;
                            break;
                        case ReinforcementRepresentation.Round:
                            EAAttributes.DarstArt = 2;
                            break;
                        default:
                            EAAttributes.DarstArt = 0;
                            break;
                    }
                }
            }
            // Table values are written back independently of EA, just as the table fields are
            // built independently of EA. As in setTABAttributeFields, a missing TabText leaves
            // every table value, the two pens included, as it was.
            if (AllAttribute.TAB != null)
            {
                TabAttributes TabAttributes = AllAttribute.TAB;
                if (TabAttributes.TabText != null)
                {
                    if (EATabelle.PenSeparationLines.Enabled) TabAttributes.NrPenTabTrennL = EATabelle.PenSeparationLines.Value;
                    if (EATabelle.PenSurround.Enabled) TabAttributes.NrPenTabUm = EATabelle.PenSurround.Value;

                    if (EATabelle.FontTabText.Enabled) TabAttributes.TabText.FontIndex = EATabelle.FontTabText.Value;
                    if (EATabelle.HeightTabText.Enabled) TabAttributes.TabText.Height = EATabelle.HeightTabText.Value;
                    if (EATabelle.PenTabText.Enabled) TabAttributes.TabText.Pen = EATabelle.PenTabText.Value;
                }
            }
        }

        /// <summary>
        /// Only forwards to the base class; this model adds no reaction of its own to field
        /// updates.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
        }

        /// <summary>
        /// Builds the model from the settings, shows it and, on OK, copies the edited values back
        /// into the same settings object; it returns true only in that case, and for any other
        /// result the settings stay as they were, since building the model only reads them.
        /// </summary>
        public static bool ShowDialog(AllSettings AllAttributes, bool withCheckBoxes)
        {
            RebarModificationModel model = new RebarModificationModel(AllAttributes, withCheckBoxes);

            // Test passes the same string key, with a literal title instead of the localized one.
            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, Strings.RebarSettings, "RebarCvModificationDialog", false) == System.Windows.Forms.DialogResult.OK)
            {
                model.GetFieldValues(AllAttributes);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills every section with sample values, some of them negative so disabled fields show
        /// up, then opens the dialog with checkboxes; edits go back only into this local sample.
        /// </summary>
        public static void Test()
        {
            AllSettings allAttributes = new AllSettings();
            //Set Testvalues for allAttributes
            HAAttributes hAAttributes = new HAAttributes();
            hAAttributes.BewText = new TextAttrib();
            // A pen of -1 loads as a disabled text pen showing 1.
            hAAttributes.BewText.Pen = -1;
            hAAttributes.BewText.FontIndex = 4;
            hAAttributes.BewText.Height = 2.5;
            hAAttributes.Darst = new LineAttrib();
            hAAttributes.Darst.Linetype = 1;
            hAAttributes.Darst.Pen = 2;
            hAAttributes.DarstArt = 0;
            allAttributes.HA = hAAttributes;

            NAAttributes nAAttributes = new NAAttributes();
            nAAttributes.BewText = new TextAttrib();
            nAAttributes.BewText.Pen = 5;
            // FontIndex -8 loads as a disabled font field showing 8; the point group is built
            // because NrPenPunktDarst is 4, and PunktTyp 1 selects Full.
            nAAttributes.BewText.FontIndex = -8;
            nAAttributes.BewText.Height = 0.25;
            nAAttributes.Darst = new LineAttrib();
            nAAttributes.Darst.Linetype = 1;
            nAAttributes.Darst.Pen = 3;
            nAAttributes.DarstArt = 1;
            nAAttributes.NrPenPunktDarst = 4;
            nAAttributes.PunktTyp = 1;
            allAttributes.NA = nAAttributes;

            EAAttributes EAattributes = new EAAttributes();
            EAattributes.BewText = new TextAttrib();
            EAattributes.BewText.Pen = 4;
            EAattributes.BewText.FontIndex = 12;
            EAattributes.BewText.Height = 0.3;
            EAattributes.Darst = new LineAttrib();
            EAattributes.Darst.Linetype = 3;
            EAattributes.Darst.Pen = 6;
            // DarstArt 2 loads as Round.
            EAattributes.DarstArt = 2;
            allAttributes.EA = EAattributes;

            TabAttributes TabAttribute = new TabAttributes();
            TabAttribute.TabText = new TextAttrib();
            TabAttribute.TabText.Pen = 7;
            TabAttribute.TabText.Height = 2.8;
            TabAttribute.TabText.FontIndex = 53;
            TabAttribute.NrPenTabUm = 2;
            TabAttribute.NrPenTabTrennL = 1;
            allAttributes.TAB = TabAttribute;

            bool withCheckoxes = true;

            // The model is built the same way ShowDialog builds it, so the sequence below
            // exercises the constructor, the dialog and GetFieldValues together.
            RebarModificationModel model = new RebarModificationModel(allAttributes, withCheckoxes);

            if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, "Stabstahl", "RebarCvModificationDialog", false) == System.Windows.Forms.DialogResult.OK)
            {
                model.GetFieldValues(allAttributes);
            }
        }
    }
}
