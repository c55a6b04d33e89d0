using System;
using System.Linq;

namespace Fensarex.StrakonInterfaces
{
  using Fensarex.StrakonInterfaces.Geometry2D;
  using Fensarex.StrakonInterfaces.Geometry3D;
  using Fensarex.StrakonInterfaces.DialogConfiguration;

  /// <summary>
  /// Interface defining Stair functions
  /// </summary>
  public interface IStairs
  {
    /// <summary>
    /// Opens the stair straight dialog.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="resultPath">The result path.</param>
    /// <param name="previewType">Type of the preview.</param>
    /// <param name="editor">The editor.</param>
    /// <param name="applicationPtr">The application.</param>
    /// <returns>True if executed ok.</returns>
    bool ShowStairStraightGeometry(ref StairStraightData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr);

    /// <summary>
    /// Opens the stair single winder geometry dialog.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="resultPath">The result path.</param>
    /// <param name="previewType">Type of the preview.</param>
    /// <param name="editor">The editor.</param>
    /// <param name="applicationPtr">The application.</param>
    /// <param name="lastTreadData">The last tread data.</param>
    /// <param name="firstLastTreadLocation">The first last tread location.</param>
    /// <returns>True if executed ok.</returns>
    bool ShowStairSingleWinderGeometry(ref StairSingleWinderData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr, ref StairWindingMethodManualData lastTreadData, ref StairPlacementDataList firstLastTreadLocation);

    /// <summary>
    /// Opens the stair doublewinder geometry dialog.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="resultPath">The result path.</param>
    /// <param name="previewType">Type of the preview.</param>
    /// <param name="editor">The editor.</param>
    /// <param name="applicationPtr">The application.</param>
    /// <param name="lastTreadData">The last tread data.</param>
    /// <param name="firstLastTreadLocation">The first last tread location.</param>
    /// <returns>True if executed ok.</returns>
    bool ShowStairDoubleWinderGeometry(ref StairDoubleWinderData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr, ref StairWindingMethodManualData lastTreadData, ref StairPlacementDataList firstLastTreadLocation);

    /// <summary>
    /// Opens the stair well geometry dialog.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="resultPath">The result path.</param>
    /// <param name="previewType">Type of the preview.</param>
    /// <param name="editor">The editor.</param>
    /// <param name="applicationPtr">The application.</param>
    /// <returns>True if executed ok.</returns>
    bool ShowStairWellGeometry(ref StairWellData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr);

    /// <summary>
    /// Opens the ramp helix geometry dialog.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="resultPath">The result path.</param>
    /// <param name="previewType">Type of the preview.</param>
    /// <param name="editor">The editor.</param>
    /// <param name="applicationPtr">The application.</param>
    /// <returns>True if executed ok.</returns>
    bool ShowRampHelixGeometry(ref RampHelixData data, ref string resultPath, int previewType, IntPtr editor, IntPtr applicationPtr);

    /// <summary>
    /// Gets the type of the ramp from flx file.
    /// </summary>
    /// <param name="flexRampPath">The flex ramp path.</param>
    /// <param name="rampType">Type of the ramp.</param>
    /// <returns>Result true if execution sucessful.</returns>
    bool GetRampType(string flexRampPath, ref string rampType);

    /// <summary>
    /// Gets the type of the stair from stf file.
    /// </summary>
    /// <param name="flexStairPath">The flex stair path.</param>
    /// <param name="stairType">Type of the stair.</param>
    /// <returns>Result true if execution sucessful.</returns>
    bool GetStairType(string flexStairPath, ref string stairType);

    /// <summary>
    /// Merge all standard walls from a story with the independent ones.
    /// </summary>
    /// <param name="storyData">The story data.</param>
    /// <returns>True if executed ok.</returns>
    bool MergeStandardWallsWithFreeWallElements(ref StairStoryData storyData, IntPtr applicationPtr);

    /// <summary>
    /// Removes all standard walls from free wall elements of a story and add this walls to standard wall layer.
    /// </summary>
    /// <param name="storyData">The story data.</param>
    /// <returns>True if executed ok.</returns>
    bool RemoveStandardWallsFromFreeWallElements(ref StairStoryData storyData, IntPtr applicationPtr);

    /// <summary>
    /// Opens a dialog that adds elements of the kind named by elementTypeToAdd to the active set.
    /// activeElements and countActiveElements are ref and travel together: the dialog may rewrite
    /// both, so after it returns the count must be read again rather than kept from before. Passive
    /// elements are passed by value only and are not returned. offset is ref and may be changed by
    /// the dialog. unit is a plain string passed through as given, and applicationPtr must be a
    /// live host application handle. Returns true if executed ok.
    /// </summary>
    bool ShowAddElementsInCubeDialog(ref string activeElements, ref int countActiveElements, string passiveElements, string elementTypeToAdd,
			                               ref Point3D offset, string unit, IntPtr applicationPtr);

    /// <summary>
    /// Opens a dialog to move active elements. Their placements come in and go back through one
    /// StairPlacementDataList, so the list passed in is overwritten with the new positions. The
    /// passive elements stay fixed by name, while passiveOffset is ref and may come back changed.
    /// Keep unit consistent with the one used to build the placements, since the values are
    /// exchanged in that unit. Returns true if executed ok.
    /// </summary>
    bool ShowMoveElementsInCubeDialog(ref StairPlacementDataList activeElementPlacement, string passiveElements, ref Point3D passiveOffset,
											                string unit, IntPtr applicationPtr);

    /// <summary>
    /// Same contract as the element move dialog, but for treads. outsideFacePrefix is an extra
    /// input passed by value and is never returned. activeElementPlacement and passiveOffset are
    /// ref and may be rewritten, so callers must use their values after the call, not copies made
    /// before it. Returns true if executed ok.
    /// </summary>
    bool ShowMoveTreadsInCubeDialog(ref StairPlacementDataList activeElementPlacement, string outsideFacePrefix, string passiveElements, ref Point3D passiveOffset,
											                string unit, IntPtr applicationPtr);

    /// <summary>
    /// Opens a dialog for reinforcement of the single element named by activeElementName.
    /// reinforcementElements and countReinforcementElements are ref and are updated as a pair, so
    /// the count must always match the string returned with it. offset is ref and may come back
    /// changed. passiveElements and unit are inputs only, and applicationPtr must be a live host
    /// application handle. Returns true if executed ok.
    /// </summary>
    bool ShowReinforceElementsInCubeDialog(ref string reinforcementElements, ref int countReinforcementElements, string activeElementName, string passiveElements,
		                                           ref Point3D offset, string unit, IntPtr applicationPtr);

    /// <summary>
    /// Opens a properties dialog for the element named by activeElementName. Three values come back
    /// through ref: the properties string, its count, and the list of face surface qualities. All
    /// three must be passed initialised and may all be replaced by the dialog. offset is ref as
    /// well and may change. passiveElements and unit are inputs only. Returns true if executed ok.
    /// </summary>
    bool ShowPropertiesElementsInCubeDialog(ref string propertiesElements, ref int countPropertiesElements, ref FaceIdSurfaceQualityList faceSurfaceQualities,
		                                            string activeElementName, string passiveElements, ref Point3D offset, string unit, IntPtr applicationPtr);

    /// <summary>
    /// Opens a dialog to edit the slab named by activeElementName. datumRawFloor and thickness are
    /// passed by value and are not returned, so any change to them made in the dialog does not
    /// reach the caller. materialNum, partTypeId, perimeter and passiveOffset are ref, so the
    /// caller must pass initialised values and read them back afterwards. perimeter is exchanged in
    /// the given unit. Returns true if executed ok.
    /// </summary>
    bool ShowEditSlabElementInCubeDialog(string activeElementName, string passiveElements, ref Point3D passiveOffset,
									                   double datumRawFloor, double thickness, ref int materialNum, ref int partTypeId, ref Polygon2D perimeter, string unit, IntPtr applicationPtr);

    /// <summary>
    /// Reads the stair straight data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="flexStairPath">The flex stair path.</param>
    /// <returns>True if executed ok.</returns>
    bool ReadStairStraightData(ref StairStraightData data, string flexStairPath );

    /// <summary>
    /// Reads the stair single winder data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="flexStairPath">The flex stair path.</param>
    /// <returns>True if executed ok.</returns>
    bool ReadStairSingleWinderData(ref StairSingleWinderData data, string flexStairPath);

    /// <summary>
    /// Reads the stair double winder data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="flexStairPath">The flex stair path.</param>
    /// <returns>True if executed ok.</returns>
    bool ReadStairDoubleWinderData(ref StairDoubleWinderData data, string flexStairPath);

    /// <summary>
    /// Reads the stair well data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="flexStairPath">The flex stair path.</param>
    /// <returns>True if executed ok.</returns>
    bool ReadStairWellData(ref StairWellData data, string flexStairPath);

    /// <summary>
    /// Reads the ramp helix data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="flexStairPath">The flex stair path.</param>
    /// <returns>True if executed ok.</returns>
    bool ReadRampHelixData(ref RampHelixData data, string flexStairPath);

    /// <summary>
    /// Reads the polygon2d geometry from stfgeometry path.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="polygon2dPath">The polygon2d path.</param>
    /// <param name="unit">The unit.</param>
    /// <returns>True if executed ok.</returns>
    bool ReadPolygon2dGeometry(ref Polygon2D data, string polygon2dPath, string unit);

    /// <summary>
    /// Reads the stair standard form data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="stdFormPath">The standard form path.</param>
    /// <returns>True if executed ok.</returns>
    bool ReadStairStdFormData(ref StairWMStdFormData data, string stdFormPath);

    /// <summary>
    /// Reads the double stair standard form data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="stdFormPath">The standard form path.</param>
    /// <returns>True if executed ok.</returns>
    bool ReadStairStdDoubleFormData(ref StairWMStdDoubleFormData data, string stdFormPath);

    /// <summary>
    /// Reads the stair winding manual data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="manualWindingPath">The manual winding path.</param>
    /// <returns>True if executed ok.</returns>
    bool ReadStairWMManualData(ref StairWindingMethodManualData data, string manualWindingPath);

    /// <summary>
    /// Writes the stair straight data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="flexStairPath">The flex stair path.</param>
    /// <returns>True if executed ok.</returns>
    bool WriteStairStraightData(ref StairStraightData data, string flexStairPath);

    /// <summary>
    /// Writes the stair single winder data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="flexStairPath">The flex stair path.</param>
    /// <returns>True if executed ok.</returns>
    bool WriteStairSingleWinderData(ref StairSingleWinderData data, string flexStairPath);

    /// <summary>
    /// Writes the stair double winder data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="flexStairPath">The flex stair path.</param>
    /// <returns>True if executed ok.</returns>
    bool WriteStairDoubleWinderData(ref StairDoubleWinderData data, string flexStairPath);

    /// <summary>
    /// Writes the stair well data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="flexStairPath">The flex stair path.</param>
    /// <returns>True if executed ok.</returns>
    bool WriteStairWellData(ref StairWellData data, string flexStairPath);

    /// <summary>
    /// Extract from a stfwell-file a single stf-file for given story and strairfragment to a new temporary file.
    /// </summary>
    bool ExtractStairFileFromStairWellFile(string stairWellPath, int storyIndexOneBased, int subStoryIndexOneBased, ref string resultStairPath);

    /// <summary>
    /// Writes the polygon2d geometry to stfgeometry path.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="polygon2dPath">The polygon2d path.</param>
    /// <param name="unit">The unit.</param>
    /// <returns>True if executed ok.</returns>
    bool WritePolygon2dGeometry(ref Polygon2D data, string polygon2dPath, string unit);

    /// <summary>
    /// Writes the stair standard form data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="stdFormPath">The standard form path.</param>
    /// <returns>True if executed ok.</returns>
    bool WriteStairStdFormData(ref StairWMStdFormData data, string stdFormPath);

    /// <summary>
    /// Writes the stair standard form data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="stdFormPath">The standard form path.</param>
    /// <returns>True if executed ok.</returns>
    bool WriteStairStdDoubleFormData(ref StairWMStdDoubleFormData data, string stdFormPath);

    /// <summary>
    /// Writes the stair winding manual data.
    /// </summary>
    /// <param name="data">The data.</param>
    /// <param name="manualWindingPath">The manual winding path.</param>
    /// <returns>True if executed ok.</returns>
    bool WriteStairWMManualData(ref StairWindingMethodManualData data, string manualWindingPath);

    /// <summary>
    /// Copies the stair straight data.
    /// </summary>
    /// <param name="sourceData">The source data.</param>
    /// <param name="targetData">The target data.</param>
    /// <returns>True if executed ok.</returns>
    bool CopyStairStraightData(ref StairStraightData sourceData, ref StairStraightData targetData);

    /// <summary>
    /// Copies the stair single winder data.
    /// </summary>
    /// <param name="sourceData">The source data.</param>
    /// <param name="targetData">The target data.</param>
    /// <returns>True if executed ok.</returns>
    bool CopyStairSingleWinderData(ref StairSingleWinderData sourceData, ref StairSingleWinderData targetData);

    /// <summary>
    /// Copies the stair double winder data.
    /// </summary>
    /// <param name="sourceData">The source data.</param>
    /// <param name="targetData">The target data.</param>
    /// <returns>True if executed ok.</returns>
    bool CopyStairDoubleWinderData(ref StairDoubleWinderData sourceData, ref StairDoubleWinderData targetData);

    /// <summary>
    /// Copies the stair empty data.
    /// </summary>
    /// <param name="sourceData">The source data.</param>
    /// <param name="targetData">The target data.</param>
    /// <returns>True if executed ok.</returns>
    bool CopyStairEmptyData(ref StairEmptyData sourceData, ref StairEmptyData targetData);

    /// <summary>
    /// Opens the dimensioning dialog for stairs.
    /// </summary>
    /// <param name="decorationPath">The decoration path.</param>
    /// <param name="iret">The iret.</param>
    void UpdateStairGetDrawingDecoration(string flexStairPath, int perspective, bool showFinishing, int iStory, int iDimensionStyle,
      bool forCubeModel, ref string decorationPath, ref int iret);

    /// <summary>
    /// Closes the editor.
    /// </summary>
    /// <param name="editorFor">The editor for.</param>
    /// <param name="applicationPtr">The application.</param>
    void CloseEditor(string editorFor, IntPtr applicationPtr);

    /// <summary>
    /// Reads the children of multistairfile (stf.dat).
    /// </summary>
    /// <param name="parentMultiStairPath">The parent multi stair path.</param>
    /// <param name="childStairPaths">The child stair paths.</param>
    /// <returns>True if executed ok.</returns>
    bool GetMultiStairChildren(string parentMultiStairPath, out string[] childStairPaths);

    /// <summary>
    /// Reads the stories of a multistairfile (stf.dat).
    /// </summary>
    /// <param name="parentMultiStairPath">The parent multi stair path.</param>
    /// <param name="childStoryNames">The child story names.</param>
    /// <param name="childStoryPaths">The child story paths.</param>
    /// <param name="childStoryOffsets">The child story offsets.</param>
    /// <param name="childStoryHeights">The child story heights.</param>
    /// <returns>True if executed ok.</returns>
    bool GetMultiStairStories(string parentMultiStairPath, out string[] childStoryNames, out string[] childStoryPaths, out double[] childStoryOffsets, out double[] childStoryHeights);

      /// <summary>
      /// Gets the parent multi stair of a stair.
      /// </summary>
      /// <param name="stairPath">The stair path.</param>
      /// <returns>True if executed ok.</returns>
      bool GetStairParent(string stairPath, ref String parentMultiStairPath);

      /// <summary>
      /// Calculate the standard layout for a story
      /// </summary>
      /// <param name="storyData">The story data.</param>
      /// <returns>True if executed ok.</returns>
      bool CalculateStairStoryStandardLayout(ref StairStoryData storyData);
  }
}
