/*
 * Declares paired string conversions, forward and backward, that implementers supply.
 */
namespace Fensarex.StrakonUtil.Settings
{
    public interface IStringConverter
    {
        string ConvertForward(string s);
        string ConvertBackward(string s);
    }
}
