using System;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.ReinforcementData;
using Fensarex.StrakonInterfaces.Implementation;
using Fensarex.StrakonInterfaces.RebarAdmin;

namespace Fensarex.StrakonInterfaces.Implementation
{
    public partial class Strakon: IStrakon
    {
        public virtual void ShowCubeEditPart(string fileName)
        {
            ArrayFromC fileName_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref fileName_marshaled, fileName);
            Strakon_showCubeEditPart(ref fileName_marshaled);
            fileName_marshaled.Dispose();
        }

        public virtual void ShowCubeEditSpecialWireMesh(string fileName)
        {
            ArrayFromC fileName_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref fileName_marshaled, fileName);
            Strakon_showCubeEditSpecialWireMesh(ref fileName_marshaled);
            fileName_marshaled.Dispose();
        }

        public virtual void ShowCubeEditProfile(string fileName, int mode)
        {
            ArrayFromC fileName_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref fileName_marshaled, fileName);
            Strakon_showCubeEditProfile(ref fileName_marshaled, mode);
            fileName_marshaled.Dispose();
        }

        public virtual int ShowCubeNonModal(IntPtr editor)
        {
            return Strakon_showCubeNonModal(editor);
        }

        public virtual IntPtr GetBentRodSetList(bool includeTemporary)
        {
            return Strakon_getBentRodSetList(includeTemporary);
        }

        public virtual void CubeInsertSketchFromStrakon(IntPtr editorPointer)
        {
            Strakon_cubeInsertSketchFromStrakon(editorPointer);
        }

        public virtual PolygonDataList GetPolygonDataList()
        {
            return new PolygonDataList(Strakon_getPolygonDataList());
        }

        public virtual void UpdatePolygonDataList(ref PolygonDataList polyList)
        {
            IntPtr polyList_ownage = System.IntPtr.Zero;
            if(polyList == null)
                polyList_ownage = PolygonDataList.CreateNonOwnedEmptySharedPtr();
            Strakon_updatePolygonDataList((polyList == null) ? polyList_ownage : polyList.SharedPtr);
            if(polyList == null && !PolygonDataList.IsEmptySharedPtr(polyList_ownage))
            {
                polyList = new PolygonDataList(polyList_ownage);
            }
            else if(polyList_ownage != System.IntPtr.Zero)
            {
                PolygonDataList.DestroySharedPtr(polyList_ownage);
            }
        }

        public virtual void DrawPolygonDataItem(int number)
        {
            Strakon_drawPolygonDataItem(number);
        }

        public virtual void DeletePolygonDataItem(int number)
        {
            Strakon_deletePolygonDataItem(number);
        }

        public virtual void DeleteProjectPosition(int type, string position)
        {
            ArrayFromC position_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref position_marshaled, position);
            Strakon_deleteProjectPosition(type, ref position_marshaled);
            position_marshaled.Dispose();
        }

        public virtual IntPtr GetHWNDDrawing()
        {
            return Strakon_getHWNDDrawing();
        }

        public virtual bool GetRebarAdminData(out RebarAdmin.Data rebarAdminData)
        {
            RebarAdmin.Data rebarAdminData_ownage = new RebarAdmin.Data();
            bool _ret = Strakon_getRebarAdminData(rebarAdminData_ownage.SharedPtr);
            rebarAdminData = rebarAdminData_ownage;
            return _ret;
        }

        public virtual void GetTexturesAdminData(IntPtr editor, int textureId, string textureImagePath, double textureReflection, double textureWidth)
        {
            ArrayFromC textureImagePath_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref textureImagePath_marshaled, textureImagePath);
            Strakon_getTexturesAdminData(editor, textureId, ref textureImagePath_marshaled, textureReflection, textureWidth);
            textureImagePath_marshaled.Dispose();
        }

        public virtual void SetCurrentDrawingStatus()
        {
            Strakon_setCurrentDrawingStatus();
        }

        public virtual void BeforeCubeEditorCreate()
        {
            Strakon_beforeCubeEditorCreate();
        }

        public virtual void AfterCubeEditorCreate(IntPtr editorPointer)
        {
            Strakon_afterCubeEditorCreate(editorPointer);
        }

        public virtual bool WithoutExternalReference()
        {
            return Strakon_withoutExternalReference();
        }

        public virtual bool ShowFlexStairStraightDialogCb(ref string path, bool update, IntPtr applicationPtr)
        {
            ArrayFromC path_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_marshaled, path);
            bool _ret = Strakon_showFlexStairStraightDialogCb(ref path_marshaled, update, applicationPtr);
            path = ArrayFromCSpecialization.DataAsString(path_marshaled, true);
            return _ret;
        }

        public virtual bool ShowFlexStairSingleWinderDialogCb(ref string path, bool update, IntPtr applicationPtr)
        {
            ArrayFromC path_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_marshaled, path);
            bool _ret = Strakon_showFlexStairSingleWinderDialogCb(ref path_marshaled, update, applicationPtr);
            path = ArrayFromCSpecialization.DataAsString(path_marshaled, true);
            return _ret;
        }

        public virtual bool ShowFlexStairDoubleWinderDialogCb(ref string path, bool update, IntPtr applicationPtr)
        {
            ArrayFromC path_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_marshaled, path);
            bool _ret = Strakon_showFlexStairDoubleWinderDialogCb(ref path_marshaled, update, applicationPtr);
            path = ArrayFromCSpecialization.DataAsString(path_marshaled, true);
            return _ret;
        }

        public virtual bool ShowFlexStairWellDialogCb(ref string path, bool update, IntPtr applicationPtr)
        {
            ArrayFromC path_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_marshaled, path);
            bool _ret = Strakon_showFlexStairWellDialogCb(ref path_marshaled, update, applicationPtr);
            path = ArrayFromCSpecialization.DataAsString(path_marshaled, true);
            return _ret;
        }

        public virtual bool ShowRampDialogCb(ref string path, bool update, IntPtr applicationPtr)
        {
            ArrayFromC path_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_marshaled, path);
            bool _ret = Strakon_showRampDialogCb(ref path_marshaled, update, applicationPtr);
            path = ArrayFromCSpecialization.DataAsString(path_marshaled, true);
            return _ret;
        }

        public virtual void SendCommandToStrakon(ref string commandId)
        {
            ArrayFromC commandId_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref commandId_marshaled, commandId);
            Strakon_sendCommandToStrakon(ref commandId_marshaled);
            commandId = ArrayFromCSpecialization.DataAsString(commandId_marshaled, true);
        }

        public virtual void CreateMeasurementList(string file, string[] positions, string[] infos)
        {
            ArrayFromC file_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref file_marshaled, file);
            ArrayFromC positions_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref positions_marshaled, positions);
            ArrayFromC infos_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref infos_marshaled, infos);
            Strakon_createMeasurementList(ref file_marshaled, ref positions_marshaled, ref infos_marshaled);
            file_marshaled.Dispose();
            positions_marshaled.Dispose();
            infos_marshaled.Dispose();
        }

        public virtual void UsedFlexPartsInProject(ref string[] fileNames)
        {
            ArrayFromC fileNames_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref fileNames_marshaled, fileNames);
            Strakon_usedFlexPartsInProject(ref fileNames_marshaled);
            fileNames = ArrayFromCSpecialization.DataAsArrayString(fileNames_marshaled, true);
        }

        public virtual void UsedBuiltInPartsInProject(ref string[] fileNames)
        {
            ArrayFromC fileNames_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref fileNames_marshaled, fileNames);
            Strakon_usedBuiltInPartsInProject(ref fileNames_marshaled);
            fileNames = ArrayFromCSpecialization.DataAsArrayString(fileNames_marshaled, true);
        }

        public virtual void UsedSpecialMeshesInProject(ref string[] fileNames)
        {
            ArrayFromC fileNames_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref fileNames_marshaled, fileNames);
            Strakon_usedSpecialMeshesInProject(ref fileNames_marshaled);
            fileNames = ArrayFromCSpecialization.DataAsArrayString(fileNames_marshaled, true);
        }

        public virtual void WritePxml(int mode)
        {
            Strakon_writePxml(mode);
        }

        public virtual void ReassignDrawings(IntPtr reassignmentPtr, ref string path)
        {
            ArrayFromC path_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_marshaled, path);
            Strakon_reassignDrawings(reassignmentPtr, ref path_marshaled);
            path = ArrayFromCSpecialization.DataAsString(path_marshaled, true);
        }

        public virtual int CheckLockedDrawings(ref string path, bool showMessage, ref string[] messages)
        {
            ArrayFromC path_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_marshaled, path);
            ArrayFromC messages_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref messages_marshaled, messages);
            int _ret = Strakon_checkLockedDrawings(ref path_marshaled, showMessage, ref messages_marshaled);
            path = ArrayFromCSpecialization.DataAsString(path_marshaled, true);
            messages = ArrayFromCSpecialization.DataAsArrayString(messages_marshaled, true);
            return _ret;
        }

        public virtual int CheckLockedDrawings2(string workingDir, ref string[] paths, ref string[] lockers)
        {
            ArrayFromC workingDir_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref workingDir_marshaled, workingDir);
            ArrayFromC paths_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref paths_marshaled, paths);
            ArrayFromC lockers_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref lockers_marshaled, lockers);
            int _ret = Strakon_checkLockedDrawings2(ref workingDir_marshaled, ref paths_marshaled, ref lockers_marshaled);
            workingDir_marshaled.Dispose();
            paths = ArrayFromCSpecialization.DataAsArrayString(paths_marshaled, true);
            lockers = ArrayFromCSpecialization.DataAsArrayString(lockers_marshaled, true);
            return _ret;
        }

        public virtual bool ShowChangeWorkingDirectorySimpleDialog(ref string arbber)
        {
            ArrayFromC arbber_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref arbber_marshaled, arbber);
            bool _ret = Strakon_showChangeWorkingDirectorySimpleDialog(ref arbber_marshaled);
            arbber = ArrayFromCSpecialization.DataAsString(arbber_marshaled, true);
            return _ret;
        }

        public virtual bool GetLineAttrib(out LineAttrib attrib, int lineType, int materialIndex, ref CubeViewData data)
        {
            LineAttrib attrib_ownage = new LineAttrib();
            IntPtr data_ownage = System.IntPtr.Zero;
            if(data == null)
                data_ownage = CubeViewData.CreateNonOwnedEmptySharedPtr();
            bool _ret = Strakon_getLineAttrib(attrib_ownage.SharedPtr, lineType, materialIndex, (data == null) ? data_ownage : data.SharedPtr);
            attrib = attrib_ownage;
            if(data == null && !CubeViewData.IsEmptySharedPtr(data_ownage))
            {
                data = new CubeViewData(data_ownage);
            }
            else if(data_ownage != System.IntPtr.Zero)
            {
                CubeViewData.DestroySharedPtr(data_ownage);
            }
            return _ret;
        }

        public virtual void GetMaterialGroups(out string[] names, out int[] numbers, out int maxNumber)
        {
            ArrayFromC names_marshaled = new ArrayFromC(0);
            ArrayFromC numbers_marshaled = new ArrayFromC(0);
            int maxNumber_unmarshaled = 0;
            Strakon_getMaterialGroups(ref names_marshaled, ref numbers_marshaled, ref maxNumber_unmarshaled);
            names = ArrayFromCSpecialization.DataAsArrayString(names_marshaled, true);
            numbers = ArrayFromCSpecialization.DataAsArrayInt(numbers_marshaled, true);
            maxNumber = maxNumber_unmarshaled;
        }

        public virtual void SetMaterialGroups(string[] names, int[] numbers, int maxNumber)
        {
            ArrayFromC names_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref names_marshaled, names);
            ArrayFromC numbers_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref numbers_marshaled, numbers);
            Strakon_setMaterialGroups(ref names_marshaled, ref numbers_marshaled, maxNumber);
            names_marshaled.Dispose();
            numbers_marshaled.Dispose();
        }

        public virtual void GetPTSAccessData(ref PTSAccessData accessData)
        {
            IntPtr accessData_ownage = System.IntPtr.Zero;
            if(accessData == null)
                accessData_ownage = PTSAccessData.CreateNonOwnedEmptySharedPtr();
            Strakon_getPTSAccessData((accessData == null) ? accessData_ownage : accessData.SharedPtr);
            if(accessData == null && !PTSAccessData.IsEmptySharedPtr(accessData_ownage))
            {
                accessData = new PTSAccessData(accessData_ownage);
            }
            else if(accessData_ownage != System.IntPtr.Zero)
            {
                PTSAccessData.DestroySharedPtr(accessData_ownage);
            }
        }

        public virtual void SetPTSAccessData(ref PTSAccessData accessData)
        {
            IntPtr accessData_ownage = System.IntPtr.Zero;
            if(accessData == null)
                accessData_ownage = PTSAccessData.CreateNonOwnedEmptySharedPtr();
            Strakon_setPTSAccessData((accessData == null) ? accessData_ownage : accessData.SharedPtr);
            if(accessData == null && !PTSAccessData.IsEmptySharedPtr(accessData_ownage))
            {
                accessData = new PTSAccessData(accessData_ownage);
            }
            else if(accessData_ownage != System.IntPtr.Zero)
            {
                PTSAccessData.DestroySharedPtr(accessData_ownage);
            }
        }

        public virtual void ImportVirtualSteelDrawings()
        {
            Strakon_importVirtualSteelDrawings();
        }

        public virtual bool DrawingIsWriteProtected()
        {
            return Strakon_drawingIsWriteProtected();
        }

        public virtual bool DeleteFlexPartGenFile(IntPtr editorPointer, int gentype, string path)
        {
            ArrayFromC path_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref path_marshaled, path);
            bool _ret = Strakon_deleteFlexPartGenFile(editorPointer, gentype, ref path_marshaled);
            path_marshaled.Dispose();
            return _ret;
        }

        public virtual void SaveQuickBoxIsOpen(bool isOpen)
        {
            Strakon_saveQuickBoxIsOpen(isOpen);
        }

        public virtual bool IsPreviewVersion()
        {
            return Strakon_isPreviewVersion();
        }
    }

    public class Editor: IEditor
    {
        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Editor_showDialog", CharSet=CharSet.Unicode)]
        private static extern void Editor_showDialog (System.IntPtr editor);

        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Editor_showDialogModal", CharSet=CharSet.Unicode)]
        private static extern int Editor_showDialogModal (System.IntPtr editor, bool zoomAll);

        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Editor_showExistingDialog", CharSet=CharSet.Unicode)]
        private static extern void Editor_showExistingDialog ();

        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Editor_setEditorOfDialog", CharSet=CharSet.Unicode)]
        private static extern void Editor_setEditorOfDialog (System.IntPtr editor, int mode);

        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Editor_closeDialog", CharSet=CharSet.Unicode)]
        private static extern void Editor_closeDialog ();

        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Editor_hideExistingNonModalDialog", CharSet=CharSet.Unicode)]
        private static extern void Editor_hideExistingNonModalDialog (bool hide);

        public virtual void ShowDialog(IntPtr editor)
        {
            Editor_showDialog(editor);
        }

        public virtual int ShowDialogModal(IntPtr editor, bool zoomAll)
        {
            return Editor_showDialogModal(editor, zoomAll);
        }

        public virtual void ShowExistingDialog()
        {
            Editor_showExistingDialog();
        }

        public virtual void SetEditorOfDialog(IntPtr editor, int mode)
        {
            Editor_setEditorOfDialog(editor, mode);
        }

        public virtual void CloseDialog()
        {
            Editor_closeDialog();
        }

        public virtual void HideExistingNonModalDialog(bool hide)
        {
            Editor_hideExistingNonModalDialog(hide);
        }
    }

    public class Mesh: IMesh
    {
        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Mesh_getAllMeshAdministrationData", CharSet=CharSet.Unicode)]
        private static extern bool Mesh_getAllMeshAdministrationData (ref Fensarex.StrakonInterfaces.Core.ArrayFromC directoryPath, System.IntPtr meshAdministrationData);
        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Mesh_saveAllMeshAdministrationData", CharSet=CharSet.Unicode)]
        private static extern bool Mesh_saveAllMeshAdministrationData (ref Fensarex.StrakonInterfaces.Core.ArrayFromC directoryPath, System.IntPtr meshAdministrationData);
        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Mesh_getMeshDataFromAdministration", CharSet=CharSet.Unicode)]
        private static extern bool Mesh_getMeshDataFromAdministration (ref Fensarex.StrakonInterfaces.Core.ArrayFromC directoryPath, System.IntPtr meshData);
        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Mesh_saveMeshDataToAdministration", CharSet=CharSet.Unicode)]
        private static extern bool Mesh_saveMeshDataToAdministration (ref Fensarex.StrakonInterfaces.Core.ArrayFromC directoryPath, System.IntPtr meshData);
        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Mesh_saveSupporterDataToAdministration", CharSet=CharSet.Unicode)]
        private static extern bool Mesh_saveSupporterDataToAdministration (ref Fensarex.StrakonInterfaces.Core.ArrayFromC directoryPath, System.IntPtr supporterData);
        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Mesh_getSteelGrades", CharSet=CharSet.Unicode)]
        private static extern bool Mesh_getSteelGrades (ref Fensarex.StrakonInterfaces.Core.ArrayFromC steelGrades);
        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Mesh_getSupporterGroups", CharSet=CharSet.Unicode)]
        private static extern bool Mesh_getSupporterGroups (ref Fensarex.StrakonInterfaces.Core.ArrayFromC supporterGroups);
        [DllImport(
#if __ANDROID__
            Config.Library_name_android_native,
#elif WIN64
            "dkse-x64.dll",
#else
            "dkse.dll",
#endif
            EntryPoint="Mesh_getMeshKindOfItem", CharSet=CharSet.Unicode)]
        private static extern int Mesh_getMeshKindOfItem (ref Fensarex.StrakonInterfaces.Core.ArrayFromC meshName);

        public virtual bool GetAllMeshAdministrationData(string directoryPath, ref MeshAdmin.MeshAdministrationData meshAdministrationData)
        {
            ArrayFromC directoryPath_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref directoryPath_marshaled, directoryPath);
            IntPtr meshAdministrationData_ownage = System.IntPtr.Zero;
            if(meshAdministrationData == null)
                meshAdministrationData_ownage = MeshAdmin.MeshAdministrationData.CreateNonOwnedEmptySharedPtr();
            bool _ret = Mesh_getAllMeshAdministrationData(ref directoryPath_marshaled, (meshAdministrationData == null) ? meshAdministrationData_ownage : meshAdministrationData.SharedPtr);
            directoryPath_marshaled.Dispose();
            if(meshAdministrationData == null && !MeshAdmin.MeshAdministrationData.IsEmptySharedPtr(meshAdministrationData_ownage))
            {
                meshAdministrationData = new MeshAdmin.MeshAdministrationData(meshAdministrationData_ownage);
            }
            else if(meshAdministrationData_ownage != System.IntPtr.Zero)
            {
                MeshAdmin.MeshAdministrationData.DestroySharedPtr(meshAdministrationData_ownage);
            }
            return _ret;
        }

        public virtual bool SaveAllMeshAdministrationData(string directoryPath, ref MeshAdmin.MeshAdministrationData meshAdministrationData)
        {
            ArrayFromC directoryPath_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref directoryPath_marshaled, directoryPath);
            IntPtr meshAdministrationData_ownage = System.IntPtr.Zero;
            if(meshAdministrationData == null)
                meshAdministrationData_ownage = MeshAdmin.MeshAdministrationData.CreateNonOwnedEmptySharedPtr();
            bool _ret = Mesh_saveAllMeshAdministrationData(ref directoryPath_marshaled, (meshAdministrationData == null) ? meshAdministrationData_ownage : meshAdministrationData.SharedPtr);
            directoryPath_marshaled.Dispose();
            if(meshAdministrationData == null && !MeshAdmin.MeshAdministrationData.IsEmptySharedPtr(meshAdministrationData_ownage))
            {
                meshAdministrationData = new MeshAdmin.MeshAdministrationData(meshAdministrationData_ownage);
            }
            else if(meshAdministrationData_ownage != System.IntPtr.Zero)
            {
                MeshAdmin.MeshAdministrationData.DestroySharedPtr(meshAdministrationData_ownage);
            }
            return _ret;
        }

        public virtual bool GetMeshDataFromAdministration(string directoryPath, ref MeshAdmin.MeshData meshData)
        {
            ArrayFromC directoryPath_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref directoryPath_marshaled, directoryPath);
            IntPtr meshData_ownage = System.IntPtr.Zero;
            if(meshData == null)
                meshData_ownage = MeshAdmin.MeshData.CreateNonOwnedEmptySharedPtr();
            bool _ret = Mesh_getMeshDataFromAdministration(ref directoryPath_marshaled, (meshData == null) ? meshData_ownage : meshData.SharedPtr);
            directoryPath_marshaled.Dispose();
            if(meshData == null && !MeshAdmin.MeshData.IsEmptySharedPtr(meshData_ownage))
            {
                meshData = new MeshAdmin.MeshData(meshData_ownage);
            }
            else if(meshData_ownage != System.IntPtr.Zero)
            {
                MeshAdmin.MeshData.DestroySharedPtr(meshData_ownage);
            }
            return _ret;
        }

        public virtual bool SaveMeshDataToAdministration(string directoryPath, ref MeshAdmin.MeshData meshData)
        {
            ArrayFromC directoryPath_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref directoryPath_marshaled, directoryPath);
            IntPtr meshData_ownage = System.IntPtr.Zero;
            if(meshData == null)
                meshData_ownage = MeshAdmin.MeshData.CreateNonOwnedEmptySharedPtr();
            bool _ret = Mesh_saveMeshDataToAdministration(ref directoryPath_marshaled, (meshData == null) ? meshData_ownage : meshData.SharedPtr);
            directoryPath_marshaled.Dispose();
            if(meshData == null && !MeshAdmin.MeshData.IsEmptySharedPtr(meshData_ownage))
            {
                meshData = new MeshAdmin.MeshData(meshData_ownage);
            }
            else if(meshData_ownage != System.IntPtr.Zero)
            {
                MeshAdmin.MeshData.DestroySharedPtr(meshData_ownage);
            }
            return _ret;
        }

        public virtual bool SaveSupporterDataToAdministration(string directoryPath, ref MeshAdmin.SupporterData supporterData)
        {
            ArrayFromC directoryPath_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref directoryPath_marshaled, directoryPath);
            IntPtr supporterData_ownage = System.IntPtr.Zero;
            if(supporterData == null)
                supporterData_ownage = MeshAdmin.SupporterData.CreateNonOwnedEmptySharedPtr();
            bool _ret = Mesh_saveSupporterDataToAdministration(ref directoryPath_marshaled, (supporterData == null) ? supporterData_ownage : supporterData.SharedPtr);
            directoryPath_marshaled.Dispose();
            if(supporterData == null && !MeshAdmin.SupporterData.IsEmptySharedPtr(supporterData_ownage))
            {
                supporterData = new MeshAdmin.SupporterData(supporterData_ownage);
            }
            else if(supporterData_ownage != System.IntPtr.Zero)
            {
                MeshAdmin.SupporterData.DestroySharedPtr(supporterData_ownage);
            }
            return _ret;
        }

        public virtual bool GetSteelGrades(out string[] steelGrades)
        {
            ArrayFromC steelGrades_marshaled = new ArrayFromC(0);
            bool _ret = Mesh_getSteelGrades(ref steelGrades_marshaled);
            steelGrades = ArrayFromCSpecialization.DataAsArrayString(steelGrades_marshaled, true);
            return _ret;
        }

        public virtual bool GetSupporterGroups(out string[] supporterGroups)
        {
            ArrayFromC supporterGroups_marshaled = new ArrayFromC(0);
            bool _ret = Mesh_getSupporterGroups(ref supporterGroups_marshaled);
            supporterGroups = ArrayFromCSpecialization.DataAsArrayString(supporterGroups_marshaled, true);
            return _ret;
        }

        public virtual int GetMeshKindOfItem(string meshName)
        {
            ArrayFromC meshName_marshaled = new ArrayFromC(0);
            ArrayFromCSpecialization.ReadFrom(ref meshName_marshaled, meshName);
            int _ret = Mesh_getMeshKindOfItem(ref meshName_marshaled);
            meshName_marshaled.Dispose();
            return _ret;
        }
    }
}
