 /*
  * Implements IStairs without any behavior: every bool member returns false and the two void
  * members do nothing. No file is read or written, no editor or application pointer is used, and
  * every ref argument comes back exactly as the caller passed it. Callers that check the returned
  * flag see a failure for each operation. The out-parameter members set their outputs to null,
  * because C# requires out parameters to be assigned before returning.
  */
 using System;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.Geometry3D;

namespace Fensarex.DialogsBase.Test
{
   public class DummyStairs : IStairs
   {
      /// <summary>
      /// Returns false without changing data or resultPath; previewType, editor and applicationPtr
      /// are ignored.
      /// </summary>
      public bool ShowStairStraightGeometry(ref StairStraightData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr)
      {
         return false;
      }

      /// <summary>
      /// The extra ref arguments lastTreadData and firstLastTreadLocation are also left unchanged.
      /// </summary>
      public bool ShowStairSingleWinderGeometry(ref StairSingleWinderData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr, ref StairWindingMethodManualData lastTreadData, ref StairPlacementDataList firstLastTreadLocation)
      {
         return false;
      }

      public bool ShowStairDoubleWinderGeometry(ref StairDoubleWinderData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr, ref StairWindingMethodManualData lastTreadData, ref StairPlacementDataList firstLastTreadLocation)
      {
         return false;
      }

      public bool ShowStairWellGeometry(ref StairWellData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr)
      {
         return false;
      }

      public bool ShowRampHelixGeometry(ref RampHelixData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr)
      {
         return false;
      }

      /// <summary>
      /// Unit and closedPolygon have no effect; data and resultPath come back untouched.
      /// </summary>
      public bool ShowPolygon2dGeometry(ref Polygon2D data, ref string resultPath, string unit, bool closedPolygon, IntPtr applicationPtr)
      {
         return false;
      }

      /// <summary>
      /// rampType keeps the caller's value, so a caller must not read it as a detected type after
      /// this false return.
      /// </summary>
      public bool GetRampType(string flexRampPath, ref string rampType)
      {
         return false;
      }

      public bool GetStairType(string flexStairPath, ref string stairType)
      {
         return false;
      }

      /// <summary>
      /// storyData is returned unmodified by both the merge and the remove call.
      /// </summary>
      public bool MergeStandardWallsWithFreeWallElements(ref StairStoryData storyData, IntPtr applicationPtr)
      {
         return false;
      }

      public bool RemoveStandardWallsFromFreeWallElements(ref StairStoryData storyData, IntPtr applicationPtr)
      {
         return false;
      }

      /// <summary>
      /// activeElements, countActiveElements and offset keep the values passed in.
      /// </summary>
      public bool ShowAddElementsInCubeDialog(ref string activeElements, ref int countActiveElements, string passiveElements, string elementTypeToAdd, ref Point3D offset, string unit, IntPtr applicationPtr)
      {
         return false;
      }

      /// <summary>
      /// The placement list and the passive offset are not touched.
      /// </summary>
      public bool ShowMoveElementsInCubeDialog(ref StairPlacementDataList activeElementPlacement, string passiveElements, ref Point3D passiveOffset, string unit, IntPtr applicationPtr)
      {
         return false;
      }

      public bool ShowMoveTreadsInCubeDialog(ref StairPlacementDataList activeElementPlacement, string outsideFacePrefix, string passiveElements, ref Point3D passiveOffset, string unit, IntPtr applicationPtr)
      {
         return false;
      }

      /// <summary>
      /// The reinforcement list, its count and the offset stay as given.
      /// </summary>
      public bool ShowReinforceElementsInCubeDialog(ref string reinforcementElements, ref int countReinforcementElements, string activeElementName, string passiveElements, ref Point3D offset, string unit, IntPtr applicationPtr)
      {
         return false;
      }

      /// <summary>
      /// The property list, its count, the face surface qualities and the offset are all left
      /// unchanged.
      /// </summary>
      public bool ShowPropertiesElementsInCubeDialog(ref string propertiesElements, ref int countPropertiesElements, ref FaceIdSurfaceQualityList faceSurfaceQualities, string activeElementName, string passiveElements, ref Point3D offset, string unit, IntPtr applicationPtr)
      {
         return false;
      }

      /// <summary>
      /// datumRawFloor and thickness are ignored; materialNum, partTypeId and perimeter keep their
      /// incoming values.
      /// </summary>
      public bool ShowEditSlabElementInCubeDialog(string activeElementName, string passiveElements, ref Point3D passiveOffset, double datumRawFloor, double thickness, ref int materialNum, ref int partTypeId, ref Polygon2D perimeter, string unit, IntPtr applicationPtr)
      {
         return false;
      }

      /// <summary>
      /// The Read methods fill nothing: data keeps whatever the caller put there, and the path is
      /// never opened.
      /// </summary>
      public bool ReadStairStraightData(ref StairStraightData data, string flexStairPath)
      {
         return false;
      }

      public bool ReadStairSingleWinderData(ref StairSingleWinderData data, string flexStairPath)
      {
         return false;
      }

      public bool ReadStairDoubleWinderData(ref StairDoubleWinderData data, string flexStairPath)
      {
         return false;
      }

      public bool ReadStairWellData(ref StairWellData data, string flexStairPath)
      {
         return false;
      }

      public bool ReadRampHelixData(ref RampHelixData data, string flexStairPath)
      {
         return false;
      }

      public bool ReadPolygon2dGeometry(ref Polygon2D data, string polygon2dPath, string unit)
      {
         return false;
      }

      public bool ReadStairStdFormData(ref StairWMStdFormData data, string stdFormPath)
      {
         return false;
      }

      public bool ReadStairStdDoubleFormData(ref StairWMStdDoubleFormData data, string stdFormPath)
      {
         return false;
      }

      public bool ReadStairWMManualData(ref StairWindingMethodManualData data, string manualWindingPath)
      {
         return false;
      }

      /// <summary>
      /// The Write methods write no file; the flag is the only result.
      /// </summary>
      public bool WriteStairStraightData(ref StairStraightData data, string flexStairPath)
      {
         return false;
      }

      public bool WriteStairSingleWinderData(ref StairSingleWinderData data, string flexStairPath)
      {
         return false;
      }

      public bool WriteStairDoubleWinderData(ref StairDoubleWinderData data, string flexStairPath)
      {
         return false;
      }

      public bool WriteStairWellData(ref StairWellData data, string flexStairPath)
      {
         return false;
      }

      /// <summary>
      /// resultStairPath stays as passed; the story and substory indexes are ignored.
      /// </summary>
      public bool ExtractStairFileFromStairWellFile(string stairWellPath, int storyIndexOneBased, int subStoryIndexOneBased, ref string resultStairPath)
      {
         return false;
      }

      public bool WritePolygon2dGeometry(ref Polygon2D data, string polygon2dPath, string unit)
      {
         return false;
      }

      public bool WriteStairStdFormData(ref StairWMStdFormData data, string stdFormPath)
      {
         return false;
      }

      public bool WriteStairStdDoubleFormData(ref StairWMStdDoubleFormData data, string stdFormPath)
      {
         return false;
      }

      public bool WriteStairWMManualData(ref StairWindingMethodManualData data, string manualWindingPath)
      {
         return false;
      }

      /// <summary>
      /// The Copy methods leave targetData unchanged, so it does not become a copy of sourceData.
      /// </summary>
      public bool CopyStairStraightData(ref StairStraightData sourceData, ref StairStraightData targetData)
      {
         return false;
      }

      public bool CopyStairSingleWinderData(ref StairSingleWinderData sourceData, ref StairSingleWinderData targetData)
      {
         return false;
      }

      public bool CopyStairDoubleWinderData(ref StairDoubleWinderData sourceData, ref StairDoubleWinderData targetData)
      {
         return false;
      }

      public bool CopyStairEmptyData(ref StairEmptyData sourceData, ref StairEmptyData targetData)
      {
         return false;
      }

      /// <summary>
      /// Returns nothing and assigns nothing, so decorationPath and iret keep whatever values the
      /// caller set before the call.
      /// </summary>
      public void UpdateStairGetDrawingDecoration(string flexStairPath, int perspective, bool showFinishing, int iStory, int iDimensionStyle, bool forCubeModel, ref string decorationPath, ref int iret)
      {
      }

      /// <summary>
      /// No editor is tracked, so there is nothing to close.
      /// </summary>
      public void CloseEditor(string editorFor, IntPtr applicationPtr)
      {
      }

      public bool GetMultiStairChildren(string parentMultiStairPath, out string[] childStairPaths)
      {
         // Null rather than an empty array, so a caller that ignores the false return and reads
         // Length gets a NullReferenceException.
         childStairPaths = null;
         return false;
      }

      public bool GetMultiStairStories(string parentMultiStairPath, out string[] childStoryNames, out string[] childStoryPaths, out double[] childStoryOffsets, out double[] childStoryHeights)
      {
         // All four arrays are null, not empty.
         childStoryNames = null;
         childStoryPaths = null;
         childStoryOffsets = null;
         childStoryHeights = null;
         return false;
      }

      /// <summary>
      /// parentMultiStairPath keeps its incoming value.
      /// </summary>
      public bool GetStairParent(string stairPath, ref string parentMultiStairPath)
      {
         return false;
      }

      /// <summary>
      /// storyData is not laid out or changed.
      /// </summary>
      public bool CalculateStairStoryStandardLayout(ref StairStoryData storyData)
      {
         return false;
      }
   }
}
