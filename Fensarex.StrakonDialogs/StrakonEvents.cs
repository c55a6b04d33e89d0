using System.ComponentModel;

namespace Fensarex.StrakonDialogs
{
    /// <summary>
    /// Static event repeater class
    /// </summary>
    public class StrakonEvents
    {
        public StrakonEvents() { }
        #region Events

        /// <summary>
        /// Idle event; handlers may set Cancel
        /// </summary>
        public static event CancelEventHandler Idle;

        /// <summary>
        /// Helper method to fire the <c>Idle</c> event
        /// </summary>
        public static bool FireIdle()
        {
            CancelEventArgs e = new CancelEventArgs();
            bool allcancel = true;
            if (Idle != null)
            {
                foreach (CancelEventHandler toDo in Idle.GetInvocationList())
                {
                    // Cancel is reset for each handler, so one handler's cancel is not carried to
                    // the next.
                    e.Cancel = false;
                    toDo(null, e);
                    if (!e.Cancel)
                    {
                        allcancel = false;
                    }
                }
            }
            // Returns true when at least one handler left Cancel false. With no handlers, it
            // returns false.
            return !allcancel;
        }

        #endregion

    }
}
