/*
 * Wraps a native reinforcement record that sits behind a shared-pointer handle, and exposes its
 * fields as .NET properties. Each instance owns one handle in _sharedPtr. The parameterless
 * constructor creates a new native object, the IntPtr constructor adopts an existing handle, and
 * the finalizer destroys it. Every property read or write goes straight through a P/Invoke getter
 * or setter, so nothing is cached in managed memory. Strings and lists pass through ArrayFromC
 * buffers. The two list properties hand the native add, clear, insert and remove entry points to a
 * ListWrapper, so edits made through the list reach the native record. Equality compares field
 * values, not handles.
 */
using System.Runtime.InteropServices;
using Fensarex.Util;
using Fensarex.StrakonInterfaces.Core;
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Fensarex.StrakonInterfaces.ReinforcementData
{
    [Serializable]
    public class Reinforcement : IEquatable<Reinforcement>, IHasSharedPtr, ICloneable
    {
        /// <summary>
        /// The native handle owned by this instance. Zero means no native object is attached;
        /// MakeClone, CreateNonOwnedSharedPtr and the finalizer check for that. A non-zero value is
        /// released exactly once, by the finalizer.
        /// </summary>
        protected System.IntPtr _sharedPtr;
        /// <summary>
        /// Native entry points used by the members below. Each one takes the owning handle as its
        /// first or only pointer argument, and CharSet.Unicode sets how any string data is
        /// marshalled. Entry points whose names start with make return new handles, and the caller
        /// must later release them through the destroy entry point.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern System.IntPtr ReinforcementData_makeReinforcement();
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern System.IntPtr ReinforcementData_makeCopyReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern System.IntPtr ReinforcementData_makeCloneReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern System.IntPtr ReinforcementData_makeEmptySharedPtrReinforcement();
        /// <summary>
        /// With default P/Invoke marshalling, a bool return is read as a 4-byte Win32 BOOL. The
        /// same applies to the other bool getters and setters in this block, such as From3d and
        /// FactoryReinforcement.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool ReinforcementData_isEmptySharedPtrReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_destroyReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int ReinforcementData_getItemNumberReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setItemNumberReinforcement(System.IntPtr ptr, int ItemNumber);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int ReinforcementData_getChangeFlagReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setChangeFlagReinforcement(System.IntPtr ptr, int ChangeFlag);
        /// <summary>
        /// Array-valued and string-valued getters return through a ref ArrayFromC out-parameter,
        /// which the native side fills. Their setters take an ArrayFromC by value and do not write
        /// back into it.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_getId1Reinforcement(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setId1Reinforcement(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Id1);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int ReinforcementData_getId2Reinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setId2Reinforcement(System.IntPtr ptr, int Id2);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int ReinforcementData_getId3Reinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setId3Reinforcement(System.IntPtr ptr, int Id3);
        /// <summary>
        /// Bars has its own resize, add, clear, insert-at-index, remove-by-handle and
        /// remove-at-index entry points. Remove-by-handle returns a bool. Apart from resize, these
        /// are passed as delegates into the list wrapper built by the Bars getter.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_resizeBarsReinforcement(System.IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_addBarsReinforcement(System.IntPtr ptr, System.IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_clearBarsReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_insertBarsReinforcement(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool ReinforcementData_removeBarsReinforcement(System.IntPtr ptr, System.IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_removeAtBarsReinforcement(System.IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_getBarsReinforcement(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setBarsReinforcement(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC Bars);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern double ReinforcementData_getGeneralDistanceReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setGeneralDistanceReinforcement(System.IntPtr ptr, double GeneralDistance);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int ReinforcementData_getGeneralCountReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setGeneralCountReinforcement(System.IntPtr ptr, int GeneralCount);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int ReinforcementData_getLayingCountReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setLayingCountReinforcement(System.IntPtr ptr, int LayingCount);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern System.IntPtr ReinforcementData_getTypeDataReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setTypeDataReinforcement(System.IntPtr ptr, System.IntPtr TypeData);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern System.IntPtr ReinforcementData_getBarShapeReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setBarShapeReinforcement(System.IntPtr ptr, System.IntPtr BarShape);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern System.IntPtr ReinforcementData_getLayingLegLengthsReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setLayingLegLengthsReinforcement(System.IntPtr ptr, System.IntPtr LayingLegLengths);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern System.IntPtr ReinforcementData_getLayingLegRadiiReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setLayingLegRadiiReinforcement(System.IntPtr ptr, System.IntPtr LayingLegRadii);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int ReinforcementData_getRunningMetresReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setRunningMetresReinforcement(System.IntPtr ptr, int RunningMetres);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int ReinforcementData_getLayingTypeReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setLayingTypeReinforcement(System.IntPtr ptr, int LayingType);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool ReinforcementData_getFrom3dReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setFrom3dReinforcement(System.IntPtr ptr, bool From3d);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool ReinforcementData_getFactoryReinforcementReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setFactoryReinforcementReinforcement(System.IntPtr ptr, bool FactoryReinforcement);
        /// <summary>
        /// The WireMeshes collection uses the same set of entry points as Bars, each taking the
        /// owning handle plus an index or an item handle.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_resizeWireMeshesReinforcement(System.IntPtr ptr, int newSize);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_addWireMeshesReinforcement(System.IntPtr ptr, System.IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_clearWireMeshesReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_insertWireMeshesReinforcement(System.IntPtr ptr, int idx, System.IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern bool ReinforcementData_removeWireMeshesReinforcement(System.IntPtr ptr, System.IntPtr objSharedPtr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_removeAtWireMeshesReinforcement(System.IntPtr ptr, int idx);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_getWireMeshesReinforcement(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setWireMeshesReinforcement(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC WireMeshes);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern System.IntPtr ReinforcementData_getMeshLayingMainDirectionReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setMeshLayingMainDirectionReinforcement(System.IntPtr ptr, System.IntPtr MeshLayingMainDirection);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern Fensarex.Util.StreamablePtr ReinforcementData_getReinforcementViewInfoReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setReinforcementViewInfoReinforcement(System.IntPtr ptr, Fensarex.Util.StreamablePtr ReinforcementViewInfo);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_getPxmlMeshNameReinforcement(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setPxmlMeshNameReinforcement(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC PxmlMeshName);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_getSpecialMeshNameReinforcement(ref Fensarex.StrakonInterfaces.Core.ArrayFromC retVal, System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setSpecialMeshNameReinforcement(System.IntPtr ptr, Fensarex.StrakonInterfaces.Core.ArrayFromC SpecialMeshName);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern int ReinforcementData_getBendingPivotTypeReinforcement(System.IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)] private static extern void ReinforcementData_setBendingPivotTypeReinforcement(System.IntPtr ptr, int BendingPivotType);

        /// <summary>
        /// Compares field by field in a fixed order and returns false at the first mismatch. Each
        /// comparison reads both sides through native getters. The handles themselves are never
        /// compared, so two different native objects holding equal values count as equal.
        /// </summary>
        public bool Equals(Reinforcement other)
        {
            // Value-type fields such as ItemNumber, ChangeFlag and the Id values are compared with
            // their own Equals. For example, ItemNumber 7 against 8 returns false here, and no
            // later field is read.
            if (!ItemNumber.Equals(other.ItemNumber))
            {
                return false;
            }
            if (!ChangeFlag.Equals(other.ChangeFlag))
            {
                return false;
            }
            // Id1 is a string rebuilt from a native buffer on each read, so this comparison is by
            // content, not by reference.
            if (!Id1.Equals(other.Id1))
            {
                return false;
            }
            if (!Id2.Equals(other.Id2))
            {
                return false;
            }
            if (!Id3.Equals(other.Id3))
            {
                return false;
            }
            // Bars and WireMeshes are compared through ListWrapper.Equals on freshly built
            // wrappers. Whatever that method defines as equal decides the result here.
            if (!Bars.Equals(other.Bars))
            {
                return false;
            }
            if (!GeneralDistance.Equals(other.GeneralDistance))
            {
                return false;
            }
            if (!GeneralCount.Equals(other.GeneralCount))
            {
                return false;
            }
            if (!LayingCount.Equals(other.LayingCount))
            {
                return false;
            }
            // Object-valued fields are checked in two steps. This step returns false when exactly
            // one side is null; for example, a null TypeData here against a non-null one on the
            // other side gives true != false, so the method returns false. When both sides are
            // null, neither step fires and the field counts as equal.
            if ((TypeData == null) != (other.TypeData == null))
            {
                return false;
            }
            // This step is reached only when both sides are non-null, and it then defers to the
            // wrapped type's own Equals. BarShape, LayingLegLengths, LayingLegRadii and
            // MeshLayingMainDirection follow the same two-step pattern below.
            if (TypeData != null && other.TypeData != null && !TypeData.Equals(other.TypeData))
            {
                return false;
            }
            if ((BarShape == null) != (other.BarShape == null))
            {
                return false;
            }
            if (BarShape != null && other.BarShape != null && !BarShape.Equals(other.BarShape))
            {
                return false;
            }
            if ((LayingLegLengths == null) != (other.LayingLegLengths == null))
            {
                return false;
            }
            if (LayingLegLengths != null && other.LayingLegLengths != null && !LayingLegLengths.Equals(other.LayingLegLengths))
            {
                return false;
            }
            if ((LayingLegRadii == null) != (other.LayingLegRadii == null))
            {
                return false;
            }
            if (LayingLegRadii != null && other.LayingLegRadii != null && !LayingLegRadii.Equals(other.LayingLegRadii))
            {
                return false;
            }
            // After the object-valued group, the remaining scalar fields follow in declaration
            // order.
            if (!RunningMetres.Equals(other.RunningMetres))
            {
                return false;
            }
            if (!LayingType.Equals(other.LayingType))
            {
                return false;
            }
            if (!From3d.Equals(other.From3d))
            {
                return false;
            }
            if (!FactoryReinforcement.Equals(other.FactoryReinforcement))
            {
                return false;
            }
            if (!WireMeshes.Equals(other.WireMeshes))
            {
                return false;
            }
            if ((MeshLayingMainDirection == null) != (other.MeshLayingMainDirection == null))
            {
                return false;
            }
            if (MeshLayingMainDirection != null && other.MeshLayingMainDirection != null && !MeshLayingMainDirection.Equals(other.MeshLayingMainDirection))
            {
                return false;
            }
            // ReinforcementViewInfo is a StreamablePtr returned by value from native code, with no
            // null handling, so its own Equals decides the result.
            if (!ReinforcementViewInfo.Equals(other.ReinforcementViewInfo))
            {
                return false;
            }
            if (!PxmlMeshName.Equals(other.PxmlMeshName))
            {
                return false;
            }
            if (!SpecialMeshName.Equals(other.SpecialMeshName))
            {
                return false;
            }
            if (!BendingPivotType.Equals(other.BendingPivotType))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Asks the native side for a deep clone and gives the new handle to a fresh wrapper, so
        /// the copy has its own lifetime. It returns null instead of calling native code when this
        /// instance holds no handle.
        /// </summary>
        public Reinforcement MakeClone()
        {
            if (_sharedPtr == System.IntPtr.Zero)
            {
                return null;
            }
            // The cloned handle is adopted by the IntPtr constructor, which does not run the
            // DefaultReinforcement step. The clone therefore keeps the copied values rather than
            // defaults.
            return new Fensarex.StrakonInterfaces.ReinforcementData.Reinforcement(ReinforcementData_makeCloneReinforcement(_sharedPtr));
        }
        /// <summary>
        /// Inside this class, MemberwiseClone resolves to this private method and throws. Copying
        /// the handle field would leave two wrappers whose finalizers both destroy the same handle,
        /// so copies must go through MakeClone.
        /// </summary>
        object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// This is the ICloneable entry point. It returns the same result as MakeClone, including
        /// null when no handle is held.
        /// </summary>
        public object Clone()
        {
            return MakeClone();
        }

        /// <summary>
        /// Returns an empty native shared pointer that no wrapper owns. The caller must release it
        /// with DestroySharedPtr, and IsEmptySharedPtr reports true for it.
        /// </summary>
        public static System.IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return ReinforcementData_makeEmptySharedPtrReinforcement();
        }


        /// <summary>
        /// Creates a new native record and takes ownership of its handle. The handle is assigned
        /// before the reflection step, so a default-setting method can already use the properties.
        /// </summary>
        public Reinforcement()
        {
            _sharedPtr = ReinforcementData_makeReinforcement();

            // GetType returns the runtime type, so a DefaultReinforcement method declared on a
            // derived class is also found. GetMethod(string) matches public methods only, and it
            // throws AmbiguousMatchException if that name is overloaded.
            System.Reflection.MethodInfo defMeth = this.GetType().GetMethod("DefaultReinforcement");
            // The method is invoked with no arguments. A DefaultReinforcement that declares
            // parameters makes Invoke throw TargetParameterCountException.
            if (defMeth != null)
                defMeth.Invoke (this, null);
        }


        /// <summary>
        /// Adopts an existing handle without copying it, so this instance's finalizer will destroy
        /// it. Pass only a handle that nothing else releases, such as one from a make entry point
        /// or from CreateNonOwnedSharedPtr.
        /// </summary>
        public Reinforcement(System.IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// Returns a second handle to the same native record, made by the copy entry point. The
        /// caller owns it and must release it with DestroySharedPtr. It returns Zero, without
        /// calling native code, when this instance holds no handle.
        /// </summary>
        public System.IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != System.IntPtr.Zero)
            {
                return ReinforcementData_makeCopyReinforcement(_sharedPtr);
            }
            else
            {
                return System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// A zero pointer counts as empty without a native call. Any other pointer is checked by
        /// the native side.
        /// </summary>
        public static bool IsEmptySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr == System.IntPtr.Zero)
            {
                return true;
            }
            return ReinforcementData_isEmptySharedPtrReinforcement(psharedptr);
        }

        /// <summary>
        /// A zero pointer is ignored, so it is harmless to pass the result of
        /// CreateNonOwnedSharedPtr on an instance that held no handle.
        /// </summary>
        public static void DestroySharedPtr(System.IntPtr psharedptr)
        {
            if (psharedptr != System.IntPtr.Zero)
            {
                ReinforcementData_destroyReinforcement(psharedptr);
            }
        }

        /// <summary>
        /// Releases the owned handle when the garbage collector finalizes this object. No other
        /// member shown here releases _sharedPtr, so the native record lives until finalization.
        /// </summary>
        ~Reinforcement()
        {
            // The handle is tested and cleared while the lock is held. A second pass through this
            // code therefore finds Zero and does not destroy the handle twice.
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    ReinforcementData_destroyReinforcement(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// Returns the raw owned handle, not a copy. It stays valid only while this wrapper is
        /// alive; use CreateNonOwnedSharedPtr for a handle with an independent lifetime.
        /// </summary>
        public System.IntPtr SharedPtr
        {
            get
            {
                return _sharedPtr;
            }
        }

        /// <summary>
        /// Scalar properties like this one read and write the native field directly on every
        /// access. Nothing is cached, so a value set here is seen at once by any other wrapper over
        /// the same native record.
        /// </summary>
        public int ItemNumber
        {
            get
            {
                return ReinforcementData_getItemNumberReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setItemNumberReinforcement(_sharedPtr, value);
            }
        }
        public int ChangeFlag
        {
            get
            {
                return ReinforcementData_getChangeFlagReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setChangeFlagReinforcement(_sharedPtr, value);
            }
        }
        /// <summary>
        /// The getter has the native side fill a buffer and converts it to a string. The setter
        /// builds a buffer from the value, passes it in, and disposes it afterwards.
        /// </summary>
        public string Id1
        {
            get
            {
                ArrayFromC val = new ArrayFromC(0);
                ReinforcementData_getId1Reinforcement(ref val, _sharedPtr);
                // The lambda passed to the helper refers back to this same property.
                return ArrayFromCSpecialization.DataAsString(val, () => Id1);
            }
            set
            {
                ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val, value);
                ReinforcementData_setId1Reinforcement(_sharedPtr, val);
                // Dispose runs only after the native setter has returned, so the buffer stays
                // valid for the whole call.
                val.Dispose();
            }
        }
        public int Id2
        {
            get
            {
                return ReinforcementData_getId2Reinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setId2Reinforcement(_sharedPtr, value);
            }
        }
        public int Id3
        {
            get
            {
                return ReinforcementData_getId3Reinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setId3Reinforcement(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Each read builds a new ListWrapper over the current native array of bar handles. Each
        /// Bar element wraps one handle that the native side supplies.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.ReinforcementData.Bar> Bars
        {
            get
            {
                ArrayFromC val = new ArrayFromC(0);
                ReinforcementData_getBarsReinforcement(ref val, _sharedPtr);
                // The wrapper receives a fresh handle from CreateNonOwnedSharedPtr, separate from
                // _sharedPtr, together with the destroy entry point. This instance's finalizer
                // therefore does not release that handle. The add, clear, insert and remove
                // delegates let edits made through the list go to the native Bars collection.
                return ArrayFromCSpecialization.DataAsListStructPtr(val, (System.IntPtr intptr) => { return new Bar(intptr); }, this.CreateNonOwnedSharedPtr(), ReinforcementData_destroyReinforcement, ReinforcementData_addBarsReinforcement, ReinforcementData_clearBarsReinforcement, ReinforcementData_insertBarsReinforcement, ReinforcementData_removeBarsReinforcement, ReinforcementData_removeAtBarsReinforcement);
            }
            // Replaces the whole native Bars collection. A buffer is built from each element's
            // SharedPtr, the buffer is passed in, and it is then disposed.
            set
            {
                ArrayFromC val = new ArrayFromC(0);
                // Only each element's raw handle is put into the buffer; the managed Bar objects
                // keep their own handles.
                ArrayFromCSpecialization.ReadFromListStructPtr(ref val, value, structPtr => structPtr.SharedPtr);
                ReinforcementData_setBarsReinforcement(_sharedPtr, val);
                val.Dispose();
            }
        }
        /// <summary>
        /// Changes the native Bars count directly. A wrapper returned earlier by the Bars getter
        /// was built before the resize.
        /// </summary>
        public void ResizeBars(int newSize)
        {
            ReinforcementData_resizeBarsReinforcement(_sharedPtr, newSize);
        }
        /// <summary>
        /// A double passed by value. Equals compares it with double.Equals, so NaN matches NaN
        /// there.
        /// </summary>
        public double GeneralDistance
        {
            get
            {
                return ReinforcementData_getGeneralDistanceReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setGeneralDistanceReinforcement(_sharedPtr, value);
            }
        }
        public int GeneralCount
        {
            get
            {
                return ReinforcementData_getGeneralCountReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setGeneralCountReinforcement(_sharedPtr, value);
            }
        }
        public int LayingCount
        {
            get
            {
                return ReinforcementData_getLayingCountReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setLayingCountReinforcement(_sharedPtr, value);
            }
        }
        /// <summary>
        /// A zero handle from native code is returned as null. Otherwise each read wraps the handle
        /// in a new TypeData object, so two reads give different objects that should be compared
        /// with Equals rather than by reference.
        /// </summary>
        public Fensarex.StrakonInterfaces.ReinforcementData.TypeData TypeData
        {
            get
            {
                System.IntPtr val = ReinforcementData_getTypeDataReinforcement(_sharedPtr);
                if (val == System.IntPtr.Zero)
                {
                    return null;
                }
                return new Fensarex.StrakonInterfaces.ReinforcementData.TypeData(val);
            }
            // Assigning null sends a zero handle to the native setter.
            set
            {
                if (value == null)
                {
                    ReinforcementData_setTypeDataReinforcement(_sharedPtr, System.IntPtr.Zero);
                    return;
                }
                // Passes the value's own raw handle; no new handle is made here, and the value
                // object keeps ownership of it.
                ReinforcementData_setTypeDataReinforcement(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// Follows the TypeData pattern: a zero handle reads as null, each read gives a new
        /// wrapper, and null is written as a zero handle.
        /// </summary>
        public Fensarex.StrakonInterfaces.Mesh.BarShape BarShape
        {
            get
            {
                System.IntPtr val = ReinforcementData_getBarShapeReinforcement(_sharedPtr);
                if (val == System.IntPtr.Zero)
                {
                    return null;
                }
                return new Fensarex.StrakonInterfaces.Mesh.BarShape(val);
            }
            set
            {
                if (value == null)
                {
                    ReinforcementData_setBarShapeReinforcement(_sharedPtr, System.IntPtr.Zero);
                    return;
                }
                ReinforcementData_setBarShapeReinforcement(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// Follows the same null-to-zero handle pattern as TypeData.
        /// </summary>
        public Fensarex.StrakonInterfaces.ReinforcementData.LayingLegLengths LayingLegLengths
        {
            get
            {
                System.IntPtr val = ReinforcementData_getLayingLegLengthsReinforcement(_sharedPtr);
                if (val == System.IntPtr.Zero)
                {
                    return null;
                }
                return new Fensarex.StrakonInterfaces.ReinforcementData.LayingLegLengths(val);
            }
            set
            {
                if (value == null)
                {
                    ReinforcementData_setLayingLegLengthsReinforcement(_sharedPtr, System.IntPtr.Zero);
                    return;
                }
                ReinforcementData_setLayingLegLengthsReinforcement(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// Follows the same null-to-zero handle pattern as TypeData.
        /// </summary>
        public Fensarex.StrakonInterfaces.ReinforcementData.LayingLegRadii LayingLegRadii
        {
            get
            {
                System.IntPtr val = ReinforcementData_getLayingLegRadiiReinforcement(_sharedPtr);
                if (val == System.IntPtr.Zero)
                {
                    return null;
                }
                return new Fensarex.StrakonInterfaces.ReinforcementData.LayingLegRadii(val);
            }
            set
            {
                if (value == null)
                {
                    ReinforcementData_setLayingLegRadiiReinforcement(_sharedPtr, System.IntPtr.Zero);
                    return;
                }
                ReinforcementData_setLayingLegRadiiReinforcement(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// Stored and returned as an int by the native field, so only whole values round-trip.
        /// </summary>
        public int RunningMetres
        {
            get
            {
                return ReinforcementData_getRunningMetresReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setRunningMetresReinforcement(_sharedPtr, value);
            }
        }
        public int LayingType
        {
            get
            {
                return ReinforcementData_getLayingTypeReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setLayingTypeReinforcement(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Both From3d and FactoryReinforcement pass through as 4-byte BOOL values, as declared in
        /// the import block.
        /// </summary>
        public bool From3d
        {
            get
            {
                return ReinforcementData_getFrom3dReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setFrom3dReinforcement(_sharedPtr, value);
            }
        }
        public bool FactoryReinforcement
        {
            get
            {
                return ReinforcementData_getFactoryReinforcementReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setFactoryReinforcementReinforcement(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Built the same way as Bars, with Item elements and the WireMeshes entry points. Each
        /// read is a new wrapper holding its own extra handle to this record.
        /// </summary>
        public ListWrapper<Fensarex.StrakonInterfaces.MeshItem.Item> WireMeshes
        {
            get
            {
                ArrayFromC val = new ArrayFromC(0);
                ReinforcementData_getWireMeshesReinforcement(ref val, _sharedPtr);
                // As in Bars, the wrapper gets its own handle from CreateNonOwnedSharedPtr and the
                // destroy entry point, plus the WireMeshes add, clear, insert and remove
                // delegates.
                return ArrayFromCSpecialization.DataAsListStructPtr(val, (System.IntPtr intptr) => { return new Fensarex.StrakonInterfaces.MeshItem.Item(intptr); }, this.CreateNonOwnedSharedPtr(), ReinforcementData_destroyReinforcement, ReinforcementData_addWireMeshesReinforcement, ReinforcementData_clearWireMeshesReinforcement, ReinforcementData_insertWireMeshesReinforcement, ReinforcementData_removeWireMeshesReinforcement, ReinforcementData_removeAtWireMeshesReinforcement);
            }
            set
            {
                ArrayFromC val = new ArrayFromC(0);
                // Only each item's raw handle goes into the buffer, which is disposed once the
                // native setter returns.
                ArrayFromCSpecialization.ReadFromListStructPtr(ref val, value, structPtr => structPtr.SharedPtr);
                ReinforcementData_setWireMeshesReinforcement(_sharedPtr, val);
                val.Dispose();
            }
        }
        /// <summary>
        /// Changes the native WireMeshes count directly, like ResizeBars.
        /// </summary>
        public void ResizeWireMeshes(int newSize)
        {
            ReinforcementData_resizeWireMeshesReinforcement(_sharedPtr, newSize);
        }
        /// <summary>
        /// Follows the same pattern as TypeData: a zero handle reads as null, and null is written
        /// as a zero handle.
        /// </summary>
        public Fensarex.StrakonInterfaces.Geometry3D.Point3D MeshLayingMainDirection
        {
            get
            {
                System.IntPtr val = ReinforcementData_getMeshLayingMainDirectionReinforcement(_sharedPtr);
                if (val == System.IntPtr.Zero)
                {
                    return null;
                }
                return new Fensarex.StrakonInterfaces.Geometry3D.Point3D(val);
            }
            set
            {
                if (value == null)
                {
                    ReinforcementData_setMeshLayingMainDirectionReinforcement(_sharedPtr, System.IntPtr.Zero);
                    return;
                }
                ReinforcementData_setMeshLayingMainDirectionReinforcement(_sharedPtr, value.SharedPtr);
            }
        }
        /// <summary>
        /// Passed to and from native code as a StreamablePtr value, without the zero-handle-to-null
        /// step used by the object-valued properties.
        /// </summary>
        public Util.StreamablePtr ReinforcementViewInfo
        {
            get
            {
                return ReinforcementData_getReinforcementViewInfoReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setReinforcementViewInfoReinforcement(_sharedPtr, value);
            }
        }
        /// <summary>
        /// Uses the same buffer round trip as Id1; the setter disposes its buffer after the native
        /// call.
        /// </summary>
        public string PxmlMeshName
        {
            get
            {
                ArrayFromC val = new ArrayFromC(0);
                ReinforcementData_getPxmlMeshNameReinforcement(ref val, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(val, () => PxmlMeshName);
            }
            set
            {
                ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val, value);
                ReinforcementData_setPxmlMeshNameReinforcement(_sharedPtr, val);
                val.Dispose();
            }
        }
        /// <summary>
        /// Uses the same buffer round trip as Id1 and PxmlMeshName.
        /// </summary>
        public string SpecialMeshName
        {
            get
            {
                ArrayFromC val = new ArrayFromC(0);
                ReinforcementData_getSpecialMeshNameReinforcement(ref val, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(val, () => SpecialMeshName);
            }
            set
            {
                ArrayFromC val = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref val, value);
                ReinforcementData_setSpecialMeshNameReinforcement(_sharedPtr, val);
                val.Dispose();
            }
        }
        /// <summary>
        /// A plain int field read and written through native code on each access, like LayingType.
        /// </summary>
        public int BendingPivotType
        {
            get
            {
                return ReinforcementData_getBendingPivotTypeReinforcement(_sharedPtr);
            }
            set
            {
                ReinforcementData_setBendingPivotTypeReinforcement(_sharedPtr, value);
            }
        }
    }
}
