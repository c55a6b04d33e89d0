/*
 * Holds the fixed rows of each exposition-class group as static ExpClassItem arrays, which the
 * dialog configs index by the user's selection. The XF, XA, XM (in two variants), W, XC, XD and XS
 * tables are read-only references shared by all dialogs. CompareLevel and GetMinimumConcreteClass
 * reduce the selections of several configs to the single item with the highest ConcreteLevel.
 */
using Fensarex.DialogsBase.DataHandling;

namespace Fensarex.StrakonDialogs.DataHandling {
    /// <summary>
    /// Static class definitions for standard exposition classes
    /// </summary>
    public class ExpositionClasses {
        /// <summary>
        /// The array position is the stored selection index, so reordering or inserting rows
        /// changes what saved indices mean. XF2 and XF3 each take two rows with different
        /// parameters.
        /// </summary>
        internal static readonly ExpClassItem[] _xf = {
	        new ExpClassItem(Strings.XF0, 12,    "C12/15", "LC12/13"),  // XF0
	        new ExpClassItem(Strings.XF1, 25,    "C25/30", "LC25/28"),  // XF1
	        new ExpClassItem(Strings.XF2, 25,    "C25/30 LP", "LC25/28"),  // XF2
	        new ExpClassItem(Strings.XF2, 35,    "C35/45", "LC25/28"),  // XF2
	        new ExpClassItem(Strings.XF3, 25,    "C25/30 LP", "LC25/28"),  // XF3
	        new ExpClassItem(Strings.XF3, 35,    "C35/45", "LC25/28"),  // XF3
	        new ExpClassItem(Strings.XF4, 30,    "C30/37", "LC30/33")  // XF4
        };

        internal static readonly ExpClassItem[] _xa = {
            new ExpClassItem(Strings.XA0, 12,       "C12/15",   "LC12/13"),     // XA0
            new ExpClassItem(Strings.XA1, 25,       "C25/30",   "LC25/28"),     // XA1
            new ExpClassItem(Strings.XA2, 35,       "C35/45",   "LC35/38"),     // XA2
            new ExpClassItem(Strings.XA3, 35,       "C35/45",   "LC35/38")      // XA3
        };

        internal static readonly ExpClassItem[] _xm = {
            new ExpClassItem(Strings.XM0, 12,       "C12/15",   "LC12/13"),     // XM0
            new ExpClassItem(Strings.XM1, 5,   0,   30, "C30/37", "LC30/33"),    // XM1
            new ExpClassItem(Strings.XM2, 10,  0,   30, "C30/37", "LC30/33"),    // XM2
            new ExpClassItem(Strings.XM3, 15,  0,   35, "C35/45", "LC35/38")    // XM3
        };

        /// <summary>
        /// Same four XM rows and figures as _xm but with dash placeholders for both class texts. It
        /// is chosen for calculation base 3 and also supplies AdditionalCMin.
        /// </summary>
        internal static readonly ExpClassItem[] _xmEc2 = new ExpClassItem[]{
            new ExpClassItem(Strings.XM0, 12,  "     -",   "      -"),     // XM0
            new ExpClassItem(Strings.XM1, 5,   0,   30, "     -",   "      -"),    // XM1
            new ExpClassItem(Strings.XM2, 10,  0,   30, "     -",   "      -"),    // XM2
            new ExpClassItem(Strings.XM3, 15,  0,   35, "     -",   "      -")    // XM3
        };

        internal static readonly ExpClassItem[] _w = {
            new ExpClassItem(Strings.WO, 0,         "     -",   "      -"),     // WO
            new ExpClassItem(Strings.WF, 0,         "     -",   "      -"),     // WF
            new ExpClassItem(Strings.WA, 0,         "     -",   "      -"),     // WA
            new ExpClassItem(Strings.WS, 0,         "     -",   "      -")      // WS
        };

	    /// <summary>
	    /// The first row of _xc, _xd and _xs stands for no selection and still carries class
	    /// values.
	    /// </summary>
	    internal static readonly ExpClassItem[] _xc = {
            new ExpClassItem(Strings.none_feminine, 10, 10,  12,  "C12/15",   "LC12/13"),     // None
            new ExpClassItem(Strings.XC1,          10, 10,  16,   "C16/20",   "LC16/18"),     // XC1
            new ExpClassItem(Strings.XC2,          20, 15,  16,   "C16/20",   "LC16/18"),     // XC2
            new ExpClassItem(Strings.XC3,          20, 15,  20,  "C20/25",   "LC20/22"),      // XC3
            new ExpClassItem(Strings.XC4,          25, 15,  25,  "C25/30",   "LC25/28")       // XC4
	    };
	
	    internal static readonly ExpClassItem[] _xd = {
            new ExpClassItem(Strings.none_feminine, 10, 10,  12,  "C12/15",   "LC12/13"),      // None
            new ExpClassItem(Strings.XD1,          40, 15,  30,  "C30/37",   "LC30/33"),      // XD1
            new ExpClassItem(Strings.XD2,          40, 15,  35,   "C35/45",   "LC35/38"),     // XD2
            new ExpClassItem(Strings.XD3,          40, 15,  35,   "C35/45",   "LC35/38")      // XD3
        };

        internal static readonly ExpClassItem[] _xs = {
            new ExpClassItem(Strings.none_feminine, 10, 10,  12,  "C12/15",   "LC12/13"),     // None
            new ExpClassItem(Strings.XS1,          40, 15,   30,   "C30/37",   "LC30/33"),     // XS1
            new ExpClassItem(Strings.XS2,          40, 15,   35,   "C35/45",   "LC35/38"),     // XS2
            new ExpClassItem(Strings.XS3,          40, 15,   35,   "C35/45",   "LC35/38")      // XS3
        };
	
        /// <summary>
        /// Keeps a running maximum by reference. A null item is only replaced by an entry whose
        /// ConcreteLevel is above 0, so level-0 rows such as those of _w never become the result on
        /// their own. A tie keeps the item already held. For example, levels 25, 35, 35 leave the
        /// first 35 entry.
        /// </summary>
        internal static void CompareLevel(ExpClassItem compareTo, ref ExpClassItem item) {
            if ((item == null && compareTo.ConcreteLevel > 0) ||
               (item != null && compareTo.ConcreteLevel > item.ConcreteLevel)) {
                item = compareTo;
            }
        }

        /// <summary>
        /// Each config adds its own selected rows through CompareLevel, so the result is the
        /// highest-level row over all configs. It is null when confs is empty or every level is 0.
        /// </summary>
        public static ExpClassItem GetMinimumConcreteClass(ExpositionClassDialogConfig[] confs) {
            ExpClassItem retValue = null;
            foreach (ExpositionClassDialogConfig conf in confs) {
                conf.CompareLevel(ref retValue);
            }
            return retValue;
        }

    }
}
