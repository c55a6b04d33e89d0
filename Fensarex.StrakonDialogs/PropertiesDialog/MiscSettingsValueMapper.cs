/*
 * Binds each field of the miscellaneous-settings dialog model to a stored profile entry. The
 * constructor keeps the model, and the GetMappings override yields one mapping per setting,
 * grouped by the model's sections (General, HelpWindows, MeshAdoption, Save, Input, Output,
 * DataOutput, DrawingElements, Display). Each mapping pairs a model property with a source and a
 * converter. The source comes from StrasysVor or SdbpodDat, and the converter may be null.
 * GetMappings is a protected override, so it is reached through the StrakonValueMapper base rather
 * than by outside callers.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System.Collections.Generic;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	/// <summary>
	/// Holds no state beyond the model. The Mapping, StrasysVor and SdbpodDat helpers and the
	/// converters used below are inherited from StrakonValueMapper, since none is declared here.
	/// </summary>
	public class MiscSettingsValueMapper : StrakonValueMapper
	{
		/// <summary>
		/// Supplies the section objects whose properties form the first argument of every mapping;
		/// it is read only while GetMappings is being enumerated.
		/// </summary>
		private readonly MiscSettingsModel _model;

		/// <summary>
		/// There is no null check, so a null model fails with a NullReferenceException on the first
		/// enumeration of GetMappings, not here.
		/// </summary>
		public MiscSettingsValueMapper(MiscSettingsModel model) => this._model = model;

		/// <summary>
		/// This is an iterator, so nothing runs until the caller enumerates it, and each new
		/// enumeration reads this._model's section properties again. The entries follow a pattern:
		/// every "L____VAL" entry has a "0" or "1" default and uses BoolTo10. "CHR__VAL" text
		/// entries use QuotedString, except the viewer file ending. Numeric "I*2__VAL" and
		/// "R*4__VAL" entries use Number, IntNumber or no converter.
		/// </summary>
		protected override IEnumerable<IValueMapping> GetMappings()
		{
			// StrasysVor takes three arguments here: a tag shared by entries of the same value
			// kind, the key, and a default. The default is passed as a string even for booleans
			// and numbers.
			yield return this.Mapping(this._model.General.DrawingStatistics, this.StrasysVor("L____VAL", "L_PLANSTATISTIK", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.General.StrgTabWithSelection, this.StrasysVor("L____VAL", "StrgTabWithSelection", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.General.BackupManipulation, this.StrasysVor("L____VAL", "L_UNDO_SICHERUNG", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.General.AutomaticSegment2, this.StrasysVor("L____VAL", "L_Segment2_anlegen", "1"), this.BoolTo10);
			// This integer entry uses IntNumber, while ScrollWheelZoomIncrement and the save
			// limits, also "I*2__VAL", use Number. Keep each entry's existing converter when
			// copying lines.
			yield return this.Mapping(this._model.General.PositionSegment1, this.StrasysVor("I*2__VAL", "Position_Segment1", "0"), this.IntNumber);
			yield return this.Mapping(this._model.General.RecycleBin, this.StrasysVor("L____VAL", "L_KONRECYCLER", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.General.ChangeInactiveLayer, this.StrasysVor("L____VAL", "L_DIA_Ask", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.General.FlexComponentsLibraryStatistic, this.StrasysVor("L____VAL", "Flex-Bauteile_Bibliothek_Statistik", "1"), this.BoolTo10);
			// This is the only entry with the "EDITOR:" tag, and its default "notepad" is a bare
			// name with no path.
			yield return this.Mapping(this._model.General.Editor, this.StrasysVor("EDITOR:", "Editor", "notepad"), this.QuotedString);
			yield return this.Mapping(this._model.General.SecurPath, this.StrasysVor("CHR__VAL", "secur.sic", "secur.sic"), this.QuotedString);
			yield return this.Mapping(this._model.General.ScrollWheelZoomIncrement, this.StrasysVor("I*2__VAL", "ScrollWheelZoomIncrement", "10"), this.Number);
			yield return this.Mapping(this._model.General.PpsProtocol, this.StrasysVor("L____VAL", "L_PPSSTATISTIK", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.General.ShowNewWorkingDirInfo, this.StrasysVor("L____VAL", "neuarber_Info", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.General.VPNPath, this.StrasysVor("CHR__VAL", "VPN-Path", ""), this.QuotedString);
			yield return this.Mapping(this._model.HelpWindows.AutomaticHelpWindows, this.StrasysVor("L____VAL", "L_Hilfefenster", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.RebarViewImages, this.StrasysVor("L____VAL", "L_RebarViewImages", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.RebarMarkTypes, this.StrasysVor("L____VAL", "L_RebarMarkTypes", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.RebarSymbols, this.StrasysVor("L____VAL", "L_RebarSymbols", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.TextReferencePoints, this.StrasysVor("L____VAL", "L_TextReferencePoints", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.DecimalPlaces, this.StrasysVor("L____VAL", "L_DecimalPlaces", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.DimensionTerminatorStyles, this.StrasysVor("L____VAL", "L_DimensionTerminatorStyles", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.DimensionTextPosition, this.StrasysVor("L____VAL", "L_DimensionTextPosition", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.DimensionUnit, this.StrasysVor("L____VAL", "L_DimensionUnit", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.FontSelection, this.StrasysVor("L____VAL", "L_FontSelection", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.HatchingStyles, this.StrasysVor("L____VAL", "L_HatchingStyles", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.LevelTypes, this.StrasysVor("L____VAL", "L_LevelTypes", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.LineTypes, this.StrasysVor("L____VAL", "L_LineTypes", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.PenSelection, this.StrasysVor("L____VAL", "L_PenSelection", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.HelpWindows.TextSelection, this.StrasysVor("L____VAL", "L_TextSelection", "1"), this.BoolTo10);
			// AdoptAbsentMeshes defaults to "1", while the other four mesh adoption entries below
			// default to "0".
			yield return this.Mapping(this._model.MeshAdoption.AdoptAbsentMeshes, this.StrasysVor("L____VAL", "AUTO_MATIMPORT", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.MeshAdoption.AdoptStandardMeshes, this.StrasysVor("L____VAL", "ADOPT_STANDARDMESH", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.MeshAdoption.AdoptSpecialMeshes, this.StrasysVor("L____VAL", "ADOPT_SPECIALMESH", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.MeshAdoption.AdoptDesignMeshes, this.StrasysVor("L____VAL", "ADOPT_DESIGNMESH", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.MeshAdoption.AdoptOnlyInWorkspace, this.StrasysVor("L____VAL", "AUTO_MATIMPORTNAMEDEQUAL", "0"), this.BoolTo10);
			// StrasysVor takes four arguments here: the "Planverwaltung" entry under
			// "INT*2__VORBELEGUNGEN" is shared, and the number selects a position in it (5 here, 4
			// for CreatePictureFile). Both positions use BoolTo2550 with default "255" instead of
			// the 0/1 defaults of the BoolTo10 entries.
			yield return this.Mapping(this._model.Save.PackingDrawing, this.StrasysVor("INT*2__VORBELEGUNGEN", "Planverwaltung", 5, "255"), this.BoolTo2550);
			yield return this.Mapping(this._model.Save.MaxNumOfSavedPlans, this.StrasysVor("I*2__VAL", "MAXANZSICHERUNGEN_S", "100"), this.Number);
			yield return this.Mapping(this._model.Save.MaxNumOfIntermediateSaves, this.StrasysVor("I*2__VAL", "MAXANZSICHERUNGEN_Z", "100"), this.Number);
			yield return this.Mapping(this._model.Save.SaveTime, this.StrasysVor("I*2__VAL", "Zeitschranke_Tmp_Save", "30"), this.Number);
			// Uses the same "Planverwaltung" entry as PackingDrawing at position 4, so changing
			// either index must not make the two settings share a position.
			yield return this.Mapping(this._model.Save.CreatePictureFile, this.StrasysVor("INT*2__VORBELEGUNGEN", "Planverwaltung", 4, "255"), this.BoolTo2550);
			// The converter is null although the value is text under "CHR__VAL", so unlike the
			// other CHR__VAL mappings this one does not go through QuotedString.
			yield return this.Mapping(this._model.Save.HpglViewerFileEnding, this.StrasysVor("CHR__VAL", "L_mb_Viewer_Datei_Extension", "hgl"), null);
			yield return this.Mapping(this._model.Save.CreateHpglViewer, this.StrasysVor("L____VAL", "L_mb_Viewer_Datei", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Save.DrawingAdministrationList, this.StrasysVor("L____VAL", "Verwaltung_Xls_beim_Speichern", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Save.CreateHpglBetsy, this.StrasysVor("L____VAL", "L_HPGL_BETSY", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Save.CreatePdf, this.StrasysVor("L____VAL", "L_PDF", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Save.PdfColor, this.StrasysVor("L____VAL", "L_PDF_COLOR", "0"), this.BoolTo10);
			// The PDF, 3D-PDF and IFC outputs each use a Name/Path pair. Their defaults match in
			// form: name "!1", and a path under %userprofile%\Documents\FENSAREX ending in "!60".
			// Keep the three pairs aligned when editing one of them.
			yield return this.Mapping(this._model.Save.PdfName, this.StrasysVor("CHR__VAL", "PDF_NAME", "!1"), this.QuotedString);
			yield return this.Mapping(this._model.Save.PdfPath, this.StrasysVor("CHR__VAL", "PDF_PFAD", @"%userprofile%\Documents\FENSAREX\PDF\!60"), this.QuotedString);
			yield return this.Mapping(this._model.Save.ThreeDCreatePdf, this.StrasysVor("L____VAL", "3D_PDF_beim_Speichern", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Save.ThreeDPdfName, this.StrasysVor("CHR__VAL", "3D_PDF_NAME", "!1"), this.QuotedString);
			yield return this.Mapping(this._model.Save.ThreeDPdfPath, this.StrasysVor("CHR__VAL", "3D_PDF_PFAD", @"%userprofile%\Documents\FENSAREX\3D-PDF\!60"), this.QuotedString);
			yield return this.Mapping(this._model.Save.ThreeDPdfSaveReinforcement, this.StrasysVor("L____VAL", "3D_PDF_Save_Reinforcement", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Save.CreateIfc, this.StrasysVor("L____VAL", "IFC_beim_Speichern", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Save.IfcName, this.StrasysVor("CHR__VAL", "IFC_NAME", "!1"), this.QuotedString);
			yield return this.Mapping(this._model.Save.IfcPath, this.StrasysVor("CHR__VAL", "IFC_PFAD", @"%userprofile%\Documents\FENSAREX\IFC\!60"), this.QuotedString);
			yield return this.Mapping(this._model.Save.IfcFormat, this.StrasysVor("I*2__VAL", "IFC_Format", "2"), this.IntNumber);
			yield return this.Mapping(this._model.Save.IfcSaveBuiltInParts, this.StrasysVor("L____VAL", "IFC_Save_BuiltInParts", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Save.IfcSaveReinforcement, this.StrasysVor("L____VAL", "IFC_Save_Reinforcement", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Save.IfcSaveDetailingObjects, this.StrasysVor("L____VAL", "IFC_Save_DetailingObjects", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Input.UseNumPlus, this.StrasysVor("L____VAL", "USE_NUMPLUS", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.Input.PenCommandPoint, this.StrasysVor("L____VAL", "L_PIAKTIV", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.Input.PenCommandDelete, this.StrasysVor("L____VAL", "L_XKURZAKTIV", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.Output.WindowsPrinterSelection, this.StrasysVor("L____VAL", "WINDOWS_PRINT", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.Output.WwwText, this.StrasysVor("L____VAL", "PROMO2511", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.DataOutput.BvbsBetsy, this.StrasysVor("L____VAL", "BVBS_ZMP", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.DataOutput.BvbsFactorDesignMesh, this.StrasysVor("L____VAL", "BVBS_ZM_STAB_ANZAHL", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.DataOutput.LayerBetsy, this.StrasysVor("L____VAL", "PPS_BETSYEBENE", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.DataOutput.PdfLayerModelds, this.StrasysVor("L____VAL", "BETSY_Layer_ModelIds", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.DataOutput.PdfLayerModeldsOnlyExist, this.StrasysVor("L____VAL", "BETSY_Layer_ModelIds_OnlyExist", "0"), this.BoolTo10);
			// SdbpodDat takes only two strings and no default, unlike StrasysVor; here TTYP under
			// BEWLIS is read as an integer through IntNumber.
			yield return this.Mapping(this._model.DrawingElements.ListTextFont, this.SdbpodDat("BEWLIS", "TTYP"), this.IntNumber);
			// This real-valued entry has no converter, like ZOOMTEX below. The LBREITE_PIXEL
			// entries are also "R*4__VAL" but use Number.
			yield return this.Mapping(this._model.DrawingElements.FactorStandardfont, this.StrasysVor("R*4__VAL", "Faktor_fuer_Normschrift", "0.8476"), null);
			yield return this.Mapping(this._model.DrawingElements.TextsOnZoom, this.StrasysVor("I*2__VAL", "ZOOMTEX", "100"), null);
			yield return this.Mapping(this._model.DrawingElements.TextSearchPoint, this.StrasysVor("L____VAL", "L_TEXTALSPUNKT", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.DrawingElements.HpglTextImport, this.StrasysVor("L____VAL", "L_HPGL_TEXT_IMP", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.DrawingElements.ShowHatchingsOnStartingHatchingInput, this.StrasysVor("L____VAL", "Schraffur_sichtbar_bei_Eingabe", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.DrawingElements.ShowMaterialHatchingInBackground, this.StrasysVor("L____VAL", "3D_Sicht_Schraffur_im_Hintergrund", "1"), this.BoolTo10);
			// This is the second SdbpodDat source, and it is converted as a boolean with BoolTo10.
			yield return this.Mapping(this._model.DrawingElements.ShowWallHatching, this.SdbpodDat("WAND", "WAND_SCHRAFFUREN_AN"), this.BoolTo10);
			yield return this.Mapping(this._model.DrawingElements.OverlappingDimensionsAtSave, this.StrasysVor("L____VAL", "MASS_UEBERLAPPEN", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.DrawingElements.OverlappingDimensionsWithZoomChange, this.StrasysVor("L____VAL", "MASS_UEBERLAPAUS", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.DrawingElements.OverlappingDimensionsAtFunction, this.StrasysVor("L____VAL", "MASS_UEBERLAPFUN", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Display.StartWith3D, this.StrasysVor("L____VAL", "Start_mit_3D", "1"), this.BoolTo10);
			yield return this.Mapping(this._model.Display.OpenCubeWhenOpening, this.StrasysVor("L____VAL", "OpenCubeWhenOpening", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Display.OpenCubeWhenChanging, this.StrasysVor("L____VAL", "OpenCubeWhenChanging", "0"), this.BoolTo10);
			// ColorScheme and HintColor are bound to boolean keys, so each carries only two states
			// through BoolTo10.
			yield return this.Mapping(this._model.Display.ColorScheme, this.StrasysVor("L____VAL", "cube_enable_dark", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Display.HintColor, this.StrasysVor("L____VAL", "cube_enable_colorblind", "0"), this.BoolTo10);
			yield return this.Mapping(this._model.Display.ShowPenWeights, this.StrasysVor("L____VAL", "ANZEIGE_LINIENBREITEN", "0"), this.BoolTo10);
			// The three pen-weight thresholds have rising defaults: 0.25, 0.5 and 1.0 for the 1-,
			// 3- and 5-pixel keys.
			yield return this.Mapping(this._model.Display.OnePixelToPenWeight, this.StrasysVor("R*4__VAL", "LBREITE_PIXEL_BIS_1", "0.25"), this.Number);
			yield return this.Mapping(this._model.Display.ThreePixelToPenWeight, this.StrasysVor("R*4__VAL", "LBREITE_PIXEL_BIS_3", "0.5"), this.Number);
			yield return this.Mapping(this._model.Display.FivePixelToPenWeight, this.StrasysVor("R*4__VAL", "LBREITE_PIXEL_BIS_5", "1.0"), this.Number);
			// PropertiesDialogProfile.GetFontSize reads this same key, so a value saved here is
			// the font size returned there. Its default "8" is separate from the fallback that
			// caller passes to GetFontSize.
			yield return this.Mapping(this._model.Display.FontSizeSettingsDialog, this.StrasysVor("I*2__VAL", "PROPDLG_TEXTHOEHE", "8"), this.IntNumber);
		}
	}
}
