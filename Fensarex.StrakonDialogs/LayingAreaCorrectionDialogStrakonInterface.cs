/*
 * Adapts the editor's laying-area correction dialog interface to the Strakon service. Each
 * override forwards its arguments unchanged to the method of the same name on the static Strakon
 * service and adds no logic of its own.
 */
namespace Fensarex.StrakonDialogs
{
    using static Fensarex.StrakonInterfaces.Services;
    public class LayingAreaCorrectionDialogStrakonInterface : Fensarex.Editor.LayingAreaCorrectionDialogInterface
    {
        public override void LayingAreaCorrectionSelectionChanged(double[] lengths, double[] ironDistances, double[] areaDistances, int row, int column)
        {
            Strakon.LayingAreaCorrectionSelectionChanged(lengths, ironDistances, areaDistances, row, column);
        }

        public override void LayingAreaCorrectionChangeDirection()
        {
            Strakon.LayingAreaCorrectionChangeDirection();
        }

        /// <summary>
        /// The arrays are passed on by ref, so any array Strakon assigns to these parameters
        /// reaches the caller's variables.
        /// </summary>
        public override void LayingAreaCorrectionEqualizeLengths(ref double[] lengths, ref double[] ironDistances, ref double[] areaDistances)
        {
            Strakon.LayingAreaCorrectionEqualizeLengths(ref lengths, ref ironDistances, ref areaDistances);
        }

        /// <summary>
        /// The count goes in and out by ref, so whatever Strakon writes to it for the given row and
        /// distance is the result.
        /// </summary>
        public override void CalculateIronCount(int row, double ironDistance, ref int ironCount)
        {
            Strakon.CalculateIronCount(row, ironDistance, ref ironCount);
        }

        public override void CalculateIronDistance(int row, int ironCount, ref double ironDistance)
        {
            Strakon.CalculateIronDistance(row, ironCount, ref ironDistance);
        }

        public override void CalculateRestLength(int row, ref double length)
        {
            Strakon.CalculateRestLength(row, ref length);
        }
    }
}
