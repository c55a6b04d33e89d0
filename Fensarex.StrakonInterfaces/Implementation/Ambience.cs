/*
 * Wraps the native ambience functions of dkse-x64.dll behind IAmbience, so callers pass .NET
 * strings and Ambience objects instead of raw buffers and pointers. Each string argument is copied
 * into an ArrayFromC buffer before the native call and disposed after the call returns. String
 * results come back in such a buffer and are turned into .NET strings. Methods that take an
 * Ambience by ref pass that object's SharedPtr, or, when it is null, a fresh empty shared pointer
 * that becomes a new Ambience if the native side fills it. The class keeps no state of its own,
 * and all ambience data lives on the native side.
 */
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;

namespace Fensarex.StrakonInterfaces.Implementation
{
    /// <summary>
    /// Every public method is virtual, so a subclass can replace a single native call while the
    /// others still go to the DLL.
    /// </summary>
    public class Ambience : IAmbience
    {
        /// <summary>Loads the standard ambience into the given ambience class</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_getStandardAmbience", CharSet = CharSet.Unicode)]
        private static extern bool Ambience_getStandardAmbience(System.IntPtr ambience);

        /// <summary>Installs the given ambience as the standard ambience used by Strakon</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_setStandardAmbience", CharSet = CharSet.Unicode)]
        private static extern bool Ambience_setStandardAmbience(System.IntPtr ambience);

        /// <summary>gets the name of the selected color schema</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_getSelectedSchemaName", CharSet = CharSet.Unicode)]
        private static extern void Ambience_getSelectedSchemaName(ref Fensarex.StrakonInterfaces.Core.ArrayFromC cRetVal);

        /// <summary>loads the named ambience into the given ambience</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_openAmbience", CharSet = CharSet.Unicode)]
        private static extern bool Ambience_openAmbience(System.IntPtr ambience, ref Fensarex.StrakonInterfaces.Core.ArrayFromC name);

        /// <summary>copies one color set of an ambience to another (possibly matching in name)</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_copyColorSet", CharSet = CharSet.Unicode)]
        private static extern bool Ambience_copyColorSet(ref Fensarex.StrakonInterfaces.Core.ArrayFromC source, ref Fensarex.StrakonInterfaces.Core.ArrayFromC destination);

        /// <summary>saves the given ambience under the given name</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_saveAmbienceAs", CharSet = CharSet.Unicode)]
        private static extern bool Ambience_saveAmbienceAs(System.IntPtr ambience, ref Fensarex.StrakonInterfaces.Core.ArrayFromC name);

        /// <summary>deletes the named ambience</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_deleteAmbience", CharSet = CharSet.Unicode)]
        private static extern bool Ambience_deleteAmbience(ref Fensarex.StrakonInterfaces.Core.ArrayFromC name);

        /// <summary>lists all colorsets names</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_listAmbiences", CharSet = CharSet.Unicode)]
        private static extern bool Ambience_listAmbiences(ref Fensarex.StrakonInterfaces.Core.ArrayFromC colorSets);
        
        /// <summary>copies the selected color set to the standard ambience and activates that ambience for strakon</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_activateColorScheme", CharSet = CharSet.Unicode)]
        private static extern bool Ambience_activateColorScheme(ref Fensarex.StrakonInterfaces.Core.ArrayFromC colorSet);

        /// <summary>reapplies the current color scheme (calls the Settings class again and applies the colors)</summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_activateCurrentScheme", CharSet = CharSet.Unicode)]
        private static extern bool Ambience_activateCurrentScheme();

        /// <summary>
        /// sets the selected color set as active ambience
        /// </summary>
        [DllImport("dkse-x64.dll", EntryPoint = "Ambience_setActiveColorScheme", CharSet = CharSet.Unicode)]
        private static extern bool Ambience_setActiveColorScheme(ref Fensarex.StrakonInterfaces.Core.ArrayFromC colorSet);

        #region IAmbience Members

        public virtual bool GetStandardAmbience(ref Fensarex.StrakonInterfaces.ColorManagement.Ambience ambience)
        {
            // With a null ambience a temporary empty shared pointer is made for the native side to
            // fill. With a non-null one, trueSharedPtr stays Zero, and that later marks that there
            // is nothing to clean up.
            System.IntPtr trueSharedPtr = ambience == null ? Fensarex.StrakonInterfaces.ColorManagement.Ambience.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            bool ret = Ambience_getStandardAmbience(ambience == null ? trueSharedPtr : ambience.SharedPtr);
            // Example: a null ambience whose temporary pointer the native side filled is wrapped
            // here and handed back through the ref parameter, so the pointer is not destroyed. If
            // the pointer stayed empty, the else branch destroys it and ambience stays null. A
            // caller's own non-null ambience reaches neither branch body, because trueSharedPtr is
            // Zero.
            if (ambience == null && !Fensarex.StrakonInterfaces.ColorManagement.Ambience.IsEmptySharedPtr(trueSharedPtr))
            {
                ambience = new Fensarex.StrakonInterfaces.ColorManagement.Ambience(trueSharedPtr);
            }
            else if (trueSharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.ColorManagement.Ambience.DestroySharedPtr(trueSharedPtr);
            }
            // The native result is returned as is. Whether a new Ambience was created for a null
            // argument depends only on IsEmptySharedPtr, not on this value.
            return ret;
        }

        public virtual bool SetStandardAmbience(ref Fensarex.StrakonInterfaces.ColorManagement.Ambience ambience)
        {
            // Same null handling as GetStandardAmbience: a null argument sends an empty temporary
            // pointer, which is wrapped only if the native call left it non-empty.
            System.IntPtr trueSharedPtr = ambience == null ? Fensarex.StrakonInterfaces.ColorManagement.Ambience.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            bool ret = Ambience_setStandardAmbience(ambience == null ? trueSharedPtr : ambience.SharedPtr);
            if (ambience == null && !Fensarex.StrakonInterfaces.ColorManagement.Ambience.IsEmptySharedPtr(trueSharedPtr))
            {
                ambience = new Fensarex.StrakonInterfaces.ColorManagement.Ambience(trueSharedPtr);
            }
            else if (trueSharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.ColorManagement.Ambience.DestroySharedPtr(trueSharedPtr);
            }
            return ret;
        }

        public virtual string GetSelectedSchemaName()
        {
            // The empty buffer is filled by the native call and then read as a string. It is not
            // disposed here but passed to DataAsString with true.
            ArrayFromC cRetVal = new ArrayFromC(0);
            Ambience_getSelectedSchemaName(ref cRetVal);
            return ArrayFromCSpecialization.DataAsString(cRetVal, true);
        }

        public virtual bool OpenAmbience(ref Fensarex.StrakonInterfaces.ColorManagement.Ambience ambience, string name)
        {
            System.IntPtr trueSharedPtr = ambience == null ? Fensarex.StrakonInterfaces.ColorManagement.Ambience.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            ArrayFromC keeper_name = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_name, name);

            // The ambience argument decides the target: the caller's SharedPtr when one is given,
            // otherwise the temporary pointer created above.
            bool ret = Ambience_openAmbience(ambience == null ? trueSharedPtr : ambience.SharedPtr, ref keeper_name);

            if (ambience == null && !Fensarex.StrakonInterfaces.ColorManagement.Ambience.IsEmptySharedPtr(trueSharedPtr))
            {
                ambience = new Fensarex.StrakonInterfaces.ColorManagement.Ambience(trueSharedPtr);
            }
            else if (trueSharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.ColorManagement.Ambience.DestroySharedPtr(trueSharedPtr);
            }

            // The name buffer is disposed only after the native call has returned and the
            // temporary pointer has been wrapped or destroyed, since the call reads the name from
            // it.
            keeper_name.Dispose();
            return ret;
        }

        public virtual bool CopyColorSet(string source, string destination)
        {
            // Both names are marshalled before the call and both buffers are released afterwards.
            // The native result is passed straight through.
            ArrayFromC keeper_source = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_source, source);

            ArrayFromC keeper_destination = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_destination, destination);

            bool ret = Ambience_copyColorSet(ref keeper_source, ref keeper_destination);

            keeper_source.Dispose();
            keeper_destination.Dispose();
            return ret;
        }

        public virtual bool SaveAmbienceAs(ref Fensarex.StrakonInterfaces.ColorManagement.Ambience ambience, string name)
        {
            // Even for saving, a null ambience leads to an empty temporary pointer being passed,
            // and it becomes a new Ambience only if the native side filled it.
            System.IntPtr trueSharedPtr = ambience == null ? Fensarex.StrakonInterfaces.ColorManagement.Ambience.CreateNonOwnedEmptySharedPtr() : System.IntPtr.Zero;
            ArrayFromC keeper_name = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_name, name);

            bool ret = Ambience_saveAmbienceAs(ambience == null ? trueSharedPtr : ambience.SharedPtr, ref keeper_name);

            if (ambience == null && !Fensarex.StrakonInterfaces.ColorManagement.Ambience.IsEmptySharedPtr(trueSharedPtr))
            {
                ambience = new Fensarex.StrakonInterfaces.ColorManagement.Ambience(trueSharedPtr);
            }
            else if (trueSharedPtr != System.IntPtr.Zero)
            {
                Fensarex.StrakonInterfaces.ColorManagement.Ambience.DestroySharedPtr(trueSharedPtr);
            }

            keeper_name.Dispose();
            return ret;
        }

        public virtual bool DeleteAmbience(string name)
        {
            // The name is copied into a buffer for the delete call, and the buffer is released as
            // soon as the call returns.
            ArrayFromC keeper_name = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_name, name);

            bool ret = Ambience_deleteAmbience(ref keeper_name);

            keeper_name.Dispose();
            return ret;
        }

        public virtual bool ListAmbiences(out string[] colorSets)
        {
            // The list buffer starts empty and is filled by the native call. It is converted to
            // the out array whatever the native result is, so colorSets is assigned even when ret
            // is false.
            ArrayFromC keeper_colorSets = new ArrayFromC(0);
            bool ret = Ambience_listAmbiences(ref keeper_colorSets);
            colorSets = ArrayFromCSpecialization.DataAsArrayString(keeper_colorSets, true);
            return ret;
        }

        /// <summary>
        /// activates the selected color set as colorscheme
        /// </summary>
        public virtual bool ActivateColorScheme(string colorSet)
        {
            // Same marshalling as SetActiveColorScheme below; only the native entry point differs.
            ArrayFromC keeper_colorSet = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_colorSet, colorSet);

            bool ret = Ambience_activateColorScheme(ref keeper_colorSet);

            keeper_colorSet.Dispose();
            return ret;
        }

        public virtual bool ActivateCurrentScheme()
        {
            // There are no arguments to marshal, so the native result is returned directly.
            return Ambience_activateCurrentScheme();
        }

        public virtual bool SetActiveColorScheme(string colorSet)
        {
            // The color set name buffer must outlive the native call, so it is disposed only after
            // ret has been taken.
            ArrayFromC keeper_colorSet = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref keeper_colorSet, colorSet);

            bool ret = Ambience_setActiveColorScheme(ref keeper_colorSet);

            keeper_colorSet.Dispose();
            return ret;
        }

        #endregion
    }
}
