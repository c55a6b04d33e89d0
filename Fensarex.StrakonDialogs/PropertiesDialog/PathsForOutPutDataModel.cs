/*
 * Builds and runs a settings dialog for production-data output: BVBS, Filzmoser, PXML,
 * calculation, PPS, PPS breakdown, CPI, CPI-XML and production test server access. The constructor
 * creates the GeneralSettings and PtsAccessData fields through a properties-model builder, which
 * hands each new field back through an out parameter. UpdateModel then enables or disables
 * dependent fields when an enable checkbox changes. ShowDialog runs the sequence: load stored
 * values through the nested value mapper, load PTS access data through Strakon, show the dialog,
 * and write both back only when the user confirms with OK.
 */
using System;
using System.Collections.Generic;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Imagery;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.ReinforcementData;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonUtil;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
/// <summary>
/// Properties model behind the output-paths dialog; its field containers are filled in the
/// constructor and read by the nested value mapper and the PTS get/set methods.
/// </summary>
public class PathsForOutPutDataModel : StrakonPropertiesModel
{
	/// <summary>
	/// Static and set by ShowDialog from a profile value before the model is built, so it holds the
	/// flag from the most recent call.
	/// </summary>
	private static bool WithPtsTest;

	/// <summary>
	/// The container is created here, but its fields stay null until InitFields assigns them
	/// through the builder's out parameters.
	/// </summary>
	public GeneralSettingsFields GeneralSettings = new GeneralSettingsFields();	
	/// <summary>
	/// PTS fields are not part of the value mapper; GetPtsAccessData and SetPtsAccessData move them
	/// to and from Strakon instead.
	/// </summary>
	public PtsAccessDataFields    PtsAccessData  = new PtsAccessDataFields();


	/// <summary>
	/// Field construction happens once here. Anything that reads GeneralSettings or PtsAccessData
	/// needs a fully constructed model, which is why ShowDialog builds the model before creating
	/// the mapper.
	/// </summary>
	public PathsForOutPutDataModel()
	{
		InitFields();
	}
	
	/// <summary>
	/// Options for the PXML mode list. The entries run 2, 1, 0, so the order shown to the user is
	/// the reverse of the stored numbers. For example, choosing the "only meshes" entry stores 1
	/// under PXML_OutPutDataMode through the IntNumber mapping.
	/// </summary>
	private ListFieldOptions<Int32> GetPXMLMode()
	{
		return new ListFieldOptions<Int32>
		{
			{ PathsForOutPutDataStrings.PxmlOnlySpecialMeshes, null, 2 },  
			{ PathsForOutPutDataStrings.PxmlOnlyMeshes, null, 1 },  
			{ PathsForOutPutDataStrings.PxmlAllBew, null, 0 },  
		};
	}

	/// <summary>
	/// Registers every visible field in display order: a root category, then subcategories, then
	/// the fields beneath each. The order of builder calls is the order the dialog shows them.
	/// </summary>
	private void InitFields()
	{
		// The builder is bound to this model, so each field it creates belongs to this dialog.
		var builder = new StrakonPropertiesModelBuilder(this);

//------------------------- Allgemeines

		builder.RootCategory(PathsForOutPutDataStrings.GeneralSettings);

//----- Bvbs
		builder.SubCategory(PathsForOutPutDataStrings.ProductionDataBvbs);
		// The BVBS checkbox controls whether the indented path, file name, project number and
		// drawing-quantity fields below are enabled (see UpdateModel).
		builder.BoolField(out GeneralSettings.EnableBvbs, PathsForOutPutDataStrings.Bvbs, PathsForOutPutDataStrings.BvbsHelp);
		// WithIndentation only marks the field as visually nested under the BVBS checkbox;
		// enabling and disabling happens in UpdateModel.
		builder.SynonymField(out GeneralSettings.Bvbs, PathsForOutPutDataStrings.Path, PathsForOutPutDataStrings.BvbsPathHelp, "bmeister", false).WithIndentation(true);
		builder.TextField(out GeneralSettings.BvbsFileName, PathsForOutPutDataStrings.FileName, PathsForOutPutDataStrings.BvbsFileNameHelp).WithIndentation(true);
		builder.TextField(out GeneralSettings.BvbsProjectNumber, PathsForOutPutDataStrings.ProjectNumber, PathsForOutPutDataStrings.BvbsProjectNumberHelp).WithIndentation(true);
		builder.BoolField(out GeneralSettings.BvbsDrawingQuantity, PathsForOutPutDataStrings.BvbsDrawingQuantity, PathsForOutPutDataStrings.BvbsDrawingQuantityHelp).WithIndentation(true);
//------ Filzmoser
		builder.SubCategory(PathsForOutPutDataStrings.ProductionDataFilzmoser);
		// Filzmoser has no enable checkbox in this group, so its path and file name are registered
		// without indentation and without an entry in UpdateModel.
		builder.SynonymField(out GeneralSettings.Filzmoser, PathsForOutPutDataStrings.Path, PathsForOutPutDataStrings.FilzmoserPathHelp, "filzmoser", false);
		builder.TextField(out GeneralSettings.FilzmoserFileName, PathsForOutPutDataStrings.FileName, PathsForOutPutDataStrings.FilzmoserFileNameHelp);

//------ PXML		
		builder.SubCategory(PathsForOutPutDataStrings.ProductionDataPxml);
		// Unlike the other groups, the PXML path and options are registered without indentation
		// under this checkbox.
		builder.BoolField(out GeneralSettings.EnablePxml, PathsForOutPutDataStrings.Pxml, PathsForOutPutDataStrings.PxmlHelp);
		builder.SynonymField(out GeneralSettings.Pxml, PathsForOutPutDataStrings.Path, PathsForOutPutDataStrings.PxmlPathHelp, "pxml", false);
		builder.TextField(out GeneralSettings.PxmlFileName, PathsForOutPutDataStrings.FileName, PathsForOutPutDataStrings.PxmlFileNameHelp);
		builder.BoolField(out GeneralSettings.PxmlOpen, PathsForOutPutDataStrings.PxmlOpen, PathsForOutPutDataStrings.PxmlOpenHelp);
		builder.BoolField(out GeneralSettings.PxmlCheck, PathsForOutPutDataStrings.PxmlCheck, PathsForOutPutDataStrings.PxmlCheckHelp);
		builder.BoolField(out GeneralSettings.PxmlToPdf, PathsForOutPutDataStrings.PxmlToPdf, PathsForOutPutDataStrings.PxmlToPdfHelp);
		// Indented under PxmlToPdf because UpdateModel enables it only while PDF output is on.
		builder.BoolField(out GeneralSettings.PxmlPlotBewCount, PathsForOutPutDataStrings.PxmlPlotBewCount, PathsForOutPutDataStrings.PxmlPlotBewCountHelp).WithIndentation(true);
		builder.BoolField(out GeneralSettings.PxmlMachineAndDiameter, PathsForOutPutDataStrings.PxmlMachineAndDiameter, PathsForOutPutDataStrings.PxmlMachineAndDiameterHelp);
		builder.BoolField(out GeneralSettings.PxmlDesignMesh, PathsForOutPutDataStrings.PxmlDesignMesh, PathsForOutPutDataStrings.PxmlDesignMeshHelp);
		// The list options come from GetPXMLMode, so the stored value is 0, 1 or 2.
		builder.ListField(out GeneralSettings.PxmlMode, PathsForOutPutDataStrings.PxmlMode, PathsForOutPutDataStrings.PxmlModeHelp, GetPXMLMode());
		builder.BoolField(out GeneralSettings.PxmlAutoLayerFlag, PathsForOutPutDataStrings.PxmlAutoLayerFlag, PathsForOutPutDataStrings.PxmlAutoLayerFlagHelp);

//------ PTS-Zugangsdaten

		builder.SubCategory(PathsForOutPutDataStrings.ProductionTestServer, PathsForOutPutDataStrings.ProductionTestServerHelp);
		// This checkbox gates the four PTS fields below through UpdateModel.
		builder.BoolField(out PtsAccessData.RunTestAutomatically, PathsForOutPutDataStrings.RunPtsTestAutomatically, PathsForOutPutDataStrings.RunPtsTestAutomaticallyHelp);
		builder.TextField(out PtsAccessData.PtsName, PathsForOutPutDataStrings.PtsServerName, PathsForOutPutDataStrings.PtsServerNameHelp).WithIndentation(true);
		builder.TextField(out PtsAccessData.Url, Strings.Url, PathsForOutPutDataStrings.PtsUrlHelp).WithIndentation(true);
		builder.TextField(out PtsAccessData.UserName, Strings.UserName, PathsForOutPutDataStrings.PtsUserNameHelp).WithIndentation(true);

//------ Password

		ActionDescriptor actionPassword;

		// The action icon on the password field opens EventHandlerPassword, which is the only way
		// to change the password in this dialog.
		actionPassword = new ActionDescriptor(IconId12X12.detail, new EventHandler(EventHandlerPassword));
		// The password field is read-only and masked, so its value can only change through the
		// action button's input dialog.
		builder.TextWithFavoritesAndActionsField(out PtsAccessData.Password, Strings.Password, PathsForOutPutDataStrings.PtsPasswordHelp, actionPassword, new ListFieldOptions<string>()).WithEditable(false).WithPassword(true).WithIndentation(true);

		// The Tag has to be set after the builder call, because PtsAccessData.Password is only
		// assigned by that call's out parameter and is null before it.
		actionPassword.Tag = PtsAccessData.Password;

//------ Priamos		
		builder.SubCategory(PathsForOutPutDataStrings.Calculation);
		builder.BoolField (out GeneralSettings.EnableCalculation, PathsForOutPutDataStrings.Calculation, PathsForOutPutDataStrings.CalculationHelp);
		builder.SynonymField(out GeneralSettings.Calculation, PathsForOutPutDataStrings.Path, PathsForOutPutDataStrings.CalculationPathHelp, "priamos", false).WithIndentation(true);
		builder.TextField(out GeneralSettings.CalculationFileName, PathsForOutPutDataStrings.FileName, PathsForOutPutDataStrings.CalculationFileNameHelp).WithIndentation(true);
		builder.TextField(out GeneralSettings.Order, PathsForOutPutDataStrings.Order, PathsForOutPutDataStrings.CalculationOrderHelp).WithIndentation(true);

//------ PPS		
		builder.BoolField (out GeneralSettings.EnablePps, PathsForOutPutDataStrings.Pps, PathsForOutPutDataStrings.PpsHelp);		
		// The PPS, PPS breakdown, CPI and CPI-XML groups are registered without their own
		// SubCategory call.
		builder.SynonymField(out GeneralSettings.Pps, PathsForOutPutDataStrings.Path, PathsForOutPutDataStrings.PpsPathHelp, "pps", false).WithIndentation(true);
		builder.TextField(out GeneralSettings.PpsFileName, PathsForOutPutDataStrings.FileName, PathsForOutPutDataStrings.PpsFileNameHelp).WithIndentation(true);
		builder.BoolField(out GeneralSettings.PpsToUnitechnik, PathsForOutPutDataStrings.PpsToUnitechnik, PathsForOutPutDataStrings.PpsToUnitechnikHelp).WithIndentation(true);
		
//------ PPSEle		
		builder.BoolField (out GeneralSettings.EnablePpsBreakDown, PathsForOutPutDataStrings.PpsBreakDown, PathsForOutPutDataStrings.PpsBreakDownHelp);
		builder.SynonymField(out GeneralSettings.PpsBreakDown, PathsForOutPutDataStrings.Path, PathsForOutPutDataStrings.PpsBreakDownPathHelp, "ppsele", false).WithIndentation(true);

//------ Cpi		
		builder.BoolField (out GeneralSettings.EnableCpi, PathsForOutPutDataStrings.Cpi, PathsForOutPutDataStrings.CpiHelp);		
		builder.SynonymField(out GeneralSettings.Cpi, PathsForOutPutDataStrings.Path, PathsForOutPutDataStrings.CpiPathHelp, "cpi", false).WithIndentation(true);
		builder.TextField(out GeneralSettings.CpiFileName, PathsForOutPutDataStrings.FileName, PathsForOutPutDataStrings.CpiFileNameHelp).WithIndentation(true);
		// The value can only be set once TextField has returned the field. Disabling it stops the
		// user from editing it, and because CpiFileName has no entry in the mapper, this fixed
		// value is what the dialog shows each time.
		GeneralSettings.CpiFileName.Value = "!1";
		GeneralSettings.CpiFileName.Enabled = false;
		
//------ CpiXml		
		builder.BoolField (out GeneralSettings.EnableCpiXml, PathsForOutPutDataStrings.CpiXml, PathsForOutPutDataStrings.CpiXmlHelp);		
		builder.SynonymField(out GeneralSettings.CpiXml, PathsForOutPutDataStrings.Path, PathsForOutPutDataStrings.CpiXmlPathHelp, "cpixml", false).WithIndentation(true);
		builder.TextField(out GeneralSettings.CpiXmlFileName, PathsForOutPutDataStrings.FileName, PathsForOutPutDataStrings.CpiXmlFileNameHelp).WithIndentation(true);
		builder.BoolField(out GeneralSettings.CpiXmlSaveBuiltInParts, MiscSettingsStrings.SaveBuiltInParts, PathsForOutPutDataStrings.CpiXmlSaveBuiltInPartsHelp).WithIndentation(true);
		builder.BoolField(out GeneralSettings.CpiXmlSaveReinforcement, MiscSettingsStrings.SaveReinforcement, PathsForOutPutDataStrings.CpiXmlSaveReinforcementHelp).WithIndentation(true);
		builder.BoolField(out GeneralSettings.CpiXmlSaveDetailingObjects, MiscSettingsStrings.SaveDetailingObjects, PathsForOutPutDataStrings.CpiXmlSaveDetailingObjectsHelp).WithIndentation(true);

	}

	/// <summary>
	/// Keeps dependent fields in step with their enable checkbox. Each block runs only when that
	/// checkbox reports Changed, so a field that did not change leaves its dependents' Enabled
	/// state as it was.
	/// </summary>
	public override void UpdateModel(PropertiesUpdateReason updateReason)
	{
		// The base update runs first so the Changed flags checked below are those the base model
		// reports for this update.
		base.UpdateModel(updateReason);

		// BVBS off disables its path, file name, project number and drawing-quantity fields; BVBS
		// on enables all four again.
		if (GeneralSettings.EnableBvbs.Changed)
		{
			GeneralSettings.Bvbs.Enabled                  = GeneralSettings.EnableBvbs.Value;
			GeneralSettings.BvbsFileName.Enabled          = GeneralSettings.EnableBvbs.Value;
			GeneralSettings.BvbsProjectNumber.Enabled     = GeneralSettings.EnableBvbs.Value;
			GeneralSettings.BvbsDrawingQuantity.Enabled   = GeneralSettings.EnableBvbs.Value;
		}

		if (GeneralSettings.EnableCalculation.Changed)
		{
			GeneralSettings.Calculation.Enabled         = GeneralSettings.EnableCalculation.Value;
			GeneralSettings.CalculationFileName.Enabled = GeneralSettings.EnableCalculation.Value;
			GeneralSettings.Order.Enabled               = GeneralSettings.EnableCalculation.Value;
		}

		if (GeneralSettings.EnablePps.Changed)
		{
			GeneralSettings.Pps.Enabled            = GeneralSettings.EnablePps.Value;
			GeneralSettings.PpsFileName.Enabled    = GeneralSettings.EnablePps.Value;
			GeneralSettings.PpsToUnitechnik.Enabled = GeneralSettings.EnablePps.Value;			
		}

		if (GeneralSettings.EnablePpsBreakDown.Changed)
		{
			GeneralSettings.PpsBreakDown.Enabled = GeneralSettings.EnablePpsBreakDown.Value;
		}

		if (GeneralSettings.EnableCpi.Changed)
		{
			GeneralSettings.Cpi.Enabled = GeneralSettings.EnableCpi.Value;
		}

		if (GeneralSettings.EnableCpiXml.Changed)
		{
			GeneralSettings.CpiXml.Enabled                     = GeneralSettings.EnableCpiXml.Value;
			GeneralSettings.CpiXmlFileName.Enabled             = GeneralSettings.EnableCpiXml.Value;
			GeneralSettings.CpiXmlSaveBuiltInParts.Enabled     = GeneralSettings.EnableCpiXml.Value;
			GeneralSettings.CpiXmlSaveDetailingObjects.Enabled = GeneralSettings.EnableCpiXml.Value;
			GeneralSettings.CpiXmlSaveReinforcement.Enabled    = GeneralSettings.EnableCpiXml.Value;
		}

		// Only the PDF multiplier option depends on PxmlToPdf; the other PXML options stay
		// editable.
		if (GeneralSettings.PxmlToPdf.Changed)
			GeneralSettings.PxmlPlotBewCount.Enabled = GeneralSettings.PxmlToPdf.Value;

		// Turning off automatic testing greys out server name, URL, user name and password
		// together; their values stay untouched.
		if (PtsAccessData.RunTestAutomatically.Changed)
		{
			PtsAccessData.PtsName.Enabled                 = PtsAccessData.RunTestAutomatically.Value;
			PtsAccessData.Url.Enabled                     = PtsAccessData.RunTestAutomatically.Value;
			PtsAccessData.UserName.Enabled                = PtsAccessData.RunTestAutomatically.Value;
			PtsAccessData.Password.Enabled                = PtsAccessData.RunTestAutomatically.Value;
		}
	}

	/// <summary>
	/// Copies the current PTS field values into a fresh PTSAccessData and hands it to Strakon.
	/// ShowDialog calls this only after the user confirms with OK.
	/// </summary>
	void SetPtsAccessData()
	{
		PTSAccessData ptsAccessData = new PTSAccessData();
		ptsAccessData.PtsName = PtsAccessData.PtsName.Value;
		ptsAccessData.Url = PtsAccessData.Url.Value;
		ptsAccessData.UserName = PtsAccessData.UserName.Value;
		ptsAccessData.Password = PtsAccessData.Password.Value;
		ptsAccessData.RunTestAutomatically = PtsAccessData.RunTestAutomatically.Value;

		// Passed by ref to match the Strakon call's signature; nothing is read back from the
		// structure afterwards.
		Strakon.SetPTSAccessData(ref ptsAccessData);

		return;
	}

	/// <summary>
	/// Reverse of SetPtsAccessData: Strakon fills an empty PTSAccessData, and each member is copied
	/// into the matching dialog field, including the masked password.
	/// </summary>
	void GetPtsAccessData()
	{
		PTSAccessData ptsAccessData = new PTSAccessData();

		Strakon.GetPTSAccessData(ref ptsAccessData);

		PtsAccessData.PtsName.Value = ptsAccessData.PtsName;
		PtsAccessData.Url.Value = ptsAccessData.Url;
		PtsAccessData.UserName.Value = ptsAccessData.UserName;
		PtsAccessData.Password.Value = ptsAccessData.Password;
		PtsAccessData.RunTestAutomatically.Value = ptsAccessData.RunTestAutomatically;

		return;
	}

	/// <summary>
	/// Action handler for the read-only password field. The dialog is seeded with the current
	/// value, and the field changes only if ShowOneRequestDialog returns true; otherwise the old
	/// password remains.
	/// </summary>
	public	void	EventHandlerPassword(object sender, EventArgs ea)
	{
		// The sender is the password field itself, so reading its Value gives the password
		// currently held by the model.
		string	inputText = (sender as TextWithFavoritesAndActionsField).Value;
		string	outputText = inputText;

		if (OneRequest.ShowOneRequestDialog("PTSPasswordInput", PathsForOutPutDataStrings.PasswordInputRequest, inputText, null, ref outputText, true))
		{	(sender as TextWithFavoritesAndActionsField).Value = outputText; }
	}

	/// <summary>
	/// Entry point for the dialog. Returns false right away when administration is forbidden or the
	/// user does not confirm with OK; in both cases nothing is written back.
	/// </summary>
	public static bool ShowDialog()
	{
		if (StrakonPackages.IsAdministrationForbidden())
		{
			return false;
		}

		// Only the exact string "1" sets the flag; the default "0" or any other stored value
		// leaves it false.
		WithPtsTest = Profile.GetValue("L____VAL", "VORAB2023+", "0") == "1";
	
		// create the model
		var model = new PathsForOutPutDataModel();
		

		//	dem Model die Werte aus der Datenbank zuweisen
		PathsForOutPutDataValueMapper mapper = new PathsForOutPutDataValueMapper(model);
		// Stored values are loaded after the model exists, because the mapper reads the field
		// references set by InitFields.
		mapper.GetValues();
		// PTS values are loaded separately, since the mapper has no entries for them.
		model.GetPtsAccessData();

		// show the dialog
		if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, PathsForOutPutDataStrings.Title, "PathsForOutPutData", false) == System.Windows.Forms.DialogResult.OK)
		{
			// write the resulting data from the model to the database
			mapper.PutValues();
			// Written after PutValues, so the mapped settings and the PTS data are both saved
			// before the method returns true.
			model.SetPtsAccessData();
			return true;
		}
			
		return false;
	}

	/// <summary>
	/// Plain holder of field references. Each member is assigned in InitFields; UpdateModel and the
	/// mapper reach the fields through these names.
	/// </summary>
	public class GeneralSettingsFields
	{
		public BoolField					EnableBvbs; 
		public SynonymField				Bvbs;
		public TextField					BvbsFileName;
		public TextField					BvbsProjectNumber;
		public BoolField					BvbsDrawingQuantity;

		public BoolField					EnableFilzmoser;
		public SynonymField				Filzmoser;
		public TextField					FilzmoserFileName;

		public BoolField					EnablePxml; 
		public SynonymField           Pxml;             
		public TextField					PxmlFileName;      
		public BoolField					PxmlOpen;
		public BoolField					PxmlCheck;			   
		public BoolField					PxmlAutoLayerFlag;
		public BoolField					PxmlToPdf;			
		public BoolField					PxmlPlotBewCount;  
		public BoolField					PxmlMachineAndDiameter;
		public BoolField					PxmlDesignMesh;  
		public ListField<Int32>		PxmlMode;

		public BoolField					EnableCalculation;
		public SynonymField				Calculation;
		public TextField					CalculationFileName;
		public TextField					Order;

		public BoolField					EnablePps;
		public SynonymField				Pps;
		public TextField					PpsFileName;
		public BoolField					PpsToUnitechnik;    
		public BoolField					PreCastPartItem;
		public BoolField					EnablePpsBreakDown;
		public SynonymField				PpsBreakDown;

		public BoolField					EnableCpi;
		public SynonymField				Cpi;
		public TextField					CpiFileName;		

		public BoolField					EnableCpiXml;
		public SynonymField           CpiXml;
		public TextField					CpiXmlFileName;
		public BoolField					CpiXmlSaveBuiltInParts;
		public BoolField					CpiXmlSaveReinforcement;
		public BoolField					CpiXmlSaveDetailingObjects;
	}

	/// <summary>
	/// PTS access fields. Their values move through PTSAccessData rather than the value mapper.
	/// </summary>
	public class PtsAccessDataFields
	{
		public TextField												PtsName;
		public TextField												Url;
		public TextField												UserName;
		/// <summary>
		/// A text field with favorites and actions is used here so the password can carry the
		/// action button registered in InitFields.
		/// </summary>
		public TextWithFavoritesAndActionsField				Password;
		public BoolField												RunTestAutomatically;
	}

	/// <summary>
	/// Maps model fields to stored settings. GetValues and PutValues on the base class use the list
	/// produced by GetMappings, so a field without an entry there is neither loaded nor saved by
	/// the mapper.
	/// </summary>
	public class PathsForOutPutDataValueMapper : StrakonValueMapper
	{
		private readonly PathsForOutPutDataModel _model;

		public PathsForOutPutDataValueMapper(PathsForOutPutDataModel model)
		{
			_model = model;
		}

		/// <summary>
		/// Yields one mapping per stored value, lazily, each time the base class enumerates it.
		/// Boolean fields go through the BoolTo10 converter and the PXML mode through IntNumber;
		/// text fields are mapped without a converter.
		/// </summary>
		protected override IEnumerable<IValueMapping> GetMappings()
		{
			// The enable flags share the key "Datenabgabe" under "INT*2__VORBELEGUNGEN" and differ
			// only in the number argument: 0 for BVBS, 10 for PXML, 7 for calculation, 3 for PPS,
			// 5 for PPS breakdown, 8 for CPI and 9 for CPI-XML.
			yield return Mapping(_model.GeneralSettings.EnableBvbs,					           StrasysVor("INT*2__VORBELEGUNGEN", "Datenabgabe"			       , 0 , "0"),           BoolTo10 );
			yield return Mapping(_model.GeneralSettings.BvbsFileName,               StrasysVor("CHR__VAL",             "BVBS_Dateiname"         ,  "!10[1:8]"));
			yield return Mapping(_model.GeneralSettings.BvbsProjectNumber,          StrasysVor("CHR__VAL",             "BVBS_Projektnummer"     ,  "!10!11"));
			yield return Mapping(_model.GeneralSettings.BvbsDrawingQuantity,        StrasysVor("L____VAL",             "BVBS_DrawingQuantity"   , "1"),BoolTo10 );

			yield return Mapping(_model.GeneralSettings.FilzmoserFileName,          StrasysVor("CHR__VAL",             "Filzmoser_Dateiname"    ,  "!10[1:5]!5[1:3]"));

			yield return Mapping(_model.GeneralSettings.EnablePxml,					           StrasysVor("INT*2__VORBELEGUNGEN", "Datenabgabe"			       , 10, "0"),           BoolTo10 );
			yield return Mapping(_model.GeneralSettings.PxmlFileName,               StrasysVor("CHR__VAL",             "PXML_Dateiname"         ,  "!10[1:5]!5[1:3]"));
			yield return Mapping(_model.GeneralSettings.PxmlOpen,                   StrasysVor("L____VAL",             "PXML_Datei_nach_Erstellung_Oeffnen", "1"),           BoolTo10 );
			yield return Mapping(_model.GeneralSettings.PxmlCheck,                  StrasysVor("L____VAL",             "PXML_Bewehrungscheck"   , "0"),BoolTo10 );
			yield return Mapping(_model.GeneralSettings.PxmlAutoLayerFlag,          StrasysVor("L____VAL",             "PXML_AutoLayerFlag"     , "0"),BoolTo10 );
			yield return Mapping(_model.GeneralSettings.PxmlToPdf,                  StrasysVor("L____VAL",             "PXML_PDF_Datei_erzeugen", "0"),BoolTo10 );
			yield return Mapping(_model.GeneralSettings.PxmlPlotBewCount,					  StrasysVor("L____VAL",             "PXML_PDF_MultiplikatorAusgeben", "0"),BoolTo10 );
			yield return Mapping(_model.GeneralSettings.PxmlMachineAndDiameter,     StrasysVor("L____VAL",             "PXML_MachineAndDiameter", "0"),BoolTo10 );
			yield return Mapping(_model.GeneralSettings.PxmlDesignMesh,             StrasysVor("L____VAL",             "PXML_ZEICHNUMGSMATTEN", "0"),BoolTo10 );
			// The only integer mapping; it stores whichever of the values 0, 1 or 2 from
			// GetPXMLMode is selected.
			yield return Mapping(_model.GeneralSettings.PxmlMode,                   StrasysVor("I*2__VAL",             "PXML_OutPutDataMode", "0"),    IntNumber );

			yield return Mapping(_model.GeneralSettings.EnableCalculation, 		      StrasysVor("INT*2__VORBELEGUNGEN", "Datenabgabe"			       , 7 , "0"),           BoolTo10 );
			yield return Mapping(_model.GeneralSettings.CalculationFileName,        StrasysVor("CHR__VAL",             "Priamos_Dateiname"  ,     "!10[1:5]!5[1:3]"));
			yield return Mapping(_model.GeneralSettings.Order,                      StrasysVor("CHR__VAL",             "Priamos_Auftrag"    ,     "!10[1:8]"));
			
			yield return Mapping(_model.GeneralSettings.EnablePps,					         StrasysVor("INT*2__VORBELEGUNGEN", "Datenabgabe"			       , 3,  "0"),           BoolTo10 );			
			yield return Mapping(_model.GeneralSettings.PpsFileName,                StrasysVor("CHR__VAL",             "PPS_Dateiname"      ,     "!10[1:8]"));
			yield return Mapping(_model.GeneralSettings.PpsToUnitechnik,            StrasysVor("L____VAL",             "Unitechnik_PPS_Daten", "0"),           BoolTo10 );

			yield return Mapping(_model.GeneralSettings.EnablePpsBreakDown,         StrasysVor("INT*2__VORBELEGUNGEN", "Datenabgabe",          5, "0"),           BoolTo10 );

			yield return Mapping(_model.GeneralSettings.EnablePps,                  StrasysVor("INT*2__VORBELEGUNGEN", "Datenabgabe",          3, "0"),           BoolTo10 );

			yield return Mapping(_model.GeneralSettings.EnableCpi,					         StrasysVor("INT*2__VORBELEGUNGEN", "Datenabgabe"			       , 8 , "0"),           BoolTo10 );

	
			// The CPI-XML file name and its three save options are mapped here, while the CPI
			// group contributes only its enable flag.
			yield return Mapping(_model.GeneralSettings.CpiXmlFileName,             StrasysVor("CHR__VAL",             "CPIXML_Dateiname",        "!10[1:8]"));
			yield return Mapping(_model.GeneralSettings.EnableCpiXml,               StrasysVor("INT*2__VORBELEGUNGEN", "Datenabgabe",          9, "0"),           BoolTo10 );
			yield return Mapping(_model.GeneralSettings.CpiXmlSaveBuiltInParts,     StrasysVor("L____VAL",             "CPIXML_Save_BuiltInParts",   "1"),           BoolTo10 );
			yield return Mapping(_model.GeneralSettings.CpiXmlSaveReinforcement,    StrasysVor("L____VAL",             "CPIXML_Save_Reinforcement",  "1"),           BoolTo10 );
			yield return Mapping(_model.GeneralSettings.CpiXmlSaveDetailingObjects, StrasysVor("L____VAL",             "CPIXML_Save_DetailingObjects", "1"),           BoolTo10 );
		}
	}
}
}
