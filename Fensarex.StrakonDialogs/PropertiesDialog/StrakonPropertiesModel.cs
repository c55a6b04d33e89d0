/*
 * Base model for Strakon property dialogs: after every Change update it recomputes the height of
 * each registered pen set from the line weight of its pen. A derived variant also carries an
 * application handle that can be checked, with a warning if it is missing. StrakonPenSet pairs a
 * pen field with a height field and offers chainable setters for both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    public class StrakonPropertiesModel : PropertiesModel
    {
        /// <summary>
        /// Only pen sets added to this list take part in the height update.
        /// </summary>
        public List<StrakonPenSet> PenSets { get; private set; }

        public StrakonPropertiesModel()
            : base()
        {
            PenSets = new List<StrakonPenSet>();
        }

        private void UpdatePenSets()
        {
            if (PenSets == null)
                return;
            foreach (StrakonPenSet penSet in PenSets)
            {
                double lineWeight;
                // The line weight is requested for every set, but the height is touched only when
                // the lookup succeeds and the pen field changed.
                if (Strakon.GetLineWeightOfPen(penSet.Pen.Value, out lineWeight) && penSet.Pen.Changed)
                {
                    // Height becomes nine times the line weight, converted from the displayed unit
                    // to the field's unit; a weight of 0.5 gives 4.5 before conversion. Disabled
                    // heights and weights of 0.001 or less are left unchanged.
                    if (penSet.Height.Enabled && lineWeight > 0.001)
                        penSet.Height.Value = (double)penSet.Height.DisplayedUnit
                            .ConvertTo(penSet.Height.Unit, lineWeight * 9);
                }
            }
        }

        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            base.UpdateModel(updateReason);
            // The base update runs first, and pen-set heights follow only for Change, not for
            // Initialize or other reasons.
            if (updateReason == PropertiesUpdateReason.Change)
                UpdatePenSets();
        }
    }

    public class StrakonPropertiesModelWithApplication : StrakonPropertiesModel
    {
        private IntPtr _applicationPtr;
        public StrakonPropertiesModelWithApplication(IntPtr applicationPtr)
            : base()
        {
            _applicationPtr = applicationPtr;
        }
        public IntPtr ApplicationPtr { get { return _applicationPtr; } }

        /// <summary>
        /// With warnIfNot, a zero handle brings up a stop message box; in both cases the result is
        /// false for a zero handle.
        /// </summary>
        public bool HasValidApplicationPtr(bool warnIfNot = true)
        {
            if (warnIfNot && _applicationPtr == IntPtr.Zero)
                System.Windows.Forms.MessageBox.Show("Applikation nicht definiert. Funktion wird abgebrochen.", string.Empty,
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Stop);
            return _applicationPtr != IntPtr.Zero;
        }
    }


    public class StrakonPenSet
    {
        public StrakonPenField Pen;
        public NumberWithDefaultValuesField Height;

        /// <summary>
        /// Both setters return this so they can be chained. By default they enable both fields and
        /// forbid manual disabling.
        /// </summary>
        public virtual StrakonPenSet SetEnabled(bool pen = true, bool height = true)
        {
            Pen.Enabled = pen;
            Height.Enabled = height;
            return this;
        }
        public virtual StrakonPenSet SetCanBeDisabledManually(bool pen = false, bool height = false)
        {
            Pen.CanBeDisabledManually = pen;
            Height.CanBeDisabledManually = height;
            return this;
        }
    }
}
