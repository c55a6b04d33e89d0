/*
 * Wraps a set of Strakon_ entry points behind the virtual IStrakon members of Strakon: drawing
 * files and locks, loggers, process and directory lookup, flex and built-in part libraries, layer
 * assignment and model-view settings. Each method takes the same path. String and string-array
 * arguments are copied into an ArrayFromC with ReadFrom and passed by ref to the matching Strakon_
 * function, and text results are read back with DataAsString or DataAsArrayString. Object
 * arguments travel as SharedPtr handles; a null argument is replaced by a temporary empty shared
 * pointer that is afterwards either wrapped in a new managed object or destroyed. The methods here
 * share no fields; logger pointers from LogGet are kept by the caller and passed back in.
 */
using System;
using System.Runtime.InteropServices;


using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.BuiltIn;
using Data = Fensarex.StrakonInterfaces.BuiltIn.Data;

namespace Fensarex.StrakonInterfaces.Implementation
{
	public partial class Strakon : IStrakon
	{
		/// <summary>
		/// Copies both strings into ArrayFromC buffers, passes them with the editor pointer, and
		/// returns the bool from Strakon_fillDrawing3dView.
		/// </summary>
		public virtual bool FillDrawing3dView(IntPtr editorPointer, string path, string name)
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			path_using.ReadFrom(path);
			var name_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			name_using.ReadFrom(name);
			// The result is stored first so that both buffers are disposed only after the call has
			// returned and before the method returns.
			var __retval = Strakon_fillDrawing3dView(editorPointer, ref path_using, ref name_using);
			path_using.Dispose();
			name_using.Dispose();
			return __retval;
		}
		
		public virtual double GetDrawingDbVersion()
		{
			return Strakon_getDrawingDbVersion();
		}
		
		/// <summary>
		/// Sends the strakodb string in the same buffer form and returns whatever bool
		/// Strakon_deleteDrawingLocker reports.
		/// </summary>
		public virtual bool DeleteDrawingLocker(string strakodb)
		{
			var strakodb_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			strakodb_using.ReadFrom(strakodb);
			var __retval = Strakon_deleteDrawingLocker(ref strakodb_using);
			strakodb_using.Dispose();
			return __retval;
		}
		
		/// <summary>
		/// Returns the bool from Strakon_getIsProjectModelWorkingDir for the given path; the path
		/// buffer is disposed after the call.
		/// </summary>
		public virtual bool GetIsProjectModelWorkingDir(string path)
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			path_using.ReadFrom(path);
			var __retval = Strakon_getIsProjectModelWorkingDir(ref path_using);
			path_using.Dispose();
			return __retval;
		}
		
		public virtual void ShowHelpFromCube()
		{
			Strakon_showHelpFromCube();
		}
		
		/// <summary>
		/// width and height start at 0 and are passed by ref, so the caller gets exactly what
		/// Strakon_rtfExpand leaves in them. Each TextData argument is handled on its own. When the
		/// caller passes an object, its SharedPtr is sent and the matching _interop stays
		/// IntPtr.Zero. When the caller passes null, a temporary empty shared pointer is sent in
		/// its place.
		/// </summary>
		public virtual void RtfExpand(out double width, out double height, ref TextData textData, ref TextData textDataExpd)
		{
			double width_interop = default(double);
			double height_interop = default(double);
			var textData_interop = (textData == null) ? TextData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var textDataExpd_interop = (textDataExpd == null) ? TextData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			Strakon_rtfExpand(ref width_interop, ref height_interop, (textData==null) ? textData_interop : textData.SharedPtr, (textDataExpd==null) ? textDataExpd_interop : textDataExpd.SharedPtr);
			width = width_interop;
			height = height_interop;
			// Three outcomes follow. A null argument whose temporary pointer came back non-empty
			// is wrapped in a new TextData and handed to the caller, without being destroyed here.
			// A temporary pointer that is still empty is destroyed. IntPtr.Zero means the caller's
			// own object was used, so nothing is freed. For example, textData null and filled
			// gives a new TextData, while textData given leaves the caller's object in place.
			if(textData == null && !TextData.IsEmptySharedPtr(textData_interop))
			{
				textData = new TextData(textData_interop);
			}
			else
			{
				if(textData_interop != IntPtr.Zero) {
					TextData.DestroySharedPtr(textData_interop);
				}
			}
			// Same three-way handling as above, applied independently to textDataExpd, so one
			// argument can be replaced while the other is left alone.
			if(textDataExpd == null && !TextData.IsEmptySharedPtr(textDataExpd_interop))
			{
				textDataExpd = new TextData(textDataExpd_interop);
			}
			else
			{
				if(textDataExpd_interop != IntPtr.Zero) {
					TextData.DestroySharedPtr(textDataExpd_interop);
				}
			}
		}
		
		public virtual void SendQuickBoxEvent()
		{
			Strakon_sendQuickBoxEvent();
		}
		
		public virtual void SendLayerBoxEvent()
		{
			Strakon_sendLayerBoxEvent();
		}
		
		/// <summary>
		/// loggerPointer_using starts as IntPtr.Zero and is set by Strakon_logGet. The caller keeps
		/// the result and passes it to the LogDebug, LogInfo and LogError methods and the
		/// IsLog*Enabled checks below. The name buffer is disposed before the out value is
		/// assigned.
		/// </summary>
		public virtual void LogGet(string loggerName, out IntPtr loggerPointer)
		{
			var loggerName_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			loggerName_using.ReadFrom(loggerName);
			var loggerPointer_using = default(IntPtr);
			Strakon_logGet(ref loggerName_using, ref loggerPointer_using);
			loggerName_using.Dispose();
			loggerPointer = loggerPointer_using;
		}
		
		/// <summary>
		/// Sends message at debug level to the logger behind loggerPointer; the pointer is passed
		/// through unchanged and the message buffer is disposed after the call.
		/// </summary>
		public virtual void LogDebug(IntPtr loggerPointer, string message)
		{
			var message_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			message_using.ReadFrom(message);
			Strakon_logDebug(loggerPointer, ref message_using);
			message_using.Dispose();
		}
		
		/// <summary>
		/// Same as LogDebug but calls Strakon_logInfo.
		/// </summary>
		public virtual void LogInfo(IntPtr loggerPointer, string message)
		{
			var message_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			message_using.ReadFrom(message);
			Strakon_logInfo(loggerPointer, ref message_using);
			message_using.Dispose();
		}
		
		/// <summary>
		/// Same as LogDebug but calls Strakon_logError.
		/// </summary>
		public virtual void LogError(IntPtr loggerPointer, string message)
		{
			var message_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			message_using.ReadFrom(message);
			Strakon_logError(loggerPointer, ref message_using);
			message_using.Dispose();
		}
		
		/// <summary>
		/// Lets a caller test the debug level before building a message for LogDebug; the pointer
		/// is passed through unchanged.
		/// </summary>
		public virtual bool IsLogDebugEnabled(IntPtr loggerPointer)
		{
			return Strakon_isLogDebugEnabled(loggerPointer);
		}
		
		public virtual bool IsLogInfoEnabled(IntPtr loggerPointer)
		{
			return Strakon_isLogInfoEnabled(loggerPointer);
		}
		
		public virtual bool IsLogErrorEnabled(IntPtr loggerPointer)
		{
			return Strakon_isLogErrorEnabled(loggerPointer);
		}
		
		public virtual bool IsDeveloperVersion()
		{
			return Strakon_isDeveloperVersion();
		}
		
		/// <summary>
		/// Only fileName is read from the caller. path_using starts as an empty buffer that
		/// Strakon_getStrakonExePath fills, and its contents become the out string.
		/// </summary>
		public virtual void GetStrakonExePath(out string path, string fileName)
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			var fileName_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			fileName_using.ReadFrom(fileName);
			Strakon_getStrakonExePath(ref path_using, ref fileName_using);
			path = path_using.DataAsString();
			fileName_using.Dispose();
		}
		
		/// <summary>
		/// The call fills an empty buffer, which DataAsArrayString turns into the returned string
		/// array.
		/// </summary>
		public virtual void GetAnnotationTemplateNames(out string[] names)
		{
			var names_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getAnnotationTemplateNames(ref names_using);
			names = names_using.DataAsArrayString();
		}
		
		/// <summary>
		/// path and ext are sent as input buffers and disposed after the call; names_using is
		/// filled by the call and converted with DataAsArrayString.
		/// </summary>
		public virtual void GetFilesWithExtension(string path, string ext, out string[] names)
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			path_using.ReadFrom(path);
			var ext_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			ext_using.ReadFrom(ext);
			var names_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getFilesWithExtension(ref path_using, ref ext_using, ref names_using);
			path_using.Dispose();
			ext_using.Dispose();
			names = names_using.DataAsArrayString();
		}
		
		/// <summary>
		/// Both exe and cmdLine are passed as buffers, and the bool from Strakon_runProcess is
		/// returned after they are disposed.
		/// </summary>
		public virtual bool RunProcess(string exe, string cmdLine)
		{
			var exe_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			exe_using.ReadFrom(exe);
			var cmdLine_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			cmdLine_using.ReadFrom(cmdLine);
			var __retval = Strakon_runProcess(ref exe_using, ref cmdLine_using);
			exe_using.Dispose();
			cmdLine_using.Dispose();
			return __retval;
		}
		
		/// <summary>
		/// location, checkPathExists and omitPlatformSuffix are passed through unchanged, so their
		/// meaning is set by Strakon_getDirectory. The filled path buffer is converted only after
		/// exe_using has been disposed.
		/// </summary>
		public virtual string GetDirectory(string exe, int location, bool checkPathExists, bool omitPlatformSuffix)
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			var exe_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			exe_using.ReadFrom(exe);
			Strakon_getDirectory(ref path_using, ref exe_using, location, checkPathExists, omitPlatformSuffix);
			exe_using.Dispose();
			return path_using.DataAsString();
		}
		
		/// <summary>
		/// This and each following parameterless path getter, through GetGroovesPath, has one
		/// shape: an empty buffer is filled by its Strakon_ call and returned as a string.
		/// </summary>
		public virtual string GetFlexPartsPath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getFlexPartsPath(ref path_using);
			return path_using.DataAsString();
		}
		
		public virtual string GetFlexPartsLibraryPath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getFlexPartsLibraryPath(ref path_using);
			return path_using.DataAsString();
		}
		
		public virtual string GetFlexPartsArchivePath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getFlexPartsArchivePath(ref path_using);
			return path_using.DataAsString();
		}
		
		public virtual string GetBuiltInPartsPath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getBuiltInPartsPath(ref path_using);
			return path_using.DataAsString();
		}
		
		public virtual string GetBuiltInPartsLibraryPath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getBuiltInPartsLibraryPath(ref path_using);
			return path_using.DataAsString();
		}
		
		public virtual string GetBuiltInPartsGroupLibraryPath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getBuiltInPartsGroupLibraryPath(ref path_using);
			return path_using.DataAsString();
		}
		
		public virtual string GetBuiltInPartsArchivePath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getBuiltInPartsArchivePath(ref path_using);
			return path_using.DataAsString();
		}
		
		/// <summary>
		/// Same empty-buffer pattern as the part-library getters above, for the model references
		/// location.
		/// </summary>
		public virtual string GetModelReferencesPath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getModelReferencesPath(ref path_using);
			return path_using.DataAsString();
		}
		
		public virtual string GetIfcReferencesPath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getIfcReferencesPath(ref path_using);
			return path_using.DataAsString();
		}
		
		public virtual string GetReinforcementLibraryPath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getReinforcementLibraryPath(ref path_using);
			return path_using.DataAsString();
		}
		
		public virtual string GetSpecialMeshesPath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getSpecialMeshesPath(ref path_using);
			return path_using.DataAsString();
		}
		
		public virtual string GetGroovesPath()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getGroovesPath(ref path_using);
			return path_using.DataAsString();
		}
		
		/// <summary>
		/// The four strings go in the order fileSource, fileTarget, konSource, konTarget. Swapping
		/// the file or kon pair would reverse source and target in Strakon_copyFlexPart. All four
		/// buffers are disposed before the bool result is returned.
		/// </summary>
		public virtual bool CopyFlexPart(string fileSource, string fileTarget, string konSource, string konTarget)
		{
			var fileSource_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			fileSource_using.ReadFrom(fileSource);
			var fileTarget_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			fileTarget_using.ReadFrom(fileTarget);
			var konSource_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			konSource_using.ReadFrom(konSource);
			var konTarget_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			konTarget_using.ReadFrom(konTarget);
			var __retval = Strakon_copyFlexPart(ref fileSource_using, ref fileTarget_using, ref konSource_using, ref konTarget_using);
			fileSource_using.Dispose();
			fileTarget_using.Dispose();
			konSource_using.Dispose();
			konTarget_using.Dispose();
			return __retval;
		}
		
		/// <summary>
		/// Same four-buffer pattern as CopyFlexPart, but calls Strakon_copyShopDrawing.
		/// </summary>
		public virtual bool CopyShopDrawing(string fileSource, string fileTarget, string konSource, string konTarget)
		{
			var fileSource_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			fileSource_using.ReadFrom(fileSource);
			var fileTarget_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			fileTarget_using.ReadFrom(fileTarget);
			var konSource_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			konSource_using.ReadFrom(konSource);
			var konTarget_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			konTarget_using.ReadFrom(konTarget);
			var __retval = Strakon_copyShopDrawing(ref fileSource_using, ref fileTarget_using, ref konSource_using, ref konTarget_using);
			fileSource_using.Dispose();
			fileTarget_using.Dispose();
			konSource_using.Dispose();
			konTarget_using.Dispose();
			return __retval;
		}
		
		/// <summary>
		/// Two-buffer variant with only the file source and target.
		/// </summary>
		public virtual bool CopyBuiltInPart(string fileSource, string fileTarget)
		{
			var fileSource_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			fileSource_using.ReadFrom(fileSource);
			var fileTarget_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			fileTarget_using.ReadFrom(fileTarget);
			var __retval = Strakon_copyBuiltInPart(ref fileSource_using, ref fileTarget_using);
			fileSource_using.Dispose();
			fileTarget_using.Dispose();
			return __retval;
		}
		
		/// <summary>
		/// Both names are sent in and then overwritten with the buffer contents after the call, so
		/// the caller sees any change Strakon_saveAsFlexPart makes to either one. adminType is
		/// passed through unchanged.
		/// </summary>
		public virtual bool SaveAsFlexPart(int adminType, ref string name_source, ref string name_target)
		{
			var name_source_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			name_source_using.ReadFrom(name_source);
			var name_target_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			name_target_using.ReadFrom(name_target);
			var __retval = Strakon_saveAsFlexPart(adminType, ref name_source_using, ref name_target_using);
			name_source = name_source_using.DataAsString();
			name_target = name_target_using.DataAsString();
			return __retval;
		}
		
		public virtual string GetAnnotationPoolFile()
		{
			var path_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			Strakon_getAnnotationPoolFile(ref path_using);
			return path_using.DataAsString();
		}
		
		/// <summary>
		/// name and alias are sent as buffers and the int from Strakon_getBuiltInPartItem is
		/// returned. builtin follows the shared-pointer rule from RtfExpand. A null argument may
		/// come back as a new Data if the call filled the temporary pointer. A non-null argument is
		/// sent by its SharedPtr and is not replaced.
		/// </summary>
		public virtual int GetBuiltInPartItem(string name, string alias, ref Data builtin)
		{
			var name_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			name_using.ReadFrom(name);
			var alias_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			alias_using.ReadFrom(alias);
			var builtin_interop = (builtin == null) ? Data.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var __retval = Strakon_getBuiltInPartItem(ref name_using, ref alias_using, (builtin==null) ? builtin_interop : builtin.SharedPtr);
			name_using.Dispose();
			alias_using.Dispose();
			if(builtin == null && !Data.IsEmptySharedPtr(builtin_interop))
			{
				builtin = new Data(builtin_interop);
			}
			else
			{
				if(builtin_interop != IntPtr.Zero) {
					Data.DestroySharedPtr(builtin_interop);
				}
			}
			return __retval;
		}
		
		/// <summary>
		/// Sends name and the builtin handle, using a temporary empty pointer when builtin is null.
		/// The handle is wrapped or destroyed afterwards as in GetBuiltInPartItem.
		/// </summary>
		public virtual void UpdateAllBuiltInPartItems(string name, ref Data builtin)
		{
			var name_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			name_using.ReadFrom(name);
			var builtin_interop = (builtin == null) ? Data.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			Strakon_updateAllBuiltInPartItems(ref name_using, (builtin==null) ? builtin_interop : builtin.SharedPtr);
			name_using.Dispose();
			if(builtin == null && !Data.IsEmptySharedPtr(builtin_interop))
			{
				builtin = new Data(builtin_interop);
			}
			else
			{
				if(builtin_interop != IntPtr.Zero) {
					Data.DestroySharedPtr(builtin_interop);
				}
			}
		}
		
		/// <summary>
		/// Both position arrays are copied with the string[] form of ReadFrom and passed as two
		/// separate buffers. Any pairing between old and new entries is left to
		/// Strakon_updateBuiltInPartItemPositions.
		/// </summary>
		public virtual void UpdateBuiltInPartItemPositions(string[] positionsOld, string[] positionsNew)
		{
			var positionsOld_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			positionsOld_using.ReadFrom(positionsOld);
			var positionsNew_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			positionsNew_using.ReadFrom(positionsNew);
			Strakon_updateBuiltInPartItemPositions(ref positionsOld_using, ref positionsNew_using);
			positionsOld_using.Dispose();
			positionsNew_using.Dispose();
		}
		
		/// <summary>
		/// Looks up by position instead of name and alias. The builtin handle is treated as in
		/// GetBuiltInPartItem, and the int result is returned after cleanup.
		/// </summary>
		public virtual int GetBuiltInPartItemFromPosition(string position, ref Data builtin)
		{
			var position_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			position_using.ReadFrom(position);
			var builtin_interop = (builtin == null) ? Data.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var __retval = Strakon_getBuiltInPartItemFromPosition(ref position_using, (builtin==null) ? builtin_interop : builtin.SharedPtr);
			position_using.Dispose();
			if(builtin == null && !Data.IsEmptySharedPtr(builtin_interop))
			{
				builtin = new Data(builtin_interop);
			}
			else
			{
				if(builtin_interop != IntPtr.Zero) {
					Data.DestroySharedPtr(builtin_interop);
				}
			}
			return __retval;
		}
		
		/// <summary>
		/// mode is passed through unchanged. A null items argument is replaced by a temporary
		/// BuiltInPartList pointer, which becomes a new BuiltInPartList only if the call left it
		/// non-empty; otherwise the temporary is destroyed.
		/// </summary>
		public virtual int GetBuiltInPartItemList(int mode, ref BuiltInPartList items)
		{
			var items_interop = (items == null) ? BuiltInPartList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var __retval = Strakon_getBuiltInPartItemList(mode, (items==null) ? items_interop : items.SharedPtr);
			if(items == null && !BuiltInPartList.IsEmptySharedPtr(items_interop))
			{
				items = new BuiltInPartList(items_interop);
			}
			else
			{
				if(items_interop != IntPtr.Zero) {
					BuiltInPartList.DestroySharedPtr(items_interop);
				}
			}
			return __retval;
		}
		
		/// <summary>
		/// position is both input and output. The current text is sent, and the buffer contents
		/// after Strakon_getBuiltInPartItemNextPosition replace it.
		/// </summary>
		public virtual void GetBuiltInPartItemNextPosition(ref string position)
		{
			var position_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			position_using.ReadFrom(position);
			Strakon_getBuiltInPartItemNextPosition(ref position_using);
			position = position_using.DataAsString();
		}
		
		/// <summary>
		/// Combines a position buffer with the BuiltInPartList handle rule from
		/// GetBuiltInPartItemList; the position buffer is disposed before the list is wrapped or
		/// freed.
		/// </summary>
		public virtual int GetBuiltInPartItemListFromFile(string position, ref BuiltInPartList items)
		{
			var position_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			position_using.ReadFrom(position);
			var items_interop = (items == null) ? BuiltInPartList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var __retval = Strakon_getBuiltInPartItemListFromFile(ref position_using, (items==null) ? items_interop : items.SharedPtr);
			position_using.Dispose();
			if(items == null && !BuiltInPartList.IsEmptySharedPtr(items_interop))
			{
				items = new BuiltInPartList(items_interop);
			}
			else
			{
				if(items_interop != IntPtr.Zero) {
					BuiltInPartList.DestroySharedPtr(items_interop);
				}
			}
			return __retval;
		}
		
		/// <summary>
		/// Calls Strakon_builtInPartItemDeleteInitialized with no arguments; no result comes back.
		/// </summary>
		public virtual void BuiltInPartItemDeleteInitialized()
		{
			Strakon_builtInPartItemDeleteInitialized();
		}
		
		/// <summary>
		/// Calls Strakon_flexPartItemDeleteInitialized with no arguments; no result comes back.
		/// </summary>
		public virtual void FlexPartItemDeleteInitialized()
		{
			Strakon_flexPartItemDeleteInitialized();
		}
		
		/// <summary>
		/// i3dtype is passed through unchanged, files uses the string[] buffer form and alias the
		/// string form; both buffers are disposed after the dialog call returns.
		/// </summary>
		public virtual void ShowFlexPartsDataDialog(int i3dtype, string[] files, string alias)
		{
			var files_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			files_using.ReadFrom(files);
			var alias_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			alias_using.ReadFrom(alias);
			Strakon_showFlexPartsDataDialog(i3dtype, ref files_using, ref alias_using);
			files_using.Dispose();
			alias_using.Dispose();
		}
		
		/// <summary>
		/// Same as ShowFlexPartsDataDialog but with no type argument and a call to
		/// Strakon_showSpecialWireMeshDataDialog.
		/// </summary>
		public virtual void ShowSpecialWireMeshDataDialog(string[] files, string alias)
		{
			var files_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			files_using.ReadFrom(files);
			var alias_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			alias_using.ReadFrom(alias);
			Strakon_showSpecialWireMeshDataDialog(ref files_using, ref alias_using);
			files_using.Dispose();
			alias_using.Dispose();
		}
		
		public virtual void Invalidate3dViewIcon()
		{
			Strakon_invalidate3dViewIcon();
		}
		
		/// <summary>
		/// Two LayerList handles are handled independently under the null-means-temporary rule. For
		/// example, with importLayers null and assignedLayers given, only importLayers can be
		/// replaced by a new LayerList. assignedLayers keeps the caller's object, and its _interop
		/// stays IntPtr.Zero so nothing is destroyed for it. The bool result is returned after both
		/// are resolved.
		/// </summary>
		public virtual bool ReadLayerAssignmentFromMacroFile(string fileName, int eltyp, ref LayerList importLayers, ref LayerList assignedLayers)
		{
			var fileName_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			fileName_using.ReadFrom(fileName);
			var importLayers_interop = (importLayers == null) ? LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var assignedLayers_interop = (assignedLayers == null) ? LayerList.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var __retval = Strakon_readLayerAssignmentFromMacroFile(ref fileName_using, eltyp, (importLayers==null) ? importLayers_interop : importLayers.SharedPtr, (assignedLayers==null) ? assignedLayers_interop : assignedLayers.SharedPtr);
			fileName_using.Dispose();
			if(importLayers == null && !LayerList.IsEmptySharedPtr(importLayers_interop))
			{
				importLayers = new LayerList(importLayers_interop);
			}
			else
			{
				if(importLayers_interop != IntPtr.Zero) {
					LayerList.DestroySharedPtr(importLayers_interop);
				}
			}
			if(assignedLayers == null && !LayerList.IsEmptySharedPtr(assignedLayers_interop))
			{
				assignedLayers = new LayerList(assignedLayers_interop);
			}
			else
			{
				if(assignedLayers_interop != IntPtr.Zero) {
					LayerList.DestroySharedPtr(assignedLayers_interop);
				}
			}
			return __retval;
		}
		
		/// <summary>
		/// Both modelView and graphicRepr are sent as shared pointers. Either one, if null, gets a
		/// temporary that is wrapped or destroyed afterwards as in RtfExpand.
		/// </summary>
		public virtual void SetGraphicRepresentation(ref ModelView modelView, ref GraphicRepresentation graphicRepr)
		{
			var modelView_interop = (modelView == null) ? ModelView.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var graphicRepr_interop = (graphicRepr == null) ? GraphicRepresentation.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			Strakon_setGraphicRepresentation((modelView==null) ? modelView_interop : modelView.SharedPtr, (graphicRepr==null) ? graphicRepr_interop : graphicRepr.SharedPtr);
			if(modelView == null && !ModelView.IsEmptySharedPtr(modelView_interop))
			{
				modelView = new ModelView(modelView_interop);
			}
			else
			{
				if(modelView_interop != IntPtr.Zero) {
					ModelView.DestroySharedPtr(modelView_interop);
				}
			}
			if(graphicRepr == null && !GraphicRepresentation.IsEmptySharedPtr(graphicRepr_interop))
			{
				graphicRepr = new GraphicRepresentation(graphicRepr_interop);
			}
			else
			{
				if(graphicRepr_interop != IntPtr.Zero) {
					GraphicRepresentation.DestroySharedPtr(graphicRepr_interop);
				}
			}
		}
		
		/// <summary>
		/// modelView follows the usual null-means-temporary rule. graphicRepr differs: a new
		/// GraphicRepresentation is always created before the call, its SharedPtr is handed to
		/// Strakon_getGraphicRepresentation to fill, and that object is returned as the out value
		/// whether or not anything was written.
		/// </summary>
		public virtual void GetGraphicRepresentation(ref ModelView modelView, out GraphicRepresentation graphicRepr)
		{
			var modelView_interop = (modelView == null) ? ModelView.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var graphicRepr_interop = new GraphicRepresentation();
			Strakon_getGraphicRepresentation((modelView==null) ? modelView_interop : modelView.SharedPtr, graphicRepr_interop.SharedPtr);
			if(modelView == null && !ModelView.IsEmptySharedPtr(modelView_interop))
			{
				modelView = new ModelView(modelView_interop);
			}
			else
			{
				if(modelView_interop != IntPtr.Zero) {
					ModelView.DestroySharedPtr(modelView_interop);
				}
			}
			graphicRepr = graphicRepr_interop;
		}
		
		/// <summary>
		/// Setter counterpart of GetAdditionalViewInfo, with the same per-argument wrap-or-destroy
		/// handling of the modelView and additionalViewInfo pointers.
		/// </summary>
		public virtual void SetAdditionalViewInfo(ref ModelView modelView, ref AdditionalViewInfo additionalViewInfo)
		{
			var modelView_interop = (modelView == null) ? ModelView.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var additionalViewInfo_interop = (additionalViewInfo == null) ? AdditionalViewInfo.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			Strakon_setAdditionalViewInfo((modelView==null) ? modelView_interop : modelView.SharedPtr, (additionalViewInfo==null) ? additionalViewInfo_interop : additionalViewInfo.SharedPtr);
			if(modelView == null && !ModelView.IsEmptySharedPtr(modelView_interop))
			{
				modelView = new ModelView(modelView_interop);
			}
			else
			{
				if(modelView_interop != IntPtr.Zero) {
					ModelView.DestroySharedPtr(modelView_interop);
				}
			}
			if(additionalViewInfo == null && !AdditionalViewInfo.IsEmptySharedPtr(additionalViewInfo_interop))
			{
				additionalViewInfo = new AdditionalViewInfo(additionalViewInfo_interop);
			}
			else
			{
				if(additionalViewInfo_interop != IntPtr.Zero) {
					AdditionalViewInfo.DestroySharedPtr(additionalViewInfo_interop);
				}
			}
		}
		
		/// <summary>
		/// As in GetGraphicRepresentation, the out AdditionalViewInfo is a fresh object created
		/// before the call and filled through its SharedPtr. modelView may be replaced only when it
		/// was null and came back non-empty.
		/// </summary>
		public virtual void GetAdditionalViewInfo(ref ModelView modelView, out AdditionalViewInfo additionalViewInfo)
		{
			var modelView_interop = (modelView == null) ? ModelView.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
			var additionalViewInfo_interop = new AdditionalViewInfo();
			Strakon_getAdditionalViewInfo((modelView==null) ? modelView_interop : modelView.SharedPtr, additionalViewInfo_interop.SharedPtr);
			if(modelView == null && !ModelView.IsEmptySharedPtr(modelView_interop))
			{
				modelView = new ModelView(modelView_interop);
			}
			else
			{
				if(modelView_interop != IntPtr.Zero) {
					ModelView.DestroySharedPtr(modelView_interop);
				}
			}
			additionalViewInfo = additionalViewInfo_interop;
		}
		
		/// <summary>
		/// The editor pointer is passed through unchanged with the file names copied as a string
		/// array; the buffer is disposed after the dialog call returns.
		/// </summary>
		public virtual void ShowPartsViewSettingsModelDialog(IntPtr editorPointer, string[] fileNames)
		{
			var fileNames_using = new Fensarex.StrakonInterfaces.Core.ArrayFromC(0);
			fileNames_using.ReadFrom(fileNames);
			Strakon_showPartsViewSettingsModelDialog(editorPointer, ref fileNames_using);
			fileNames_using.Dispose();
		}
	}
}
