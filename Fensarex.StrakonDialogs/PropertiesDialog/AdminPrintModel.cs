/*
 * Shows a print-settings dialog and carries its values to and from stored settings. The
 * constructor builds the fields into Data, and the value mapper ties each field to a StrasysVor
 * entry. ShowDialog creates the model first, so the fields exist. It then loads stored values into
 * the fields, shows the dialog, and writes the values back only when the user confirms with OK.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System.Collections.Generic;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public class AdminPrintModel : StrakonPropertiesModel
	{
		/// <summary>
		/// The builder fills these references through out parameters, so they stay null until the
		/// constructor has run InitFields; the mapper reads them afterwards.
		/// </summary>
		public GeneralFields Data = new GeneralFields();


		public AdminPrintModel()
		{
			InitFields();
		}

		private void InitFields()
		{
			// The root category is opened before any field is added, and each field is handed back
			// into Data through an out argument.
			StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);

			builder.RootCategory(AdminPrintModelStrings.General, AdminPrintModelStrings.GeneralHelp);
			builder.ListField(out Data.AdminType, AdminPrintModelStrings.AdminType, AdminPrintModelStrings.AdminTypeHelp, GetAdminTypes());
			// Combining the two device flags with | offers both a local printer and a local file
			// as output.
			builder.StrakonOutputDeviceField(out Data.Print, AdminPrintModelStrings.Print, AdminPrintModelStrings.PrintHelp,Fensarex.StrakonUtil.StrakonOutputDevice.LocalPrinter|Fensarex.StrakonUtil.StrakonOutputDevice.LocalFile);
			builder.ListField(out Data.PaperSize, AdminPrintModelStrings.PaperSize, AdminPrintModelStrings.PaperSizeHelp, GetPaperSize());
			builder.NumberField(out Data.Scale, AdminPrintModelStrings.Scale, AdminPrintModelStrings.ScaleHelp);
			builder.BoolField(out Data.Rotate, AdminPrintModelStrings.Rotate, AdminPrintModelStrings.RotateHelp);
			builder.BoolField(out Data.Formula, AdminPrintModelStrings.Formula, AdminPrintModelStrings.FormulaHelp);
        }

        public class GeneralFields
		{
			public ListField<int> AdminType;
			public ListField<int> PaperSize;
			public StrakonOutputDeviceField Print;
			public BoolField Rotate;
			public BoolField Formula;
			public NumberField Scale;

		}

		/// <summary>
		/// Each option's integer is the value that gets stored, not its position in the list; for
		/// example, picking Sym yields 1 even though it is listed fifth.
		/// </summary>
		public static ListFieldOptions<int> GetAdminTypes()
		{
			ListFieldOptions<int> options=new ListFieldOptions<int>();

			options.Add(new ListFieldOption<int>(AdminPrintModelStrings.Det,null,3));
            options.Add(new ListFieldOption<int>(AdminPrintModelStrings.Ebt, null, 2));
            options.Add(new ListFieldOption<int>(AdminPrintModelStrings.Ele, null, 4));
            options.Add(new ListFieldOption<int>(AdminPrintModelStrings.Mak, null, 5));
            options.Add(new ListFieldOption<int>(AdminPrintModelStrings.Sym, null, 1));
            options.Add(new ListFieldOption<int>(AdminPrintModelStrings.Web, null, 6));
            return options;

		}
        /// <summary>
        /// Each stored value matches the number in its label, so "DIN A3" maps to 3.
        /// </summary>
        public static ListFieldOptions<int> GetPaperSize()
        {
            ListFieldOptions<int> options = new ListFieldOptions<int>();

            options.Add(new ListFieldOption<int>("DIN A0", null, 0));
            options.Add(new ListFieldOption<int>("DIN A1", null, 1));
            options.Add(new ListFieldOption<int>("DIN A2", null, 2));
            options.Add(new ListFieldOption<int>("DIN A3", null, 3));
            options.Add(new ListFieldOption<int>("DIN A4", null, 4));
            return options;

        }

        /// <summary>
        /// Left empty, so a change in one field never updates another.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            //nothing to do
        }

        /// <summary>
        /// Returns true only on OK; on any other result the loaded values are not written back.
        /// </summary>
        public static bool ShowDialog()
        {
			AdminPrintModel model=new AdminPrintModel();

			AdminPrintModelValueMapper mapper=new AdminPrintModelValueMapper(model);

			// Runs before the dialog opens so the fields show the stored values rather than empty
			// ones.
			mapper.GetValues();
			if (StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model, AdminPrintModelStrings.AdminPrintModelDialog, "AdminPrintModelDialog", false)
					== System.Windows.Forms.DialogResult.OK)
			{
				mapper.PutValues();
				return true;
			}

			return false;
        }

		
	}
	public class AdminPrintModelValueMapper : StrakonValueMapper
	{
		private readonly AdminPrintModel _model;
		public AdminPrintModelValueMapper(AdminPrintModel model)
		{
			_model = model;
		}
		/// <summary>
		/// Yields one mapping per field, each with a converter matched to its type (IntNumber for
		/// the lists, BoolTo10 for the checkboxes); Print has no mapping, so its value is neither
		/// loaded nor saved here.
		/// </summary>
		protected override IEnumerable<IValueMapping> GetMappings()
		{

            yield return Mapping(_model.Data.AdminType, StrasysVor("I*2__VAL", "AdminPrintType", "2"),
                                           IntNumber);

            yield return Mapping(_model.Data.PaperSize, StrasysVor("I*2__VAL", "AdminPrintPaperSize", "4"),
                                          IntNumber);


            yield return Mapping(_model.Data.Rotate, StrasysVor("L____VAL", "AdminPrintRotate", "0"),
                                          BoolTo10);

            yield return Mapping(_model.Data.Formula, StrasysVor("L____VAL", "AdminPrintFormula", "1"),
                                           BoolTo10);

            // Unlike the other mappings, Scale is given no converter argument.
            yield return Mapping(_model.Data.Scale, StrasysVor("R*4__VAL", "AdminPrintScaleFactor", "1.0") 
                                          );
		}

	}
}
