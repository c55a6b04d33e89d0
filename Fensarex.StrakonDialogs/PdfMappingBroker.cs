/*
 * Connects the PDF import utilities to these dialogs. The static constructor stores
 * TranslateMapping and SelectPageIndex in the matching members of
 * Fensarex.StrakonUtil.PdfMappingBroker. Calling Initialize runs that constructor.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.StrakonUtil;
using Fensarex.DialogsBase;
using Fensarex.StrakonInterfaces.DrawingData;

namespace Fensarex.StrakonDialogs
{
  public static class PdfMappingBroker
  {
    static PdfMappingBroker()
    {
      Fensarex.StrakonUtil.PdfMappingBroker.TranslateMapping = TranslateMapping;
      Fensarex.StrakonUtil.PdfMappingBroker.SelectPageIndex = SelectPageIndex;
    }

    public static bool TranslateMapping(PdfStrakonMapType psMap)
    {
      return PdfImportTranslationDialogs.ShowDialog(psMap);
    }
    public static void SelectPageIndex(int pagesCount, out int pageIndex)
    {
      // A single page is chosen without a dialog.
      if (pagesCount == 1)
      {
        pageIndex = 0;
        return;
      }

      // Pages are offered as labels "1" to pagesCount; with zero pages the list is empty.
      List<string> pages = new List<string>();
      for (int i = 1; i <= pagesCount; i++)
      {
        pages.Add(i.ToString());
      }
      int[] selectedIndex = new int[0];
      StringSelectionFlags flags = StringSelectionFlags.DuplicateEntriesNotAllowed;
      Exports.ShowStringSelectDialog(PdfImportTranslationDialogsStrings.PageSelect, "PdfImportPageSelect", pages.ToArray(), (int)flags, ref selectedIndex);
      // Takes the first selected index, or -1 when the dialog returned none, so callers must
      // handle -1.
      pageIndex = selectedIndex.Length > 0 ? selectedIndex[0] : -1;
    }

    public static void Initialize()
    { }
  }
}
