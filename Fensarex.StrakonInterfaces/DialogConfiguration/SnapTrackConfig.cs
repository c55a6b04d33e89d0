/*
 * Wraps one native SnapTrack settings object that lives in dkse-x64.dll and is reached only
 * through the opaque handle in _sharedPtr. Each property reads or writes one native field through
 * its own exported getter or setter, so nothing is cached on the managed side. The parameterless
 * constructor asks the library for a new object and then runs a DefaultSnapTrackConfig method if
 * the runtime type has one, while the IntPtr constructor adopts an existing handle. The finalizer
 * destroys whatever handle the wrapper holds. Cloning goes through a native clone export, and
 * Equals compares all fourteen settings by reading each one from both native objects.
 */
namespace Fensarex.StrakonInterfaces.DialogConfiguration
{
    using System;
    using Sys = System;
    using Fensarex.StrakonInterfaces;
    using Fensarex.StrakonInterfaces.DialogConfiguration;
    using System.Runtime.InteropServices;
    [System.Serializable]
    public class SnapTrackConfig : IEquatable<SnapTrackConfig>, IHasSharedPtr, Sys.ICloneable
    {
        /// <summary>
        /// Handle to the native object, where zero means the wrapper holds none. The wrapper owns
        /// this handle, and the finalizer destroys it. Every property passes it straight to native
        /// code without checking it, so the properties need a non-zero handle.
        /// </summary>
        protected  IntPtr _sharedPtr=IntPtr.Zero ;
        /// <summary>
        /// Each extern below binds one export of the native library by name. The bool results and
        /// parameters use default P/Invoke marshaling, which carries them as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeSnapTrackConfig();
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCopySnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeCloneSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern IntPtr DialogConfiguration_makeEmptySharedPtrSnapTrackConfig();
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_isEmptySharedPtrSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern  void DialogConfiguration_destroySnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getSnapTrackSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setSnapTrackSnapTrackConfig(IntPtr ptr,bool SnapTrack);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern int DialogConfiguration_getDelaySnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setDelaySnapTrackConfig(IntPtr ptr,int Delay);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern int DialogConfiguration_getAreaPercentageSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setAreaPercentageSnapTrackConfig(IntPtr ptr,int AreaPercentage);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getEndPointSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setEndPointSnapTrackConfig(IntPtr ptr,bool EndPoint);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getQuadrantSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setQuadrantSnapTrackConfig(IntPtr ptr,bool Quadrant);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getCenterPointSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setCenterPointSnapTrackConfig(IntPtr ptr,bool CenterPoint);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getHelpPointSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setHelpPointSnapTrackConfig(IntPtr ptr,bool HelpPoint);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getIntersectionSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setIntersectionSnapTrackConfig(IntPtr ptr,bool Intersection);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getPerpendicularSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setPerpendicularSnapTrackConfig(IntPtr ptr,bool Perpendicular);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getPointProjectionSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setPointProjectionSnapTrackConfig(IntPtr ptr,bool PointProjection);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getElementProjectionSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setElementProjectionSnapTrackConfig(IntPtr ptr,bool ElementProjection);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getElementTrackSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setElementTrackSnapTrackConfig(IntPtr ptr,bool ElementTrack);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern bool DialogConfiguration_getDegreeTrackSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setDegreeTrackSnapTrackConfig(IntPtr ptr,bool DegreeTrack);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern double DialogConfiguration_getDegreeSnapTrackConfig(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
        private static extern void DialogConfiguration_setDegreeSnapTrackConfig(IntPtr ptr,double Degree);
        /// <summary>
        /// Reads each property from both objects through native calls and stops at the first
        /// mismatch, so later getters are skipped. Two wrappers over the same handle always compare
        /// equal. Degree uses double.Equals, so NaN equals NaN and 0.0 equals -0.0.
        /// </summary>
        public bool Equals(SnapTrackConfig other)
        {
            // This must come before any property read, because reading a property of a null other
            // would throw.
            if (ReferenceEquals ( other, null ))return false;
            if (!this.SnapTrack .Equals ( other.SnapTrack ))return false;
            if (!this.Delay .Equals ( other.Delay ))return false;
            if (!this.AreaPercentage .Equals ( other.AreaPercentage ))return false;
            if (!this.EndPoint .Equals ( other.EndPoint ))return false;
            if (!this.Quadrant .Equals ( other.Quadrant ))return false;
            if (!this.CenterPoint .Equals ( other.CenterPoint ))return false;
            if (!this.HelpPoint .Equals ( other.HelpPoint ))return false;
            if (!this.Intersection .Equals ( other.Intersection ))return false;
            if (!this.Perpendicular .Equals ( other.Perpendicular ))return false;
            if (!this.PointProjection .Equals ( other.PointProjection ))return false;
            if (!this.ElementProjection .Equals ( other.ElementProjection ))return false;
            if (!this.ElementTrack .Equals ( other.ElementTrack ))return false;
            if (!this.DegreeTrack .Equals ( other.DegreeTrack ))return false;
            if (!this.Degree .Equals ( other.Degree ))return false;
            return true;
        }
        /// <summary>
        /// Returns null when this wrapper holds no handle. Otherwise the native clone export
        /// returns a new handle, and a new wrapper takes ownership of it, so that wrapper's
        /// finalizer destroys the clone independently of this one.
        /// </summary>
        public SnapTrackConfig MakeClone()
        {
            return _sharedPtr==IntPtr.Zero? null :new SnapTrackConfig ( DialogConfiguration_makeCloneSnapTrackConfig (_sharedPtr ));
        }
        /// <summary>
        /// Hides the inherited MemberwiseClone inside this class. A field copy would give two
        /// wrappers the same handle, and each of their finalizers would destroy it.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception ( "Can not memberwise clone! Use MakeClone instead.");
        }
        /// <summary>
        /// ICloneable entry point, which returns the same result as MakeClone, including null when
        /// there is no handle.
        /// </summary>
        public object Clone()
        {
            //Don't return Clone*() here inorder to let that one return the correct type of SnapTrackConfig.
            return MakeClone();
        }
        /// <summary>
        /// Returns a raw handle from the library without wrapping it, so nothing in this class will
        /// destroy it. The caller must hand it to DestroySharedPtr or to the IntPtr constructor,
        /// which then owns it.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DialogConfiguration_makeEmptySharedPtrSnapTrackConfig ( );
        }
        /// <summary>
        /// Creates a fresh native object first so that the default-setting method below has a
        /// handle to write through.
        /// </summary>
        public SnapTrackConfig()
        {
            _sharedPtr = DialogConfiguration_makeSnapTrackConfig ( );
            
            // GetType returns the runtime type, so a public DefaultSnapTrackConfig declared on a
            // subclass is found as well. Invoke passes no arguments, so the call only works if the
            // method takes no parameters. When no such method exists, the object keeps whatever
            // values the native side gave it.
            var temp = this.GetType ().GetMethod ( "DefaultSnapTrackConfig" );
            if (temp != null)
                temp.Invoke ( this,null );
        }
        /// <summary>
        /// Takes ownership of psharedptr, and the finalizer will destroy it. Passing the same
        /// handle to two wrappers leads to two destroy calls. A zero handle is accepted: MakeClone
        /// then returns null and CreateNonOwnedSharedPtr returns zero, but property access still
        /// passes zero to native code.
        /// </summary>
        public SnapTrackConfig(IntPtr psharedptr)
        {
            _sharedPtr=psharedptr;
        }
        /// <summary>
        /// Hands out a second handle from the native copy export while this wrapper keeps its own.
        /// The caller owns the returned handle and must destroy it. Returns zero when this wrapper
        /// holds nothing.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DialogConfiguration_makeCopySnapTrackConfig ( _sharedPtr );
            return IntPtr.Zero;
           
        }
        /// <summary>
        /// Treats zero as empty without calling native code. Any other handle is checked by the
        /// library itself.
        /// </summary>
        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr==IntPtr.Zero?true:DialogConfiguration_isEmptySharedPtrSnapTrackConfig(psharedptr);
        }
        /// <summary>
        /// Ignores zero. Any other handle is destroyed, so each handle should reach this method
        /// once.
        /// </summary>
        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DialogConfiguration_destroySnapTrackConfig ( psharedptr );
        }
        /// <summary>
        /// Destroys the owned handle and then resets the field to zero, so running this code again
        /// does nothing. The lock serializes it with any other code that locks on this same
        /// instance.
        /// </summary>
        ~SnapTrackConfig()
        {
            lock (this)
            {
                if (_sharedPtr != System.IntPtr.Zero)
                {
                    DialogConfiguration_destroySnapTrackConfig(_sharedPtr);
                    _sharedPtr = System.IntPtr.Zero;
                }
            }
        }
        /// <summary>
        /// Exposes the owned handle without copying it. It stays usable only until this wrapper's
        /// finalizer destroys it, so callers that need it longer should use
        /// CreateNonOwnedSharedPtr.
        /// </summary>
        public IntPtr SharedPtr { get { return _sharedPtr; } }
        /// <summary>
        /// Every get and set is a live native call on the handle. A value set here is seen by any
        /// other wrapper or caller that reaches the same native object.
        /// </summary>
        public   bool SnapTrack
        {
            get {
                return DialogConfiguration_getSnapTrackSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setSnapTrackSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        /// <summary>
        /// The value goes to the native setter unchanged, and this wrapper applies no range check.
        /// </summary>
        public   int Delay
        {
            get {
                return DialogConfiguration_getDelaySnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setDelaySnapTrackConfig(_sharedPtr,value );
               
            }
        }
        /// <summary>
        /// No clamping happens on this side. For example, setting 150 passes 150 to the native
        /// setter as is, and any limit is up to the library.
        /// </summary>
        public   int AreaPercentage
        {
            get {
                return DialogConfiguration_getAreaPercentageSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setAreaPercentageSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        /// <summary>
        /// This flag and the flags that follow use the same pattern: one native getter and one
        /// native setter on _sharedPtr, with the bool carried as a Win32 BOOL.
        /// </summary>
        public   bool EndPoint
        {
            get {
                return DialogConfiguration_getEndPointSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setEndPointSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        public   bool Quadrant
        {
            get {
                return DialogConfiguration_getQuadrantSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setQuadrantSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        public   bool CenterPoint
        {
            get {
                return DialogConfiguration_getCenterPointSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setCenterPointSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        public   bool HelpPoint
        {
            get {
                return DialogConfiguration_getHelpPointSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setHelpPointSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        /// <summary>
        /// Like the other flags, Intersection is compared in Equals in declaration order, after
        /// HelpPoint and before Perpendicular.
        /// </summary>
        public   bool Intersection
        {
            get {
                return DialogConfiguration_getIntersectionSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setIntersectionSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        public   bool Perpendicular
        {
            get {
                return DialogConfiguration_getPerpendicularSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setPerpendicularSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        public   bool PointProjection
        {
            get {
                return DialogConfiguration_getPointProjectionSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setPointProjectionSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        public   bool ElementProjection
        {
            get {
                return DialogConfiguration_getElementProjectionSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setElementProjectionSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        /// <summary>
        /// ElementTrack is read from native code on every access, so two reads can differ if other
        /// code changes the shared native object in between.
        /// </summary>
        public   bool ElementTrack
        {
            get {
                return DialogConfiguration_getElementTrackSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setElementTrackSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        /// <summary>
        /// Equals reads DegreeTrack before Degree, so an object whose DegreeTrack flag differs is
        /// reported unequal without reading its Degree.
        /// </summary>
        public   bool DegreeTrack
        {
            get {
                return DialogConfiguration_getDegreeTrackSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setDegreeTrackSnapTrackConfig(_sharedPtr,value );
               
            }
        }
        /// <summary>
        /// A double passed through without conversion. Equals compares it exactly, so 45.0 and
        /// 45.0000001 count as different.
        /// </summary>
        public   double Degree
        {
            get {
                return DialogConfiguration_getDegreeSnapTrackConfig(_sharedPtr );
            }
            set {
                DialogConfiguration_setDegreeSnapTrackConfig(_sharedPtr,value );
               
            }
        }
    }
}
