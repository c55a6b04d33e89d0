/*
 * Wraps Strakon_ calls behind IStrakon for meshes, materials, levels, units, windows, system paths
 * and synonyms, soft locks and layers, converting managed arguments to and from ArrayFromC buffers
 * and shared-pointer objects. String inputs are loaded into an ArrayFromC with ReadFrom, passed by
 * ref, and disposed after the call. Results come back in a fresh ArrayFromC(0) that the call fills
 * and DataAsString or DataAsArray* converts, or they are written into the SharedPtr of a newly
 * constructed wrapper. A null ref object argument is replaced by a temporary empty shared pointer,
 * which becomes a new wrapper if the call fills it and is destroyed if not. None of these methods
 * reads or writes a field, so calls can come in any order.
 */
using System;

using Drawing = System.Drawing;
namespace Fensarex.StrakonInterfaces.Implementation
{
using Core;
using Geometry2D;
using Geometry3D;
using Commands;
using DrawingData;
using Fensarex.StrakonInterfaces.CpiXml;
using Fensarex;
using T_PropertiesBase = StrakonInterfaces.DrawingData.PropertiesBase;
using System.Runtime.InteropServices.ComTypes;
using Fensarex.StrakonInterfaces.DialogConfiguration;

public partial class Strakon : IStrakon
{
  public virtual string GetMeshDefinitionSet()
  {
     // The buffer starts empty with ArrayFromC(0). Strakon_getMeshDefinitionSet fills it through
     // the ref, and DataAsString then turns its contents into the returned string.
     ArrayFromC res____ = new ArrayFromC(0);
     Strakon_getMeshDefinitionSet(ref res____);
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  /// <summary>
  /// Works like GetMeshDefinitionSet, except that DataAsArrayString reads the filled buffer as a
  /// string array.
  /// </summary>
  public virtual string[] GetMeshWeldabilityRules()
  {
     ArrayFromC res____ = new ArrayFromC(0);
     Strakon_getMeshWeldabilityRules(ref res____);
     return ArrayFromCSpecialization.DataAsArrayString(res____,true);
  }

  /// <summary>
  /// The rule number is passed on without a range check here, so any limit on valid values is
  /// enforced only by Strakon_setMeshWeldabilityRule.
  /// </summary>
  public virtual void SetMeshWeldabilityRule( int curRule )
  {
     Strakon_setMeshWeldabilityRule( curRule );
  }

  public virtual int GetMeshWeldabilityRule(  )
  {
     return Strakon_getMeshWeldabilityRule(  );
  }

  /// <summary>
  /// Returns the call's bool unchanged, and this wrapper does nothing further with the dialog's
  /// outcome; ShowMeshSettingsDialog has the same shape.
  /// </summary>
  public virtual bool ShowMeshGroupTypeDialog(  )
  {
     return Strakon_showMeshGroupTypeDialog(  );
  }

  public virtual bool ShowMeshSettingsDialog(  )
  {
     return Strakon_showMeshSettingsDialog(  );
  }

  /// <summary>
  /// toolbar is in/out. A non-null toolbar has its SharedPtr passed to the call and the reference
  /// itself is not replaced. A null toolbar is replaced by a temporary empty shared pointer. If the
  /// call leaves that pointer non-empty, it is wrapped in a new Toolbar and assigned to toolbar; if
  /// not, it is destroyed and toolbar stays null.
  /// </summary>
  public virtual void ShowToolbar( ref Fensarex.StrakonInterfaces.Commands.Toolbar toolbar )
  {
     // ____toolbar is IntPtr.Zero whenever toolbar is non-null, so the cleanup below only ever
     // destroys a pointer created on this line.
     IntPtr ____toolbar = toolbar == null ? Fensarex.StrakonInterfaces.Commands.Toolbar.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
     Strakon_showToolbar( toolbar == null ? ____toolbar : toolbar.SharedPtr);
     // A non-empty temporary after the call means the call produced a toolbar. The pointer then
     // goes to the new wrapper instead of being destroyed.
     if (toolbar == null && !Fensarex.StrakonInterfaces.Commands.Toolbar.IsEmptySharedPtr(____toolbar))
     {
       toolbar = new Fensarex.StrakonInterfaces.Commands.Toolbar(____toolbar);
     }
     else if (____toolbar != IntPtr.Zero)
     {
        // This runs with a non-zero pointer only when toolbar was null and the call left the
        // temporary empty. Destroying it here releases the temporary while toolbar stays null.
        Fensarex.StrakonInterfaces.Commands.Toolbar.DestroySharedPtr(____toolbar);
     }
  }

  /// <summary>
  /// materialNum is passed by ref, so the caller's variable holds whatever number the dialog leaves
  /// in it afterwards.
  /// </summary>
  public virtual void ShowMaterialDialog( ref int materialNum )
  {
     Strakon_showMaterialDialog( ref materialNum );
  }

  /// <summary>
  /// The material number is sent as given and the name comes back in a buffer filled by the call.
  /// No validation of the number happens here.
  /// </summary>
  public virtual string GetMaterialName( int materialNum )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     Strakon_getMaterialName( ref res____, materialNum );
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  /// <summary>
  /// The wrapper is created before the call so the call can write into its SharedPtr. materialList
  /// is assigned whether the call returns true or false, and only the bool tells the two cases
  /// apart.
  /// </summary>
  public virtual bool GetMaterialList( out Fensarex.StrakonInterfaces.DrawingData.MaterialList materialList )
  {
     Fensarex.StrakonInterfaces.DrawingData.MaterialList ____materialList = new Fensarex.StrakonInterfaces.DrawingData.MaterialList();
     bool res____ = Strakon_getMaterialList( ____materialList.SharedPtr );
     materialList = ____materialList;
     return res____;
  }

  public virtual void GetLevel( int levelId, out Fensarex.StrakonInterfaces.DrawingData.Level level )
  {
     Fensarex.StrakonInterfaces.DrawingData.Level ____level = new Fensarex.StrakonInterfaces.DrawingData.Level();
     // Unlike GetMaterialList, level is set to null when the call returns false, so a non-null
     // level means the call reported success. The unused Level is dropped without any explicit
     // release here.
     level = Strakon_getLevel( levelId, ____level.SharedPtr ) ? ____level : null;
  }

  /// <summary>
  /// The two out arrays are read from separate buffers filled by a single call, and this code does
  /// not check that their lengths match.
  /// </summary>
  public virtual void GetCubeModelMaterialVolume( out int[] materialNumber, out double[] materialVolume )
  {
     // res____ feeds materialNumber and res_____, which has one more underscore, feeds
     // materialVolume. Swapping them would pair ints with the volume reader.
     ArrayFromC res____ = new ArrayFromC(0);
     ArrayFromC res_____ = new ArrayFromC(0);
     Strakon_getCubeModelMaterialVolume( ref res____, ref res_____ );
     materialNumber = ArrayFromCSpecialization.DataAsArrayInt(res____,true);
     materialVolume = ArrayFromCSpecialization.DataAsArrayFloat(res_____,true);
  }

  /// <summary>
  /// The two names are loaded into buffers, the call writes into the new PropertiesBase through its
  /// SharedPtr, and properties is assigned with no success check.
  /// </summary>
  public virtual void GetModelProperties( string sourceName, string fileName, out Fensarex.StrakonInterfaces.DrawingData.PropertiesBase properties )
  {
     // ReadFrom copies the managed string into the buffer. The buffer has to stay alive until the
     // call returns, which is why Dispose comes only after the call.
     ArrayFromC ____sourceName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____sourceName, sourceName);
     ArrayFromC ____fileName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____fileName, fileName);
     Fensarex.StrakonInterfaces.DrawingData.PropertiesBase ____properties = new Fensarex.StrakonInterfaces.DrawingData.PropertiesBase();
     Strakon_getModelProperties( ref ____sourceName, ref ____fileName, ____properties.SharedPtr );
     ____sourceName.Dispose();
     ____fileName.Dispose();
     properties = ____properties;
  }

  /// <summary>
  /// Same shape as GetModelProperties, but the result is written into a new SubObjectList.
  /// </summary>
  public virtual void GetModelSubObjects( string sourceName, string fileName, out Fensarex.StrakonInterfaces.CpiXml.SubObjectList subObjects )
  {
     ArrayFromC ____sourceName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____sourceName, sourceName);
     ArrayFromC ____fileName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____fileName, fileName);
     Fensarex.StrakonInterfaces.CpiXml.SubObjectList ____subObjects = new Fensarex.StrakonInterfaces.CpiXml.SubObjectList();
     Strakon_getModelSubObjects( ref ____sourceName, ref ____fileName, ____subObjects.SharedPtr );
     ____sourceName.Dispose();
     ____fileName.Dispose();
     subObjects = ____subObjects;
  }

  /// <summary>
  /// pdfProperties is always a new PDFProperties filled through its SharedPtr; there is no success
  /// flag to check.
  /// </summary>
  public virtual void GetPdfProperties( out Fensarex.StrakonInterfaces.DrawingData.PDFProperties pdfProperties )
  {
     Fensarex.StrakonInterfaces.DrawingData.PDFProperties ____pdfProperties = new Fensarex.StrakonInterfaces.DrawingData.PDFProperties();
     Strakon_getPdfProperties( ____pdfProperties.SharedPtr );
     pdfProperties = ____pdfProperties;
  }

  /// <summary>
  /// Uses the same null-replacement scheme as ShowToolbar for coords, and the call's int is
  /// returned on every path. Example: coords is null and the call leaves the temporary empty, so
  /// the temporary is destroyed, coords stays null, and res____ is still returned.
  /// </summary>
  public virtual int EvaluateFhs( ref Fensarex.StrakonInterfaces.Geometry2D.Polygon2D coords )
  {
     IntPtr ____coords = coords == null ? Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
     // The result is saved before the pointer cleanup, so the cleanup branch cannot change what is
     // returned.
     int res____ = Strakon_evaluateFhs( coords == null ? ____coords : coords.SharedPtr);
     if (coords == null && !Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.IsEmptySharedPtr(____coords))
     {
       coords = new Fensarex.StrakonInterfaces.Geometry2D.Polygon2D(____coords);
     }
     else if (____coords != IntPtr.Zero)
     {
        Fensarex.StrakonInterfaces.Geometry2D.Polygon2D.DestroySharedPtr(____coords);
     }
     return res____;
  }

  public virtual void ShowCurrentHelp(  )
  {
     Strakon_showCurrentHelp(  );
  }

  /// <summary>
  /// Each version check returns the call's bool directly, with no caching, so every call asks
  /// again.
  /// </summary>
  public virtual bool IsTestVersion(  )
  {
     return Strakon_isTestVersion(  );
  }

  public virtual bool IsStudentVersion(  )
  {
     return Strakon_isStudentVersion(  );
  }

  public virtual void AdditionalActionBarEvents( int action )
  {
     Strakon_additionalActionBarEvents( action );
  }

  /// <summary>
  /// Returns a raw window handle that no wrapper object holds, so nothing here releases it.
  /// </summary>
  public virtual IntPtr GetHwnd(  )
  {
     return Strakon_getHwnd(  );
  }

  /// <summary>
  /// GetHwndByScreenNumber and GetScreenNumberByHwnd map in opposite directions, and neither checks
  /// its argument before the call.
  /// </summary>
  public virtual IntPtr GetHwndByScreenNumber( int number )
  {
     return Strakon_getHwndByScreenNumber( number );
  }

  public virtual int GetScreenNumberByHwnd( IntPtr hwnd )
  {
     return Strakon_getScreenNumberByHwnd( hwnd );
  }

  public virtual bool IsCommandAllowed( int commandNumber )
  {
     return Strakon_isCommandAllowed( commandNumber );
  }

  /// <summary>
  /// The unit name comes back through the filled-buffer pattern. GetLengthUnit uses the same
  /// pattern but passes idim after the output buffer.
  /// </summary>
  public virtual string GetInputUnit(  )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     Strakon_getInputUnit( ref res____ );
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  public virtual string GetLengthUnit( int idim )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     Strakon_getLengthUnit( ref res____, idim );
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  public virtual void ShowSegmentInfo( int segment )
  {
     Strakon_showSegmentInfo( segment );
  }

  /// <summary>
  /// The output buffer is created before the input buffer. Only the input is disposed here; the
  /// output goes to DataAsString with true after the input is released.
  /// </summary>
  public virtual string GetStrakonTempPath( string path )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     ArrayFromC ____path = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____path, path);
     Strakon_getStrakonTempPath( ref res____, ref ____path );
     ____path.Dispose();
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  /// <summary>
  /// One buffer serves as both input and output: it is loaded from path, rewritten by
  /// Strakon_expandPath, and read back into path. path is therefore overwritten even when the call
  /// returns false.
  /// </summary>
  public virtual bool ExpandPath( ref string path )
  {
     ArrayFromC ____path = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____path, path);
     bool res____ = Strakon_expandPath( ref ____path );
     path = ArrayFromCSpecialization.DataAsString(____path,true);
     return res____;
  }

  public virtual bool IsStandaloneProject(  )
  {
     return Strakon_isStandaloneProject(  );
  }

  /// <summary>
  /// entryName and fileName are disposed after the call, and ____path, filled by the call, is
  /// converted into the out string. path is assigned regardless of the returned bool.
  /// </summary>
  public virtual bool GetSystemPath( bool makeDir, string entryName, string fileName, out string path )
  {
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     ArrayFromC ____fileName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____fileName, fileName);
     ArrayFromC ____path = new ArrayFromC(0);
     bool res____ = Strakon_getSystemPath( makeDir, ref ____entryName, ref ____fileName, ref ____path );
     ____entryName.Dispose();
     ____fileName.Dispose();
     path = ArrayFromCSpecialization.DataAsString(____path,true);
     return res____;
  }

  /// <summary>
  /// Identical to GetSystemPath except that it calls Strakon_getSystemPathWithoutResolver. The
  /// marshalling and the unconditional assignment of path are the same.
  /// </summary>
  public virtual bool GetSystemPathWithoutResolver( bool makeDir, string entryName, string fileName, out string path )
  {
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     ArrayFromC ____fileName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____fileName, fileName);
     ArrayFromC ____path = new ArrayFromC(0);
     bool res____ = Strakon_getSystemPathWithoutResolver( makeDir, ref ____entryName, ref ____fileName, ref ____path );
     ____entryName.Dispose();
     ____fileName.Dispose();
     path = ArrayFromCSpecialization.DataAsString(____path,true);
     return res____;
  }

  public virtual string GetSystemSynonym( string entryName )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     Strakon_getSystemSynonym( ref res____, ref ____entryName );
     ____entryName.Dispose();
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  /// <summary>
  /// entryName and synName are loaded in order and disposed in the same order after the call. The
  /// result buffer is converted last.
  /// </summary>
  public virtual string GetSystemPathFromSynonym( string entryName, string synName )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     ArrayFromC ____synName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____synName, synName);
     Strakon_getSystemPathFromSynonym( ref res____, ref ____entryName, ref ____synName );
     ____entryName.Dispose();
     ____synName.Dispose();
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  /// <summary>
  /// name and path come from two buffers filled by one call, and both are assigned regardless of
  /// the returned bool.
  /// </summary>
  public virtual bool GetSystemPathAndCurrentSynonym( string entryName, out string name, out string path )
  {
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     ArrayFromC ____name = new ArrayFromC(0);
     ArrayFromC ____path = new ArrayFromC(0);
     bool res____ = Strakon_getSystemPathAndCurrentSynonym( ref ____entryName, ref ____name, ref ____path );
     ____entryName.Dispose();
     name = ArrayFromCSpecialization.DataAsString(____name,true);
     path = ArrayFromCSpecialization.DataAsString(____path,true);
     return res____;
  }

  /// <summary>
  /// names and paths are read from separate buffers as string arrays. activeIndex goes through a
  /// local set to 0, so the caller sees 0 if the call leaves it untouched. The returned int is the
  /// call's own result, and this code does not compare it with the array lengths.
  /// </summary>
  public virtual int GetAllSynonyms( string entryName, out string[] names, out string[] paths, out int activeIndex )
  {
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     ArrayFromC ____names = new ArrayFromC(0);
     ArrayFromC ____paths = new ArrayFromC(0);
     int ____activeIndex = 0;
     int res____ = Strakon_getAllSynonyms( ref ____entryName, ref ____names, ref ____paths, ref ____activeIndex );
     ____entryName.Dispose();
     names = ArrayFromCSpecialization.DataAsArrayString(____names,true);
     paths = ArrayFromCSpecialization.DataAsArrayString(____paths,true);
     activeIndex = ____activeIndex;
     return res____;
  }

  /// <summary>
  /// Mirrors GetAllSynonyms in the input direction. Both arrays are loaded with ReadFrom's
  /// string-array overload and disposed after the call, and activeIndex is passed by value without
  /// a bounds check against the arrays.
  /// </summary>
  public virtual void SetAllSynonyms( string entryName, string[] names, string[] paths, int activeIndex )
  {
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     ArrayFromC ____names = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____names, names);
     ArrayFromC ____paths = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____paths, paths);
     Strakon_setAllSynonyms( ref ____entryName, ref ____names, ref ____paths, activeIndex );
     ____entryName.Dispose();
     ____names.Dispose();
     ____paths.Dispose();
  }

  /// <summary>
  /// OpenAllSystemSynonyms and SaveAllSystemSynonyms each take one name and return the call's int
  /// unchanged. The name buffer is disposed before returning.
  /// </summary>
  public virtual int OpenAllSystemSynonyms( string name )
  {
     ArrayFromC ____name = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____name, name);
     int res____ = Strakon_openAllSystemSynonyms( ref ____name );
     ____name.Dispose();
     return res____;
  }

  public virtual int SaveAllSystemSynonyms( string name )
  {
     ArrayFromC ____name = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____name, name);
     int res____ = Strakon_saveAllSystemSynonyms( ref ____name );
     ____name.Dispose();
     return res____;
  }

  /// <summary>
  /// Reads a string for entryName; SetSystemSynonymAlternatePath below sends the same entry
  /// together with a new name.
  /// </summary>
  public virtual string GetSystemSynonymAlternatePath( string entryName )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     Strakon_getSystemSynonymAlternatePath( ref res____, ref ____entryName );
     ____entryName.Dispose();
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  /// <summary>
  /// Both strings are loaded before the call and disposed after it, and nothing is returned, so
  /// this code reports no success or failure.
  /// </summary>
  public virtual void SetSystemSynonymAlternatePath( string entryName, string name )
  {
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     ArrayFromC ____name = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____name, name);
     Strakon_setSystemSynonymAlternatePath( ref ____entryName, ref ____name );
     ____entryName.Dispose();
     ____name.Dispose();
  }

  public virtual string GetSystemSynonymDescription( string entryName )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     Strakon_getSystemSynonymDescription( ref res____, ref ____entryName );
     ____entryName.Dispose();
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  public virtual string GetStandardSetFile(  )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     Strakon_getStandardSetFile( ref res____ );
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  /// <summary>
  /// GetListTemplateFile and GetScheduleExportFile share this shape: entryName and defaultName are
  /// passed as buffers and disposed, and the result string comes back in res____.
  /// </summary>
  public virtual string GetListTemplateFile( string entryName, string defaultName )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     ArrayFromC ____defaultName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____defaultName, defaultName);
     Strakon_getListTemplateFile( ref res____, ref ____entryName, ref ____defaultName );
     ____entryName.Dispose();
     ____defaultName.Dispose();
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  public virtual string GetScheduleExportFile( string entryName, string defaultName )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     ArrayFromC ____entryName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____entryName, entryName);
     ArrayFromC ____defaultName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____defaultName, defaultName);
     Strakon_getScheduleExportFile( ref res____, ref ____entryName, ref ____defaultName );
     ____entryName.Dispose();
     ____defaultName.Dispose();
     return ArrayFromCSpecialization.DataAsString(res____,true);
  }

  /// <summary>
  /// path is in/out, as in ExpandPath, and is overwritten even when the dialog returns false.
  /// dxf1Dwg2 is passed as given with no check.
  /// </summary>
  public virtual bool ShowDxfDwgSettingsDialog( ref string path, int dxf1Dwg2 )
  {
     ArrayFromC ____path = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____path, path);
     bool res____ = Strakon_showDxfDwgSettingsDialog( ref ____path, dxf1Dwg2 );
     path = ArrayFromCSpecialization.DataAsString(____path,true);
     return res____;
  }

  /// <summary>
  /// Only the chapter string goes in, and its buffer is disposed before the call's bool is
  /// returned.
  /// </summary>
  public virtual bool ShowPdfSettingsDialog( string chapter )
  {
     ArrayFromC ____chapter = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____chapter, chapter);
     bool res____ = Strakon_showPdfSettingsDialog( ref ____chapter );
     ____chapter.Dispose();
     return res____;
  }

  public virtual void OnNonModalDialogClosed(  )
  {
     Strakon_onNonModalDialogClosed(  );
  }

  public virtual void SendStrakonEvent( int eventNumber )
  {
     Strakon_sendStrakonEvent( eventNumber );
  }

  /// <summary>
  /// chapterNumber is passed by ref and may be changed by the call; moduleNumber is only passed in
  /// by value.
  /// </summary>
  public virtual void ShowPrinterDialog( ref int chapterNumber, int moduleNumber )
  {
     Strakon_showPrinterDialog( ref chapterNumber, moduleNumber );
  }

  public virtual void ShowEbenenDialog( int planNr, out int erg )
  {
     // erg goes through a local set to 0 before the call, so it reads 0 unless the call writes to
     // it.
     int ____erg = 0;
     Strakon_showEbenenDialog( planNr, ref ____erg );
     erg = ____erg;
  }

  /// <summary>
  /// fileName and filePurpose are loaded and disposed around a single call, and the bool returned
  /// is the call's result. SoftUnlock takes only the file name.
  /// </summary>
  public virtual bool SoftLock( string fileName, string filePurpose )
  {
     ArrayFromC ____fileName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____fileName, fileName);
     ArrayFromC ____filePurpose = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____filePurpose, filePurpose);
     bool res____ = Strakon_softLock( ref ____fileName, ref ____filePurpose );
     ____fileName.Dispose();
     ____filePurpose.Dispose();
     return res____;
  }

  public virtual bool SoftUnlock( string fileName )
  {
     ArrayFromC ____fileName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____fileName, fileName);
     bool res____ = Strakon_softUnlock( ref ____fileName );
     ____fileName.Dispose();
     return res____;
  }

  /// <summary>
  /// The call's int is returned as is. lockerName is converted from its buffer whatever that int
  /// is.
  /// </summary>
  public virtual int GetSoftLock( string fileName, out string lockerName )
  {
     ArrayFromC ____fileName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____fileName, fileName);
     ArrayFromC ____lockerName = new ArrayFromC(0);
     int res____ = Strakon_getSoftLock( ref ____fileName, ref ____lockerName );
     ____fileName.Dispose();
     lockerName = ArrayFromCSpecialization.DataAsString(____lockerName,true);
     return res____;
  }

  /// <summary>
  /// volume and weight are passed by ref, so afterwards the caller's variables hold whatever the
  /// call leaves in them.
  /// </summary>
  public virtual void SetDrawingDataVolumeAndWeight( ref double volume, ref double weight )
  {
     Strakon_setDrawingDataVolumeAndWeight( ref volume, ref weight );
  }

  public virtual Fensarex.StrakonInterfaces.DrawingData.LayerList GetLayerList(  )
  {
     // The pointer returned by Strakon_getLayerList is wrapped in a new LayerList. Unlike the ref
     // methods below, there is no null or empty check on the pointer here.
     return new Fensarex.StrakonInterfaces.DrawingData.LayerList( Strakon_getLayerList(  ) );
  }

  public virtual int[] GetLayerUsed(  )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     Strakon_getLayerUsed( ref res____ );
     // The layer usage comes back as an int array read from the filled buffer.
     return ArrayFromCSpecialization.DataAsArrayInt(res____,true);
  }

  /// <summary>
  /// actual goes through a local set to 0, and it is assigned before the group names are converted
  /// from the buffer.
  /// </summary>
  public virtual string[] GetLayerGroups( int planNr, out int actual )
  {
     ArrayFromC res____ = new ArrayFromC(0);
     int ____actual = 0;
     Strakon_getLayerGroups( ref res____, planNr, ref ____actual );
     actual = ____actual;
     return ArrayFromCSpecialization.DataAsArrayString(res____,true);
  }

  /// <summary>
  /// layerList follows the ShowToolbar scheme. With a non-null list, the call works on its
  /// SharedPtr in place and refresh is passed through unchanged.
  /// </summary>
  public virtual void UpdateLayerList( ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList, bool refresh )
  {
     IntPtr ____layerList = layerList == null ? Fensarex.StrakonInterfaces.DrawingData.LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
     Strakon_updateLayerList( layerList == null ? ____layerList : layerList.SharedPtr, refresh );
     if (layerList == null && !Fensarex.StrakonInterfaces.DrawingData.LayerList.IsEmptySharedPtr(____layerList))
     {
       layerList = new Fensarex.StrakonInterfaces.DrawingData.LayerList(____layerList);
     }
     else if (____layerList != IntPtr.Zero)
     {
        Fensarex.StrakonInterfaces.DrawingData.LayerList.DestroySharedPtr(____layerList);
     }
  }

  public virtual void ChangeLayerGroup( int planNr, string layerGroupName, ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList )
  {
     ArrayFromC ____layerGroupName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____layerGroupName, layerGroupName);
     IntPtr ____layerList = layerList == null ? Fensarex.StrakonInterfaces.DrawingData.LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
     Strakon_changeLayerGroup( planNr, ref ____layerGroupName, layerList == null ? ____layerList : layerList.SharedPtr );
     // layerGroupName is disposed before the layerList cleanup, so only the shared-pointer
     // temporary outlives the call.
     ____layerGroupName.Dispose();
     if (layerList == null && !Fensarex.StrakonInterfaces.DrawingData.LayerList.IsEmptySharedPtr(____layerList))
     {
       layerList = new Fensarex.StrakonInterfaces.DrawingData.LayerList(____layerList);
     }
     else if (____layerList != IntPtr.Zero)
     {
        Fensarex.StrakonInterfaces.DrawingData.LayerList.DestroySharedPtr(____layerList);
     }
  }

  /// <summary>
  /// Same marshalling as ChangeLayerGroup but without planNr.
  /// </summary>
  public virtual void SetLayerGroup( string layerGroupName, ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList )
  {
     ArrayFromC ____layerGroupName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____layerGroupName, layerGroupName);
     IntPtr ____layerList = layerList == null ? Fensarex.StrakonInterfaces.DrawingData.LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
     Strakon_setLayerGroup( ref ____layerGroupName, layerList == null ? ____layerList : layerList.SharedPtr );
     ____layerGroupName.Dispose();
     if (layerList == null && !Fensarex.StrakonInterfaces.DrawingData.LayerList.IsEmptySharedPtr(____layerList))
     {
       layerList = new Fensarex.StrakonInterfaces.DrawingData.LayerList(____layerList);
     }
     else if (____layerList != IntPtr.Zero)
     {
        Fensarex.StrakonInterfaces.DrawingData.LayerList.DestroySharedPtr(____layerList);
     }
  }

  public virtual void RemoveLayerGroup( string layerGroupName )
  {
     // The group name is the only input, and nothing comes back to confirm that the group existed.
     ArrayFromC ____layerGroupName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____layerGroupName, layerGroupName);
     Strakon_removeLayerGroup( ref ____layerGroupName );
     ____layerGroupName.Dispose();
  }

  public virtual void ShowLayerAdminDialog(  )
  {
     Strakon_showLayerAdminDialog(  );
  }

  /// <summary>
  /// OpenLayerSet and SaveLayerSet marshal identically and differ only in the function called. A
  /// null layerList gets a new list only if that call fills the temporary.
  /// </summary>
  public virtual void OpenLayerSet( string layerSetName, ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList )
  {
     ArrayFromC ____layerSetName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____layerSetName, layerSetName);
     IntPtr ____layerList = layerList == null ? Fensarex.StrakonInterfaces.DrawingData.LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
     Strakon_openLayerSet( ref ____layerSetName, layerList == null ? ____layerList : layerList.SharedPtr );
     ____layerSetName.Dispose();
     if (layerList == null && !Fensarex.StrakonInterfaces.DrawingData.LayerList.IsEmptySharedPtr(____layerList))
     {
       layerList = new Fensarex.StrakonInterfaces.DrawingData.LayerList(____layerList);
     }
     else if (____layerList != IntPtr.Zero)
     {
        Fensarex.StrakonInterfaces.DrawingData.LayerList.DestroySharedPtr(____layerList);
     }
  }

  public virtual void SaveLayerSet( string layerSetName, ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList )
  {
     ArrayFromC ____layerSetName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____layerSetName, layerSetName);
     IntPtr ____layerList = layerList == null ? Fensarex.StrakonInterfaces.DrawingData.LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
     Strakon_saveLayerSet( ref ____layerSetName, layerList == null ? ____layerList : layerList.SharedPtr );
     ____layerSetName.Dispose();
     if (layerList == null && !Fensarex.StrakonInterfaces.DrawingData.LayerList.IsEmptySharedPtr(____layerList))
     {
       layerList = new Fensarex.StrakonInterfaces.DrawingData.LayerList(____layerList);
     }
     else if (____layerList != IntPtr.Zero)
     {
        Fensarex.StrakonInterfaces.DrawingData.LayerList.DestroySharedPtr(____layerList);
     }
  }

  /// <summary>
  /// Both set names are loaded before the call and disposed after it. No result is returned.
  /// </summary>
  public virtual void CopyLayerSet( string sourceName, string targetName )
  {
     ArrayFromC ____sourceName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____sourceName, sourceName);
     ArrayFromC ____targetName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____targetName, targetName);
     Strakon_copyLayerSet( ref ____sourceName, ref ____targetName );
     ____sourceName.Dispose();
     ____targetName.Dispose();
  }

  public virtual Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList GetElementSpecificAssignments( int type, int defaulLayer )
  {
     // Both this method and GetElementSpecificAssignmentDefault wrap the pointer returned by the
     // call in a new object. type and defaulLayer are passed as given.
     return new Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList( Strakon_getElementSpecificAssignments( type, defaulLayer ) );
  }

  public virtual Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItem GetElementSpecificAssignmentDefault( int type, int defaulLayer )
  {
     return new Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItem( Strakon_getElementSpecificAssignmentDefault( type, defaulLayer ) );
  }

  /// <summary>
  /// items follows the same null-replacement scheme as layerList in UpdateLayerList.
  /// </summary>
  public virtual void SetElementSpecificAssignments( int type, ref Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList items )
  {
     IntPtr ____items = items == null ? Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
     Strakon_setElementSpecificAssignments( type, items == null ? ____items : items.SharedPtr );
     if (items == null && !Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList.IsEmptySharedPtr(____items))
     {
       items = new Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList(____items);
     }
     else if (____items != IntPtr.Zero)
     {
        Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList.DestroySharedPtr(____items);
     }
  }

  /// <summary>
  /// The call's int is returned on every path. The early return inside the first branch gives the
  /// same value as the final return.
  /// </summary>
  public virtual int GetLayerListForSet( string layerSetName, ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList )
  {
     ArrayFromC ____layerSetName = new ArrayFromC(0);
     ArrayFromCSpecialization.ReadFrom(ref ____layerSetName, layerSetName);
     IntPtr ____layerList = layerList == null ? Fensarex.StrakonInterfaces.DrawingData.LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
     int res____ = Strakon_getLayerListForSet( ref ____layerSetName, layerList == null ? ____layerList : layerList.SharedPtr );
     ____layerSetName.Dispose();
     if (layerList == null && !Fensarex.StrakonInterfaces.DrawingData.LayerList.IsEmptySharedPtr(____layerList))
     {
       layerList = new Fensarex.StrakonInterfaces.DrawingData.LayerList(____layerList);
       return res____;
     }
     else if (____layerList != IntPtr.Zero)
     {
        // Reached with a non-zero pointer only when layerList was null and the call left the
        // temporary empty, so the caller gets a null list together with the call's int.
        Fensarex.StrakonInterfaces.DrawingData.LayerList.DestroySharedPtr(____layerList);
     }
     return res____;
  }
}
}
