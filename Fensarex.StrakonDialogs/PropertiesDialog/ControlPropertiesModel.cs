/*
 * Opens a properties dialog for one field's control and lets the user switch the control's type
 * while the dialog is open. ShowDialog builds a container, picks a ControlModelBasic subclass from
 * a numeric control code, fills it with GetMaskData and hands it to a StrakonPropertiesDialog. A
 * model raises ControlTypeChanged when its Control list changes during editing. The container then
 * calls PutMaskData on the old model, puts a freshly filled model of the new type into the dialog
 * and moves its subscription to it. ControlModelBasic supplies the shared General fields and the
 * option lists that subclasses build on.
 */
using System;
using System.Collections.Generic;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.DialogsBase;
using Fensarex.Geometry;
using Fensarex.StrakonInterfaces;
using System.Windows.Forms;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    /// <summary>
    /// Keeps the open dialog and the field number so the event handler can build replacement models
    /// for the same field.
    /// </summary>
    public class ControlPropertiesModelContainer
    {
        private Fensarex.DialogsBase.PropertiesDialog.PropertiesDialog _dialog;
        /// <summary>
        /// Set by ShowDialog before any model is created, and every model built by this container
        /// receives it.
        /// </summary>
        private int _fieldNumber;

        public ControlPropertiesModelContainer()
        {
        }

        /// <summary>
        /// Maps a numeric control code to its model. Codes outside the listed ones, such as 3 or
        /// 20, share the IntegerBoxModel branch with code 2, so result is never null when
        /// GetMaskData runs.
        /// </summary>
        private ControlModelBasic InitializeModel(int control)
        {
            ControlModelBasic result = null;
            switch (control)
            {
                case 2: // Integerbox
                default:
                    result = new IntegerBoxModel(_fieldNumber);
                    break;
                case 4: // Float box
                    result = new FloatBoxModel(_fieldNumber);
                    break;
                case 7: // RadioButton
                    result = new RadioButtonModel(_fieldNumber);
                    break;
                case 8: // Label
                    result = new LabelModel(_fieldNumber);
                    break;
                case 9: // Mask
                    result = new MaskModel(_fieldNumber);
                    break;
                case 10: // ImageButton
                    result = new ImageButtonModel(_fieldNumber);
                    break;
                case 12: // CheckBox
                    result = new CheckBoxModel(_fieldNumber);
                    break;
                case 14: // Border
                    result = new BorderModel(_fieldNumber);
                    break;
                case 15: // Button
                    result = new ButtonModel(_fieldNumber);
                    break;
                case 16: // List
                    result = new InputListModel(_fieldNumber);
                    break;
                case 17: // ImageWindow
                    result = new ImageWindowModel(_fieldNumber);
                    break;
                case 18: // Buttonblock
                    result = new ButtonblockModel(_fieldNumber);
                    break;
                case 19: // Scrollbar
                    result = new ScrollbarModel(_fieldNumber);
                    break;
            }
            // Fills the model through its GetMaskData override before it reaches the dialog.
            // HandleControlTypeChanged does the same for each replacement, so every model the
            // dialog shows has been filled this way.
            result.GetMaskData();
            return result;
        }
        /// <summary>
        /// Static entry point that returns true only when the dialog closes with DialogResult.OK.
        /// Cancel or any other result returns false.
        /// </summary>
        public static bool ShowDialog(int fieldNumber, int control)
        {
            ControlPropertiesModelContainer container = new ControlPropertiesModelContainer();
            container._fieldNumber = fieldNumber;
            ControlModelBasic model = container.InitializeModel(control);

            // The subscription that follows is made on the dialog's Model rather than on the local
            // variable. That is the same property HandleControlTypeChanged later reads to detach
            // the handler and swap models.
            container._dialog = StrakonPropertiesDialog.CreateDialog(
                Fensarex.DialogsBase.PropertiesDialog.PropertiesDialogStyle.Pure, 
                model, 
                ControlPropertiesStrings.Title, 
                "ControlProperties");

            (container._dialog.Model as ControlModelBasic).ControlTypeChanged += container.HandleControlTypeChanged;

            // Model swaps made by HandleControlTypeChanged happen while the dialog is open, so the
            // result refers to whatever model the dialog holds at the end.
            if (container._dialog.ShowDialog() == DialogResult.OK)
                return true;

            return false;
        }

        /// <summary>
        /// Replaces the dialog's model when the user picks another control type. The old model is
        /// detached first so it raises no further events, and PutMaskData is called on it before it
        /// is dropped. For example, switching from FloatBox to Label calls PutMaskData on the
        /// FloatBoxModel, then creates and fills a LabelModel for the same field number.
        /// </summary>
        private void HandleControlTypeChanged(ControlModelBasic.Controls obj)
        {
            if (_dialog.Model != null)
            {
                (_dialog.Model as ControlModelBasic).ControlTypeChanged -= HandleControlTypeChanged;
                (_dialog.Model as ControlModelBasic).PutMaskData();
            }

            // The enum values repeat the numeric codes of InitializeModel, and an unlisted value
            // again falls to IntegerBoxModel.
            switch (obj)
            {
                case ControlModelBasic.Controls.IntegerBox: // Integerbox
                default:
                    _dialog.Model = new IntegerBoxModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.FloatBox: // Float box
                    _dialog.Model = new FloatBoxModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.RadioButton: // RadioButton
                    _dialog.Model = new RadioButtonModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.Label: // Label
                    _dialog.Model = new LabelModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.Mask: // Mask
                    _dialog.Model = new MaskModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.ImageButton: // ImageButton
                    _dialog.Model = new ImageButtonModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.CheckBox: // CheckBox
                    _dialog.Model = new CheckBoxModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.Border: // Border
                    _dialog.Model = new BorderModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.Button: // Button
                    _dialog.Model = new ButtonModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.List: // List
                    _dialog.Model = new InputListModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.ImageWindow: // ImageWindow
                    _dialog.Model = new ImageWindowModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.Buttonblock: // Buttonblock
                    _dialog.Model = new ButtonblockModel(_fieldNumber);
                    break;
                case ControlModelBasic.Controls.Scrollbar: // Scrollbar
                    _dialog.Model = new ScrollbarModel(_fieldNumber);
                    break;
            }

            // The new model is filled and subscribed so a further type change repeats this cycle.
            // Subscribing once per model, after the old subscription was removed, keeps the
            // handler from running twice for one change.
            if (_dialog.Model != null)
            {
                (_dialog.Model as ControlModelBasic).GetMaskData();
                (_dialog.Model as ControlModelBasic).ControlTypeChanged += HandleControlTypeChanged;
            }
        }
    }

    /// <summary>
    /// Base for every control-type model. It stores the field number and control code, declares the
    /// GetMaskData/PutMaskData pair the container calls, and builds the General category shared by
    /// all types.
    /// </summary>
    public abstract class ControlModelBasic : StrakonPropertiesModel
    {
        #region Parameter
        protected int _control;
        protected int _fieldNumber;
        
        /// <summary>
        /// The container calls GetMaskData on each model it creates and PutMaskData on a model it
        /// replaces after a type change.
        /// </summary>
        public abstract void GetMaskData();
        public abstract void PutMaskData();

        /// <summary>
        /// Field handles are filled through the builder's out parameters in InitFields, and they
        /// stay null until InitFields runs.
        /// </summary>
        public class GeneralFields
        {
            public ListField<int> Control;
            public NumberField Row;
            public NumberField Column;
            public BoolField OnlyStrakon;
        }

        /// <summary>
        /// Initialized inline, so the object exists before the constructor body calls InitFields,
        /// which writes into its members.
        /// </summary>
        protected GeneralFields General = new GeneralFields();

        protected StrakonPropertiesModelBuilder _builder;

        /// <summary>
        /// The underlying values are the codes used by InitializeModel and stored in the Control
        /// list, so casting between int and Controls keeps the meaning. The numbers are not
        /// contiguous: 3, 5, 6, 11 and 13 have no member.
        /// </summary>
        public enum Controls :int
        {
            IntegerBox = 2,
            FloatBox = 4,
            RadioButton = 7,
            Label = 8,
            Mask = 9,
            ImageButton = 10,
            CheckBox = 12,
            Border = 14,
            Button = 15,
            List = 16,
            ImageWindow = 17,
            Buttonblock = 18,
            Scrollbar = 19,
        }

        /// <summary>
        /// Lists all thirteen Controls members, each as a localized caption, null and the value as
        /// int. Any pick the user makes here therefore maps to a named case in
        /// HandleControlTypeChanged.
        /// </summary>
        protected ListFieldOptions<int> GetControls()
        {
            return new ListFieldOptions<int>
            {
                { ControlPropertiesStrings.IntegerBox, null, (int)Controls.IntegerBox },
                { ControlPropertiesStrings.FloatBox, null, (int)Controls.FloatBox },
                { ControlPropertiesStrings.RadioButton, null, (int)Controls.RadioButton },
                { ControlPropertiesStrings.Label, null, (int)Controls.Label },
                { ControlPropertiesStrings.Mask, null, (int)Controls.Mask },
                { ControlPropertiesStrings.ImageButton, null, (int)Controls.ImageButton },
                { ControlPropertiesStrings.CheckBox, null, (int)Controls.CheckBox },
                { ControlPropertiesStrings.Border, null, (int)Controls.Border },
                { ControlPropertiesStrings.Button, null, (int)Controls.Button },
                { ControlPropertiesStrings.List, null, (int)Controls.List },
                { ControlPropertiesStrings.ImageWindow, null, (int)Controls.ImageWindow },
                { ControlPropertiesStrings.Buttonblock, null, (int)Controls.Buttonblock },
                { ControlPropertiesStrings.Scrollbar, null, (int)Controls.Scrollbar },
            };
        }
        /// <summary>
        /// The values act as bit flags. 1, 2, 4 and 8 are single conditions, while 5 = 1 + 4 and 6
        /// = 2 + 4 combine two of them, matching the combined captions; 0 stands for no return.
        /// </summary>
        protected ListFieldOptions<int> GetReturnFlags()
        {
            return new ListFieldOptions<int>
            {
                { ControlPropertiesStrings.NoReturn, null, 0},
                { ControlPropertiesStrings.OnActionWithObject, null, 1},
                { ControlPropertiesStrings.OnReachingObject, null, 2},
                { ControlPropertiesStrings.OnLeavingObject, null, 4},
                { ControlPropertiesStrings.OnLeavingAndActionWithObject, null, 5},
                { ControlPropertiesStrings.OnReachingAndLeavingObject, null, 6},
                { ControlPropertiesStrings.OnLeavingChangedObject, null, 8},
            };
        }
        /// <summary>
        /// This and the option lists below return a new ListFieldOptions on every call, so each
        /// field built from one gets its own instance.
        /// </summary>
        protected ListFieldOptions<int> GetInputBorders()
        {
            return new ListFieldOptions<int>
            {
                {ControlPropertiesStrings.None, null, 0},
                {ControlPropertiesStrings.Small, null, 1},
                {ControlPropertiesStrings.Normal, null, 2}
            };
        }
        protected ListFieldOptions<int> GetIncrementArrows()
        {
            return new ListFieldOptions<int>
            {
                {ControlPropertiesStrings.None, null, 0},
                {ControlPropertiesStrings.Left, null, 1},
                {ControlPropertiesStrings.LeftRight, null, 2},
                {ControlPropertiesStrings.Right, null, 3}
            };
        }
        protected ListFieldOptions<int> GetSelections()
        {
            return new ListFieldOptions<int>
            {
                {ControlPropertiesStrings.None, null, 0},
                {ControlPropertiesStrings.List, null, 1},
                {ControlPropertiesStrings.Window, null, 2},
                {ControlPropertiesStrings.Menu, null, 3}
            };
        }
        protected ListFieldOptions<int> GetButtonPositions()
        {
            return new ListFieldOptions<int>
            {
                {ControlPropertiesStrings.Right, null, 0},
                {ControlPropertiesStrings.Left, null, 1}
            };
        }
        /// <summary>
        /// Offers only the values 0 and 3, so a field built from this list never takes 1 or 2
        /// through it.
        /// </summary>
        protected ListFieldOptions<int> GetMasks()
        {
            return new ListFieldOptions<int>
            {
                {ControlPropertiesStrings.No, null, 0},
                {ControlPropertiesStrings.Yes, null, 3},
            };
        }
        protected ListFieldOptions<int> GetBorders()
        {
            return new ListFieldOptions<int>
            {
                {ControlPropertiesStrings.Normal, null, 0},
                {ControlPropertiesStrings.Small, null, 1},
            };
        }
        protected ListFieldOptions<int> GetBackgroundColors()
        {
            return new ListFieldOptions<int>
            {
                {ControlPropertiesStrings.Pad, null, 0},
                {ControlPropertiesStrings.Drawing, null, 1},
                {ControlPropertiesStrings.HelpWindow, null, 2},
            };
        }
        /// <summary>
        /// Values start at 1, and no 0 entry is offered.
        /// </summary>
        protected ListFieldOptions<int> GetPlacements()
        {
            return new ListFieldOptions<int>
            {
                {ControlPropertiesStrings.Horizontal, null, 1},
                {ControlPropertiesStrings.Vertical, null, 2},
            };
        }
        #endregion Parameter

        #region Konstruktoren
        /// <summary>
        /// InitFields is virtual and called here, so an override runs before the subclass
        /// constructor body. It may use _fieldNumber and _control, set just above, but not state
        /// that the subclass assigns in its own constructor.
        /// </summary>
        public ControlModelBasic(int fieldNumber, int control)
        {
            _fieldNumber = fieldNumber;
            _control = control;
            InitFields();
        }

        #endregion Konstruktoren

        #region Methoden
        /// <summary>
        /// The base update runs first. Only a Change update whose Control list reports Changed
        /// raises ControlTypeChanged, so other update reasons, or edits to Row, Column or
        /// OnlyStrakon, leave the model in place.
        /// </summary>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            if (General.Control.Changed && updateReason == PropertiesUpdateReason.Change)
            {
                OnControlTypeChanged();
            }
        }

        public event Action<Controls> ControlTypeChanged;
        /// <summary>
        /// The null check means a model with no subscriber ignores type changes. The event passes
        /// the list's int value cast to Controls.
        /// </summary>
        protected void OnControlTypeChanged()
        {
            if (ControlTypeChanged != null)
            {
                ControlTypeChanged((Controls)General.Control.Value);
            }
        }
        /// <summary>
        /// Builds the General category with the object-type list, the row and column fields and
        /// OnlyStrakon, assigning each handle into General through out. The builder is kept in the
        /// protected _builder, so an override can call the base version and then add its own
        /// categories and fields.
        /// </summary>
        protected virtual void InitFields()
        {
            _builder = new StrakonPropertiesModelBuilder(this);

            _builder.RootCategory(ControlPropertiesStrings.General);
            _builder.ListField<int>(out General.Control, ControlPropertiesStrings.Object, null, GetControls());
            _builder.NumberField(out General.Row, ControlPropertiesStrings.Row, null);
            _builder.NumberField(out General.Column, ControlPropertiesStrings.Column, null);
            _builder.BoolField(out General.OnlyStrakon, ControlPropertiesStrings.OnlyStrakon, null);
        }
        #endregion Methoden
    }
}
