using System;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonInterfaces.DialogConfiguration;
using Fensarex.StrakonInterfaces.MeshAdmin;

namespace Fensarex.StrakonInterfaces.Implementation
{
    public partial class Strakon : IStrakon
    {
        public virtual void ShowPpsDialog(ref DrawingData.Data drawingData, ref DrawingData.Settings drawingDataSettings)
        {
            var drawingDataPtr = drawingData == null ? DrawingData.Data.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            var drawingDataSettingsPtr = drawingDataSettings == null ? DrawingData.Settings.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            Strakon_showPpsDialog(
                drawingData == null ? drawingDataPtr : drawingData.SharedPtr,
                drawingDataSettings == null ? drawingDataSettingsPtr : drawingDataSettings.SharedPtr);
            if (drawingData == null && !DrawingData.Data.IsEmptySharedPtr(drawingDataPtr))
                drawingData = new DrawingData.Data(drawingDataPtr);
            else if (drawingDataPtr != IntPtr.Zero)
                DrawingData.Data.DestroySharedPtr(drawingDataPtr);
            if (drawingDataSettings == null && !DrawingData.Settings.IsEmptySharedPtr(drawingDataSettingsPtr))
                drawingDataSettings = new DrawingData.Settings(drawingDataSettingsPtr);
            else if (drawingDataSettingsPtr != IntPtr.Zero)
                DrawingData.Settings.DestroySharedPtr(drawingDataSettingsPtr);
        }

        public virtual void ResetLocale()
        {
            Strakon_resetLocale();
        }

        public virtual bool ShowPenDialog(ref int penNumber)
        {
            return Strakon_showPenDialog(ref penNumber);
        }

        public virtual void ShowPenDialogWeightColor(ref int pennumber, ref double penweight, ref int color, ref int aborted)
        {
            Strakon_showPenDialogWeightColor(ref pennumber, ref penweight, ref color, ref aborted);
        }

        public virtual bool ShowLineTypeDialog(ref int lineTypeNumber)
        {
            return Strakon_showLineTypeDialog(ref lineTypeNumber);
        }

        public virtual int[] GetUserColor()
        {
#if _64_
            ArrayFromC userColor = new ArrayFromC(0);
#else
            ArrayFromC userColor = new ArrayFromC(0);
#endif
            Strakon_getUserColor(ref userColor);
            return (userColor.DataAsArrayInt(true));
        }

        public virtual void SetUserColor(int[] userColor)
        {
#if _64_
            ArrayFromC userColorAsArray = new ArrayFromC(0);
#else
            ArrayFromC userColorAsArray = new ArrayFromC(0);
#endif
            userColorAsArray.ReadFrom(userColor);
            Strakon_setUserColor(ref userColorAsArray);
            userColorAsArray.Dispose();
        }

        public virtual bool GetColorOfPen(int penNumber, out int red, out int green, out int blue)
        {
            int red_coll = 0;
            int green_coll = 0;
            int blue_coll = 0;
            var ret = Strakon_getColorOfPen(penNumber, ref red_coll, ref green_coll, ref blue_coll);
            red = red_coll;
            green = green_coll;
            blue = blue_coll;
            return ret;
        }

        public virtual bool GetPrinterColorOfPen(int penNumber, out int red, out int green, out int blue)
        {
            int red_coll = 0;
            int green_coll = 0;
            int blue_coll = 0;
            var ret = Strakon_getPrinterColorOfPen(penNumber, ref red_coll, ref green_coll, ref blue_coll);
            red = red_coll;
            green = green_coll;
            blue = blue_coll;
            return ret;
        }
        
        public virtual void SavePensDefinition(double[] penWeight, int[] screenColors, int marker, int[] helpWindowColors)
        {
#if _64_
            var penWeightAsArray = new ArrayFromC(0);
#else
            var penWeightAsArray = new ArrayFromC(0);
#endif
            penWeightAsArray.ReadFrom(penWeight);
#if _64_
            var screenColorsAsArray = new ArrayFromC(0);
#else
            var screenColorsAsArray = new ArrayFromC(0);
#endif
            screenColorsAsArray.ReadFrom(screenColors);
#if _64_
            var helpWindowColorsAsArray = new ArrayFromC(0);
#else
            var helpWindowColorsAsArray = new ArrayFromC(0);
#endif
            helpWindowColorsAsArray.ReadFrom(helpWindowColors);
            
            Strakon_savePensDefinition(ref penWeightAsArray, ref screenColorsAsArray, marker, ref helpWindowColorsAsArray);
            
            penWeightAsArray.Dispose();
            screenColorsAsArray.Dispose();
            helpWindowColorsAsArray.Dispose();
        }

        public virtual bool GetLineWeightOfPen(int penNumber, out double lineWeight)
        {
            var lineWeight_coll = 0.0;
            var ret = Strakon_getLineWeightOfPen(penNumber, ref lineWeight_coll);
            lineWeight = lineWeight_coll;
            return ret;
        }

        public virtual bool GetLineWeightOfPenWhileDrawing(int penNumber, out double lineWeight)
        {
            var lineWeight_coll = 0.0;
            var ret = Strakon_getLineWeightOfPenWhileDrawing(penNumber, ref lineWeight_coll);
            lineWeight = lineWeight_coll;
            return ret;
        }

        public virtual bool GetPenOfLineWeight(ref double lineWeight, out int penNumber)
        {
            int penNumber_coll = 0;
            var ret = Strakon_getPenOfLineWeight(ref lineWeight, ref penNumber_coll);
            penNumber = penNumber_coll;
            return ret;
        }

        public virtual void GetAllPens(out int[] penNumbers, out double[] lineWeights)
        {
#if _64_
            ArrayFromC penNumbersColl = new ArrayFromC(0);
#else
            ArrayFromC penNumbersColl = new ArrayFromC(0);
#endif
#if _64_
            ArrayFromC lineWeightsColl = new ArrayFromC(0);
#else
            ArrayFromC lineWeightsColl = new ArrayFromC(0);
#endif
            Strakon_getAllPens(ref penNumbersColl, ref lineWeightsColl);
            penNumbers = penNumbersColl.DataAsArrayInt(true);
            lineWeights = lineWeightsColl.DataAsArrayFloat(true);
        }

        public virtual string[] GetDesignHatches()
        {
#if _64_
            ArrayFromC result = new ArrayFromC(0);
#else
            ArrayFromC result = new ArrayFromC(0);
#endif
            Strakon_getDesignHatches(ref result);
            return (result.DataAsArrayString(true));
        }

        public virtual void GetHatchPresetData(out HatchData hatchData)
        {
            HatchData localData = new HatchData();
            Strakon_getHatchPresetData(localData.SharedPtr);
            hatchData = localData;
        }

        public virtual bool GetHatchDataWithIdent(ref HatchData hatchData)
        {
#if _64_
            var result = hatchData == null ? HatchData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
#else
            var result = hatchData == null ? HatchData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
#endif
            var retVal = Strakon_getHatchDataWithIdent(hatchData == null ? result : hatchData.SharedPtr);
            if (hatchData == null && !HatchData.IsEmptySharedPtr(result))
                hatchData = new HatchData(result);
            else if (result != IntPtr.Zero)
                HatchData.DestroySharedPtr(result);
            return retVal;
        }

        public virtual string GetFont(int fontNumber)
        {
#if _64_
            ArrayFromC fontOut = new ArrayFromC(0);
#else
            ArrayFromC fontOut = new ArrayFromC(0);
#endif
            Strakon_getFont(ref fontOut, fontNumber);
            return (fontOut.DataAsString(true));
        }

        public virtual string GetFontFileName(int fontNumber)
        {
#if _64_
            ArrayFromC fontOut = new ArrayFromC(0);
#else
            ArrayFromC fontOut = new ArrayFromC(0);
#endif
            Strakon_getFontFileName(ref fontOut, fontNumber);
            return (fontOut.DataAsString(true));
        }

        public virtual bool ShowOutputDeviceDialog(int outputDeviceNumber)
        {
            return (Strakon_showOutputDeviceDialog(outputDeviceNumber));
        }

        public virtual string GetNameOfOutputDevice(int outputDeviceNumber)
        {
#if _64_
            ArrayFromC nameOut = new ArrayFromC(0);
#else
            ArrayFromC nameOut = new ArrayFromC(0);
#endif
            Strakon_getNameOfOutputDevice(ref nameOut, outputDeviceNumber);
            return (nameOut.DataAsString(true));
        }

        public virtual int GetAllNamesAndNumbersOfOutputDevices(out int[] listChapters, out int[] listNumbers, out string[] listNames, out string[] listChannels, out string[] listPlotFiles, out string[] listDriverNames)
        {
#if _64_
            ArrayFromC listChaptersColl = new ArrayFromC(0);
#else
            ArrayFromC listChaptersColl = new ArrayFromC(0);
#endif
#if _64_
            ArrayFromC listNumbersColl = new ArrayFromC(0);
#else
            ArrayFromC listNumbersColl = new ArrayFromC(0);
#endif
#if _64_
            ArrayFromC listNamesColl = new ArrayFromC(0);
#else
            ArrayFromC listNamesColl = new ArrayFromC(0);
#endif
#if _64_
            ArrayFromC listChannelsColl = new ArrayFromC(0);
#else
            ArrayFromC listChannelsColl = new ArrayFromC(0);
#endif
#if _64_
            ArrayFromC listPlotFilesColl = new ArrayFromC(0);
#else
            ArrayFromC listPlotFilesColl = new ArrayFromC(0);
#endif
#if _64_
            ArrayFromC listDriverNamesColl = new ArrayFromC(0);
#else
            ArrayFromC listDriverNamesColl = new ArrayFromC(0);
#endif
            var x = Strakon_getAllNamesAndNumbersOfOutputDevices(ref listChaptersColl, ref listNumbersColl, ref listNamesColl, ref listChannelsColl, ref listPlotFilesColl, ref listDriverNamesColl);
            listChapters = listChaptersColl.DataAsArrayInt(true);
            listNumbers = listNumbersColl.DataAsArrayInt(true);
            listNames = listNamesColl.DataAsArrayString(true);
            listChannels = listChannelsColl.DataAsArrayString(true);
            listPlotFiles = listPlotFilesColl.DataAsArrayString(true);
            listDriverNames = listDriverNamesColl.DataAsArrayString(true);
            return (x);
        }

        public virtual int ShowPlanVerwFuerStapelPlot(int isteu, int[] ifeld, double[] rfeld)
        {
#if _64_
            ArrayFromC ifeldAsArray = new ArrayFromC(0);
#else
            ArrayFromC ifeldAsArray = new ArrayFromC(0);
#endif
            ifeldAsArray.ReadFrom(ifeld);
#if _64_
            ArrayFromC rfeldAsArray = new ArrayFromC(0);
#else
            ArrayFromC rfeldAsArray = new ArrayFromC(0);
#endif
            rfeldAsArray.ReadFrom(rfeld);
            var ret = Strakon_showPlanVerwFuerStapelPlot(isteu, ref ifeldAsArray, ref rfeldAsArray);
            ifeldAsArray.Dispose();
            rfeldAsArray.Dispose();
            return ret;
        }

        public virtual bool GetInformationOfOutputDevice(int number, out string devName, out string devChannel, out string devPlotFile)
        {
#if _64_
            ArrayFromC devNameAsArray = new ArrayFromC(0);
#else
            ArrayFromC devNameAsArray = new ArrayFromC(0);
#endif
#if _64_
            ArrayFromC devChannelAsArray = new ArrayFromC(0);
#else
            ArrayFromC devChannelAsArray = new ArrayFromC(0);
#endif
#if _64_
            ArrayFromC devPlotFileAsArray = new ArrayFromC(0);
#else
            ArrayFromC devPlotFileAsArray = new ArrayFromC(0);
#endif
            var ret = Strakon_getInformationOfOutputDevice(number, ref devNameAsArray, ref devChannelAsArray, ref devPlotFileAsArray);
            devName = devNameAsArray.DataAsString(true);
            devChannel = devChannelAsArray.DataAsString(true);
            devPlotFile = devPlotFileAsArray.DataAsString(true);
            return ret;
        }

        public virtual string GetChapterNameForSysfplotIni(int modul)
        {
#if _64_
            ArrayFromC chapterNameColl = new ArrayFromC(0);
#else
            ArrayFromC chapterNameColl = new ArrayFromC(0);
#endif
            Strakon_getChapterNameForSysfplotIni(ref chapterNameColl, modul);
            return  chapterNameColl.DataAsString(true);
        }

        public virtual void GetDrawingDataLeadingTexts(out string[] drawingTexts)
        {
#if _64_
            ArrayFromC textsAsArray = new ArrayFromC(0);
#else
            ArrayFromC textsAsArray = new ArrayFromC(0);
#endif
            Strakon_getDrawingDataLeadingTexts(ref textsAsArray);
            drawingTexts = textsAsArray.DataAsArrayString(true);
        }

        public virtual bool IsOutputDeviceValid(int outputDeviceNumber)
        {
            return Strakon_isOutputDeviceValid(outputDeviceNumber);
        }

        public virtual bool IsFunctionPartOfPackage(int functionNumber)
        {
            return (Strakon_isFunctionPartOfPackage(functionNumber));
        }

        public virtual bool ShowRebarTextDialog(String textKind)
        {
#if _64_
            var namehAsArray = new ArrayFromC(0);
#else
            var namehAsArray = new ArrayFromC(0);
#endif
            namehAsArray.ReadFrom(textKind);
            var retVal = Strakon_showRebarTextDialog(ref namehAsArray);
            namehAsArray.Dispose();
            return retVal;
        }

        public virtual String GetReinforcementText(String textKind, String templateStr)
        {
#if _64_
            var textOut = new ArrayFromC(0);
#else
            var textOut = new ArrayFromC(0);
#endif
#if _64_
            var textKindAsArray = new ArrayFromC(0);
#else
            var textKindAsArray = new ArrayFromC(0);
#endif
            textKindAsArray.ReadFrom(textKind);
#if _64_
            var templateStrAsArray = new ArrayFromC(0);
#else
            var templateStrAsArray = new ArrayFromC(0);
#endif
            templateStrAsArray.ReadFrom(templateStr);
            Strakon_getReinforcementText(ref textOut, ref textKindAsArray, ref templateStrAsArray);
            textKindAsArray.Dispose();
            templateStrAsArray.Dispose();
            return textOut.DataAsString(true);
        }


        public virtual bool ShowSupporterTextDialog(String textKind)
        {
#if _64_
            var namehAsArray = new ArrayFromC(0);
#else
            var namehAsArray = new ArrayFromC(0);
#endif
            namehAsArray.ReadFrom(textKind);
            var retVal = Strakon_showSupporterTextDialog(ref namehAsArray);
            namehAsArray.Dispose();
            return retVal;
        }

        public virtual bool ShowDataDirectoryChangeDialog(ref String dataDirectoryName, bool actualizeSynonym)
        {
#if _64_
            var dataDirectoryAsArray = new ArrayFromC(0);
#else
            var dataDirectoryAsArray = new ArrayFromC(0);
#endif
            dataDirectoryAsArray.ReadFrom(dataDirectoryName);

            var retVal = Strakon_showDataDirectoryChangeDialog(ref dataDirectoryAsArray, actualizeSynonym);

            dataDirectoryName = dataDirectoryAsArray.DataAsString(true);
            return retVal;
        }

        public virtual bool GetMeshPicture(ref String path, String meshName, double length, double width)
        {
#if _64_
            var pathAsArray = new ArrayFromC(0);
#else
            var pathAsArray = new ArrayFromC(0);
#endif
            pathAsArray.ReadFrom(path);
#if _64_
            var meshNameAsArray = new ArrayFromC(0);
#else
            var meshNameAsArray = new ArrayFromC(0);
#endif
            meshNameAsArray.ReadFrom(meshName);

            var retVal = Strakon_getMeshPicture(ref pathAsArray, ref meshNameAsArray, length, width);

            path = pathAsArray.DataAsString(true);
            meshNameAsArray.Dispose();

            return retVal;
        }

        public virtual bool ShowMeshSpecialPrint(ref MeshAdministrationData selectedMeshesAdmin)
        {
            var selectedMeshesAdminPtr = selectedMeshesAdmin == null ? MeshAdministrationData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

            bool _retVal = Strakon_showMeshSpecialPrint(selectedMeshesAdmin == null ? selectedMeshesAdminPtr : selectedMeshesAdmin.SharedPtr);
            
            if (selectedMeshesAdmin == null && !MeshAdministrationData.IsEmptySharedPtr(selectedMeshesAdminPtr))
                selectedMeshesAdmin = new MeshAdministrationData(selectedMeshesAdminPtr);
            else if (selectedMeshesAdminPtr != IntPtr.Zero)
                MeshAdministrationData.DestroySharedPtr(selectedMeshesAdminPtr);
            
            return _retVal;
        }

        public virtual bool ShowMeshDesignedPrint(ref MeshAdministrationData selectedMeshesAdmin)
        {
            var selectedMeshesAdminPtr = selectedMeshesAdmin == null ? MeshAdministrationData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;

            bool _retVal = Strakon_showMeshDesignedPrint(selectedMeshesAdmin == null ? selectedMeshesAdminPtr : selectedMeshesAdmin.SharedPtr);
            
            if (selectedMeshesAdmin == null && !MeshAdministrationData.IsEmptySharedPtr(selectedMeshesAdminPtr))
                selectedMeshesAdmin = new MeshAdministrationData(selectedMeshesAdminPtr);
            else if (selectedMeshesAdminPtr != IntPtr.Zero)
                MeshAdministrationData.DestroySharedPtr(selectedMeshesAdminPtr);
            
            return _retVal;
        }

        public virtual bool ShowMeshDesignedWeldingPoints(string[] meshName)
        {
#if _64_
            ArrayFromC namehAsArray = new ArrayFromC(0);
#else
            ArrayFromC namehAsArray = new ArrayFromC(0);
#endif
            namehAsArray.ReadFrom(meshName);
            bool retVal = (Strakon_showMeshDesignedWeldingPoints(ref namehAsArray));
            namehAsArray.Dispose();
            return (retVal);
        }

        public virtual bool DoDesignMeshConstruction(ref MeshData newDesignMesh)
        {
            IntPtr newDesignMeshPtr = newDesignMesh == null ? MeshData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            bool retVal = (Strakon_doDesignMeshConstruction(newDesignMesh == null ? newDesignMeshPtr : newDesignMesh.SharedPtr));
            if (newDesignMesh == null && !MeshData.IsEmptySharedPtr(newDesignMeshPtr))
                newDesignMesh = new MeshData(newDesignMeshPtr);
            else if (newDesignMeshPtr != IntPtr.Zero)
                MeshData.DestroySharedPtr(newDesignMeshPtr);
            return (retVal);
        }

        public virtual bool DoMeshConstruction(String meshName, int meshType)
        {
#if _64_
            ArrayFromC meshNameAsArray = new ArrayFromC(0);
#else
            ArrayFromC meshNameAsArray = new ArrayFromC(0);
#endif
            meshNameAsArray.ReadFrom(meshName);
            bool retVal = (Strakon_doMeshConstruction(ref meshNameAsArray, meshType));
            meshNameAsArray.Dispose();
            return (retVal);
        }

        public virtual bool DoMeshDesignedEdit(ref MeshAdministrationData selectedMesh)
        {
            IntPtr selectedMeshPtr = selectedMesh == null ? MeshAdministrationData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            bool retVal = (Strakon_doMeshDesignedEdit(selectedMesh == null ? selectedMeshPtr : selectedMesh.SharedPtr));
            if (selectedMesh == null && !MeshAdministrationData.IsEmptySharedPtr(selectedMeshPtr))
                selectedMesh = new MeshAdministrationData(selectedMeshPtr);
            else if (selectedMeshPtr != IntPtr.Zero)
                MeshAdministrationData.DestroySharedPtr(selectedMeshPtr);
            return (retVal);
        }

        public virtual bool ShowMeasurementTextDialog()
        {
            return (Strakon_showMeasurementTextDialog());
        }

        public  virtual void SetNotifyDialogCancelled()
        {
            Strakon_setNotifyDialogCancelled();
        }
        public virtual LinetypeWithTextDataList GetLineTypeWithTextDataList()
        {
            IntPtr result = Strakon_getLineTypeWithTextDataList();
            return new LinetypeWithTextDataList(result);
        }

        public virtual bool GetLineTypeWmf(int lineType, double[] parameters, ref LinetypeWithTextData data, out String pathToWmf)
        {
#if _64_
            var paramsAsArray = new ArrayFromC(0);
#else
            var paramsAsArray = new ArrayFromC(0);
#endif
            paramsAsArray.ReadFrom(parameters);
            var dataPtr = data == null ? LinetypeWithTextData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
#if _64_
            var pathOut = new ArrayFromC(0);
#else
            var pathOut = new ArrayFromC(0);
#endif

            var retVal = Strakon_getLineTypeWmf(lineType, ref paramsAsArray, data == null ? dataPtr : data.SharedPtr, ref pathOut);
            paramsAsArray.Dispose();
            if (data == null && !LinetypeWithTextData.IsEmptySharedPtr(dataPtr))
                data = new LinetypeWithTextData(dataPtr);
            else if (dataPtr != IntPtr.Zero)
                LinetypeWithTextData.DestroySharedPtr(dataPtr);
            pathToWmf = pathOut.DataAsString(true);
            return retVal;
        }

        public virtual bool GetHatchWmf(ref HatchData hatch, out String pathToWmf)
        {
            var hatchPtr = hatch == null ? HatchData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
#if _64_
            var pathOut = new ArrayFromC(0);
#else
            var pathOut = new ArrayFromC(0);
#endif
            var retVal = Strakon_getHatchWmf(hatch == null ? hatchPtr : hatch.SharedPtr, ref pathOut);
            if (hatch == null && !HatchData.IsEmptySharedPtr(hatchPtr))
                hatch = new HatchData(hatchPtr);
            else if (hatchPtr != IntPtr.Zero)
                HatchData.DestroySharedPtr(hatchPtr);
            pathToWmf = pathOut.DataAsString(true);
            return retVal;
        }

        public virtual bool GetElementWmf(ref ElementData element, out String pathToWmf)
        {
            var elementPtr = element == null ? ElementData.CreateNonOwnedEmptySharedPtr(): IntPtr.Zero;
#if _64_
            var pathOut = new ArrayFromC(0);
#else
            var pathOut = new ArrayFromC(0);
#endif
            var retVal = Strakon_getElementWmf(element == null ? elementPtr : element.SharedPtr, ref pathOut);
            if (element == null && !ElementData.IsEmptySharedPtr(elementPtr))
                element = new ElementData(elementPtr);
            else if (elementPtr != IntPtr.Zero)
                ElementData.DestroySharedPtr(elementPtr);
            pathToWmf = pathOut.DataAsString(true);
            return retVal;
        }

        public virtual bool GetTextWmf(ref DialogConfiguration.TextData text, out String pathToWmf)
        {
            var textPtr = text == null ? DialogConfiguration.TextData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
#if _64_
            var pathOut = new ArrayFromC(0);
#else
            var pathOut = new ArrayFromC(0);
#endif
            var retVal = Strakon_getTextWmf(text == null ? textPtr : text.SharedPtr, ref pathOut);
            if (text == null && !DialogConfiguration.TextData.IsEmptySharedPtr(textPtr))
                text = new DialogConfiguration.TextData(textPtr);
            else if (textPtr != IntPtr.Zero)
                DialogConfiguration.TextData.DestroySharedPtr(textPtr);
            pathToWmf = pathOut.DataAsString(true);
            return retVal;
        }

        public virtual bool GetDimensionWmf(ref GeneralDimensionData generalDimData, out String pathToWmf)
        {
            var generalDimDataPtr = generalDimData == null ? GeneralDimensionData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
#if _64_
            var pathOut = new ArrayFromC(0);
#else
            var pathOut = new ArrayFromC(0);
#endif
            var retVal = Strakon_getDimensionWmf(generalDimData == null ? generalDimDataPtr : generalDimData.SharedPtr, ref pathOut);
            if (generalDimData == null && !GeneralDimensionData.IsEmptySharedPtr(generalDimDataPtr))
                generalDimData = new GeneralDimensionData(generalDimDataPtr);
            else if (generalDimDataPtr != IntPtr.Zero)
                GeneralDimensionData.DestroySharedPtr(generalDimDataPtr);
            pathToWmf = pathOut.DataAsString(true);
            return retVal;
        }

        public virtual bool GetDatumLevelWmf(ref DatumLevelData datumLevel, out String pathToWmf)
        {
            var datumLevelPtr = datumLevel == null ? DatumLevelData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
#if _64_
            var pathOut = new ArrayFromC(0);
#else
            var pathOut = new ArrayFromC(0);
#endif
            var retVal = Strakon_getDatumLevelWmf(datumLevel == null ? datumLevelPtr : datumLevel.SharedPtr, ref pathOut);
            if (datumLevel == null && !DatumLevelData.IsEmptySharedPtr(datumLevelPtr))
                datumLevel = new DatumLevelData(datumLevelPtr);
            else if (datumLevelPtr != IntPtr.Zero)
                DatumLevelData.DestroySharedPtr(datumLevelPtr);
            pathToWmf = pathOut.DataAsString(true);
            return retVal;
        }

        public virtual bool GetDesignHatchParameter(String name, out double distanceX, out double distanceY, out double factor, out double offset)
        {
#if _64_
            var nameAsArray = new ArrayFromC(0);
#else
            var nameAsArray = new ArrayFromC(0);
#endif
            nameAsArray.ReadFrom(name);
            double distanceXout = 0;
            double distanceYout = 0;
            double factorOut = 0;
            double offsetOut = 0;
            var retVal = Strakon_getDesignHatchParameter(ref nameAsArray, ref distanceXout, ref distanceYout, ref factorOut, ref offsetOut);
            nameAsArray.Dispose();
            distanceX = distanceXout;
            distanceY = distanceYout;
            factor = factorOut;
            offset = offsetOut;
            return retVal;
        }

        public virtual int GetNumberOfLineTypes()
        { 
            return Strakon_getNumberOfLineTypes();
        }

        public virtual bool GetAdministrationPath(String adminName, String fileName, out String adminPath)
        {
#if _64_
            var adminNameAsArray = new ArrayFromC(0);
#else
            var adminNameAsArray = new ArrayFromC(0);
#endif
            adminNameAsArray.ReadFrom(adminName);
#if _64_
            var fileNameAsArray = new ArrayFromC(0);
#else
            var fileNameAsArray = new ArrayFromC(0);
#endif
            fileNameAsArray.ReadFrom(fileName);
#if _64_
            var pathOut = new ArrayFromC(0);
#else
            var pathOut = new ArrayFromC(0);
#endif

            var retVal = Strakon_getAdministrationPath(ref adminNameAsArray, ref fileNameAsArray, ref pathOut);
            adminNameAsArray.Dispose();
            fileNameAsArray.Dispose();
            adminPath = pathOut.DataAsString(true);
            return retVal;
        }

        public virtual void GetNameAndAdministrationInfo(ref String file, out String description, out String date)
        {
#if _64_
            var fileAsArray = new ArrayFromC(0);
#else
            var fileAsArray = new ArrayFromC(0);
#endif
            fileAsArray.ReadFrom(file);
#if _64_
            var descriptionOut = new ArrayFromC(0);
#else
            var descriptionOut = new ArrayFromC(0);
#endif
#if _64_
            var dateOut = new ArrayFromC(0);
#else
            var dateOut = new ArrayFromC(0);
#endif

            Strakon_getNameAndAdministrationInfo(ref fileAsArray, ref descriptionOut, ref dateOut);
            file = fileAsArray.DataAsString(true);
            description = descriptionOut.DataAsString(true);
            date = dateOut.DataAsString(true);
        }
        public virtual void LineAttribsRowChanged(String lineAttrib)
        {
#if _64_
            var lineAttribAsArray = new ArrayFromC(0);
#else
            var lineAttribAsArray = new ArrayFromC(0);
#endif
            lineAttribAsArray.ReadFrom(lineAttrib);
            Strakon_lineAttribsRowChanged(ref lineAttribAsArray);
            lineAttribAsArray.Dispose();
        }

        public virtual void UpdateElementPreview(ref ElementData eleData)
        {
            var eleDataPtr = eleData == null ? ElementData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            Strakon_updateElementPreview(eleData == null ? eleDataPtr : eleData.SharedPtr);
            if (eleData == null && !ElementData.IsEmptySharedPtr(eleDataPtr))
                eleData = new ElementData(eleDataPtr);
            else if (eleDataPtr != IntPtr.Zero)
                ElementData.DestroySharedPtr(eleDataPtr);
        }

        public virtual void UpdateTextPreview(ref DialogConfiguration.TextData textData)
        {
            var textDataPtr = textData == null ? DialogConfiguration.TextData.CreateNonOwnedEmptySharedPtr() : IntPtr.Zero;
            Strakon_updateTextPreview(textData == null ? textDataPtr : textData.SharedPtr);
            if (textData == null && !DialogConfiguration.TextData.IsEmptySharedPtr(textDataPtr))
                textData = new DialogConfiguration.TextData(textDataPtr);
            else if (textDataPtr != IntPtr.Zero)
                DialogConfiguration.TextData.DestroySharedPtr(textDataPtr);
        }

        public virtual bool ShowMeshDefinitionSetDialog()
        {
            return Strakon_showMeshDefinitionSetDialog();
        }
    }
}
