/*
 * Wraps one native stair-story record that sits behind an opaque shared-pointer handle, and
 * exposes each field as a property whose getter and setter call a matching export of the native
 * library. The only managed state is _sharedPtr, so every property read or write goes straight to
 * native memory and nothing is cached in the wrapper. The parameterless constructor creates the
 * native object and then applies defaults through DefaultStairStoryData. The IntPtr constructor
 * adopts a handle made elsewhere, for example by MakeClone. The finalizer destroys whatever handle
 * the instance holds, so any handle given to the IntPtr constructor becomes owned by that
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core; // for ArrayFromC
using Fensarex.StrakonInterfaces.Geometry2D;


namespace  Fensarex.StrakonInterfaces.DialogConfiguration {

	/// <summary>
	/// Equality, cloning and the static handle helpers all work on the native handle, and
	/// IHasSharedPtr is satisfied through the SharedPtr property.
	/// </summary>
	[Serializable]
	public class StairStoryData : IEquatable<StairStoryData>,  IHasSharedPtr, ICloneable
	{
		 /// <summary>
		 /// Handle to the native object. It is IntPtr.Zero after the finalizer has destroyed it, or
		 /// when the wrapper was built from a zero pointer. Property accessors pass it to the
		 /// native exports without checking it, so a zero handle reaches native code as is.
		 /// </summary>
		 protected IntPtr _sharedPtr;

		/// <summary>
		/// Every DllImport below binds to this library name. The library is resolved on the first
		/// call into it, so a missing library shows up as DllNotFoundException at that call,
		/// normally inside the parameterless constructor.
		/// </summary>
		private const string StrakonDllName = "dkse-x64.dll";

	/// <summary>
	/// Creates a new native object and returns the handle that the parameterless constructor
	/// stores.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_makeStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern IntPtr DialogConfiguration_makeStairStoryData();
	/// <summary>
	/// The copy and clone exports each take an existing handle and return a new one.
	/// CreateNonOwnedSharedPtr uses the copy export and MakeClone uses the clone export.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_makeCopyStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern IntPtr DialogConfiguration_makeCopyStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_makeCloneStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern IntPtr DialogConfiguration_makeCloneStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_makeEmptySharedPtrStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern IntPtr DialogConfiguration_makeEmptySharedPtrStairStoryData();
	/// <summary>
	/// Asks the native side whether a non-zero handle is empty. IsEmptySharedPtr checks for zero
	/// itself before it calls this.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_isEmptySharedPtrStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern bool DialogConfiguration_isEmptySharedPtrStairStoryData(IntPtr ptr );
	/// <summary>
	/// Releases a handle. It is used by the finalizer and DestroySharedPtr, and it is passed as a
	/// delegate to the list wrapper built by SubStories.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_destroyStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_destroyStairStoryData(IntPtr ptr );

	/// <summary>
	/// String fields cross the boundary as ArrayFromC buffers. Getters fill a buffer passed by ref,
	/// and setters take a filled buffer by value.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getNameStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_getNameStairStoryData(ref ArrayFromC retVal, IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setNameStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setNameStairStoryData(IntPtr ptr, ArrayFromC Name );
	/// <summary>
	/// Object-valued fields are passed as raw handles. The property wrappers below map IntPtr.Zero
	/// to and from null.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getLowerLevelStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern IntPtr DialogConfiguration_getLowerLevelStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setLowerLevelStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setLowerLevelStairStoryData(IntPtr ptr, IntPtr LowerLevel );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getUpperLevelStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern IntPtr DialogConfiguration_getUpperLevelStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setUpperLevelStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setUpperLevelStairStoryData(IntPtr ptr, IntPtr UpperLevel );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getOverridingStoryRiserDataStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern IntPtr DialogConfiguration_getOverridingStoryRiserDataStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setOverridingStoryRiserDataStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setOverridingStoryRiserDataStairStoryData(IntPtr ptr, IntPtr OverridingStoryRiserData );
	/// <summary>
	/// bool results and arguments use the default P/Invoke marshalling, which treats them as 4-byte
	/// Win32 BOOL values.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getLandingsWantedStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern bool DialogConfiguration_getLandingsWantedStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setLandingsWantedStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setLandingsWantedStairStoryData(IntPtr ptr, bool LandingsWanted );
	/// <summary>
	/// LandingsCount crosses as a 32-bit int in both directions.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getLandingsCountStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern int DialogConfiguration_getLandingsCountStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setLandingsCountStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setLandingsCountStairStoryData(IntPtr ptr, int LandingsCount );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellWallOutlineWantedStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern bool DialogConfiguration_getStairWellWallOutlineWantedStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellWallOutlineWantedStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellWallOutlineWantedStairStoryData(IntPtr ptr, bool StairWellWallOutlineWanted );
	/// <summary>
	/// Coordinates and distances cross as plain doubles, and no unit conversion is applied on this
	/// side.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellWallOutlineXStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern double DialogConfiguration_getStairWellWallOutlineXStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellWallOutlineXStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellWallOutlineXStairStoryData(IntPtr ptr, double StairWellWallOutlineX );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellWallOutlineYStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern double DialogConfiguration_getStairWellWallOutlineYStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellWallOutlineYStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellWallOutlineYStairStoryData(IntPtr ptr, double StairWellWallOutlineY );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutWantedStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern bool DialogConfiguration_getStairWellStandardLayoutWantedStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutWantedStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutWantedStairStoryData(IntPtr ptr, bool StairWellStandardLayoutWanted );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutTurningDirectionStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_getStairWellStandardLayoutTurningDirectionStairStoryData(ref ArrayFromC retVal, IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutTurningDirectionStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutTurningDirectionStairStoryData(IntPtr ptr, ArrayFromC StairWellStandardLayoutTurningDirection );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutTypeStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_getStairWellStandardLayoutTypeStairStoryData(ref ArrayFromC retVal, IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutTypeStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutTypeStairStoryData(IntPtr ptr, ArrayFromC StairWellStandardLayoutType );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutWallOutlineXStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern double DialogConfiguration_getStairWellStandardLayoutWallOutlineXStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutWallOutlineXStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutWallOutlineXStairStoryData(IntPtr ptr, double StairWellStandardLayoutWallOutlineX );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutWallOutlineYStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern double DialogConfiguration_getStairWellStandardLayoutWallOutlineYStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutWallOutlineYStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutWallOutlineYStairStoryData(IntPtr ptr, double StairWellStandardLayoutWallOutlineY );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutWallDistanceAStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern double DialogConfiguration_getStairWellStandardLayoutWallDistanceAStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutWallDistanceAStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutWallDistanceAStairStoryData(IntPtr ptr, double StairWellStandardLayoutWallDistanceA );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutWallDistanceBStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern double DialogConfiguration_getStairWellStandardLayoutWallDistanceBStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutWallDistanceBStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutWallDistanceBStairStoryData(IntPtr ptr, double StairWellStandardLayoutWallDistanceB );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutWallDistanceCStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern double DialogConfiguration_getStairWellStandardLayoutWallDistanceCStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutWallDistanceCStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutWallDistanceCStairStoryData(IntPtr ptr, double StairWellStandardLayoutWallDistanceC );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutStairWidthStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern double DialogConfiguration_getStairWellStandardLayoutStairWidthStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutStairWidthStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutStairWidthStairStoryData(IntPtr ptr, double StairWellStandardLayoutStairWidth );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutWallDistanceGapStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern double DialogConfiguration_getStairWellStandardLayoutWallDistanceGapStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutWallDistanceGapStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutWallDistanceGapStairStoryData(IntPtr ptr, double StairWellStandardLayoutWallDistanceGap );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStairWellStandardLayoutFootHeadGapStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern double DialogConfiguration_getStairWellStandardLayoutFootHeadGapStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStairWellStandardLayoutFootHeadGapStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStairWellStandardLayoutFootHeadGapStairStoryData(IntPtr ptr, double StairWellStandardLayoutFootHeadGap );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getWallsAsFlexPartsStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern IntPtr DialogConfiguration_getWallsAsFlexPartsStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setWallsAsFlexPartsStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setWallsAsFlexPartsStairStoryData(IntPtr ptr, IntPtr WallsAsFlexParts );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getStoryOriginStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern IntPtr DialogConfiguration_getStoryOriginStairStoryData(IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setStoryOriginStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setStoryOriginStairStoryData(IntPtr ptr, IntPtr StoryOrigin );
	/// <summary>
	/// These exports operate on the sub-story array of the story whose handle is passed. Add,
	/// clear, insert, remove and removeAt are handed as delegates to the list wrapper that
	/// SubStories returns.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_resizeSubStoriesStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_resizeSubStoriesStairStoryData(IntPtr ptr, int newSize );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_addSubStoriesStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern  void DialogConfiguration_addSubStoriesStairStoryData(IntPtr ptr, IntPtr objSharedPtr);
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_clearSubStoriesStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern  void DialogConfiguration_clearSubStoriesStairStoryData(IntPtr ptr);
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_insertSubStoriesStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern  void DialogConfiguration_insertSubStoriesStairStoryData(IntPtr ptr, int idx, IntPtr objSharedPtr);
	/// <summary>
	/// Remove is the only list export that returns a result, a bool. The others return nothing.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_removeSubStoriesStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern  bool DialogConfiguration_removeSubStoriesStairStoryData(IntPtr ptr, IntPtr objSharedPtr);
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_removeAtSubStoriesStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern  void DialogConfiguration_removeAtSubStoriesStairStoryData(IntPtr ptr, int idx);
	/// <summary>
	/// Fills retVal with the sub-story element handles that the SubStories getter wraps one by one.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getSubStoriesStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern  void DialogConfiguration_getSubStoriesStairStoryData(ref ArrayFromC retVal, IntPtr ptr);
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setSubStoriesStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setSubStoriesStairStoryData(IntPtr ptr, ArrayFromC SubStories );
	/// <summary>
	/// The Guid field travels as a string buffer, the same way as Name.
	/// </summary>
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_getGuidStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_getGuidStairStoryData(ref ArrayFromC retVal, IntPtr ptr );
	[DllImport(StrakonDllName, EntryPoint="DialogConfiguration_setGuidStairStoryData", CharSet=CharSet.Unicode, SetLastError=false)]
		static extern void DialogConfiguration_setGuidStairStoryData(IntPtr ptr, ArrayFromC Guid );



		/// <summary>
		/// Writes a baseline value into most fields through their property setters. LandingsWanted,
		/// LandingsCount, StairWellStandardLayoutFootHeadGap and Guid are not assigned here, so a
		/// new instance keeps whatever values the native constructor gave them.
		/// </summary>
		public void DefaultStairStoryData()
		{
					// Each assignment below goes through a property setter, so _sharedPtr must
					// already hold a live native object. The constructor calls this method only
					// after creating one.
					Name = "";
					// The new wrapper creates its own native level object, and the setter passes
					// that object's handle to the story.
					LowerLevel = new StairLandingLevelData();
					UpperLevel = new StairLandingLevelData();
					// Same pattern as the levels: a separate native riser-data object is created
					// and its handle is assigned.
					OverridingStoryRiserData = new StairOverridingStoryRiserData();

					// The wall-outline switch is off and both extents are zero, so the outline
					// starts disabled.
					StairWellWallOutlineWanted = false;
					StairWellWallOutlineX = 0.0;
					StairWellWallOutlineY = 0.0;

					// The standard-layout switch is off, its two text fields are empty strings,
					// and every distance below is zero.
					StairWellStandardLayoutWanted = false;
					StairWellStandardLayoutTurningDirection = "";
					StairWellStandardLayoutType = "";
					StairWellStandardLayoutWallOutlineX = 0.0;
					StairWellStandardLayoutWallOutlineY = 0.0;
					StairWellStandardLayoutWallDistanceA = 0.0;
					StairWellStandardLayoutWallDistanceB = 0.0;
					StairWellStandardLayoutWallDistanceC = 0.0;
					StairWellStandardLayoutStairWidth = 0.0;
					StairWellStandardLayoutWallDistanceGap = 0.0;
					// A freshly constructed GeneralCubeModel is assigned, so the getter will not
					// return null after defaults are applied.
					WallsAsFlexParts = new GeneralCubeModel();

						// The origin starts as a polygon with exactly one default-constructed
						// Point2D, not an empty polygon, so code reading StoryOrigin finds one
						// vertex.
						StoryOrigin = new Polygon2D 
						{ 
							Vertex = new List<Point2D>(1){new Point2D()}
						};

					// The empty list goes through the SubStories setter, which sends an empty
					// handle array to the native setter.
					SubStories = new List<StairSubStoryData>() ;
		}

		/// <summary>
		/// Compares property by property, reading each value from both native objects, and returns
		/// false at the first difference. other must be non-null because its properties are read
		/// directly. Each comparison crosses into native code on both sides.
		/// </summary>
		public bool Equals(StairStoryData other)
		{
			// string.Equals is ordinal, so case matters: "Stair" and "stair" compare unequal.
			if(!this.Name.Equals(other.Name) )
				return false;

			// For object-valued members, both sides must first be null or both non-null. Two nulls
			// count as equal and skip the deep check.
			if((this.LowerLevel==null) != (other.LowerLevel==null))
				return false;
			// Each getter call builds a new wrapper, so the member type's Equals decides here, not
			// reference identity.
			if(LowerLevel != null && other.LowerLevel != null && !this.LowerLevel.Equals(other.LowerLevel))
				return false;

			if((this.UpperLevel==null) != (other.UpperLevel==null))
				return false;
			if(UpperLevel != null && other.UpperLevel != null && !this.UpperLevel.Equals(other.UpperLevel))
				return false;

			if((this.OverridingStoryRiserData==null) != (other.OverridingStoryRiserData==null))
				return false;
			if(OverridingStoryRiserData != null && other.OverridingStoryRiserData != null && !this.OverridingStoryRiserData.Equals(other.OverridingStoryRiserData))
				return false;
			// Booleans and the int count are compared by value through their own Equals.
			if(!this.LandingsWanted.Equals(other.LandingsWanted) )
				return false;
			if(!this.LandingsCount.Equals(other.LandingsCount) )
				return false;
			if(!this.StairWellWallOutlineWanted.Equals(other.StairWellWallOutlineWanted) )
				return false;
			// double.Equals treats NaN as equal to NaN, unlike ==, while 0.0 and -0.0 still
			// compare equal.
			if(!this.StairWellWallOutlineX.Equals(other.StairWellWallOutlineX) )
				return false;
			if(!this.StairWellWallOutlineY.Equals(other.StairWellWallOutlineY) )
				return false;
			if(!this.StairWellStandardLayoutWanted.Equals(other.StairWellStandardLayoutWanted) )
				return false;
			// Both layout strings are compared ordinally, the same way as Name.
			if(!this.StairWellStandardLayoutTurningDirection.Equals(other.StairWellStandardLayoutTurningDirection) )
				return false;
			if(!this.StairWellStandardLayoutType.Equals(other.StairWellStandardLayoutType) )
				return false;
			if(!this.StairWellStandardLayoutWallOutlineX.Equals(other.StairWellStandardLayoutWallOutlineX) )
				return false;
			if(!this.StairWellStandardLayoutWallOutlineY.Equals(other.StairWellStandardLayoutWallOutlineY) )
				return false;
			if(!this.StairWellStandardLayoutWallDistanceA.Equals(other.StairWellStandardLayoutWallDistanceA) )
				return false;
			if(!this.StairWellStandardLayoutWallDistanceB.Equals(other.StairWellStandardLayoutWallDistanceB) )
				return false;
			if(!this.StairWellStandardLayoutWallDistanceC.Equals(other.StairWellStandardLayoutWallDistanceC) )
				return false;
			if(!this.StairWellStandardLayoutStairWidth.Equals(other.StairWellStandardLayoutStairWidth) )
				return false;
			if(!this.StairWellStandardLayoutWallDistanceGap.Equals(other.StairWellStandardLayoutWallDistanceGap) )
				return false;
			if(!this.StairWellStandardLayoutFootHeadGap.Equals(other.StairWellStandardLayoutFootHeadGap) )
				return false;
			// WallsAsFlexParts and StoryOrigin follow the same null-state check as the levels,
			// then use their own Equals.
			if((this.WallsAsFlexParts==null) != (other.WallsAsFlexParts==null))
				return false;
			if(WallsAsFlexParts != null && other.WallsAsFlexParts != null && !this.WallsAsFlexParts.Equals(other.WallsAsFlexParts))
				return false;
			if((this.StoryOrigin==null) != (other.StoryOrigin==null))
				return false;
			if(StoryOrigin != null && other.StoryOrigin != null && !this.StoryOrigin.Equals(other.StoryOrigin))
				return false;
			// Both sides are fresh ListWrapper instances from separate getter calls, and they are
			// compared through ListWrapper's Equals.
			if(!this.SubStories.Equals(other.SubStories) )
				return false;

				// Guid is compared last and ordinally, so two stories with identical content but
				// different Guid strings are not equal.
				if(!this.Guid.Equals(other.Guid))
					return false;

			return true;
		}


		/// <summary>
		/// Asks the native side for a clone of this record and wraps the new handle. The returned
		/// instance owns that handle and destroys it when it is finalized.
		/// </summary>
		public StairStoryData MakeClone()
		{
			// A wrapper whose handle is zero, because it was finalized or built from IntPtr.Zero,
			// returns null without calling native code.
			if(this._sharedPtr==IntPtr.Zero)
				return null;
			else
				return new StairStoryData(DialogConfiguration_makeCloneStairStoryData(this._sharedPtr));
		}
		/// <summary>
		/// This private method hides Object.MemberwiseClone inside the class, so any such call here
		/// throws. A shallow copy would give two wrappers the same handle, and both finalizers
		/// would then destroy it.
		/// </summary>
		private object	MemberwiseClone()
		{
			throw new Exception("Can not memberwise clone! Use MakeClone instead.");
		}

		/// <summary>
		/// Implements ICloneable by delegating to MakeClone, so the result can be null when the
		/// handle is zero.
		/// </summary>
		public object Clone()
		{
			return MakeClone();
		}

		/// <summary>
		/// Returns a handle from the native empty-pointer factory that no wrapper owns. No
		/// finalizer in this class releases it, so the caller releases it with DestroySharedPtr.
		/// IsEmptySharedPtr reports it as empty only if the native check does.
		/// </summary>
		public static IntPtr CreateNonOwnedEmptySharedPtr()
		{
			return DialogConfiguration_makeEmptySharedPtrStairStoryData();
		}




			/// <summary>
			/// Creates a new native record and fills in defaults.
			/// </summary>
			public StairStoryData()
			{
				// The native object must exist first, because DefaultStairStoryData writes through
				// property setters that use _sharedPtr.
				_sharedPtr = DialogConfiguration_makeStairStoryData();
				// The method is looked up by name on the runtime type and invoked with no
				// arguments. If no public method of that name is found, the native defaults are
				// left as they are.
				var methodinfo = this.GetType().GetMethod("DefaultStairStoryData");
				if(methodinfo != null)
					methodinfo.Invoke(this,null);
			}
			/// <summary>
			/// Adopts psharedptr without copying it. This instance's finalizer will destroy it, so
			/// the caller must not destroy it as well or give it to a second wrapper. IntPtr.Zero
			/// is accepted and produces an empty wrapper.
			/// </summary>
			public StairStoryData(IntPtr psharedptr)
			{
				this._sharedPtr = psharedptr;
			}

		/// <summary>
		/// Returns a new handle from the native copy export, or IntPtr.Zero for an empty wrapper.
		/// The result is not stored, so this instance never releases it; whoever receives it
		/// releases it with DestroySharedPtr. The SubStories getter passes one to its list wrapper
		/// on every read.
		/// </summary>
		public IntPtr CreateNonOwnedSharedPtr()
		{
		 	if(_sharedPtr != IntPtr.Zero)
				return DialogConfiguration_makeCopyStairStoryData(_sharedPtr);
			else
				return IntPtr.Zero;
		}

		/// <summary>
		/// Returns true for IntPtr.Zero without a native call; the short-circuit || keeps a zero
		/// pointer away from the native check. Any other handle is tested by the native side.
		/// </summary>
		public static bool IsEmptySharedPtr(IntPtr psharedptr)
		{
			return psharedptr == IntPtr.Zero || DialogConfiguration_isEmptySharedPtrStairStoryData(psharedptr);
		}


		/// <summary>
		/// A zero handle is ignored, so destroying an empty handle does nothing. A non-zero handle
		/// must not be used after this call.
		/// </summary>
		public static void DestroySharedPtr(IntPtr psharedptr)
		{
			if(psharedptr != IntPtr.Zero)
				DialogConfiguration_destroyStairStoryData(psharedptr);
		}
			/// <summary>
			/// Runs on the finalizer thread. The lock serialises with any other code that locks
			/// this instance, and resetting _sharedPtr to zero makes a second run skip the destroy
			/// call.
			/// </summary>
			~StairStoryData()
			{
					lock(this)
					{
							if(_sharedPtr != IntPtr.Zero)
							{
								DialogConfiguration_destroyStairStoryData(_sharedPtr);
								_sharedPtr = IntPtr.Zero;
							}
					}
						
			}


		/// <summary>
		/// Exposes the owned handle without copying it. The handle stays valid only while this
		/// instance is alive, and holding just the IntPtr does not keep the instance reachable.
		/// </summary>
		public IntPtr SharedPtr
		{
		 	get
		 	{
		 	return this._sharedPtr;
		 	}

		}



		/// <summary>
		/// Getter: an empty ArrayFromC is filled by the native export, then turned into a string by
		/// DataAsString, which also receives a lambda that refers to this property. Setter: the
		/// string is copied into a temporary buffer, passed to the native export, and disposed
		/// after the call returns. The buffer therefore only has to live for the duration of that
		/// call.
		/// </summary>
		public string Name
		{
		 get {
			ArrayFromC retVal = new ArrayFromC(0);
			 DialogConfiguration_getNameStairStoryData(ref retVal, _sharedPtr );
			return ArrayFromCSpecialization.DataAsString(retVal, () => Name);
		 }
		 set {
			ArrayFromC tempValue = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref tempValue, value);
			 DialogConfiguration_setNameStairStoryData(_sharedPtr,   tempValue );
			 tempValue.Dispose();
		 }
		}

		/// <summary>
		/// Each read wraps the returned handle in a new StairLandingLevelData, so two reads give
		/// distinct managed objects. Compare them with Equals, not ==.
		/// </summary>
		public StairLandingLevelData LowerLevel
		{
		 get {
			IntPtr intptr = DialogConfiguration_getLowerLevelStairStoryData(_sharedPtr );
			if(intptr == IntPtr.Zero)
				return null;
			else
				return new StairLandingLevelData(intptr);
		 }
		 set {
			 // null is sent as IntPtr.Zero instead of dereferencing value. Otherwise only the
			 // value's handle is passed to the native setter.
			 if(value == null)
			 	DialogConfiguration_setLowerLevelStairStoryData(_sharedPtr, IntPtr.Zero );
			else
			 	DialogConfiguration_setLowerLevelStairStoryData(_sharedPtr,   value.SharedPtr );
		 }
		}

		/// <summary>
		/// Same null mapping and per-read wrapper as LowerLevel.
		/// </summary>
		public StairLandingLevelData UpperLevel
		{
		 get {
			IntPtr intptr = DialogConfiguration_getUpperLevelStairStoryData(_sharedPtr );
			if(intptr == IntPtr.Zero)
				return null;
			else
				return new StairLandingLevelData(intptr);
		 }
		 set {
			 if(value == null)
			 	DialogConfiguration_setUpperLevelStairStoryData(_sharedPtr, IntPtr.Zero );
			else
			 	DialogConfiguration_setUpperLevelStairStoryData(_sharedPtr,   value.SharedPtr );
		 }
		}

		/// <summary>
		/// Same null mapping and per-read wrapper as LowerLevel, with a
		/// StairOverridingStoryRiserData wrapper.
		/// </summary>
		public StairOverridingStoryRiserData OverridingStoryRiserData
		{
		 get {
			IntPtr intptr = DialogConfiguration_getOverridingStoryRiserDataStairStoryData(_sharedPtr );
			if(intptr == IntPtr.Zero)
				return null;
			else
				return new StairOverridingStoryRiserData(intptr);
		 }
		 set {
			 if(value == null)
			 	DialogConfiguration_setOverridingStoryRiserDataStairStoryData(_sharedPtr, IntPtr.Zero );
			else
			 	DialogConfiguration_setOverridingStoryRiserDataStairStoryData(_sharedPtr,   value.SharedPtr );
		 }
		}

		/// <summary>
		/// Direct pass-through to native code in both directions.
		/// </summary>
		public bool LandingsWanted
		{
		 get {
			return DialogConfiguration_getLandingsWantedStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setLandingsWantedStairStoryData(_sharedPtr,  value );
		 }
		}

		/// <summary>
		/// The count is passed through with no range check on this side, so a negative value
		/// reaches the native setter unchanged.
		/// </summary>
		public int LandingsCount
		{
		 get {
			return DialogConfiguration_getLandingsCountStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setLandingsCountStairStoryData(_sharedPtr,  value );
		 }
		}

		/// <summary>
		/// The switch and the two extents below are independent fields. Setting X or Y does not
		/// change StairWellWallOutlineWanted.
		/// </summary>
		public bool StairWellWallOutlineWanted
		{
		 get {
			return DialogConfiguration_getStairWellWallOutlineWantedStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellWallOutlineWantedStairStoryData(_sharedPtr,  value );
		 }
		}

		public double StairWellWallOutlineX
		{
		 get {
			return DialogConfiguration_getStairWellWallOutlineXStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellWallOutlineXStairStoryData(_sharedPtr,  value );
		 }
		}

		public double StairWellWallOutlineY
		{
		 get {
			return DialogConfiguration_getStairWellWallOutlineYStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellWallOutlineYStairStoryData(_sharedPtr,  value );
		 }
		}

		public bool StairWellStandardLayoutWanted
		{
		 get {
			return DialogConfiguration_getStairWellStandardLayoutWantedStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellStandardLayoutWantedStairStoryData(_sharedPtr,  value );
		 }
		}

		/// <summary>
		/// Same buffer round trip as Name. DefaultStairStoryData starts it as an empty string.
		/// </summary>
		public string StairWellStandardLayoutTurningDirection
		{
		 get {
			ArrayFromC retVal = new ArrayFromC(0);
			 DialogConfiguration_getStairWellStandardLayoutTurningDirectionStairStoryData(ref retVal, _sharedPtr );
			return ArrayFromCSpecialization.DataAsString(retVal, () => StairWellStandardLayoutTurningDirection);
		 }
		 set {
			ArrayFromC tempValue = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref tempValue, value);
			 DialogConfiguration_setStairWellStandardLayoutTurningDirectionStairStoryData(_sharedPtr,   tempValue );
			 tempValue.Dispose();
		 }
		}

		/// <summary>
		/// Same buffer round trip as Name. Equals compares it ordinally.
		/// </summary>
		public string StairWellStandardLayoutType
		{
		 get {
			ArrayFromC retVal = new ArrayFromC(0);
			 DialogConfiguration_getStairWellStandardLayoutTypeStairStoryData(ref retVal, _sharedPtr );
			return ArrayFromCSpecialization.DataAsString(retVal, () => StairWellStandardLayoutType);
		 }
		 set {
			ArrayFromC tempValue = new ArrayFromC(0);
			ArrayFromCSpecialization.ReadFrom(ref tempValue, value);
			 DialogConfiguration_setStairWellStandardLayoutTypeStairStoryData(_sharedPtr,   tempValue );
			 tempValue.Dispose();
		 }
		}

		/// <summary>
		/// This and the following layout dimensions are direct double pass-throughs, each defaulted
		/// to 0.0 by DefaultStairStoryData.
		/// </summary>
		public double StairWellStandardLayoutWallOutlineX
		{
		 get {
			return DialogConfiguration_getStairWellStandardLayoutWallOutlineXStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellStandardLayoutWallOutlineXStairStoryData(_sharedPtr,  value );
		 }
		}

		public double StairWellStandardLayoutWallOutlineY
		{
		 get {
			return DialogConfiguration_getStairWellStandardLayoutWallOutlineYStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellStandardLayoutWallOutlineYStairStoryData(_sharedPtr,  value );
		 }
		}

		public double StairWellStandardLayoutWallDistanceA
		{
		 get {
			return DialogConfiguration_getStairWellStandardLayoutWallDistanceAStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellStandardLayoutWallDistanceAStairStoryData(_sharedPtr,  value );
		 }
		}

		public double StairWellStandardLayoutWallDistanceB
		{
		 get {
			return DialogConfiguration_getStairWellStandardLayoutWallDistanceBStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellStandardLayoutWallDistanceBStairStoryData(_sharedPtr,  value );
		 }
		}

		public double StairWellStandardLayoutWallDistanceC
		{
		 get {
			return DialogConfiguration_getStairWellStandardLayoutWallDistanceCStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellStandardLayoutWallDistanceCStairStoryData(_sharedPtr,  value );
		 }
		}

		public double StairWellStandardLayoutStairWidth
		{
		 get {
			return DialogConfiguration_getStairWellStandardLayoutStairWidthStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellStandardLayoutStairWidthStairStoryData(_sharedPtr,  value );
		 }
		}

		public double StairWellStandardLayoutWallDistanceGap
		{
		 get {
			return DialogConfiguration_getStairWellStandardLayoutWallDistanceGapStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellStandardLayoutWallDistanceGapStairStoryData(_sharedPtr,  value );
		 }
		}

		/// <summary>
		/// Pass-through like the other layout values, but DefaultStairStoryData does not assign it,
		/// so a new instance keeps the native default.
		/// </summary>
		public double StairWellStandardLayoutFootHeadGap
		{
		 get {
			return DialogConfiguration_getStairWellStandardLayoutFootHeadGapStairStoryData(_sharedPtr );
		 }
		 set {
			 DialogConfiguration_setStairWellStandardLayoutFootHeadGapStairStoryData(_sharedPtr,  value );
		 }
		}

		/// <summary>
		/// Same null mapping as LowerLevel. Each read returns a new GeneralCubeModel wrapper around
		/// the returned handle.
		/// </summary>
		public GeneralCubeModel WallsAsFlexParts
		{
		 get {
			IntPtr intptr = DialogConfiguration_getWallsAsFlexPartsStairStoryData(_sharedPtr );
			if(intptr == IntPtr.Zero)
				return null;
			else
				return new GeneralCubeModel(intptr);
		 }
		 set {
			 if(value == null)
			 	DialogConfiguration_setWallsAsFlexPartsStairStoryData(_sharedPtr, IntPtr.Zero );
			else
			 	DialogConfiguration_setWallsAsFlexPartsStairStoryData(_sharedPtr,   value.SharedPtr );
		 }
		}

		/// <summary>
		/// Same null mapping as LowerLevel. Each read returns a new Polygon2D wrapper, so changes
		/// made to a polygon after assignment are not shown to reach this story.
		/// </summary>
		public Polygon2D StoryOrigin
		{
		 get {
			IntPtr intptr = DialogConfiguration_getStoryOriginStairStoryData(_sharedPtr );
			if(intptr == IntPtr.Zero)
				return null;
			else
				return new Polygon2D(intptr);
		 }
		 set {
			 if(value == null)
			 	DialogConfiguration_setStoryOriginStairStoryData(_sharedPtr, IntPtr.Zero );
			else
			 	DialogConfiguration_setStoryOriginStairStoryData(_sharedPtr,   value.SharedPtr );
		 }
		}

		/// <summary>
		/// Every read builds a new list wrapper. The native array is copied into retVal, each
		/// element handle is wrapped in a StairSubStoryData, and a fresh copy handle of this story
		/// from CreateNonOwnedSharedPtr is passed along with the destroy export and the
		/// list-editing exports. Repeated reads therefore allocate a new story handle each time.
		/// </summary>
		public ListWrapper<StairSubStoryData> SubStories
		{
			 get {
			ArrayFromC retVal = new ArrayFromC(0);
			 DialogConfiguration_getSubStoriesStairStoryData(ref retVal, _sharedPtr );
			return ArrayFromCSpecialization.DataAsListStructPtr<StairSubStoryData>(retVal, intptr =>
				{
						return new StairSubStoryData(intptr);
				}, CreateNonOwnedSharedPtr()
				, DialogConfiguration_destroyStairStoryData, DialogConfiguration_addSubStoriesStairStoryData
				, DialogConfiguration_clearSubStoriesStairStoryData, DialogConfiguration_insertSubStoriesStairStoryData
				, DialogConfiguration_removeSubStoriesStairStoryData, DialogConfiguration_removeAtSubStoriesStairStoryData);
			}
			// Collects each item's SharedPtr into a temporary buffer, passes it to the native
			// setter, then disposes the buffer. Items contribute only their handles, not copies of
			// their data.
			set {
						ArrayFromC tempValue = new ArrayFromC(0);
						ArrayFromCSpecialization.ReadFromListStructPtr<StairSubStoryData>(ref tempValue, value, (StairSubStoryData structPtr)=>{return structPtr.SharedPtr;} );
			

				DialogConfiguration_setSubStoriesStairStoryData(_sharedPtr,  tempValue );
				 tempValue.Dispose();
			}
		}

			/// <summary>
			/// newSize is forwarded to the native resize export without any validation here.
			/// </summary>
			public void ResizeSubStories(int newSize)
			{
				DialogConfiguration_resizeSubStoriesStairStoryData(_sharedPtr, newSize);
			}

				/// <summary>
				/// Held as a string, not System.Guid. It uses the same buffer round trip as Name,
				/// is compared ordinally by Equals, and is not assigned by DefaultStairStoryData.
				/// </summary>
				public string Guid
				{
		 		get {
					ArrayFromC retVal = new ArrayFromC(0);
		 			 DialogConfiguration_getGuidStairStoryData(ref retVal, _sharedPtr );
					return ArrayFromCSpecialization.DataAsString(retVal, () => Guid);
		 		}
		 		set {
					ArrayFromC tempValue = new ArrayFromC(0);
					ArrayFromCSpecialization.ReadFrom(ref tempValue, value);
		 			 DialogConfiguration_setGuidStairStoryData(_sharedPtr,   tempValue );
		 			 tempValue.Dispose();
				}
		}

	}

}
