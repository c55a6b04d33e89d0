using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonInterfaces
{
    /// <summary>
    /// Interface zum Zusatzmodul AutoCad, z.B. Verwaltung von Farben, Linientypen, Liniendicken etc.
    /// </summary>
    public interface IAutoCad
    {
        /// <summary>
        /// Passes the current colour in and receives the chosen one; the bool reports whether a
        /// colour was chosen.
        /// </summary>
        bool ShowColorDialog(ref int colorNumber);

        /// <summary>
        /// Count and index accessors go together: index runs from zero to count minus one.
        /// </summary>
        int GetNumberOfStandardColors();

        int GetStandardColor(int index);

        void GetRgbOfColor(	int colorNumber, out int red, out int green, out int blue);

        string GetNameOfColor(int colorNumber);


        int GetNumberOfLineWeights();
        
        /// <summary>
        /// Returns a line weight value, not an index; pass that value to the other line weight
        /// methods.
        /// </summary>
        int GetLineWeight(int index);

        //gets the height for a pen in pixel with a reference resolution of 96 dpi
        int GetPixelHeightForLineWeight(int lineWeight);
                
        /// <summary>
        /// Special values for ByLayer and default, to be checked before treating a weight as an
        /// ordinary one.
        /// </summary>
        int GetByLayerLineWeight();

        int GetDefaultLineWeight();

        bool LineWeightsDisplayedInInch();
       

        int GetNumberOfLineTypes();
        
        int GetLineType(int index);

        string GetNameOfLineType(int lineTypeNumber);

        /// <summary>
        /// Returns a string describing an image of the line type.
        /// </summary>
        string GetImageForLineType(int lineTypeNumber);


        int GetNumberOfTextStyles();
        
        int GetTextStyle(int index);

        string GetNameOfTextStyle(int textStyleNumber);
    }
}
