/*
 * Reads a rotation angle in degrees and x and y scale factors out of a System.Drawing affine
 * Matrix. Both public entry points work on a copy made by GetMatrix1 and take the angle from where
 * that copy sends the unit x vector. GetScaleFactors then rotates the copy back by that angle and
 * reads its diagonal.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Fensarex.Pdf.Common
{
    public static class MatrixDecomposer2D
    {
        public static double GetRotationAngle(Matrix matrix, uint digits = 15)
        {
            // Math.Round accepts at most 15 fractional digits, so any larger request is clamped to
            // 15.
            digits = digits > 15 ? 15 : digits;
            return GetRotationAngleMatrix1(GetMatrix1(matrix), digits);
        }

        public static void GetScaleFactors(Matrix matrix, out double xF, out double yF, uint digits = 15)
        {
            digits = digits > 15 ? 15 : digits;
            Matrix m1 = GetMatrix1(matrix);
            double phi = GetRotationAngleMatrix1(m1, digits);
            // Append applies the reverse rotation after the matrix, so a matrix built as scale
            // then rotation is left with only its scale on the diagonal.
            m1.Rotate(-(float) phi, MatrixOrder.Append);
            GetScaleFactorsMatrix1(m1, out xF, out yF, digits);
            // A zero diagonal element is reported as a factor of 1 instead of 0.
            xF = xF == 0 ? 1 : xF;
            yF = yF == 0 ? 1 : yF;
        }

        private static Matrix GetMatrix1(Matrix matrix)
        {
            // Starts from the identity, so Multiply yields a copy of the input. A translation
            // never changes Elements 0 to 3, and the angle uses a point difference, so no
            // remaining offset affects either result.
            Matrix m1 = new Matrix();
            m1.Multiply(matrix);
            m1.Translate(-matrix.OffsetX, -matrix.OffsetY);

            return m1;
        }

        public static double GetRotationAngleMatrix1(Matrix m1, uint digits = 15)
        {
            double rotationDgr = 0;

            PointF[] points =
            {
                new PointF(0, 0), new PointF(1, 0)
            };
            m1.TransformPoints(points);
            // Subtracting the transformed origin cancels any offset. Example: a 90 degree rotation
            // sends (1,0) to (0,1), and atan2(1, 0) gives 90.
            float yF = points[1].Y - points[0].Y;
            float xF = points[1].X - points[0].X;
            yF = float.IsNaN(yF) ? 0 : yF;
            xF = float.IsNaN(xF) ? 0 : xF;

            // If Elements[0] and Elements[3] have opposite signs, one axis is mirrored and the
            // angle is negated. Example: elements (-1,0,0,1) send (1,0) to (-1,0); atan2 gives
            // 180, which is returned as -180.
            if (m1.Elements[0] > 0 && m1.Elements[3] > 0)
            {
                rotationDgr = Math.Atan2(yF, xF)*180/Math.PI;
            }
            else if (m1.Elements[0] < 0 && m1.Elements[3] < 0)
            {
                rotationDgr = Math.Atan2(yF, xF)*180/Math.PI;
            }
            else if (m1.Elements[0] < 0 && m1.Elements[3] > 0)
            {
                rotationDgr = -1*(Math.Atan2(yF, xF)*180/Math.PI);
            }
            else if (m1.Elements[0] > 0 && m1.Elements[3] < 0)
            {
                rotationDgr = -1*(Math.Atan2(yF, xF)*180/Math.PI);
            }
            else
            {
                rotationDgr = Math.Atan2(yF, xF)*180/Math.PI;
            }

            return Math.Round(rotationDgr, (int) digits);
        }

        public static void GetScaleFactorsMatrix1(Matrix m1, out double xF, out double yF, uint digits = 15)
        {
            xF = m1.Elements[0];
            yF = m1.Elements[3];
            xF = Math.Round(xF, (int) digits);
            yF = Math.Round(yF, (int) digits);
        }
    }
}
