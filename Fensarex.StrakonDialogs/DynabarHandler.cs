/*
 * Declares a class with an empty constructor that holds no state and has no behaviour.
 */
using System.Windows.Forms;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs;

public class DynabarHandler
{
    public DynabarHandler()
    {
    }
}
