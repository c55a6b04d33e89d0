// Stand-in for the BCF manager (the BIM Collaboration Format issue component) that the cube dialogs
// bind to the host editor. That component is not part of this tree: the stand-in only keeps the
// editor it is given.
using System;

namespace BCF_Manager
{
    public static class App_Interface
    {
        public static IntPtr Editor { get; private set; }

        public static void SetEditor(IntPtr editor)
        {
            Editor = editor;
        }
    }
}
