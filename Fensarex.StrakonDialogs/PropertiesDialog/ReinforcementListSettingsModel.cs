/*
 * Builds a properties dialog for reinforcement list settings, fills its fields from stored
 * settings, and writes them back only when the user closes the dialog with OK. The static
 * ShowDialog creates the model for a Mode, which decides whether every category or only the flat
 * steel category is built. A nested value mapper then loads the values, the dialog runs, and the
 * same mapper saves them. Most fields pair one-to-one with stored keys through GetMappings.
 * Several mesh and drawing-list flags are instead packed into one space-separated integer list
 * under a single profile key, which PutValues encodes and GetValues decodes. UpdateModel enables,
 * disables or forces dependent bending shape fields as the user edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;
using Object = System.Object;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class ReinforcementListSettingsModel : StrakonPropertiesModel
    {
        /// <summary>
        /// Chooses how much of the dialog is built and persisted: AllSettings covers every
        /// category, OnlyFlatSteelSettings only flat steel. InitFields, GetMappings, PutValues,
        /// GetValues and UpdateModel all test this same value, so a field is only read or written
        /// in the mode that creates it.
        /// </summary>
        public enum Mode
        {
            AllSettings = 1,
            OnlyFlatSteelSettings = 2
        }

        /// <summary>
        /// Fields of the general settings category; ListHeaders is constructed directly with its
        /// category instead of through the builder, and DiameterGroups is created by the builder
        /// with the rebar schedule group type.
        /// </summary>
        public class GeneralSettingsFields
        {
            public ListHeadersField ListHeaders;
            public DiameterGroupField DiameterGroups;
        }

        /// <summary>
        /// Fields of the summary lists category; every field here is paired with a key in the
        /// BEWLIS section by GetMappings, and each pen set contributes two pairings, its pen and
        /// its text height.
        /// </summary>
        public class SummaryListsFields
        {
            public StrakonPenSet Header;
            public StrakonPenSet ColumnHeader;
            public StrakonPenSet Entries;

            public StrakonPenField BorderPen;
            public StrakonPenField SeparatorPen;

            public NumberField ListWidth;
            public NumberField ListAngle;

            public ListField<int> ReferencePoint;
            public ListField<int> Divisions;

            public BoolField IndividualSums;
            public BoolField DiameterGroups;
            public BoolField MeshListOnlyWithExcerpt;
            public BoolField AdditionalSpecialMeshName;
            public BoolField AdditionalMeshWeight;
        }

        /// <summary>
        /// DiameterGroupSum, BendingLine and BendingShape have no entry in GetMappings; they are
        /// stored as entries 0, 2 and 4 of the packed STAHL_DRSARS list. Every other field of this
        /// group is paired with its own key.
        /// </summary>
        public class DetailedDrawingListsFields
        {
            public ListField<int> LengthUnit;
            public BoolField TableVariableWithMaximumLength;
            public BoolField ShowAdditionalTexts;
            
            public StrakonPenField ThickFormPen;
            public StrakonPenField ThickTextsPen;
            public StrakonPenField ThickSketchesPen;
            public StrakonPenField ThinFormPen;
            public StrakonPenField ThinTextsPen;
            public StrakonPenField ThinSketchesPen;
            
            public ListField<int> Divisions;
            
            public BoolField DiameterGroupSum;
            public NumberField TextHeightDimension;
            public StrakonFontField ListTextFont;
            
            public BoolField OutputNetWeight;
            public BoolField BendingLine;
            public BoolField BendingShape;
        }
        
        /// <summary>
        /// Only TableForVariableLengths has its own key; the other eight flags are encoded into
        /// entries 2, 3 and 7 of the packed STAHL_DRSARS list by PutValues and decoded by
        /// GetValues.
        /// </summary>
        public class DetailedOutputListsFields
        {
            public BoolField TableForVariableLengths;
            public BoolField StandardMeshesBendingList;
            public BoolField StandardMeshesDivideOnSteelGrades;
            public BoolField SpecialMeshesBendingList;
            public BoolField MeshLayoutInExternList;
            public BoolField SpecialMeshesDivideOnSteelGrades;
            public BoolField IndividualSums;
            public BoolField GroupSums;
            public BoolField MeshesDivideOnSteelGrades;
        }
        
        /// <summary>
        /// Fields of the bending shapes category, paired with keys in the DIN1356 section;
        /// UpdateModel ties BendingShapeRecognition, NameForSpecialShapes, Divisions, LengthUnit
        /// and RoundTo together.
        /// </summary>
        public class BendingShapesFields
        {
            public StrakonPenSet ColumnHeader;
            public StrakonPenSet Entries;

            public StrakonPenField BorderPen;
            public StrakonPenField SeparatorPen;

            public NumberField ListWidth;
            public NumberField ListAngle;

            public ListField<int> ReferencePoint;
            public ListField<int> Divisions;
            public ListField<int> Spaces;
            
            public ListField<int> LengthUnit;
            public ListField<int> RoundTo;
            public ListField<int> BendingShapeRecognition;
            public ListField<int> NameForSpecialShapes;
            public BoolField EntryInColumnZ;
            public NumberField StirrupRecognitionLength;
            public ListField<int> MaximumHookLength;
            public ListField<int> MaximumHookLengthStirrup;
        }

        /// <summary>
        /// The only field group built and paired with keys in both modes; its keys are in the
        /// FLACHSTAHL section.
        /// </summary>
        public class FlatSteelFields
        {
            public StrakonPenSet Entries;

            public StrakonPenField BorderPen;
            public StrakonPenField SeparatorPen;

            public NumberField ListWidth;
            public ListField<int> Divisions;
        }
        
        /// <summary>
        /// Moves values between the model's field groups and stored settings: GetValues fills
        /// fields before the dialog opens and PutValues saves them after OK. Being nested, it can
        /// read and write the model's private groups and its mode directly.
        /// </summary>
        public class ReinforcementListSettingsValueMapper : StrakonValueMapper
        {
            /// <summary>
            /// The model whose fields are loaded and saved; its mode, fixed at construction,
            /// decides which parts of each method run.
            /// </summary>
            private readonly ReinforcementListSettingsModel _model;

            public ReinforcementListSettingsValueMapper(ReinforcementListSettingsModel model)
            {
                this._model = model;
            }

            /// <summary>
            /// Writes the packed list first and then calls the base implementation. The stored list
            /// is read back before being rewritten, so entries this method never sets, namely 1, 5,
            /// 6 and any past 7, keep whatever value they already had.
            /// </summary>
            public override void PutValues()
            {
                if(_model._mode == Mode.AllSettings)
                {
                    List<int> stlistausgabe = new List<int>();
                    // The current list is read so untouched entries survive the rewrite; an empty
                    // result is treated as no list stored yet.
                    string value = Profile.GetValue("I*2__VAL", "STAHL_DRSARS", "");

                    if (value != "")
                    {
                        // Reset for each item below, so a failed parse cannot carry the previous
                        // number forward.
                        int intValue = 0;
                        // Empty items, such as the one after the trailing space that this method
                        // writes, are skipped so the list keeps its length across saves.
                        foreach (string item in value.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            intValue = 0;
                            // When parsing fails, TryParse sets intValue to 0, so a non-numeric
                            // item still takes its slot and the indexes after it stay aligned.
                            int.TryParse(item, out intValue);
                            stlistausgabe.Add(intValue);
                        }
                    }
                    else
                    {
                        // With nothing stored, eight zeros provide indexes 0 through 7, the
                        // highest index written below.
                        for (int i = 0; i < 8; i++)
                        {
                            stlistausgabe.Add(0);
                        }
                    }
                    
                    // Entry 0 is 2 when diameter group sums are on and 1 when off.
                    stlistausgabe[0] = _model.DetailedDrawingLists.DiameterGroupSum.Value ? 2 : 1;
                    
                    // Standard mesh flags: the bending list option and the bending line option,
                    // which sits in the detailed drawing lists group, share entry 2.
                    var stdListe = _model.DetailedOutputLists.StandardMeshesBendingList.Value;
                    var stdTableWithSketches = _model.DetailedDrawingLists.BendingLine.Value;
                    var stdDivideOnSteelGrades = _model.DetailedOutputLists.StandardMeshesDivideOnSteelGrades.Value;
                    // Entry 2 packs two flags into a code from 1 to 4: list and sketches 4,
                    // sketches only 3, list only 2, neither 1. The four branches cover every
                    // combination, so the entry is always overwritten here. On bools, & evaluates
                    // both sides but gives the same result as &&.
                    if (stdListe & stdTableWithSketches)
                    {
                        stlistausgabe[2] = 4;
                    }
                    else if (!stdListe & stdTableWithSketches)
                    {
                        stlistausgabe[2] = 3;
                    }
                    else if (stdListe && !stdTableWithSketches)
                    {
                        stlistausgabe[2] = 2;
                    }
                    else if (!stdListe && !stdTableWithSketches)
                    {
                        stlistausgabe[2] = 1;
                    }

                    // Adding 10 records the steel grade split while leaving the last digit
                    // unchanged for GetValues to read with % 10. Example: list on, sketches off,
                    // split on gives 2 + 10 = 12.
                    if (stdDivideOnSteelGrades)
                    {
                        stlistausgabe[2] += 10;
                    }
                    
                    // Special mesh flags share entry 3, with the mesh layout option in the place
                    // that sketches take in entry 2.
                    var sondListe = _model.DetailedOutputLists.SpecialMeshesBendingList.Value;
                    var sondMeshLayout = _model.DetailedOutputLists.MeshLayoutInExternList.Value;
                    var sondDivideOnSteelGrades = _model.DetailedOutputLists.SpecialMeshesDivideOnSteelGrades.Value;
                    // Same 1 to 4 code as entry 2: list and layout 4, layout only 3, list only 2,
                    // neither 1.
                    if (sondListe & sondMeshLayout)
                    {
                        stlistausgabe[3] = 4;
                    }
                    else if (!sondListe & sondMeshLayout)
                    {
                        stlistausgabe[3] = 3;
                    }
                    else if (sondListe && !sondMeshLayout)
                    {
                        stlistausgabe[3] = 2;
                    }
                    else if (!sondListe && !sondMeshLayout)
                    {
                        stlistausgabe[3] = 1;
                    }

                    // The grade split for special meshes adds 10, so code 3 with the split becomes
                    // 13.
                    if (sondDivideOnSteelGrades)
                    {
                        stlistausgabe[3] += 10;
                    }

                    // Mesh sum flags share entry 7, whose code starts at 0, not at 1 as in entries
                    // 2 and 3.
                    bool meshIndividualSums = _model.DetailedOutputLists.IndividualSums.Value;
                    bool meshGroupSums = _model.DetailedOutputLists.GroupSums.Value;
                    var meshesDivideOnSteelGrades = _model.DetailedOutputLists.MeshesDivideOnSteelGrades.Value;
                    // Entry 7 code: both sums 3, group sums only 2, individual sums only 1,
                    // neither 0. With the split added it ranges from 0 to 13.
                    if (meshIndividualSums & meshGroupSums)
                    {
                        stlistausgabe[7] = 3;
                    }
                    else if (!meshIndividualSums & meshGroupSums)
                    {
                        stlistausgabe[7] = 2;
                    }
                    else if (meshIndividualSums && !meshGroupSums)
                    {
                        stlistausgabe[7] = 1;
                    }
                    else if (!meshIndividualSums && !meshGroupSums)
                    {
                        stlistausgabe[7] = 0;
                    }

                    if (meshesDivideOnSteelGrades)
                    {
                        stlistausgabe[7] += 10;
                    }

                    // Entry 4 is 2 when the bending shape option is on and 1 when off.
                    stlistausgabe[4] = _model.DetailedDrawingLists.BendingShape.Value ? 2 : 1;
                    
                    // Rejoins the list with a space after every number, the last included.
                    // Example: entries 1 0 12 3 2 0 0 10 become "1 0 12 3 2 0 0 10 ".
                    value = "";
                    foreach (int number in stlistausgabe)
                    {
                        value = value + number + " ";
                    }

                    Profile.SetValue("I*2__VAL", "STAHL_DRSARS", value);
                }
                // The base call runs in both modes, after the packed list has been written in
                // AllSettings mode.
                base.PutValues();
            }

            /// <summary>
            /// Lets the base implementation load first, then decodes the packed list into the flags
            /// that have no key of their own. When no list is stored, those flags keep the values
            /// they were created with.
            /// </summary>
            public override void GetValues()
            {
                base.GetValues();
                if(_model._mode == Mode.AllSettings)
                {
                    // Same key as PutValues; an empty result skips decoding entirely.
                    string value = Profile.GetValue("I*2__VAL", "STAHL_DRSARS", "");
                    if (value != "")
                    {
                        // Splits on single spaces without removing empty items, so the trailing
                        // space written by PutValues adds one extra item. It parses as 0 at an
                        // index past 7 and is never read.
                        string[] values = value.Split(' ');
                        var stlistausgabe = new List<int>();
                        int intValue;
                        foreach (string item in values)
                        {
                            intValue = 0;
                            int.TryParse(item, out intValue);
                            stlistausgabe.Add(intValue);
                        }

                        // Each flag is taken from the same entry and code that PutValues writes; %
                        // 10 drops the added 10 so only the base code is compared.
                        _model.DetailedDrawingLists.DiameterGroupSum.Value = stlistausgabe[0] == 2;

                        // Standard mesh list is on for codes 2 and 4, sketches for 3 and 4.
                        // Example: 12 gives 12 % 10 = 2, so list on, sketches off, and 12 > 10
                        // turns the split on.
                        _model.DetailedOutputLists.StandardMeshesBendingList.Value =
                            stlistausgabe[2] % 10 == 2 || stlistausgabe[2] % 10 == 4;
                        _model.DetailedDrawingLists.BendingLine.Value = stlistausgabe[2] % 10 == 3 ||  stlistausgabe[2] % 10 == 4;
                        // A strict > 10 is enough here because written codes start at 1, so a
                        // split value is always 11 to 14.
                        _model.DetailedOutputLists.StandardMeshesDivideOnSteelGrades.Value = stlistausgabe[2] > 10;

                        // Special mesh list is on for codes 2 and 4, mesh layout for 3 and 4,
                        // matching how entry 3 is written.
                        _model.DetailedOutputLists.SpecialMeshesBendingList.Value =
                            stlistausgabe[3] % 10 == 2 || stlistausgabe[3] % 10 == 4;
                        _model.DetailedOutputLists.MeshLayoutInExternList.Value =
                            stlistausgabe[3] % 10 == 3 || stlistausgabe[3] % 10 == 4;
                        // Same test as entry 2; special mesh codes start at 1, so any split value
                        // exceeds 10.
                        _model.DetailedOutputLists.SpecialMeshesDivideOnSteelGrades.Value = stlistausgabe[3] > 10;

                        // Individual sums are on for codes 1 and 3, group sums for 2 and 3.
                        // Example: 13 gives 3, so both on.
                        _model.DetailedOutputLists.IndividualSums.Value =
                            stlistausgabe[7] % 10 == 1 || stlistausgabe[7] % 10 == 3;
                        _model.DetailedOutputLists.GroupSums.Value =
                            stlistausgabe[7] % 10 == 2 || stlistausgabe[7] % 10 == 3;
                        // Uses >= because entry 7 can hold code 0 with the split, which is exactly
                        // 10; > would lose that split flag.
                        _model.DetailedOutputLists.MeshesDivideOnSteelGrades.Value = stlistausgabe[7] >= 10;

                        // Only a last digit of 2 turns the bending shape on; 1, 0 or any other
                        // digit leaves it off.
                        _model.DetailedDrawingLists.BendingShape.Value =  stlistausgabe[4] % 10 == 2;

                    }
                }
            }

            /// <summary>
            /// Supplies the field-to-setting pairings as an iterator, so they are produced lazily
            /// when enumerated. Sections B to E are yielded only in AllSettings mode, where their
            /// fields exist; in OnlyFlatSteelSettings those fields were never created and stay
            /// null. Section F is yielded in both modes.
            /// </summary>
            protected override IEnumerable<IValueMapping> GetMappings()
            {
                if (_model._mode == Mode.AllSettings)
                {
                    #region B - Summary Lists

                    // Each pen set gives two pairings: its pen converted with IntNumber and its
                    // text height with Number.
                    yield return Mapping(_model.SummaryLists.Header.Pen,
                        SdbpodDat("BEWLIS", "TEX1STI"), IntNumber);
                    yield return Mapping(_model.SummaryLists.Header.Height,
                        SdbpodDat("BEWLIS", "TEXHOE1"), Number);
                    
                    yield return Mapping(_model.SummaryLists.ColumnHeader.Pen,
                        SdbpodDat("BEWLIS", "TEX2STI"), IntNumber);
                    yield return Mapping(_model.SummaryLists.ColumnHeader.Height,
                        SdbpodDat("BEWLIS", "TEXHOE2"), Number);
                    
                    yield return Mapping(_model.SummaryLists.Entries.Pen,
                        SdbpodDat("BEWLIS", "TEX3STI"), IntNumber);
                    yield return Mapping(_model.SummaryLists.Entries.Height,
                        SdbpodDat("BEWLIS", "TEXHOE3"), Number);

                    yield return Mapping(_model.SummaryLists.BorderPen,
                        SdbpodDat("BEWLIS", "L_UMRAND_STI"), IntNumber);
                    yield return Mapping(_model.SummaryLists.SeparatorPen,
                        SdbpodDat("BEWLIS", "L_TRENN_STI"), IntNumber);
                    
                    // Width and angle are real numbers and use Number; list and pen fields hold
                    // integers and use IntNumber.
                    yield return Mapping(_model.SummaryLists.ListWidth,
                        SdbpodDat("BEWLIS", "BREITE"), Number);
                    yield return Mapping(_model.SummaryLists.ListAngle,
                        SdbpodDat("BEWLIS", "WINKEL"), Number);
                    
                    yield return Mapping(_model.SummaryLists.ReferencePoint,
                        SdbpodDat("BEWLIS", "BEZUGPKT"), IntNumber);
                    yield return Mapping(_model.SummaryLists.Divisions,
                        SdbpodDat("BEWLIS", "ANZ_TEIL"), IntNumber);
                    
                    // Every bool field with a key of its own, here and in later sections, uses the
                    // BoolTo10 conversion.
                    yield return Mapping(_model.SummaryLists.IndividualSums,
                        SdbpodDat("BEWLIS", "EINZELSUM"), BoolTo10);
                    yield return Mapping(_model.SummaryLists.DiameterGroups,
                        SdbpodDat("BEWLIS", "DURCHMGRUP"), BoolTo10);
                    yield return Mapping(_model.SummaryLists.MeshListOnlyWithExcerpt,
                        SdbpodDat("BEWLIS", "STLIS_MAT_MITEA"), BoolTo10);
                    yield return Mapping(_model.SummaryLists.AdditionalSpecialMeshName,
                        SdbpodDat("BEWLIS", "STLIS_MAT_LIMAB"), BoolTo10);
                    yield return Mapping(_model.SummaryLists.AdditionalMeshWeight,
                        SdbpodDat("BEWLIS", "STLIS_MAT_MITGEW"), BoolTo10);
                    
                    #endregion
                    
                    #region C - Detailed Drawing Lists
                    
                    // Detailed drawing list keys are mostly in the STAHLMODUL section; two flags
                    // use StrasysVor with an extra third argument instead of SdbpodDat.
                    yield return Mapping(_model.DetailedDrawingLists.LengthUnit,
                        SdbpodDat("STAHLMODUL", "DIMENSION_LAENGEN"), IntNumber);
                    yield return Mapping(_model.DetailedDrawingLists.TableVariableWithMaximumLength,
                        SdbpodDat("STAHLMODUL", "VONBIS_MAXL"), BoolTo10);
                    yield return Mapping(_model.DetailedDrawingLists.ShowAdditionalTexts,
                        StrasysVor("L____VAL", "Zusatztext_in_Biegeliste", "0"), BoolTo10);
                    
                    yield return Mapping(_model.DetailedDrawingLists.ThickFormPen,
                        SdbpodDat("STAHLMODUL", "FORMULAR_DICK"), IntNumber);
                    yield return Mapping(_model.DetailedDrawingLists.ThickTextsPen,
                        SdbpodDat("STAHLMODUL", "TEXTE_DICK"), IntNumber);
                    yield return Mapping(_model.DetailedDrawingLists.ThickSketchesPen,
                        SdbpodDat("STAHLMODUL", "SKIZZEN_DICK"), IntNumber);
                    yield return Mapping(_model.DetailedDrawingLists.ThinFormPen,
                        SdbpodDat("STAHLMODUL", "FORMULAR_DUENN"), IntNumber);
                    yield return Mapping(_model.DetailedDrawingLists.ThinTextsPen,
                        SdbpodDat("STAHLMODUL", "TEXTE_DUENN"), IntNumber);
                    yield return Mapping(_model.DetailedDrawingLists.ThinSketchesPen,
                        SdbpodDat("STAHLMODUL", "SKIZZEN_DUENN"), IntNumber);

                    yield return Mapping(_model.DetailedDrawingLists.TextHeightDimension,
                        SdbpodDat("STAHLMODUL", "BIGELI_HTEX"), Number);
                    // The font field is stored through IntNumber like the pen fields.
                    yield return Mapping(_model.DetailedDrawingLists.ListTextFont,
                        SdbpodDat("STAHLMODUL", "BIGELI_TTYP"), IntNumber);
                    
                    yield return Mapping(_model.DetailedDrawingLists.OutputNetWeight,
                        StrasysVor("I*2__VAL", "LAMA_NETTO_GEW", "1"), BoolTo10);
                    
                    // Divisions of the detailed drawing lists share the BEWLIS section with the
                    // summary lists but use their own key, distinct from the summary lists'
                    // ANZ_TEIL.
                    yield return Mapping(_model.DetailedDrawingLists.Divisions,
                        SdbpodDat("BEWLIS", "ANZ_TEIL_EXT"), IntNumber);
                    
                    #endregion
                    
                    #region D - Detailed Output Lists
                    
                    // The only detailed output option paired here; the other detailed output flags
                    // go through the packed list in PutValues and GetValues.
                    yield return Mapping(_model.DetailedOutputLists.TableForVariableLengths,
                        StrasysVor("L____VAL", "Von_Bis_Tabelle_in_Biegeliste", "0"), BoolTo10);
                    
                    #endregion
                    
                    #region E - Bending Shapes
                    
                    // Bending shape keys are in the DIN1356 section; the border pen, width, angle
                    // and reference point reuse the key names of the summary lists section.
                    yield return Mapping(_model.BendingShapes.BorderPen,
                        SdbpodDat("DIN1356", "L_UMRAND_STI"), IntNumber);
                    
                    yield return Mapping(_model.BendingShapes.ListWidth,
                        SdbpodDat("DIN1356", "BREITE"), Number);
                    yield return Mapping(_model.BendingShapes.ListAngle,
                        SdbpodDat("DIN1356", "WINKEL"), Number);
                    
                    yield return Mapping(_model.BendingShapes.ReferencePoint,
                        SdbpodDat("DIN1356", "BEZUGPKT"), IntNumber);
                    yield return Mapping(_model.BendingShapes.Divisions,
                        SdbpodDat("DIN1356", "SP_LIS"), IntNumber);
                    
                    yield return Mapping(_model.BendingShapes.Spaces,
                        SdbpodDat("DIN1356", "LEERZEIL"), IntNumber);
                    
                    yield return Mapping(_model.BendingShapes.LengthUnit,
                        SdbpodDat("DIN1356", "FOOTINCH"), IntNumber);
                    yield return Mapping(_model.BendingShapes.RoundTo,
                        SdbpodDat("DIN1356", "RUNDEN"), IntNumber);
                    // Stores the recognition code 1 to 6 as chosen; UpdateModel uses the same code
                    // to enable dependent fields.
                    yield return Mapping(_model.BendingShapes.BendingShapeRecognition,
                        SdbpodDat("DIN1356", "BI_LIS"), IntNumber);
                    yield return Mapping(_model.BendingShapes.NameForSpecialShapes,
                        SdbpodDat("DIN1356", "KENSONDF"), IntNumber);
                    yield return Mapping(_model.BendingShapes.EntryInColumnZ,
                        SdbpodDat("DIN1356", "ZSPALTE"), BoolTo10);
                    yield return Mapping(_model.BendingShapes.StirrupRecognitionLength,
                        SdbpodDat("DIN1356", "ASABUEG"), Number);
                    yield return Mapping(_model.BendingShapes.MaximumHookLength,
                        SdbpodDat("DIN1356", "HA_LAE_1"), IntNumber);
                    yield return Mapping(_model.BendingShapes.MaximumHookLengthStirrup,
                        SdbpodDat("DIN1356", "HA_LAE_2"), IntNumber);
                    
                    #endregion
                }
            
                #region F - Flat Steel
                
                // Yielded after the mode check closes, matching InitFields, which builds the flat
                // steel group in every mode.
                yield return Mapping(_model.FlatSteel.Entries.Pen,
                    SdbpodDat("FLACHSTAHL", "L_TEXT_STI"), IntNumber);
                yield return Mapping(_model.FlatSteel.Entries.Height,
                    SdbpodDat("FLACHSTAHL", "L_TEXHOE"), Number);

                yield return Mapping(_model.FlatSteel.BorderPen,
                    SdbpodDat("FLACHSTAHL", "L_UMRAND_STI"), IntNumber);
                yield return Mapping(_model.FlatSteel.SeparatorPen,
                    SdbpodDat("FLACHSTAHL", "L_TRENN_STI"), IntNumber);
                
                yield return Mapping(_model.FlatSteel.ListWidth,
                    SdbpodDat("FLACHSTAHL", "LISTBRE"), Number);

                yield return Mapping(_model.FlatSteel.Divisions,
                    SdbpodDat("FLACHSTAHL", "L_ANZ_TEIL"), IntNumber);

                #endregion
            }
        }
        /// <summary>
        /// A field that shows a placeholder instead of a value and opens a separate settings dialog
        /// when activated; its string value is not paired with any key in GetMappings.
        /// </summary>
        public class ListHeadersField : DialogField<string>
        {
            public ListHeadersField(PropertiesCategory category, string label, string help)
                : base(category, label, help) { }
            
            public override object GetValueToDisplay()
            {
                return "...";
            }
            
            /// <summary>
            /// Opens the other dialog directly; nothing is returned to this field.
            /// </summary>
            public override void ShowDialog()
            {
                Exports.ShowLeadingTextSettingsDialog();
            }
        }
        
        /// <summary>
        /// Set once in the constructor; every method that touches groups other than FlatSteel
        /// checks it first, because those groups' fields are only created in AllSettings.
        /// </summary>
        private Mode _mode;
        
        /// <summary>
        /// The group objects are always allocated, but their fields stay null until the matching
        /// Init method assigns them through out arguments.
        /// </summary>
        private GeneralSettingsFields GeneralSettings = new GeneralSettingsFields();
        private SummaryListsFields SummaryLists = new SummaryListsFields();
        private DetailedDrawingListsFields DetailedDrawingLists = new DetailedDrawingListsFields();
        private DetailedOutputListsFields DetailedOutputLists = new DetailedOutputListsFields();
        private BendingShapesFields BendingShapes = new BendingShapesFields();
        private FlatSteelFields FlatSteel = new FlatSteelFields();
        
        /// <summary>
        /// Builds every field during construction, so the model is complete before ShowDialog has
        /// the mapper load values into it.
        /// </summary>
        public ReinforcementListSettingsModel(Mode mode)
        {
            _mode = mode;
            InitFields();
        }

        /// <summary>
        /// One builder bound to this model creates all fields. Each field call comes after the
        /// category call it belongs under, so the order of these calls matters; flat steel is
        /// always built last and in every mode.
        /// </summary>
        private void InitFields()
        {
            var builder = new StrakonPropertiesModelBuilder(this);
            if (_mode == Mode.AllSettings)
            {
                InitGeneralSettingsFields(builder);
                InitSummaryListsFields(builder);
                InitDetailedDrawingListsFields(builder);
                InitDetailedOutputListsFields(builder);
                InitBendingShapesFields(builder);
            }
            InitFlatSteelFields(builder);
        }

        private void InitGeneralSettingsFields(StrakonPropertiesModelBuilder builder)
        {
            // The category is kept in a variable because ListHeadersField is constructed with it
            // directly rather than through the builder.
            builder.RootCategory(out PropertiesCategory cat, ReinforcementListSettingsStrings.GeneralSettings);
            GeneralSettings.ListHeaders = new ListHeadersField(cat, ReinforcementListSettingsStrings.ListHeaders,
                ReinforcementListSettingsStrings.ListHeadersHelp);
            builder.DiameterGroupField(out GeneralSettings.DiameterGroups,
                ReinforcementListSettingsStrings.DiameterGroups, ReinforcementListSettingsStrings.GeneralSettingsDiameterGroupsHelp,
                DiameterGroupField.DiameterGroupType.REBARSCHEDULE);
        }

        private void InitSummaryListsFields(StrakonPropertiesModelBuilder builder)
        {
            // Starts the summary lists category; the Representation and Options subcategories that
            // follow group its fields.
            builder.RootCategory(ReinforcementListSettingsStrings.SummaryLists,
                ReinforcementListSettingsStrings.SummaryListsHelp);
            
            builder.SubCategory(ReinforcementListSettingsStrings.Representation);
            
            builder.StrakonPenSet(out SummaryLists.Header,
                ReinforcementListSettingsStrings.HeaderPen,
                ReinforcementListSettingsStrings.HeaderPenHelp,
                ReinforcementListSettingsStrings.HeaderTextHeight,
                ReinforcementListSettingsStrings.HeaderTextHeightHelp,
                Unit.Centimeter);
            
            builder.StrakonPenSet(out SummaryLists.ColumnHeader,
                ReinforcementListSettingsStrings.ColumnHeaderPen,
                ReinforcementListSettingsStrings.ColumnHeaderPenHelp,
                ReinforcementListSettingsStrings.ColumnHeaderTextHeight,
                ReinforcementListSettingsStrings.ColumnHeaderTextHeightHelp,
                Unit.Centimeter);
            
            builder.StrakonPenSet(out SummaryLists.Entries,
                ReinforcementListSettingsStrings.EntriesPen,
                ReinforcementListSettingsStrings.EntriesPenHelp,
                ReinforcementListSettingsStrings.EntriesTextHeight,
                ReinforcementListSettingsStrings.EntriesTextHeightHelp,
                Unit.Centimeter);

            builder.StrakonPenField(out SummaryLists.BorderPen,
                ReinforcementListSettingsStrings.BorderPen,
                ReinforcementListSettingsStrings.BorderPenHelp);
            
            builder.StrakonPenField(out SummaryLists.SeparatorPen,
                ReinforcementListSettingsStrings.SeparatorPen,
                ReinforcementListSettingsStrings.SeparatorPenHelp);

            // Summary list width allows 0 to 999.9 cm with one decimal place.
            builder.NumberField(out SummaryLists.ListWidth,
                    ReinforcementListSettingsStrings.ListWidth,
                    ReinforcementListSettingsStrings.ListWidthHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 999.9)
                .WithDecimalPlaces(1);
            
            // The angle has a degree unit but no range or decimal setting here.
            builder.NumberField(out SummaryLists.ListAngle,
                    ReinforcementListSettingsStrings.ListAngle,
                    ReinforcementListSettingsStrings.ListAngleHelp)
                .WithUnit(Unit.Degree);

            builder.ListField(out SummaryLists.ReferencePoint,
                ReinforcementListSettingsStrings.ReferencePoint,
                ReinforcementListSettingsStrings.ReferencePointHelp,
                GetReferencePoints());
            
            // Offers divisions 1 to 10 inclusive, each labelled with its own number.
            builder.ListField(out SummaryLists.Divisions,
                ReinforcementListSettingsStrings.Divisions,
                ReinforcementListSettingsStrings.DivisionsHelp,
                GetNumbersAsOptions(1, 10));
            
            // The five option flags follow; their order here differs from the field declaration
            // order.
            builder.SubCategory(ReinforcementListSettingsStrings.Options);
            
            builder.BoolField(out SummaryLists.IndividualSums,
                ReinforcementListSettingsStrings.IndividualSums,
                ReinforcementListSettingsStrings.SummaryListsIndividualSumsHelp);
            
            builder.BoolField(out SummaryLists.DiameterGroups,
                ReinforcementListSettingsStrings.DiameterGroups,
                ReinforcementListSettingsStrings.SummaryListsDiameterGroupsHelp);
            
            builder.BoolField(out SummaryLists.AdditionalMeshWeight,
                ReinforcementListSettingsStrings.AdditionalMeshWeight,
                ReinforcementListSettingsStrings.AdditionalMeshWeightHelp);
            
            builder.BoolField(out SummaryLists.MeshListOnlyWithExcerpt,
                ReinforcementListSettingsStrings.MeshListOnlyWithExcerpt,
                ReinforcementListSettingsStrings.MeshListOnlyWithExcerptHelp);
            
            builder.BoolField(out SummaryLists.AdditionalSpecialMeshName,
                ReinforcementListSettingsStrings.AdditionalSpecialMeshName,
                ReinforcementListSettingsStrings.AdditionalSpecialMeshNameHelp);
        }

        private void InitDetailedDrawingListsFields(StrakonPropertiesModelBuilder builder)
        {
            // This category is built without a help text, unlike the summary lists category.
            builder.RootCategory(ReinforcementListSettingsStrings.DetailedDrawingLists);
            
            builder.SubCategory(ReinforcementListSettingsStrings.GeneralSettings);

            // Offers m, stored as 0, and ft-in, stored as 8.
            builder.ListField(out DetailedDrawingLists.LengthUnit,
                ReinforcementListSettingsStrings.LengthUnit,
                ReinforcementListSettingsStrings.LengthUnitHelp,
                GetDrawingDetailedListsLengthUnits());
            
            builder.BoolField(out DetailedDrawingLists.ShowAdditionalTexts,
                ReinforcementListSettingsStrings.ShowAdditionalTexts,
                ReinforcementListSettingsStrings.ShowAdditionalTextsHelp);
            
            builder.SubCategory(ReinforcementListSettingsStrings.Representation);

            builder.StrakonPenField(out DetailedDrawingLists.ThickFormPen,
                ReinforcementListSettingsStrings.ThickFormPen,
                ReinforcementListSettingsStrings.ThickFormPenHelp);
            
            builder.StrakonPenField(out DetailedDrawingLists.ThickTextsPen,
                ReinforcementListSettingsStrings.ThickTextsPen,
                ReinforcementListSettingsStrings.ThickTextsPenHelp);
            
            builder.StrakonPenField(out DetailedDrawingLists.ThickSketchesPen,
                ReinforcementListSettingsStrings.ThickSketchesPen,
                ReinforcementListSettingsStrings.ThickSketchesPenHelp);
            
            builder.StrakonPenField(out DetailedDrawingLists.ThinFormPen,
                ReinforcementListSettingsStrings.ThinFormPen,
                ReinforcementListSettingsStrings.ThinFormPenHelp);
            
            builder.StrakonPenField(out DetailedDrawingLists.ThinTextsPen,
                ReinforcementListSettingsStrings.ThinTextsPen,
                ReinforcementListSettingsStrings.ThinTextsPenHelp);
            
            builder.StrakonPenField(out DetailedDrawingLists.ThinSketchesPen,
                ReinforcementListSettingsStrings.ThinSketchesPen,
                ReinforcementListSettingsStrings.ThinSketchesPenHelp);
            
            builder.ListField(out DetailedDrawingLists.Divisions,
                ReinforcementListSettingsStrings.Divisions,
                ReinforcementListSettingsStrings.DivisionsHelp,
                GetNumbersAsOptions(1, 10));
            
            builder.SubCategory(ReinforcementListSettingsStrings.Options);
            
            // Sub-subcategories split the options by reinforcement kind; each field is placed
            // under the last one started before it.
            builder.SubSubCategory(ReinforcementListSettingsStrings.RebarOptions);

            builder.BoolField(out DetailedDrawingLists.DiameterGroupSum,
                ReinforcementListSettingsStrings.DiameterGroupSum,
                ReinforcementListSettingsStrings.DiameterGroupSumHelp);
            
            builder.SubSubCategory(ReinforcementListSettingsStrings.RebarWithSketchOptions);
            
            builder.StrakonFontField(out DetailedDrawingLists.ListTextFont,
                ReinforcementListSettingsStrings.ListTextFont,
                ReinforcementListSettingsStrings.ListTextFont_Help,
                true, false);

            // Kept in centimetres and displayed in millimetres, limited to 0.1 to 99.99 with two
            // decimal places.
            builder.NumberField(out DetailedDrawingLists.TextHeightDimension,
                    ReinforcementListSettingsStrings.TextHeightDimension,
                    ReinforcementListSettingsStrings.TextHeightDimensionHelp)
                .WithUnit(Unit.Centimeter)
                .WithDisplayedUnit(Unit.Millimeter)
                .WithRange(.1d, 99.99d)
                .WithDecimalPlaces(2);
            
            builder.SubSubCategory(ReinforcementListSettingsStrings.RebarAndRebarWithSketchOptions);
            
            builder.BoolField(out DetailedDrawingLists.TableVariableWithMaximumLength,
                ReinforcementListSettingsStrings.TableVariableWithMaximumLength,
                ReinforcementListSettingsStrings.TableVariableWithMaximumLengthHelp);

            builder.SubSubCategory(ReinforcementListSettingsStrings.StandardMeshesOptions);
            
            builder.BoolField(out DetailedDrawingLists.OutputNetWeight,
                ReinforcementListSettingsStrings.OutputNetWeight,
                ReinforcementListSettingsStrings.OutputNetWeightHelp);
            
            builder.BoolField(out DetailedDrawingLists.BendingLine,
                ReinforcementListSettingsStrings.BendingLine,
                ReinforcementListSettingsStrings.BendingLineHelp);

            builder.SubSubCategory(ReinforcementListSettingsStrings.DesignedMeshesOptions);
            
            builder.BoolField(out DetailedDrawingLists.BendingShape,
                ReinforcementListSettingsStrings.BendingShape,
                ReinforcementListSettingsStrings.BendingShapeHelp);
        }

        /// <summary>
        /// Most fields of this category are stored through the packed list, not through
        /// GetMappings.
        /// </summary>
        private void InitDetailedOutputListsFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(ReinforcementListSettingsStrings.DetailedOutputLists,
                ReinforcementListSettingsStrings.DetailedOutputListsHelp);
            
            builder.SubCategory(ReinforcementListSettingsStrings.Options);
            
            builder.SubSubCategory(ReinforcementListSettingsStrings.RebarWithSketchOptions);
            
            builder.BoolField(out DetailedOutputLists.TableForVariableLengths,
                ReinforcementListSettingsStrings.TableForVariableLengths,
                ReinforcementListSettingsStrings.TableForVariableLengthsHelp);
            
            builder.SubSubCategory(ReinforcementListSettingsStrings.StandardMeshesOptions);
            
            // The BendingList and DivideOnSteelGrades labels are reused for standard, special and
            // mesh options; only the help texts and target fields differ.
            builder.BoolField(out DetailedOutputLists.StandardMeshesBendingList,
                ReinforcementListSettingsStrings.BendingList,
                ReinforcementListSettingsStrings.StandardMeshesBendingListHelp);
            
            builder.BoolField(out DetailedOutputLists.StandardMeshesDivideOnSteelGrades,
                ReinforcementListSettingsStrings.DivideOnSteelGrades,
                ReinforcementListSettingsStrings.DivideOnSteelGradesHelp);
            
            builder.SubSubCategory(ReinforcementListSettingsStrings.SpecialMeshesOptions);
            
            builder.BoolField(out DetailedOutputLists.SpecialMeshesBendingList,
                ReinforcementListSettingsStrings.BendingList,
                ReinforcementListSettingsStrings.SpecialMeshesBendingListHelp);
            
            builder.BoolField(out DetailedOutputLists.MeshLayoutInExternList,
                ReinforcementListSettingsStrings.MeshLayoutInExternList,
                ReinforcementListSettingsStrings.MeshLayoutInExternListHelp);
            
            builder.BoolField(out DetailedOutputLists.SpecialMeshesDivideOnSteelGrades,
                ReinforcementListSettingsStrings.DivideOnSteelGrades,
                ReinforcementListSettingsStrings.DivideOnSteelGradesHelp);
            
            // The mesh sum flags and their grade split together form entry 7 of the packed list.
            builder.SubSubCategory(ReinforcementListSettingsStrings.MeshesOptions);

            builder.BoolField(out DetailedOutputLists.IndividualSums,
                ReinforcementListSettingsStrings.IndividualSums,
                ReinforcementListSettingsStrings.MeshesIndividualSumsHelp);
            
            builder.BoolField(out DetailedOutputLists.GroupSums,
                ReinforcementListSettingsStrings.GroupSums,
                ReinforcementListSettingsStrings.GroupSumsHelp);
            
            builder.BoolField(out DetailedOutputLists.MeshesDivideOnSteelGrades,
                ReinforcementListSettingsStrings.DivideOnSteelGrades,
                ReinforcementListSettingsStrings.DivideOnSteelGradesHelp);
        }
        
        /// <summary>
        /// The bending shapes category uses its own label as its help text.
        /// </summary>
        private void InitBendingShapesFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(ReinforcementListSettingsStrings.BendingShapes,
                ReinforcementListSettingsStrings.BendingShapes);
            
            builder.SubCategory(ReinforcementListSettingsStrings.Representation);
            
            builder.StrakonPenSet(out BendingShapes.ColumnHeader,
                ReinforcementListSettingsStrings.ColumnHeaderPen,
                ReinforcementListSettingsStrings.ColumnHeaderPenHelp,
                ReinforcementListSettingsStrings.ColumnHeaderTextHeight,
                ReinforcementListSettingsStrings.ColumnHeaderTextHeightHelp,
                Unit.Centimeter);
            // Starts this pen set's pen at 1 as soon as it is created.
            BendingShapes.ColumnHeader.Pen.Value = 1;
            
            builder.StrakonPenSet(out BendingShapes.Entries,
                ReinforcementListSettingsStrings.EntriesPen,
                ReinforcementListSettingsStrings.EntriesPenHelp,
                ReinforcementListSettingsStrings.EntriesTextHeight,
                ReinforcementListSettingsStrings.EntriesTextHeightHelp,
                Unit.Centimeter);
            BendingShapes.Entries.Pen.Value = 1;
            
            builder.StrakonPenField(out BendingShapes.BorderPen,
                ReinforcementListSettingsStrings.BorderPen,
                ReinforcementListSettingsStrings.BorderPenHelp);
            
            builder.StrakonPenField(out BendingShapes.SeparatorPen,
                ReinforcementListSettingsStrings.SeparatorPen,
                ReinforcementListSettingsStrings.SeparatorPenHelp);
            // The separator pen also starts at 1.
            BendingShapes.SeparatorPen.Value = 1;
            
            // Narrower than the summary list width: 0 to 99.99 cm with two decimal places.
            builder.NumberField(out BendingShapes.ListWidth,
                    ReinforcementListSettingsStrings.ListWidth,
                    ReinforcementListSettingsStrings.ListWidthHelp)
                .WithUnit(Unit.Centimeter)
                .WithRange(0, 99.99)
                .WithDecimalPlaces(2);
            
            builder.NumberField(out BendingShapes.ListAngle,
                    ReinforcementListSettingsStrings.ListAngle,
                    ReinforcementListSettingsStrings.ListAngleHelp)
                .WithUnit(Unit.Degree);

            builder.ListField(out BendingShapes.ReferencePoint,
                ReinforcementListSettingsStrings.ReferencePoint,
                ReinforcementListSettingsStrings.ReferencePointHelp,
                GetReferencePoints());
            
            // Divisions 1 to 3; UpdateModel forces this to 1 when the special shape name is X2.
            builder.ListField(out BendingShapes.Divisions,
                ReinforcementListSettingsStrings.Divisions,
                ReinforcementListSettingsStrings.DivisionsHelp,
                GetNumbersAsOptions(1, 3));
            
            // Spaces 0 to 99 inclusive.
            builder.ListField(out BendingShapes.Spaces,
                ReinforcementListSettingsStrings.Spaces,
                ReinforcementListSettingsStrings.SpacesHelp,
                GetNumbersAsOptions(0, 99));
            
            builder.SubCategory(ReinforcementListSettingsStrings.Options);
            
            // Its value 1 (ft-in) is what UpdateModel checks to disable RoundTo.
            builder.ListField(out BendingShapes.LengthUnit,
                ReinforcementListSettingsStrings.LengthUnit,
                ReinforcementListSettingsStrings.LengthUnitHelp,
                GetBendingShapeLengthUnits());
            
            builder.ListField(out BendingShapes.RoundTo,
                ReinforcementListSettingsStrings.RoundTo,
                ReinforcementListSettingsStrings.RoundToHelp,
                GetBendingShapeRoundTo());
            
            // Changing this field enables or disables the special shape name, column Z and stirrup
            // recognition length fields in UpdateModel.
            builder.ListField(out BendingShapes.BendingShapeRecognition,
                ReinforcementListSettingsStrings.BendingShapeRecognition,
                ReinforcementListSettingsStrings.BendingShapeRecognitionHelp,
                GetBendingShapeRecognitions());
            
            builder.ListField(out BendingShapes.NameForSpecialShapes,
                ReinforcementListSettingsStrings.NameForSpecialShapes,
                ReinforcementListSettingsStrings.NameForSpecialShapesHelp,
                GetNamesOfSpecialShapes());
            
            builder.BoolField(out BendingShapes.EntryInColumnZ,
                ReinforcementListSettingsStrings.EntryInColumnZ,
                ReinforcementListSettingsStrings.EntryInColumnZHelp);
            
            // No unit or range is set; UpdateModel enables it only for recognition code 5.
            builder.NumberField(out BendingShapes.StirrupRecognitionLength,
                ReinforcementListSettingsStrings.StirrupRecognitionLength,
                ReinforcementListSettingsStrings.StirrupRecognitionLengthHelp);
            
            // 0 to 999 inclusive, so 1000 options; the stirrup hook length below uses the same
            // set.
            builder.ListField(out BendingShapes.MaximumHookLength,
                ReinforcementListSettingsStrings.MaximumHookLength,
                ReinforcementListSettingsStrings.MaximumHookLengthHelp,
                GetNumbersAsOptions(0, 999));
            
            builder.ListField(out BendingShapes.MaximumHookLengthStirrup,
                ReinforcementListSettingsStrings.MaximumHookLengthStirrup,
                ReinforcementListSettingsStrings.MaximumHookLengthStirrupHelp,
                GetNumbersAsOptions(0, 999));
        }

        /// <summary>
        /// Built in both modes; the only category present in OnlyFlatSteelSettings.
        /// </summary>
        private void InitFlatSteelFields(StrakonPropertiesModelBuilder builder)
        {
            builder.RootCategory(ReinforcementListSettingsStrings.FlatSteel,
                ReinforcementListSettingsStrings.FlatSteel);
            
            builder.StrakonPenSet(out FlatSteel.Entries,
                ReinforcementListSettingsStrings.EntriesPen,
                ReinforcementListSettingsStrings.EntriesPenHelp,
                ReinforcementListSettingsStrings.EntriesTextHeight,
                ReinforcementListSettingsStrings.EntriesTextHeightHelp,
                Unit.Centimeter);

            builder.StrakonPenField(out FlatSteel.BorderPen,
                ReinforcementListSettingsStrings.BorderPen,
                ReinforcementListSettingsStrings.BorderPenHelp);
            
            builder.StrakonPenField(out FlatSteel.SeparatorPen,
                ReinforcementListSettingsStrings.SeparatorPen,
                ReinforcementListSettingsStrings.SeparatorPenHelp);
            
            // Flat steel width has a centimetre unit but no range or decimal setting.
            builder.NumberField(out FlatSteel.ListWidth,
                ReinforcementListSettingsStrings.ListWidth,
                ReinforcementListSettingsStrings.ListWidthHelp)
                .WithUnit(Unit.Centimeter);

            // Flat steel divisions run from 1 to 3.
            builder.ListField(out FlatSteel.Divisions,
                ReinforcementListSettingsStrings.Divisions,
                ReinforcementListSettingsStrings.DivisionsHelp,
                GetNumbersAsOptions(1, 3));
        }

        /// <summary>
        /// The third element of each entry is the integer the field holds and the mapping stores; 1
        /// to 4 run left bottom, left top, right top, right bottom. The middle element is null for
        /// every option here.
        /// </summary>
        private ListFieldOptions<int> GetReferencePoints()
        {
            return new ListFieldOptions<int>()
            {
                { ReinforcementListSettingsStrings.LeftBottom, null, 1 },
                { ReinforcementListSettingsStrings.LeftTop, null, 2 },
                { ReinforcementListSettingsStrings.RightTop, null, 3 },
                { ReinforcementListSettingsStrings.RightBottom, null, 4 }
            };
        }

        /// <summary>
        /// Inclusive at both ends, and min &gt; max gives an empty set. Example: (1, 3) yields
        /// labels "1", "2", "3" with values 1, 2, 3.
        /// </summary>
        private ListFieldOptions<int> GetNumbersAsOptions(int min, int max)
        {
            ListFieldOptions<int> options = new ListFieldOptions<int>();
            for (int i = min; i <= max; i++)
            {
                options.Add(i.ToString(), null, i);
            }

            return options;
        }

        /// <summary>
        /// Here ft-in is stored as 8, while the bending shape unit list stores ft-in as 1; the two
        /// lists are not interchangeable.
        /// </summary>
        private ListFieldOptions<int> GetDrawingDetailedListsLengthUnits()
        {
            return new ListFieldOptions<int>()
            {
                { "m", null, 0 },
                { "ft-in", null, 8 }
            };
        }
        
        /// <summary>
        /// Codes 1 to 6; UpdateModel treats 1 to 3 as one group and 5 on its own.
        /// </summary>
        private ListFieldOptions<int> GetBendingShapeRecognitions()
        {
            return new ListFieldOptions<int>()
            {
                { ReinforcementListSettingsStrings.Din1356, null, 1 },
                { ReinforcementListSettingsStrings.SiaStandard, null, 2 },
                { ReinforcementListSettingsStrings.SwissSpecial, null, 3 },
                { ReinforcementListSettingsStrings.BritishStandard, null, 4 },
                { ReinforcementListSettingsStrings.Asa, null, 5 },
                { ReinforcementListSettingsStrings.Sans282, null, 6 }
            };
        }
        
        /// <summary>
        /// Choosing X2, value 2, makes UpdateModel lock bending shape divisions to 1.
        /// </summary>
        private ListFieldOptions<int> GetNamesOfSpecialShapes()
        {
            return new ListFieldOptions<int>()
            {
                { "X1", null, 1 },
                { "X2", null, 2 }
            };
        }
        
        /// <summary>
        /// ft-in is 1 here, the value UpdateModel checks to disable rounding.
        /// </summary>
        private ListFieldOptions<int> GetBendingShapeLengthUnits()
        {
            return new ListFieldOptions<int>()
            {
                { "cm", null, 0 },
                { "ft-in", null, 1 },
                { "mm", null, 2 }
            };
        }
        /// <summary>
        /// Stored as the codes 0 and 1, not as the rounding amounts shown in the labels.
        /// </summary>
        private ListFieldOptions<int> GetBendingShapeRoundTo()
        {
            return new ListFieldOptions<int>()
            {
                { "0.1", null, 0 },
                { "0.5", null, 1 }
            };
        }

        /// <summary>
        /// Runs the base update first, then adjusts dependent bending shape fields; skipped in
        /// OnlyFlatSteelSettings because those fields were never created.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            if (_mode == Mode.AllSettings)
            {
                if (BendingShapes.BendingShapeRecognition.Changed)
                {
                    // Codes 1 to 3 enable the special shape name and column Z; only code 5 enables
                    // the stirrup recognition length. Example: code 4 disables all three, code 5
                    // disables the first two and enables the third.
                    BendingShapes.NameForSpecialShapes.Enabled = BendingShapes.BendingShapeRecognition.Value <= 3;
                    BendingShapes.EntryInColumnZ.Enabled = BendingShapes.BendingShapeRecognition.Value <= 3;
                    BendingShapes.StirrupRecognitionLength.Enabled = BendingShapes.BendingShapeRecognition.Value == 5;
                }

                // Choosing X2 (2) sets divisions to 1 and locks them; any other value unlocks
                // divisions but leaves their current value as it is.
                if (BendingShapes.NameForSpecialShapes.Changed)
                {
                    if (BendingShapes.NameForSpecialShapes.Value == 2)
                    {
                        BendingShapes.Divisions.Value = 1;
                        BendingShapes.Divisions.Enabled = false;
                    }
                    else
                    {
                        BendingShapes.Divisions.Enabled = true;
                    }
                }

                // Evaluated on every update, not only on a change: rounding is disabled while the
                // bending shape length unit is ft-in (1).
                BendingShapes.RoundTo.Enabled = !(BendingShapes.LengthUnit.Value == 1);
            }
        }

        /// <summary>
        /// Returns true only when the user confirms with OK, after the values have been saved; on
        /// any other result nothing is written and false is returned.
        /// </summary>
        public static bool ShowDialog(Mode mode)
        {
            ReinforcementListSettingsModel model = new ReinforcementListSettingsModel(mode);
            ReinforcementListSettingsValueMapper valueMapper = new ReinforcementListSettingsValueMapper(model);
            // Loads the stored values before the dialog is shown, so it opens with them instead of
            // the defaults set while building.
            valueMapper.GetValues();
            
            var dialog = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, ReinforcementListSettingsStrings.ReinforcementListSettings,
                "ReinforcementListSettings", false);
            if (dialog == DialogResult.OK)
            {
                // The same mapper instance that loaded the values writes them back, in the same
                // mode.
                valueMapper.PutValues();
                return true;
            }

            return false;
        }
    }
}
