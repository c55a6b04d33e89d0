/*
 * Exposes a native surface record from dkse-x64.dll as a bindable managed object, and most
 * properties read or write the native object through _sharedPtr on every access. Some state lives
 * only on the managed side: the comma-separated Catalogs string with its parsed Groups list, and
 * TextureName, which OnTextureChanged resolves from the shared static Textures list. Preview
 * images are built on demand, a solid swatch from Color and a hatch image through the static
 * GetHatchBmpDelegate. The instance destroys the handle it holds when finalized, so each handle
 * belongs to one wrapper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Linq;
using Fensarex.StrakonInterfaces.Core;
using System.Drawing;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.TextManagement;

namespace Fensarex.StrakonInterfaces.DrawingData
{
	[Serializable]
	public class Surface : INotifyPropertyChanged, IEquatable<Surface>, IHasSharedPtr, ICloneable
	{		
		/// <summary>
		/// Shared by every Surface and assigned from outside; while it is null, OnTextureChanged
		/// leaves TextureName unchanged.
		/// </summary>
		public static List<Texture> Textures = null;
		/// <summary>
		/// Turns a hatch type and colour into an image; while it is unset, ImageHatchVisibleFaces
		/// returns null.
		/// </summary>
		public static Func<int, int, Image> GetHatchBmpDelegate = null;

		public Image Image3D
		{
			get
			{
				// Each read builds a new 15×15 bitmap filled with a single solid swatch of Color;
				// nothing is cached.
				Bitmap bmp = new Bitmap(15, 15);
				Graphics g =  Graphics.FromImage(bmp);
                SolidBrush solidBrush = new SolidBrush(ColorFromBgr(Color));
                g.FillRectangle(solidBrush, 0, 0, 15, 15);
                return bmp;
			}
		}

        /// <summary>
        /// Color holds red in the low byte, while Color.FromArgb(int) reads the low byte as blue,
        /// so the channels are swapped back. Example: 0x0000FF gives c.B = 255, which becomes R =
        /// 255, pure red. Alpha is forced to 255 because such values leave the top byte at zero,
        /// which would otherwise give a fully transparent colour.
        /// </summary>
        private static System.Drawing.Color ColorFromBgr(int strakonBgr)
        {
            var c = System.Drawing.Color.FromArgb(strakonBgr);
            return System.Drawing.Color.FromArgb(255, c.B, c.G, c.R);
        }
		
		/// <summary>
		/// Managed-only and set by OnTextureChanged; a Surface built from a handle starts with it
		/// null until that method runs.
		/// </summary>
		public string TextureName { get; private set; }
		
		public System.Drawing.Image ImageHatchVisibleFaces
		{
			get
			{
                // Reading this image may write to the native object: a missing hatch record is
                // replaced by a new default HatchData before the bitmap is requested.
                if (HatchDataVisibleFaces == null)
                    HatchDataVisibleFaces = new HatchData();
				return GetHatchBmp(HatchDataVisibleFaces.Type, HatchDataVisibleFaces.Color);
			}
		}

        private Image GetHatchBmp(int type, int color)
        {
            if (GetHatchBmpDelegate != null)
                return GetHatchBmpDelegate(type, color);
            return null;
        }

        /// <summary>
        /// Resolves TextureName by a linear search of Textures, taking the first entry whose Id
        /// matches Texture; -1 or no match gives an empty name. The Texture setter does not call
        /// this, so call it after changing Texture to keep TextureName current.
        /// </summary>
        public void OnTextureChanged()
        {
            if (Textures == null)
                return;
            if (this.Texture == -1)
            {
                TextureName = string.Empty;
                return;
            }
            foreach (Texture texture in Textures)
            {
                if (texture.Id == Texture)
                {
                    TextureName = texture.Name;
                    return;
                }
            }
            TextureName = string.Empty;
			
        }
		
		/// <summary>
		/// The parameterless constructor runs first, so each argument overwrites a default on an
		/// already allocated native object.
		/// </summary>
		public Surface(int id, string name, string description, int priority, bool evaluationRelevant, int color, int texture, string symbolForEdge, string catalogs, bool enabledHatchDataVisibleFaces, HatchData hatchDataVisibleFaces)
			: this()
		{			
			Id = id;
			Name = name;
			Description = description;
			Priority = priority;
			EvaluationRelevant = evaluationRelevant;
			Color = color;
			Texture = texture;
			SymbolForEdge = symbolForEdge;
            // The Catalogs setter clears and refills Groups, so Groups must be a list before
            // Catalogs is assigned.
            Groups = new List<StringStruct>();
            Catalogs = catalogs; // makes groups
			// Must follow the Texture assignment so the name is looked up for the new id.
			OnTextureChanged();
			EnabledHatchDataVisibleFaces = enabledHatchDataVisibleFaces;
			HatchDataVisibleFaces = hatchDataVisibleFaces;
		}

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
		
		[DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
		static extern IntPtr DrawingData_makeSurface();
		
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeCopySurface(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeCloneSurface(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_makeEmptySharedPtrSurface();

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_isEmptySharedPtrSurface(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_destroySurface(IntPtr ptr);

        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int DrawingData_getIdSurface(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setIdSurface(IntPtr ptr, int Id);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getNameSurface(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setNameSurface(IntPtr ptr, ArrayFromC Name);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getDescriptionSurface(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setDescriptionSurface(IntPtr ptr, ArrayFromC Description);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEvaluationRelevantSurface(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEvaluationRelevantSurface(IntPtr ptr, bool EvaluationRelevant);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int DrawingData_getColorSurface(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setColorSurface(IntPtr ptr, int Color);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int DrawingData_getTextureSurface(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setTextureSurface(IntPtr ptr, int Texture);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern IntPtr DrawingData_getHatchDataVisibleFacesSurface(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setHatchDataVisibleFacesSurface(IntPtr ptr, IntPtr HatchDataVisibleFaces);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern bool DrawingData_getEnabledHatchDataVisibleFacesSurface(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setEnabledHatchDataVisibleFacesSurface(IntPtr ptr, bool EnabledHatchDataVisibleFaces);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_getSymbolForEdgeSurface(ref ArrayFromC retVal, IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setSymbolForEdgeSurface(IntPtr ptr, ArrayFromC SymbolForEdge);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern int DrawingData_getPrioritySurface(IntPtr ptr);
        [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
        static extern void DrawingData_setPrioritySurface(IntPtr ptr, int Priority);

        private string _catalogs;
		
		/// <summary>
		/// Normalises a comma-separated list: empty pieces are dropped, the rest are trimmed of
		/// spaces, duplicates are removed by exact case-sensitive comparison, and the names are
		/// rejoined with bare commas while Groups gets one entry per name. Example: "b, a,,b "
		/// splits into "b", " a", "", "b "; the empty piece is skipped, trimming gives b, a, b, and
		/// _catalogs ends as "b,a" with two Groups. A piece of only spaces passes the emptiness
		/// check before trimming and becomes an empty name.
		/// </summary>
		public string Catalogs
        {
            get
            {
                return _catalogs;
            }
            set
            {
                Groups.Clear();
                // Reset first so null or empty input ends with an empty string and no groups, and
                // so the join below starts from nothing.
                _catalogs = string.Empty;
                if (string.IsNullOrEmpty(value))
                    return;
                var split = value.Split(',');
                var groups = new List<string>();
                foreach (var t in split)
                {
                    if (!string.IsNullOrEmpty(t))
                        groups.Add(t.TrimStart(' ').TrimEnd(' '));
                }

                groups = groups.Distinct().ToList();

                for (var i = 0; i < groups.Count; i++)
                {
                    Groups.Add(new StringStruct() { Text = groups[i] });
                    _catalogs += i == 0 ? groups[i] : "," + groups[i];
                }
            }
        }

        public List<StringStruct> Groups { get; set; } = new List<StringStruct>();

        /// <summary>
        /// Compares the natively stored fields only; Catalogs, Groups and TextureName take no part.
        /// HatchDataVisibleFaces counts as equal when both are null and unequal when exactly one
        /// is. other must be non-null.
        /// </summary>
        public bool Equals(Surface other)
        {
			if (!Id.Equals(other.Id))
				return false;
			if (!Name.Equals(other.Name))
				return false;
			if (!Description.Equals(other.Description))
				return false;
			if (!EvaluationRelevant.Equals(other.EvaluationRelevant))
				return false;
			if (!Color.Equals(other.Color))
				return false;
			if (!Texture.Equals(other.Texture))
				return false;
            if ((HatchDataVisibleFaces == null) != (other.HatchDataVisibleFaces == null))
                return false;
            if (HatchDataVisibleFaces != null && other.HatchDataVisibleFaces != null && !HatchDataVisibleFaces.Equals(other.HatchDataVisibleFaces))
                return false;
            if (!EnabledHatchDataVisibleFaces.Equals(other.EnabledHatchDataVisibleFaces))
                return false;
            if (!SymbolForEdge.Equals(other.SymbolForEdge))
                return false;
            if (!Priority.Equals(other.Priority))
                return false;
            return true;           
        }

        /// <summary>
        /// The clone is wrapped through the handle constructor, so it carries the native fields but
        /// not Catalogs, Groups or TextureName.
        /// </summary>
        public Surface MakeClone()
        {
            if (_sharedPtr == IntPtr.Zero)
                return null;
            else
                return new Surface(DrawingData_makeCloneSurface(_sharedPtr));
        }

        /// <summary>
        /// Hides the inherited shallow copy inside this class: a memberwise copy would share
        /// _sharedPtr, and both finalizers would destroy the same handle.
        /// </summary>
        private object MemberwiseClone()
        {
            throw new Exception("Can not memberwise clone! Use MakeClone instead.");
        }

        public object Clone()
        {
            return MakeClone();
        }

        /// <summary>
        /// The returned handle is not wrapped, so nothing finalizes it; release it with
        /// DestroySharedPtr.
        /// </summary>
        public static IntPtr CreateNonOwnedEmptySharedPtr()
        {
            return DrawingData_makeEmptySharedPtrSurface();
        }

        /// <summary>
        /// Native handle owned by this instance; zero means none, and the finalizer resets it to
        /// zero after destroying it.
        /// </summary>
        protected IntPtr _sharedPtr;

        /// <summary>
        /// Allocates a new native surface with the explicit defaults below. An optional public
        /// DefaultSurface method, looked up by reflection, then runs and may set its own.
        /// </summary>
        public Surface()
        {
            // Allocated before any property is set, because every setter below writes through
            // _sharedPtr. EvaluationRelevant and EnabledHatchDataVisibleFaces are not set here and
            // keep what the native constructor gave them.
            _sharedPtr = DrawingData_makeSurface();
            Id = -1;
            Name = "";
            Description = "";
            // All three bytes are equal, so this grey is the same in either channel order.
            Color = 0xc0c0c0;
            // -1 means no texture; OnTextureChanged maps it to an empty name.
            Texture = -1;
            SymbolForEdge = "";
            Priority = 0;

            // make sure the default values are set
            var cloneMethod = this.GetType().GetMethod("DefaultSurface");
            if (cloneMethod != null)
                cloneMethod.Invoke(this, null);
        }		

        /// <summary>
        /// Adopts psharedptr without copying; the finalizer destroys it. Managed-only state starts
        /// blank: Groups is an empty list, while Catalogs and TextureName are null.
        /// </summary>
        public Surface(IntPtr psharedptr)
        {
            _sharedPtr = psharedptr;
        }

        /// <summary>
        /// The native copy is not tracked by this wrapper and must be released by the caller; zero
        /// comes back when there is no handle.
        /// </summary>
        public IntPtr CreateNonOwnedSharedPtr()
        {
            if (_sharedPtr != IntPtr.Zero)
                return DrawingData_makeCopySurface(_sharedPtr);
            return IntPtr.Zero;
        }

        public static bool IsEmptySharedPtr(IntPtr psharedptr)
        {
            return psharedptr == IntPtr.Zero || DrawingData_isEmptySharedPtrSurface(psharedptr);
        }

        public static void DestroySharedPtr(IntPtr psharedptr)
        {
            if (psharedptr != IntPtr.Zero)
                DrawingData_destroySurface(psharedptr);
        }

        /// <summary>
        /// Destroys the owned handle once; clearing _sharedPtr afterwards makes any repeat do
        /// nothing.
        /// </summary>
        ~Surface()
        {
            lock (this)
            {
                if (_sharedPtr != IntPtr.Zero)
                {
                    DrawingData_destroySurface(_sharedPtr);
                    _sharedPtr = IntPtr.Zero;
                }
            }
        }

        public IntPtr SharedPtr { get { return _sharedPtr; } }

        /// <summary>
        /// Like the other native-backed properties, each access is a separate native call with no
        /// cached value.
        /// </summary>
        public int Id
        {
            get
            {
                return DrawingData_getIdSurface(_sharedPtr);
            }            set
            {
                DrawingData_setIdSurface(_sharedPtr, value);
            }
        }

        public string Name
        {
            get
            {
                var retVal = new ArrayFromC(0);
                DrawingData_getNameSurface(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Name);
            }            set
            {
                // This local buffer hides the property's name inside the setter; it is disposed
                // only after the native call has taken the value.
                var Name = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Name, value);
                DrawingData_setNameSurface(_sharedPtr, Name);
                Name.Dispose();
            }
        }

        public string Description
        {
            get
            {
                var retVal = new ArrayFromC(0);
                DrawingData_getDescriptionSurface(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => Description);
            }            set
            {
                var Description = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref Description, value);
                DrawingData_setDescriptionSurface(_sharedPtr, Description);
                Description.Dispose();
            }
        }

        public bool EvaluationRelevant
        {
            get
            {
                return DrawingData_getEvaluationRelevantSurface(_sharedPtr);
            }            set
            {
                DrawingData_setEvaluationRelevantSurface(_sharedPtr, value);
            }
        }

        public int Color
        {
            get
            {
                return DrawingData_getColorSurface(_sharedPtr);
            }            set
            {
                DrawingData_setColorSurface(_sharedPtr, value);
            }
        }

        public int Texture
        {
            get
            {
                return DrawingData_getTextureSurface(_sharedPtr);
            }            set
            {
                DrawingData_setTextureSurface(_sharedPtr, value);
            }
        }

        /// <summary>
        /// Each read wraps the native pointer in a new HatchData object, or returns null when the
        /// native side holds none; assigning null passes a zero pointer to the native setter.
        /// </summary>
        public HatchData HatchDataVisibleFaces
        {
            get
            {
                var sptr = DrawingData_getHatchDataVisibleFacesSurface(_sharedPtr);
                if (sptr == IntPtr.Zero)
                    return null;
                return new HatchData(sptr);
            }            set
            {
                if (value == null)
                    DrawingData_setHatchDataVisibleFacesSurface(_sharedPtr, IntPtr.Zero);
                else
                    DrawingData_setHatchDataVisibleFacesSurface(_sharedPtr, value.SharedPtr);
            }
        }

        public bool EnabledHatchDataVisibleFaces
        {
            get
            {
                return DrawingData_getEnabledHatchDataVisibleFacesSurface(_sharedPtr);
            }            set
            {
                DrawingData_setEnabledHatchDataVisibleFacesSurface(_sharedPtr, value);
            }
        }

        public string SymbolForEdge
        {
            get
            {
                var retVal = new ArrayFromC(0);
                DrawingData_getSymbolForEdgeSurface(ref retVal, _sharedPtr);
                return ArrayFromCSpecialization.DataAsString(retVal, () => SymbolForEdge);
            }            set
            {
                var SymbolForEdge = new ArrayFromC(0);
                ArrayFromCSpecialization.ReadFrom(ref SymbolForEdge, value);
                DrawingData_setSymbolForEdgeSurface(_sharedPtr, SymbolForEdge);
                SymbolForEdge.Dispose();
            }
        }

        public int Priority
        {
            get
            {
                return DrawingData_getPrioritySurface(_sharedPtr);
            }            set
            {
                DrawingData_setPrioritySurface(_sharedPtr, value);
            }
        }
	}
}
