/*
 * Builds the field layout of a PDF plot settings properties dialog, loads stored values into it,
 * shows it and writes the values back when it is confirmed. The constructor creates every field
 * through a builder, and the resulting handles are kept in PdfData. ShowDialog pairs the model
 * with a value mapper whose GetMappings links each of four of those handles to a stored setting
 * with a default and a conversion. The mapper reads values before the dialog opens and writes them
 * only after OK.
 */
using System.Collections.Generic;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonUtil;
using static Fensarex.StrakonInterfaces.Services;
using static Fensarex.StrakonDialogs.PropertiesDialog.PdfPlotSettingsModel;
using static Fensarex.StrakonDialogs.PropertiesDialog.StrakonValueMapper;

namespace Fensarex.StrakonDialogs.PropertiesDialog;

public class PdfPlotSettingsModel : StrakonPropertiesModel
{
	/// <summary>
	/// Holds the field handles that the builder fills through out parameters; the mapper reads
	/// them, so they must exist before a mapper is created.
	/// </summary>
	public PdfDataFields PdfData = new PdfDataFields();

	public PdfPlotSettingsModel()
	{
		InitFields();
	}

    public static System.Windows.Forms.DialogResult ShowDialog()
    {
	    PdfPlotSettingsModel model = new PdfPlotSettingsModel();
	    PdfPlotSettingsValueMapper mapper = new PdfPlotSettingsValueMapper(model);
	    // Loads the stored settings into the fields before the dialog opens, so it shows the
	    // current values.
	    mapper.GetValues();

	    var result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure,
		    model, PdfPlotSettingsStrings.PdfPlot, "PdfPlotSettingsDialog", false);

	    // Only OK writes back; any other result leaves the stored settings unchanged.
	    if (result == System.Windows.Forms.DialogResult.OK)
	    {
		    mapper.PutValues();
	    }

	    return result;
    }

	/// <summary>
	/// Left empty, so no field reacts to changes made in other fields.
	/// </summary>
	public override void UpdateModel(PropertiesUpdateReason updateReason)
	{
    }

	private void InitOutputDataFields(StrakonPropertiesModelBuilder builder)
    {
        // The category is enabled only when the package is Premium and the function is part of it;
        // otherwise it is disabled.
        bool enabled = Config.StrakonPackage == StrakonPackage.Premium &&
                       Strakon.IsFunctionPartOfPackage(StrakonFunction.W_B_S);
        builder.RootCategory(out PdfData.Category, PdfPlotSettingsStrings.PdfHeadline, PdfPlotSettingsStrings.PdfHeadlineHelp)
	        .WithEnabled(enabled);
        // Editable, so the path can be typed as well as picked.
        builder.FolderBrowserDialogField(out PdfData.TargetPath, PdfPlotSettingsStrings.PdfPath, PdfPlotSettingsStrings.PdfPathHelp)
	        .WithEditable(true);
        builder.TextField(out PdfData.FileName, PdfPlotSettingsStrings.PdfName, PdfPlotSettingsStrings.PdfNameHelp);
        builder.BoolField(out PdfData.Color, PdfPlotSettingsStrings.PdfColor, PdfPlotSettingsStrings.PdfColorHelp);
        builder.StrakonPdfSettingsField(out PdfData.PdfSettings, PdfPlotSettingsStrings.PdfSettings, PdfPlotSettingsStrings.PdfSettingsHelp);
        builder.BoolField(out PdfData.Open, PdfPlotSettingsStrings.PdfOpen, PdfPlotSettingsStrings.PdfOpenHelp);
    }

	private void InitFields()
	{
		StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

		InitOutputDataFields(builder);
	}


    public class PdfDataFields
    {
        public PropertiesCategory Category;
        /// <summary>
        /// Target folder (ortsnames.folderpath)
        /// </summary>
        public FolderBrowserDialogField TargetPath;
        /// <summary>
        /// File name of the PDF (sv_folder.ortsname)
        /// </summary>
        public TextField FileName;
        /// <summary>
        /// Create the PDF in color
        /// </summary>
        public BoolField Color;
        /// <summary>
        /// Set PDF settings
        /// </summary>
        public StrakonPdfSettingsField PdfSettings;
        /// <summary>
        /// Open after creation
        /// </summary>
		public BoolField Open;
    }
}

public class PdfPlotSettingsValueMapper : StrakonValueMapper
{
	private readonly PdfPlotSettingsModel _model;

	public PdfPlotSettingsValueMapper(PdfPlotSettingsModel model)
	{
		_model = model;
	}

	protected override IEnumerable<IValueMapping> GetMappings()
	{
		// Path and name are stored as quoted strings, with the given defaults.
		yield return Mapping(_model.PdfData.TargetPath, StrasysVor("CHR__VAL", "PdfPlotPfad", @"%userprofile%\Documents\FENSAREX\PDF\!60"),
			QuotedString);
		yield return Mapping(_model.PdfData.FileName, StrasysVor("CHR__VAL", "PdfPlotName", "!1.pdf"),
			QuotedString);
		// Flags are stored as 1 or 0, and both default to on.
		yield return Mapping(_model.PdfData.Color, StrasysVor("L____VAL", "PdfPlotFarbe", "1"), BoolTo10);
		yield return Mapping(_model.PdfData.Open, StrasysVor("L____VAL", "PdfPlotOpen", "1"), BoolTo10);
	}
}
