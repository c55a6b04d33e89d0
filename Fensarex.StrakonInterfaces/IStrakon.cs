/*
 * Declares the contract through which callers reach drawing, pen, layer, path,
 * administration-entry, dialog and logging services, typed with structures from the imported
 * namespaces. It holds no state or code of its own. Every result travels back through return
 * values, out parameters, or ref parameters whose caller-supplied value the implementation may
 * read and replace. Many members come in matching Get/Set pairs, such as layer lists, synonyms,
 * mask fields and translation-file lists, so a value read by one can be edited and handed to the
 * other. Logging follows a fixed order: LogGet yields a logger pointer, which the other Log and
 * IsLog members then take as their first argument.
 */
using Fensarex.StrakonInterfaces.CpiXml;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.DxfExportSetting;
using Fensarex.StrakonInterfaces.DxfImportSetting;
using System;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.Geometry2D;
using Fensarex.StrakonInterfaces.BuiltIn;
using Fensarex.StrakonInterfaces.ReinforcementData;
using Fensarex.StrakonInterfaces.RebarAdmin;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.StrakonInterfaces.Commands;

namespace Fensarex.StrakonInterfaces 
{
    /// <summary>
    /// Every member is implicitly public and has no body, so an implementing class must supply all
    /// of them; adding a member here breaks each existing implementation until it is added there as
    /// well.
    /// </summary>
    public interface IStrakon
    {
        /// <summary>
        /// Both arguments are ref, so the caller must pass initialized variables; the
        /// implementation may read the current drawing data and settings and leave replacements in
        /// them, which the caller sees once the call returns.
        /// </summary>
        void ShowPpsDialog(ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData,
    							ref Fensarex.StrakonInterfaces.DrawingData.Settings drawingDataSettings);

            /// <summary>
            /// Takes and returns nothing, so any effect lands on state held by the implementation
            /// rather than on the caller's values.
            /// </summary>
            void ResetLocale();

            /// <summary>
            /// The caller's pen number goes in through the ref, and the chosen number comes back in
            /// the same variable; the bool result is returned separately and should be checked
            /// before trusting the number.
            /// </summary>
            bool ShowPenDialog(ref System.Int32 penNumber);

            /// <summary>
            /// Unlike ShowPenDialog, this variant reports its outcome through the int ref aborted
            /// instead of a bool return, and passes pen number, weight and color by ref so each may
            /// be updated in place.
            /// </summary>
            void ShowPenDialogWeightColor(ref System.Int32 pennumber,
                                          ref System.Double penweight,
                                          ref System.Int32 color,
                                          ref System.Int32 aborted);

            /// <summary>
            /// Follows the same ref pattern as ShowPenDialog, applied to a line type number instead
            /// of a pen number.
            /// </summary>
            bool ShowLineTypeDialog(ref System.Int32 lineTypeNumber);

            /// <summary>
            /// Returns an int array, and SetUserColor takes the same type, so a read, edit and
            /// write-back round trip needs no conversion.
            /// </summary>
            int[] GetUserColor();
            void SetUserColor(System.Int32[] userColor);
            /// <summary>
            /// Because red, green and blue are out parameters, the language forces the
            /// implementation to assign all three before any normal return, including when it
            /// returns false; in that case they carry no meaning the signature defines.
            /// </summary>
            bool GetColorOfPen(System.Int32 penNumber, out System.Int32 red, out System.Int32 green, out System.Int32 blue);
            /// <summary>
            /// Has the same shape as GetColorOfPen, so code written for one can call the other by
            /// swapping only the method name.
            /// </summary>
            bool GetPrinterColorOfPen(System.Int32 penNumber, out System.Int32 red, out System.Int32 green, out System.Int32 blue);
            /// <summary>
            /// Takes three arrays and a single marker int by value; the implementation can write
            /// array elements but cannot replace the caller's array variables.
            /// </summary>
            void SavePensDefinition(System.Double[] penWeight, System.Int32[] screenColors,
                                    System.Int32 marker, System.Int32[] helpWindowColors);

            /// <summary>
            /// The out weight is assigned on every normal return, also when false comes back, so
            /// the bool must be checked first.
            /// </summary>
            bool GetLineWeightOfPen(System.Int32 penNumber, out System.Double lineWeight);
            /// <summary>
            /// Shares GetLineWeightOfPen's signature exactly, so the compiler will not catch a call
            /// to the wrong one of the two.
            /// </summary>
            bool GetLineWeightOfPenWhileDrawing(System.Int32 penNumber, out System.Double lineWeight);
            /// <summary>
            /// The weight is ref rather than plain input, so the implementation may adjust the
            /// caller's value while it finds the pen; read it again after the call if the adjusted
            /// weight matters.
            /// </summary>
            bool GetPenOfLineWeight(ref System.Double lineWeight, out System.Int32 penNumber);
            /// <summary>
            /// Two out arrays come back together, but nothing in the signature ties their lengths,
            /// so callers indexing one by the other should check both lengths.
            /// </summary>
            void GetAllPens(out System.Int32[] penNumbers, out System.Double[] lineWeights);
            System.String[] GetDesignHatches();
            /// <summary>
            /// HatchData comes back through out with no status flag, while GetHatchDataWithIdent on
            /// the next member takes it by ref and returns a bool; only the second reports failure.
            /// </summary>
            void GetHatchPresetData(out Fensarex.StrakonInterfaces.DialogConfiguration.HatchData hatchData);
            bool GetHatchDataWithIdent(ref Fensarex.StrakonInterfaces.DialogConfiguration.HatchData hatchData);
            System.String GetFont(System.Int32 fontNumber);
            System.String GetFontFileName(System.Int32 fontNumber);
            bool ShowOutputDeviceDialog(System.Int32 outputDeviceNumber);
            System.String GetNameOfOutputDevice(System.Int32 outputDeviceNumber);
            /// <summary>
            /// Returns six separate out arrays plus an int. The signature does not say how the int
            /// relates to the array lengths, so use each array's Length when iterating.
            /// </summary>
            int GetAllNamesAndNumbersOfOutputDevices(out System.Int32[] listChapters,
                                                     out System.Int32[] listNumbers,
                                                     out System.String[] listNames,
                                                     out System.String[] listChannels,
                                                     out System.String[] listPlotFiles,
                                                     out System.String[] listDriverNames);

            /// <summary>
            /// The int and double arrays are passed by value, so the caller's array variables
            /// cannot be replaced, though the implementation can still write their elements.
            /// </summary>
            int ShowPlanVerwFuerStapelPlot(System.Int32 isteu, System.Int32[] ifeld, System.Double[] rfeld);
            /// <summary>
            /// All three out strings must be assigned on every normal return, so a false result
            /// still leaves them set, just without defined content.
            /// </summary>
            bool GetInformationOfOutputDevice(System.Int32 number, out System.String devName, out System.String devChannel, out System.String devPlotFile);
            System.String GetChapterNameForSysfplotIni(System.Int32 modul);
            /// <summary>
            /// The out array is the only channel for data here and is assigned on every normal
            /// return.
            /// </summary>
            void GetDrawingDataLeadingTexts(out System.String[] drawingTexts);
            bool IsOutputDeviceValid(System.Int32 outputDeviceNumber);
            bool IsFunctionPartOfPackage(System.Int32 functionNumber);
            bool ShowRebarTextDialog(System.String textKind);
            System.String GetReinforcementText(System.String textKind, System.String templateStr);
            bool ShowSupporterTextDialog(System.String textKind);
            /// <summary>
            /// The directory name is ref, so the caller's variable can be overwritten with another
            /// directory; actualizeSynonym is a plain input flag.
            /// </summary>
            bool ShowDataDirectoryChangeDialog(ref System.String dataDirectoryName, System.Boolean actualizeSynonym);
            /// <summary>
            /// path is ref, so it serves both as input and as the place a resulting location comes
            /// back; length and width are passed by value.
            /// </summary>
            bool GetMeshPicture(ref System.String path, System.String meshName, System.Double length, System.Double width);
            
            /// <summary>
            /// The mesh administration data goes by ref, so the selection the caller passes may be
            /// edited by the call; ShowMeshDesignedPrint on the next member uses the same pattern.
            /// </summary>
            bool ShowMeshSpecialPrint(ref Fensarex.StrakonInterfaces.MeshAdmin.MeshAdministrationData selectedMeshesAdmin);
            bool ShowMeshDesignedPrint(ref Fensarex.StrakonInterfaces.MeshAdmin.MeshAdministrationData selectedMeshesAdmin);

            bool ShowMeshDesignedWeldingPoints(System.String[] meshName);

            /// <summary>
            /// The mesh is ref, so data produced by the call is written back into the caller's
            /// variable, and the bool gives the outcome.
            /// </summary>
            bool DoDesignMeshConstruction(ref Fensarex.StrakonInterfaces.MeshAdmin.MeshData newDesignMesh);

            bool DoMeshConstruction(System.String meshName, System.Int32 meshType);

            bool DoMeshDesignedEdit(ref Fensarex.StrakonInterfaces.MeshAdmin.MeshAdministrationData selectedMesh);
            bool ShowMeasurementTextDialog();
            void SetNotifyDialogCancelled();
            Fensarex.StrakonInterfaces.DialogConfiguration.LinetypeWithTextDataList GetLineTypeWithTextDataList();
            /// <summary>
            /// Each Wmf member in this group takes its data by ref and returns a bool plus an out
            /// path. The path is assigned on every normal return, so check the bool before opening
            /// the file.
            /// </summary>
            bool GetLineTypeWmf(System.Int32 lineType, System.Double[] parameters, ref Fensarex.StrakonInterfaces.DialogConfiguration.LinetypeWithTextData data, out System.String pathToWmf);
            bool GetHatchWmf(ref Fensarex.StrakonInterfaces.DialogConfiguration.HatchData hatch, out System.String pathToWmf);
            bool GetElementWmf(ref Fensarex.StrakonInterfaces.DialogConfiguration.ElementData element, out System.String pathToWmf);
            bool GetTextWmf(ref Fensarex.StrakonInterfaces.DialogConfiguration.TextData text, out System.String pathToWmf);
            bool GetDimensionWmf(ref Fensarex.StrakonInterfaces.DialogConfiguration.GeneralDimensionData generalDimData, out System.String pathToWmf);
            bool GetDatumLevelWmf(ref Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData datumLevel, out System.String pathToWmf);
            /// <summary>
            /// Four out doubles are set on every normal return; when false comes back, the
            /// signature gives their values no meaning.
            /// </summary>
            bool GetDesignHatchParameter(System.String name, out System.Double distanceX, out System.Double distanceY, out System.Double factor, out System.Double offset);
            System.Int32 GetNumberOfLineTypes();
            /// <summary>
            /// The out adminPath is assigned on every normal return, so the bool must be tested
            /// before using it.
            /// </summary>
            bool GetAdministrationPath(System.String adminName, System.String fileName, out System.String adminPath);
            /// <summary>
            /// file is ref, so the passed name may come back changed, while description and date
            /// arrive as out strings.
            /// </summary>
            void GetNameAndAdministrationInfo(ref System.String file, out System.String description, out System.String date);
            void LineAttribsRowChanged(System.String lineAttrib);
            /// <summary>
            /// Both preview updates take their data by ref, so the implementation may change the
            /// values the caller holds.
            /// </summary>
            void UpdateElementPreview(ref Fensarex.StrakonInterfaces.DialogConfiguration.ElementData eleData);
            void UpdateTextPreview(ref Fensarex.StrakonInterfaces.DialogConfiguration.TextData textData);
            bool ShowMeshDefinitionSetDialog();
            System.String GetMeshDefinitionSet();
            /// <summary>
            /// The rules come back as a string array, while selecting one goes through
            /// SetMeshWeldabilityRule and GetMeshWeldabilityRule as a single int.
            /// </summary>
            System.String[] GetMeshWeldabilityRules();
            void SetMeshWeldabilityRule(System.Int32 curRule);
            System.Int32 GetMeshWeldabilityRule();
            bool ShowMeshGroupTypeDialog();
            bool ShowMeshSettingsDialog();
            /// <summary>
            /// Toolbar is used without a namespace prefix, so it resolves through this namespace or
            /// the using directives at the top; it is passed by ref and may be changed.
            /// </summary>
            void ShowToolbar(ref Toolbar toolbar);
            /// <summary>
            /// The number picked in the dialog comes back through the ref, and GetMaterialName
            /// turns such a number into a name.
            /// </summary>
            void ShowMaterialDialog(ref System.Int32 materialNum);
            System.String GetMaterialName(System.Int32 materialNum);
            /// <summary>
            /// The out list is assigned on every normal return, false included.
            /// </summary>
            bool GetMaterialList(out Fensarex.StrakonInterfaces.DrawingData.MaterialList materialList);
            /// <summary>
            /// The level with the given id; null when there is none.
            /// </summary>
            void GetLevel(int levelId, out Fensarex.StrakonInterfaces.DrawingData.Level level);
            /// <summary>
            /// Material numbers and volumes come back as two separate out arrays; pair them by
            /// index only after checking both lengths.
            /// </summary>
            void GetCubeModelMaterialVolume(out System.Int32[] materialNumber, out System.Double[] materialVolume);
            /// <summary>
            /// Source and file name select the model; PropertiesBase comes back through out with no
            /// status flag, and GetModelSubObjects follows the same pattern with a SubObjectList.
            /// </summary>
            void GetModelProperties(System.String sourceName,
                                    System.String fileName,
                                    out Fensarex.StrakonInterfaces.DrawingData.PropertiesBase properties);
            void GetModelSubObjects(System.String sourceName,
                                    System.String fileName,
                                    out Fensarex.StrakonInterfaces.CpiXml.SubObjectList subObjects);
            void GetPdfProperties(out Fensarex.StrakonInterfaces.DrawingData.PDFProperties pdfProperties);
            /// <summary>
            /// The polygon is passed by ref with an int result, so the implementation may replace
            /// the caller's polygon as well as returning a number.
            /// </summary>
            System.Int32 EvaluateFhs(ref Fensarex.StrakonInterfaces.Geometry2D.Polygon2D coords);
            void ShowCurrentHelp();
            bool IsTestVersion();
            bool IsStudentVersion();
            void AdditionalActionBarEvents(System.Int32 action);
            System.IntPtr GetHwnd();
            /// <summary>
            /// GetHwndByScreenNumber and GetScreenNumberByHwnd take and return opposite types,
            /// mapping between an int and an IntPtr window handle.
            /// </summary>
            System.IntPtr GetHwndByScreenNumber(System.Int32 number);
            System.Int32 GetScreenNumberByHwnd(System.IntPtr hwnd);
            bool IsCommandAllowed(System.Int32 commandNumber);
            System.String GetInputUnit();
            System.String GetLengthUnit(System.Int32 idim);
            void ShowSegmentInfo(System.Int32 segment);
            System.String GetStrakonTempPath(System.String path);
            /// <summary>
            /// The path is ref, so on return the caller's variable holds whatever form the
            /// implementation left; the bool result comes separately.
            /// </summary>
            bool ExpandPath(ref System.String path);
            bool IsStandaloneProject();
            /// <summary>
            /// makeDir is an input flag, and the path comes back through out, assigned on every
            /// normal return. GetSystemPathWithoutResolver has the identical parameter list, so the
            /// compiler cannot tell a call to the wrong one.
            /// </summary>
            bool GetSystemPath(System.Boolean makeDir,
                       			       System.String entryName,
                       			       System.String fileName,
                       			       out System.String path);
	         bool GetSystemPathWithoutResolver(System.Boolean makeDir,
                       			                         System.String entryName,
                       			                         System.String fileName,
                       			                         out System.String path);
			   System.String GetSystemSynonym(System.String entryName);
	         System.String GetSystemPathFromSynonym(System.String entryName,
                                                System.String synName);
	         /// <summary>
	         /// name and path both come back as out strings, assigned even when the result is
	         /// false.
	         /// </summary>
	         bool GetSystemPathAndCurrentSynonym(System.String entryName, 
                                        out System.String name,
                                        out System.String path);
	         /// <summary>
	         /// Returns names and paths as separate out arrays plus an active index, and
	         /// SetAllSynonyms takes the same three values by value, so a read, edit and write-back
	         /// round trip can pass them straight through.
	         /// </summary>
	         int GetAllSynonyms(System.String entryName,
                                   out System.String[] names,
                                   out System.String[] paths,
                                   out System.Int32 activeIndex);
		   void SetAllSynonyms(System.String entryName,
                                  System.String[] names,
                                  System.String[] paths,
                                  System.Int32 activeIndex);
	         int OpenAllSystemSynonyms(System.String name);
	         int SaveAllSystemSynonyms(System.String name);
	       System.String GetSystemSynonymAlternatePath(System.String entryName);
	       void SetSystemSynonymAlternatePath(System.String entryName,
		                                            System.String name);
		       System.String GetSystemSynonymDescription(System.String entryName);
		       System.String GetStandardSetFile();
		       System.String GetListTemplateFile(System.String entryName,
		                                         System.String defaultName);
	        System.String GetScheduleExportFile(System.String entryName,
		                                    System.String defaultName);
	        /// <summary>
	        /// path is ref, so the dialog can hand back a changed path in the caller's variable.
	        /// </summary>
	        bool ShowDxfDwgSettingsDialog(ref System.String path,
                                 	            System.Int32 dxf1Dwg2);

	        bool ShowPdfSettingsDialog(System.String chapter);
       	void OnNonModalDialogClosed();
	       void SendStrakonEvent(System.Int32 eventNumber);
	        /// <summary>
	        /// chapterNumber is ref, so the caller's value is read and may be replaced;
	        /// moduleNumber is input only.
	        /// </summary>
	        void ShowPrinterDialog(ref System.Int32 chapterNumber,
	                               System.Int32 moduleNumber);
       void ShowEbenenDialog(System.Int32 planNr, out System.Int32 erg);
	      /// <summary>
	      /// SoftLock takes a file name and a purpose, while SoftUnlock takes only the file name,
	      /// so unlocking is keyed by the name alone; GetSoftLock returns an int and the locker's
	      /// name through out.
	      /// </summary>
	      bool SoftLock(System.String fileName,
	                    System.String filePurpose);
	      bool SoftUnlock(System.String fileName);
		   int GetSoftLock(System.String fileName,
		                   out System.String lockerName);
	     /// <summary>
	     /// Volume and weight are ref, so the implementation may read and rewrite both in the
	     /// caller's variables.
	     /// </summary>
	     void SetDrawingDataVolumeAndWeight(ref System.Double volume,
                                       ref System.Double weight);
     	Fensarex.StrakonInterfaces.DrawingData.LayerList GetLayerList();
        int[] GetLayerUsed();
     	/// <summary>
     	/// The out actual is assigned alongside the returned group names; the signature does not
     	/// say whether it indexes that array.
     	/// </summary>
     	System.String[] GetLayerGroups(System.Int32 planNr, out System.Int32 actual);
     	/// <summary>
     	/// The list is ref and paired with a refresh flag, so whatever the implementation leaves in
     	/// the list is what the caller holds afterwards.
     	/// </summary>
     	void UpdateLayerList(ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList,
                      				  System.Boolean refresh);
     	/// <summary>
     	/// The layer group and set members here take the LayerList by ref wherever they take one,
     	/// so each call may rewrite the caller's list; RemoveLayerGroup, ShowLayerAdminDialog and
     	/// CopyLayerSet take none.
     	/// </summary>
     	void ChangeLayerGroup(System.Int32 planNr,
                       				 System.String layerGroupName,
                       				 ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList);
     	void SetLayerGroup(System.String layerGroupName,
                    				 ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList);
     	void RemoveLayerGroup(System.String layerGroupName);
     	void ShowLayerAdminDialog();
     	void OpenLayerSet(System.String layerSetName,
                       			 ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList);
     	void SaveLayerSet(System.String layerSetName,
                       			 ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList);

     	void CopyLayerSet(System.String sourceName, System.String targetName);

     	/// <summary>
     	/// defaulLayer is spelled as it stands; the list returned here has the same type that
     	/// SetElementSpecificAssignments takes by ref two members below.
     	/// </summary>
     	Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList GetElementSpecificAssignments(System.Int32 type, System.Int32 defaulLayer);
     	Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItem GetElementSpecificAssignmentDefault(System.Int32 type, System.Int32 defaulLayer);
    		void SetElementSpecificAssignments(System.Int32 type, ref Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList items);
    		/// <summary>
    		/// The ForSet members from here mirror the layer members above but add a leading
    		/// layerSetName argument; the list is still passed by ref.
    		/// </summary>
    		int GetLayerListForSet(System.String layerSetName,
                          					 ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList);
    		int SetLayerListForSet(System.String layerSetName,
                          					 ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList);
    		System.String[] GetLayerGroupsForSet(System.String layerSetName,
                                                     out System.Int32 actual);
    		void SetLayerGroupForSet(System.String layerSetName,
                              		     	   System.String layerGroupName,
                              			     	ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList);
    		void RemoveLayerGroupForSet(System.String layerSetName,
                                	  System.String layerGroupName);
    		void ChangeLayerGroupForSet(System.String layerSetName,
                                  	  System.String layerGroupName,
                                  	  ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList);
    		Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList GetElementSpecificAssignmentsForSet(System.String layerSetName, System.Int32 type, System.Int32 defaulLayer);
    		void SetElementSpecificAssignmentsForSet(System.String layerSetName, System.Int32 type, ref Fensarex.StrakonInterfaces.DialogConfiguration.SpecificAssignmentItemList items);
    		/// <summary>
    		/// layerNumbers and specifics come back as separate out arrays and go in the same shape
    		/// to SetElementAssignmentForSet, so a round trip can pass both straight through.
    		/// </summary>
    		void GetElementAssignmentForSet(System.String layerSetName,
                                	  out System.Int32[] layerNumbers, out System.Int32[] specifics);
    		void SetElementAssignmentForSet(System.String layerSetName, 
                                	  System.Int32[] layerNumbers, System.Int32[] specifics);
    
    
    
    // Printer-plotting-menu
    		Fensarex.StrakonInterfaces.DrawingData.LayerList GetLayerListForPrint(System.Int32 index);
    		/// <summary>
    		/// Print layer lists are keyed by an int index; the setter takes the list by ref, so
    		/// the caller's list may be changed by the call.
    		/// </summary>
    		void SetLayerListForPrint(System.Int32 index,
                                    		ref Fensarex.StrakonInterfaces.DrawingData.LayerList layerList);
      /// <summary>
      /// Four out strings are assigned on every normal return, so a false result still leaves them
      /// set.
      /// </summary>
      bool GetStrakonVersion(out System.String version, 
                             out System.String copyright,
                             out System.String module,
                             out System.String revision);
      bool FastplotToWmf(System.String name, out System.String pathToMetafile);
      /// <summary>
      /// The PNG variant adds the requested pixel size as two ints; FastplotToPngCustomName puts a
      /// customName in front and otherwise has the same shape.
      /// </summary>
      bool FastplotToPng(System.String name, out System.String pathToPng,
                         System.Int32 xSize, System.Int32 ySize);
      bool FastplotToPngCustomName(System.String customName, System.String name, out System.String pathToPng,
                         System.Int32 xSize, System.Int32 ySize);
      /// <summary>
      /// mode is input only; length and angle come back as out doubles, assigned even when false is
      /// returned.
      /// </summary>
      bool GetElementLength(System.Int32 mode, out System.Double length,
                            out System.Double angle);
        Int32 GetDrawingBackground();
      System.String ExpandPlaceholderString(System.String str);
      /// <summary>
      /// path is ref, so the caller's variable may come back changed; useCache is a plain input
      /// flag, and InvalidateAdminEntryCache takes the same int type argument.
      /// </summary>
      Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntryList GetAdminEntryList(System.Int32 type, ref System.String path, System.Boolean useCache);
      /// <summary>
      /// The entry-level members below take the AdminEntry by ref, so any change the implementation
      /// makes during delete, change, rename or read is visible in the caller's item.
      /// </summary>
      System.Boolean DelAdminEntry(System.Int32 type, System.String path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item);
      System.Boolean ChangeAdminEntry(System.Int32 type,
                         System.String path,
                         ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item);
      /// <summary>
      /// Copies use separate source and target paths and pass the whole list by ref.
      /// </summary>
      System.Boolean CopyAdminEntries(System.Int32 type, System.String pathSource,
                         System.String pathTarget,
                         ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntryList items);
      System.Boolean RenameAdminEntry(System.Int32 type, System.String path, System.String newName, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item);
      System.Boolean ReadAdminEntry(System.String path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item);
      void UpdateAdminEntryFileDate(System.Int32 type, 
                                    System.String path);
      void UpdateAdminEntryFileDateAndDescription(System.Int32 type, 
                                                  System.String path,
                                                  System.String description);
      void SaveAsAdminEntry(System.String fileSource, System.String fileTarget);
      Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry GetAdminUserCatalog(System.String path);
      void SetAdminUserCatalog(System.String path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item);
      System.Boolean GetAdminEntryPicture(System.String path, System.String name);
      /// <summary>
      /// editorPointer is an opaque handle passed by value, and the entry goes by ref.
      /// </summary>
      bool FillAdminEntry3dView(System.IntPtr editorPointer, Int32 type, System.String path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item);
      System.Boolean EditAdminEntry(System.Int32 type, System.String path, ref Fensarex.StrakonInterfaces.DialogConfiguration.AdminEntry item);
      void InvalidateAdminEntryCache(System.Int32 type);
      void ShowReportAreaSettingsDialog();
      void ShowPartTypeAdministrationDialog(ref System.Int32 selected, out System.String name);
      /// <summary>
      /// The selection is a ref int array, which the implementation can replace wholesale; callers
      /// holding another reference to the old array will not see the new one.
      /// </summary>
      bool ShowPartTypeAdministrationMultiDialog(ref System.Int32[] selected, out System.String[] names);
      void GetPartType(System.Int32 selected, out System.String partType, out System.String partTypeDescription);
      System.Boolean GetPartTypeList(out Fensarex.StrakonInterfaces.DrawingData.PartTypeList partTypeList);
      /// <summary>
      /// The list is ref, so the implementation may update the caller's part type list in place or
      /// replace it.
      /// </summary>
      void SetPartTypeIfcImportClasses(
        ref Fensarex.StrakonInterfaces.DrawingData.PartTypeList partTypeList);
      void ShowAdditionalElementText(System.Int32 type, ref System.String text);
      void ShowSymbolAdministrationDialog(System.Boolean selection, ref System.String name);
      void ShowLatticeGirderAdministrationDialog(System.Int32 elementType);
      void ShowReinforcementDegreeAdministrationDialog(System.Int32 elementType);
      /// <summary>
      /// names and index are separate out arrays, both assigned on every normal return.
      /// </summary>
      void GetSlabDescriptions(out System.String[] names, out System.Int32[] index);
      void ShowPrefabElementOutputDeviceDialog(System.Int32 elementType);
      void SetPublishPdfAndDxfSettings(System.String name);
      /// <summary>
      /// Takes only a name and returns void, so no settings can come back to the caller through the
      /// signature; any effect lands on state held by the implementation.
      /// </summary>
      void GetPublishPdfAndDxfSettings(System.String name);
      /// <summary>
      /// Uses the same selection pattern as ShowPartTypeAdministrationDialog: a ref int read and
      /// possibly replaced, plus an out name.
      /// </summary>
      void ShowPreStressDialog(ref System.Int32 selected, out System.String name);
      void GetPreStress(System.Int32 selected, out System.String name);
      System.Boolean GetPreStressList(out System.String[] names, out System.Int32[] ids);
      /// <summary>
      /// Like GetPublishPdfAndDxfSettings, this getter returns void with inputs only, so nothing
      /// reaches the caller through its parameters.
      /// </summary>
      void GetPrefabSettings(System.Int32 elementType, System.String name);
      void SetPrefabSettings(System.Int32 elementType, System.String name);
      /// <summary>
      /// layoutName is ref in both members, so it carries the current value in and any changed one
      /// out; only SelectExcelfeedLayout returns a result.
      /// </summary>
      void GetExcelfeedLayout(System.String entryName, ref String layoutName);
      System.Boolean SelectExcelfeedLayout(System.String entryName, ref String layoutName);
      /// <summary>
      /// Each mask getter returns one field's data by field number, and a setter below takes that
      /// type by ref plus the same number, so a field is edited by getting, modifying and setting
      /// with matching numbers.
      /// </summary>
      Fensarex.StrakonInterfaces.DialogConfiguration.IntegerBox GetMaskIntegerBoxData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.FloatBox GetMaskFloatBoxData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.Label GetMaskLabelData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.RadioButton GetMaskRadioButtonData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.CheckBox GetMaskCheckBoxData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.Mask GetMaskMaskData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.ImageButton GetMaskImageButtonData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.Border GetMaskBorderData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.Button GetMaskButtonData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.InputList GetMaskInputListData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.ImageWindow GetMaskImageWindowData(System.Int32 fieldNumber);
      Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock GetMaskButtonBlockData(System.Int32 fieldNumber);
      /// <summary>
      /// Uses the int keyword instead of System.Int32; both name the same type, so it behaves like
      /// the other getters.
      /// </summary>
      Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar GetMaskScrollBarData(int fieldNumber);
      /// <summary>
      /// The setters put the value first and the field number last; passing by ref means the
      /// caller's value may be changed by the call.
      /// </summary>
      void SetMaskIntegerBoxData(ref Fensarex.StrakonInterfaces.DialogConfiguration.IntegerBox iBox, System.Int32 fieldNumber);
      void SetMaskFloatBoxData(ref Fensarex.StrakonInterfaces.DialogConfiguration.FloatBox fBox, System.Int32 fieldNumber);
      void SetMaskLabelData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Label label, System.Int32 fieldNumber);
      void SetMaskRadioButtonData(ref Fensarex.StrakonInterfaces.DialogConfiguration.RadioButton rButton, System.Int32 fieldNumber);
      void SetMaskCheckBoxData(ref Fensarex.StrakonInterfaces.DialogConfiguration.CheckBox cBox, System.Int32 fieldNumber);
      void SetMaskMaskData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Mask mask, System.Int32 fieldNumber);
      void SetMaskImageButtonData(ref Fensarex.StrakonInterfaces.DialogConfiguration.ImageButton iButton, System.Int32 fieldNumber);
      void SetMaskBorderData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Border border, System.Int32 fieldNumber);
      void SetMaskButtonData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Button button, System.Int32 fieldNumber);
      void SetMaskInputListData(ref Fensarex.StrakonInterfaces.DialogConfiguration.InputList list, System.Int32 fieldNumber);
      void SetMaskImageWindowData(ref Fensarex.StrakonInterfaces.DialogConfiguration.ImageWindow iwin, System.Int32 fieldNumber);
      void SetMaskButtonBlockData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Buttonblock bblock, System.Int32 fieldNumber);
      void SetMaskScrollBarData(ref Fensarex.StrakonInterfaces.DialogConfiguration.Scrollbar sbar, System.Int32 fieldNumber);
      /// <summary>
      /// The WithIdent variants take the data by ref and return a bool; the caller's data goes in
      /// and may come back changed.
      /// </summary>
      System.Boolean GetElementDataWithIdent(ref Fensarex.StrakonInterfaces.DialogConfiguration.ElementData elementData);
      System.Boolean GetTextDataWithIdent(ref Fensarex.StrakonInterfaces.DialogConfiguration.TextData textData);
      void GetBookNames(out System.String[] entryNames);
      System.String GetBookDescription(System.Int32 bookNumber);
      void ShowCustomTextsDialog(System.Int32 bookNumber);
      System.String GetCustomText(System.Int32 bookNumber, System.String key);
      /// <summary>
      /// The shape name and the lengths array are inputs only; the total comes back as the return
      /// value.
      /// </summary>
      System.Double GetTotalBendingShapeLength(System.String bendingShape, System.Double[] lengths);
      void ShowPrefabItemGroupsDialog();
      void ShowPrefabItemGroupNamesDialog();
      void GetPrefabItemGroupNames(out System.String[] names, out System.String[] descriptions);
      System.String GetPrefabItemGroupName();
      void InvalidatePenCache();
      void ShowCraneAdminDialog(ref System.String craneName);
      /// <summary>
      /// The table is ref, so the caller's table may be changed by the call; the bool is returned
      /// alongside it.
      /// </summary>
      System.Boolean GetMeshDifferenceTable(System.String fileLocation, ref Fensarex.StrakonInterfaces.DialogConfiguration.Table differenceTable);
      System.Boolean GetDimensionDataWithIdent(ref Fensarex.StrakonInterfaces.DialogConfiguration.GeneralDimensionData generalDimensionData);
      /// <summary>
      /// This plain Get member, like GetDatumLevelData, returns void and works only through the ref
      /// argument, unlike the WithIdent forms that also return a bool.
      /// </summary>
      void GetStraightDimensionData(ref Fensarex.StrakonInterfaces.DialogConfiguration.StraightDimensionData data);
      System.Boolean GetDatumLevelDataWithIdent(ref Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData datumLevelData);
      void GetDatumLevelData(ref Fensarex.StrakonInterfaces.DialogConfiguration.DatumLevelData data);
      void ShowSetDiameterGroupsDialog(System.Int32 diameterGroupType);
      /// <summary>
      /// adminType and name are both ref, so the dialog may change the type as well as the name;
      /// optionFlag is input only.
      /// </summary>
      System.Boolean ShowAdminSelectDialog(ref System.Int32 adminType, System.Int32 optionFlag, ref System.String name);
      System.Boolean SelectShopDrawingDialog(ref System.String workingdir, System.Int32 optionFlag, ref System.String file);
      void ShowAdministrationReadOnly(System.String workingDir);
      /// <summary>
      /// Both lap-length members take the two arrays by ref, so the implementation can change
      /// elements or swap in arrays of other lengths; reread lengths after each call.
      /// </summary>
      void LapLengthCorrectionValueEdited(ref System.Double[] barLengths, ref System.Double[] lapLengths);
      void LapLengthCorrectionButtonClicked(System.Int32 button, ref System.Double[] barLengths, ref System.Double[] lapLengths);
      /// <summary>
      /// Here the three arrays are passed by value with a row and column, so the caller's array
      /// variables stay the same, though elements can still be written.
      /// </summary>
      void LayingAreaCorrectionSelectionChanged(System.Double[] lengths,
                                                System.Double[] ironDistances,
                                                System.Double[] areaDistances,
                                                System.Int32 row,
                                                System.Int32 column);
      /// <summary>
      /// Unlike the selection handler above, all three arrays are ref, so this call may replace
      /// them outright.
      /// </summary>
      void LayingAreaCorrectionEqualizeLengths(ref System.Double[] lengths,
                                               ref System.Double[] ironDistances,
                                               ref System.Double[] areaDistances);
      void LayingAreaCorrectionChangeDirection();
      System.Double GetTtfFactor(System.String fontName);
      /// <summary>
      /// Each calculation here takes a row and writes its result into the ref argument, which the
      /// caller must initialize before the call.
      /// </summary>
      void CalculateIronCount( System.Int32 row, System.Double ironDistance,
                               ref System.Int32 ironCount);  
      void CalculateIronDistance( System.Int32 row, System.Int32 ironCount,
                                  ref System.Double ironDistance);  
      void CalculateRestLength( System.Int32 row, ref System.Double length);  
      /// <summary>
      /// The export translation lists come in Get/Set pairs per kind (lines, pens, fonts, layers),
      /// each keyed by a file path with the list passed by ref, so a Get followed by a Set with the
      /// same path writes back the caller's edits.
      /// </summary>
      void GetDwgExportTranslationFileLinesList(System.String dteFilePath,
                                              ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList linesList);
      void SetDwgExportTranslationFileLinesList(System.String dteFilePath, 
                                          ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLinesList linesList);  
      void GetDwgExportTranslationFilePensList(System.String dteFilePath,
                                    ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList pensList);
      void SetDwgExportTranslationFilePensList(System.String dteFilePath,
                                    ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFilePensList pensList);
     void GetDwgExportTranslationFileFontsList(System.String dteFilePath, 
                                    ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList fontsList);  
     void SetDwgExportTranslationFileFontsList(System.String dteFilePath, 
                                    ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileFontsList fontsList);  
     void GetDwgExportTranslationFileLayersList(System.String dteFilePath, 
                                    ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList layersList);   
     void SetDwgExportTranslationFileLayersList(System.String dteFilePath, 
                                    ref Fensarex.StrakonInterfaces.DxfExportSetting.TranslationFileLayersList layersList);  

     /// <summary>
     /// The import pairs follow the same Get/Set pattern with their own list types keyed by
     /// dtaFilePath, and a defaults pair closes the group.
     /// </summary>
     void GetDwgImportTranslationFileLinesList(System.String dtaFilePath,
                                              ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList linesList);
     void SetDwgImportTranslationFileLinesList(System.String dtaFilePath, 
                                          ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLinesList linesList);  
     void GetDwgImportTranslationFilePensList(System.String dtaFilePath,
                                    ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList pensList);
     void SetDwgImportTranslationFilePensList(System.String dtaFilePath,
                                    ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFilePensList pensList);
    void GetDwgImportTranslationFileFontsList(System.String dtaFilePath, 
                                    ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList fontsList);  
    void SetDwgImportTranslationFileFontsList(System.String dtaFilePath, 
                                    ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileFontsList fontsList);  
    void GetDwgImportTranslationFileLayersList(System.String dtaFilePath, 
                                    ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList layersList);   
    void SetDwgImportTranslationFileLayersList(System.String dtaFilePath, 
                                    ref Fensarex.StrakonInterfaces.DxfImportSetting.ImportTranslationFileLayersList layersList);  
    void GetDwgImportTranslationFileDefaults(System.String dtaFilePath,
                                    ref Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults defaults);
    void SetDwgImportTranslationFileDefaults(System.String dtaFilePath,
                                    ref Fensarex.StrakonInterfaces.DxfImportSetting.TranslationFileDefaults defaults);

    void  GetAutoCadLineTypes(out System.String[] lineTypes);  
    /// <summary>
    /// drawingData is ref, so the caller passes an existing value that the implementation may
    /// overwrite; plantx is an input flag.
    /// </summary>
    void InitDataForNewPlan(ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData, System.Boolean plantx);  
    /// <summary>
    /// Both this member and SetWorkingDirPlanData take workingDir and drawingData by ref, so even
    /// the Set form may change the caller's directory string and data.
    /// </summary>
    bool GetWorkingDirPlanData(ref System.String workingDir, ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData);
    void SetWorkingDirPlanData(ref System.String workingDir, ref Fensarex.StrakonInterfaces.DrawingData.Data drawingData);
    void InitDrawingData(ref Fensarex.StrakonInterfaces.DrawingData.Drawing drawingData);
    /// <summary>
    /// Although these return a directory, they do so through ref rather than out, so the caller
    /// must assign the variable before calling.
    /// </summary>
    void GetWorkingDir(ref System.String workingDir);
    void GetAdminDrawingDir(ref System.String workingDir);
    /// <summary>
    /// The list is ref in both fill members, so the caller supplies the list and may receive it
    /// back changed or replaced.
    /// </summary>
    void FillDrawingList(System.String path,
                         ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList);
    void OpenDbAndFillDrawingList(System.String path,
         ref Fensarex.StrakonInterfaces.DrawingData.DrawingList drawingList);
    bool FillDrawing3dView(System.IntPtr editorPointer, System.String path, System.String name);
    System.Double GetDrawingDbVersion();
	   bool DeleteDrawingLocker(System.String strakodb);
    bool GetIsProjectModelWorkingDir(System.String path);
    void ShowHelpFromCube();
    /// <summary>
    /// width and height are out and assigned on every normal return; both TextData values go by
    /// ref, so either may come back changed.
    /// </summary>
    void RtfExpand(out System.Double width,
                   out System.Double height,
                   ref Fensarex.StrakonInterfaces.DrawingData.TextData textData,
                   ref Fensarex.StrakonInterfaces.DrawingData.TextData textDataExpd);
    void SendQuickBoxEvent();
    void SendLayerBoxEvent();
    void LogGet(System.String loggerName, out System.IntPtr loggerPointer);
    /// <summary>
    /// Each message call takes the pointer from LogGet plus a plain string, while the IsLog members
    /// take only the pointer, so a caller can check the level before formatting a message.
    /// </summary>
    void LogDebug(System.IntPtr loggerPointer, System.String message);
    void LogInfo(System.IntPtr loggerPointer, System.String message);
    void LogError(System.IntPtr loggerPointer, System.String message);
    Boolean IsLogDebugEnabled(System.IntPtr loggerPointer);
    Boolean IsLogInfoEnabled(System.IntPtr loggerPointer);
    Boolean IsLogErrorEnabled(System.IntPtr loggerPointer);
    bool IsDeveloperVersion();
    void GetStrakonExePath(out System.String path, System.String fileName);
    void GetAnnotationTemplateNames(out System.String[] names);
    /// <summary>
    /// The file names come back only through the out array, assigned on every normal return.
    /// </summary>
    void GetFilesWithExtension(System.String path, System.String ext, out System.String[] names);
    bool RunProcess(System.String exe, System.String cmdLine);
    System.String GetDirectory(System.String exe, System.Int32 location, System.Boolean checkPathExists, System.Boolean omitPlatformSuffix);
    /// <summary>
    /// These path getters take no arguments, so each answer depends only on state held by the
    /// implementation.
    /// </summary>
    System.String GetFlexPartsPath();
    System.String GetFlexPartsLibraryPath();
    System.String GetFlexPartsArchivePath();
    System.String GetBuiltInPartsPath();
    System.String GetBuiltInPartsLibraryPath();
    System.String GetBuiltInPartsGroupLibraryPath();
    System.String GetBuiltInPartsArchivePath();
    System.String GetModelReferencesPath();
    System.String GetIfcReferencesPath();
    System.String GetReinforcementLibraryPath();
    System.String GetSpecialMeshesPath();
    System.String GetGroovesPath();
    /// <summary>
    /// Both copy members take a source and target file plus a second source and target pair of
    /// strings; CopyBuiltInPart takes only the file pair.
    /// </summary>
    bool CopyFlexPart(System.String fileSource, System.String fileTarget, System.String konSource, System.String konTarget);
    bool CopyShopDrawing(System.String fileSource, System.String fileTarget, System.String konSource, System.String konTarget);
    bool CopyBuiltInPart(System.String fileSource, System.String fileTarget);
    /// <summary>
    /// Both names are ref, so the implementation may rewrite the source and target names the caller
    /// passed.
    /// </summary>
    bool SaveAsFlexPart(System.Int32 adminType, ref System.String name_source, ref System.String name_target);
    System.String GetAnnotationPoolFile();
    /// <summary>
    /// builtin is ref, so the implementation can write into the caller's variable; the int result
    /// is returned alongside it.
    /// </summary>
    System.Int32 GetBuiltInPartItem(System.String name, System.String alias, ref Fensarex.StrakonInterfaces.BuiltIn.Data builtin);
    void UpdateAllBuiltInPartItems(System.String name, ref Fensarex.StrakonInterfaces.BuiltIn.Data builtin);
    /// <summary>
    /// Old and new positions go in as two arrays, paired by index only if the caller keeps them the
    /// same length; the signature does not enforce that.
    /// </summary>
    void UpdateBuiltInPartItemPositions(
          System.String[] positionsOld, System.String[] positionsNew);
    System.Int32 GetBuiltInPartItemFromPosition(System.String position, ref Fensarex.StrakonInterfaces.BuiltIn.Data builtin);
    System.Int32 GetBuiltInPartItemList(System.Int32 mode, ref Fensarex.StrakonInterfaces.BuiltIn.BuiltInPartList items);
    /// <summary>
    /// The position is ref, so the caller's string is both the input and where the result comes
    /// back.
    /// </summary>
    void GetBuiltInPartItemNextPosition(ref System.String position);
    System.Int32 GetBuiltInPartItemListFromFile(System.String position, ref Fensarex.StrakonInterfaces.BuiltIn.BuiltInPartList items);
    void BuiltInPartItemDeleteInitialized();
    void FlexPartItemDeleteInitialized();
    void ShowFlexPartsDataDialog(System.Int32 i3dtype, System.String[] files, System.String alias);

    void ShowSpecialWireMeshDataDialog(System.String[] files, System.String alias);
    void Invalidate3dViewIcon();
   /// <summary>
   /// Both layer lists are ref, so the call may change the import list as well as the assigned list
   /// the caller passes.
   /// </summary>
   bool ReadLayerAssignmentFromMacroFile(System.String fileName, System.Int32 eltyp,
                                        ref Fensarex.StrakonInterfaces.DrawingData.LayerList importLayers,
                                        ref Fensarex.StrakonInterfaces.DrawingData.LayerList assignedLayers);
   /// <summary>
   /// Set passes the representation by ref and Get returns it by out, so Get assigns it on every
   /// normal return, while the model view is ref in both.
   /// </summary>
   void SetGraphicRepresentation(ref Fensarex.StrakonInterfaces.DrawingData.ModelView modelView, ref Fensarex.StrakonInterfaces.DrawingData.GraphicRepresentation graphicRepr);
   void GetGraphicRepresentation(ref Fensarex.StrakonInterfaces.DrawingData.ModelView modelView, out Fensarex.StrakonInterfaces.DrawingData.GraphicRepresentation graphicRepr);
   void SetAdditionalViewInfo(ref Fensarex.StrakonInterfaces.DrawingData.ModelView modelView, ref Fensarex.StrakonInterfaces.DrawingData.AdditionalViewInfo additionalViewInfo);
   void GetAdditionalViewInfo(ref Fensarex.StrakonInterfaces.DrawingData.ModelView modelView, out Fensarex.StrakonInterfaces.DrawingData.AdditionalViewInfo additionalViewInfo);
   void ShowPartsViewSettingsModelDialog(System.IntPtr editorPointer, System.String[] fileNames);
   void ShowCubeEditPart(System.String fileName);
   void ShowCubeEditSpecialWireMesh(System.String fileName);
   void ShowCubeEditProfile(System.String fileName, System.Int32 mode);
   int ShowCubeNonModal(System.IntPtr editor);
   IntPtr GetBentRodSetList(bool includeTemporary);
   void CubeInsertSketchFromStrakon(System.IntPtr editorPointer);
   /// <summary>
   /// The list returned here can be edited and handed back by ref to UpdatePolygonDataList; draw
   /// and delete address a single item by int number.
   /// </summary>
   PolygonDataList GetPolygonDataList();
   void UpdatePolygonDataList(ref PolygonDataList polyList);
   void DrawPolygonDataItem(int number);
   void DeletePolygonDataItem(int number);
   void DeleteProjectPosition(Int32 type, System.String position);
   IntPtr GetHWNDDrawing();
   bool GetRebarAdminData(out Fensarex.StrakonInterfaces.RebarAdmin.Data rebarAdminData);
   /// <summary>
   /// Every parameter is by value, so no value flows back to the caller through them; only the
   /// object behind editor could be affected.
   /// </summary>
   void GetTexturesAdminData(IntPtr editor, int textureId, String textureImagePath, double textureReflection, double textureWidth); 
   void SetCurrentDrawingStatus();
   /// <summary>
   /// BeforeCubeEditorCreate takes nothing, while AfterCubeEditorCreate receives the editor
   /// pointer, so only the second can refer to a specific editor.
   /// </summary>
   void BeforeCubeEditorCreate();
   void AfterCubeEditorCreate(System.IntPtr editorPointer);
   bool WithoutExternalReference();
   /// <summary>
   /// The five dialog callbacks share one shape: a ref path that may come back changed, an update
   /// flag, and an application pointer given by value.
   /// </summary>
   bool ShowFlexStairStraightDialogCb(ref System.String path, System.Boolean update, System.IntPtr applicationPtr);
   bool ShowFlexStairSingleWinderDialogCb(ref System.String path, System.Boolean update, System.IntPtr applicationPtr);
   bool ShowFlexStairDoubleWinderDialogCb(ref System.String path, System.Boolean update, System.IntPtr applicationPtr);
   bool ShowFlexStairWellDialogCb(ref System.String path, System.Boolean update, System.IntPtr applicationPtr);
   bool ShowRampDialogCb(ref System.String path, System.Boolean update, System.IntPtr applicationPtr);
   /// <summary>
   /// commandId is ref, so the caller must pass an assigned variable, which may come back changed.
   /// </summary>
   void SendCommandToStrakon(ref System.String commandId);
   void CreateMeasurementList(System.String file, System.String[] positions, System.String[] infos);
   /// <summary>
   /// The file names come back through a ref array that the implementation may replace, so the
   /// caller must pass an assigned array variable; null counts as assigned.
   /// </summary>
   void UsedFlexPartsInProject(ref System.String[] fileNames);
   void UsedBuiltInPartsInProject(ref System.String[] fileNames);
   void UsedSpecialMeshesInProject(ref System.String[] fileNames);
   void WritePxml(System.Int32 mode);
   void ReassignDrawings(System.IntPtr reassignmentPtr, ref System.String path);
   /// <summary>
   /// Both checks return an int and pass their arrays by ref; CheckLockedDrawings2 returns paths
   /// and lockers as two arrays, so pair them by index only after checking both lengths.
   /// </summary>
   int CheckLockedDrawings(ref System.String path, System.Boolean showMessage, ref System.String[] messages);
   int CheckLockedDrawings2(System.String workingDir, ref System.String[] paths, ref System.String[] lockers);
   /// <summary>
   /// arbber is ref, so the caller's string goes in and may come back changed.
   /// </summary>
   bool ShowChangeWorkingDirectorySimpleDialog(ref System.String arbber);
   /// <summary>
   /// attrib is out and assigned on every normal return, even when false comes back; data goes by
   /// ref and may also change.
   /// </summary>
   bool GetLineAttrib(out Fensarex.StrakonInterfaces.DrawingData.LineAttrib attrib, System.Int32 lineType, System.Int32 materialIndex, ref Fensarex.StrakonInterfaces.DrawingData.CubeViewData data);
   /// <summary>
   /// maxNumber comes back with the names and numbers and goes in with them to SetMaterialGroups,
   /// so a round trip keeps all three together.
   /// </summary>
   void GetMaterialGroups(out System.String[] names, out System.Int32[] numbers, out System.Int32 maxNumber);
   void SetMaterialGroups(System.String[] names, System.Int32[] numbers, System.Int32 maxNumber);
   /// <summary>
   /// Get and Set both take the data by ref, so even the getter needs an assigned variable from the
   /// caller.
   /// </summary>
   void GetPTSAccessData(ref Fensarex.StrakonInterfaces.ReinforcementData.PTSAccessData accessData);
   void SetPTSAccessData(ref Fensarex.StrakonInterfaces.ReinforcementData.PTSAccessData accessData);
   void ImportVirtualSteelDrawings();
   bool DrawingIsWriteProtected();
   /// <summary>
   /// editorPointer, gentype and path are inputs only; the bool is the only result.
   /// </summary>
   bool DeleteFlexPartGenFile(System.IntPtr editorPointer, System.Int32 gentype, System.String path);
   void SaveQuickBoxIsOpen(System.Boolean isOpen);
   bool IsPreviewVersion();
}
}
