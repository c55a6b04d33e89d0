/*
 * Event data holding the current data directory in a public field filled by the constructor.
 */
using System;


namespace Fensarex.StrakonDialogs.Controls
{
    public class DataDirectoryEventArgs : EventArgs
    {
        public string currentDataDirectory;

        public DataDirectoryEventArgs(string currentDataDirectory)
        {
            this.currentDataDirectory = currentDataDirectory;
        }
    }
}
