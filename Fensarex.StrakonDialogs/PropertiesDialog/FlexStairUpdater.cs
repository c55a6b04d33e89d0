/*
 * Passes flex stair requests straight through to StrakonInterfaces.Services.Stairs: one fetches a
 * drawing decoration, and the other reads the stair type and returns the service's flag.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Microsoft.Win32;
using Fensarex.Util;
using Fensarex.StrakonInterfaces;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
   public class FlexStairUpdater
   {
      /// <summary>
      /// Returns nothing itself; the decoration path and the return code come back only through the
      /// ref parameters.
      /// </summary>
      public static void UpdateFlexStairGetDrawingDecoration(string flexStairPath, int perspective, bool showFinishing, int iStory, int iDimensionStyle, bool forCubeModel, ref string decorationPath, ref int iret)
      {
         StrakonInterfaces.Services.Stairs.UpdateStairGetDrawingDecoration(flexStairPath, perspective, showFinishing, iStory, iDimensionStyle, forCubeModel, ref decorationPath, ref iret);
      }

      public static bool GetFlexStairType(string flexStairPath, ref string stairType)
      {
         return StrakonInterfaces.Services.Stairs.GetStairType(flexStairPath, ref stairType);
      }

   }
}
