/*
 * Each of these containers maps an integer control code to a properties model and shows it in a
 * Pure-style properties dialog, returning true only when the dialog closes with OK. The first
 * wraps the model in a BindingPropertiesModel and, on ControlTypeChanged, puts a freshly built
 * model into that binding. The second creates the dialog up front and replaces the dialog's Model
 * directly. The third shows its ModelB model without listening for type changes. Both swapping
 * handlers detach from the outgoing model before replacing it and attach to the incoming one, so
 * only the current model can trigger the next swap.
 */
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class ControlPropertiesModelContainer1
    {
        /// <summary>
        /// The model currently offered to the dialog; the type-change handler replaces it.
        /// </summary>
        ModelBasic model;
        /// <summary>
        /// Set in ShowDialog rather than the constructor; the handler writes to it, so it must
        /// exist before any type change can fire.
        /// </summary>
        BindingPropertiesModel bindingModel;

        public ControlPropertiesModelContainer1( int control )
        {
            // Control code 1 gives Model1, 2 gives Model2, and anything else (for example 0 or 7)
            // falls back to Model1.
            switch ( control )
            {
                case 1:
                    model = new Model1();
                    break;

                case 2:
                    model = new Model2();
                    break;

                default:
                    model = new Model1();
                    break;
            }
        }
        
        public static bool ShowDialog(int fieldNumber, int control)
        {
            var model = new ControlPropertiesModelContainer1( control );

            // Subscribed before the dialog opens so a type change made while it is showing is
            // caught.
            model.model.ControlTypeChanged += model.HandleControlTypeChanged;
            model.bindingModel = new BindingPropertiesModel() { Model = model.model };

            var result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure, model.bindingModel, ControlPropertiesStrings.Title, "ControlProperties");

            // Any other result, such as Cancel, returns false.
            if ( result == System.Windows.Forms.DialogResult.OK )
            {
                return true;
            }

            return false;
        }

        private void HandleControlTypeChanged(ModelBasic.Controls obj)
        {
            if (model != null)
            {
                // Unhooking the old model keeps it from holding a reference to this container or
                // raising another swap.
                model.ControlTypeChanged -= this.HandleControlTypeChanged;
            }

            switch (obj)
            {
                case ModelBasic.Controls.Type1:
                    model = new Model1();
                    break;
                case ModelBasic.Controls.Type2:
                    model = new Model2();
                    break;
                default:
                    model = new Model1();
                    break;
            }

            // The binding passed to the dialog now points at the replacement model.
            this.bindingModel.Model = model;

            if (model != null)
            {
                // Re-subscribing lets the next type change on the new model be handled the same
                // way.
                model.ControlTypeChanged += this.HandleControlTypeChanged;
            }
        }
    }

    public class ControlPropertiesModelContainer2
    {
        /// <summary>
        /// Kept as a field so the handler can reach and replace the dialog's Model.
        /// </summary>
        Fensarex.DialogsBase.PropertiesDialog.PropertiesDialog dialog;

        public ControlPropertiesModelContainer2()
        {
        }

        ModelBasic InitializeModel( int control)
        {
            switch ( control )
            {
                case 1:
                    return new Model1();

                case 2:
                    return new Model2();

                default:
                    return new Model1();
            }
        }

        public static bool ShowDialog(int fieldNumber, int control)
        {
            ControlPropertiesModelContainer2 obj = new ControlPropertiesModelContainer2();

            var model = obj.InitializeModel( control );
            // CreateDialog builds the dialog without showing it, which leaves room to subscribe to
            // its model before ShowDialog.
            obj.dialog = StrakonPropertiesDialog.CreateDialog(PropertiesDialogStyle.Pure, model, ControlPropertiesStrings.Title, "ControlProperties");

            (obj.dialog.Model as ModelBasic).ControlTypeChanged += obj.HandleControlTypeChanged;

            var result = obj.dialog.ShowDialog();

            if ( result == System.Windows.Forms.DialogResult.OK )
            {
                return true;
            }

            return false;
        }

        private void HandleControlTypeChanged(ModelBasic.Controls obj)
        {
            if (dialog.Model != null)
            {
                (dialog.Model as ModelBasic).ControlTypeChanged -= this.HandleControlTypeChanged;
            }

            switch (obj)
            {

                case ModelBasic.Controls.Type1:
                    // Assigning Model swaps the model on the dialog that is already open.
                    dialog.Model = new Model1();
                    break;
                case ModelBasic.Controls.Type2:
                    dialog.Model = new Model2();
                    break;
                default:
                    dialog.Model = new Model1();
                    break;
            }

            if (dialog.Model != null)
            {
                (dialog.Model as ModelBasic).ControlTypeChanged += this.HandleControlTypeChanged;
            }
        }
    }

    public class ControlPropertiesModelContainer3
    {
        Fensarex.DialogsBase.PropertiesDialog.PropertiesDialog dialog;

        /// <summary>
        /// Unlike the other two, this container attaches no type-change handler, so its model stays
        /// the one chosen here.
        /// </summary>
        public ControlPropertiesModelContainer3()
        {
        }

        ModelBasic InitializeModel(int control)
        {
            // Code 1 gives ModelB1, 2 gives ModelB2, and any other value falls back to ModelB1.
            switch (control)
            {
                case 1:
                    return new ModelB1();

                case 2:
                    return new ModelB2();

                default:
                    return new ModelB1();
            }
        }

        public static bool ShowDialog(int fieldNumber, int control)
        {
            ControlPropertiesModelContainer3 obj = new ControlPropertiesModelContainer3();

            var model = obj.InitializeModel( control );
            obj.dialog = StrakonPropertiesDialog.CreateDialog(PropertiesDialogStyle.Pure, model, ControlPropertiesStrings.Title, "ControlProperties");

            var result = obj.dialog.ShowDialog();

            if ( result == System.Windows.Forms.DialogResult.OK )
            {
                return true;
            }

            return false;
        }
    }
}
