/*
 * Declares an interface whose methods move doubles, strings, string arrays and geometry or text
 * structs in by value, by ref and out.
 */
namespace Fensarex.StrakonInterfaces
{
    public interface ITesterinoKlass
    {
          /// <summary>
          /// Only the x coordinates arrive as an array; y and z are single values.
          /// </summary>
          double[] MultiCalculateMagnitude(double[] point_x, double point_y, double point_z);
          string PointsEqual(ref Geometry3D.Point3D inPoint, ref Geometry3D.Point3D inPoint2);
          /// <summary>
          /// The first line passes by ref and the second by value.
          /// </summary>
          double BiggerLine(ref Geometry3D.Line3D line1, Geometry3D.Line3D line2);
          Geometry3D.Point3D ReturnStructTest(string values);
          double GivePointList(ref Geometry3D.Loop3D values);
          int StringArrayTest(string[] values);
          /// <summary>
          /// Any implementation must assign each out parameter before returning.
          /// </summary>
          void OutFloatArrayTest(out double[] values);
          void OutStringTest(int sw, out string values);
          void OutStringArrayTest(out string[] values);
          int StringInStructTest(ref TextManagement.StringPair values);

    }

}
