// Stand-in for the host editor's managed dialog plumbing (Fensarex.Editor.Dialogs/IDialogs, DataGridDialog,
// DataGridViewModelBuilder and the grid model holder, the dialog interfaces and data the native editor hands
// to this side's dialogs, FileType, DrawingItem, SecondDimensionTextEntry, SaveModelRefsData,
// ErrorFeedback.MessageInfo). Registration calls keep what they are given; the read/write calls keep the data
// per file path in memory, in place of the native file formats.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Fensarex.Editor
{
    public enum FileType
    {
        FlexPart,
        ParametricBip,
        ParametricBipGroupLib,
        ParametricBipGroupLibZip,
        OutputBip,
        OpeningBip,
        PipeBip,
        CableLayingStartBip,
        CableLayingEndBip,
        CableLayingSegmentBip,
        CableLayingTransitionBip,
        BeamBip,
        Font,
        LineBip,
        HatchBip,
        SweepProfile,
        Model3dRef,
        SpecialMeshesDialogExtern,
        CutOuts,
        Anchor,
        Stair,
        FiletypeFlexStair,
        Prefab,
    }

    /// <summary>
    /// The dialogs the native editor opens through this side; EditorDialogs implements them.
    /// </summary>
    public interface IDialogs
    {
        bool ShowPropertiesDialog(string name, string dlgId, PropertyMetadataProvider metadataProvider, PropertiesDialogModel model, PropertiesDlgStyle dlgStyle, bool firstReadyToInput);
        bool ShowTreeViewDialog(ref Gui.TreeView treeView, ref string title, bool withDragAndDrop, bool withEnableOk);
        bool ShowPropertyDefinitionEditDialog(PropertyMetadataProvider metadataProvider, ref PropertyHolder propertyHolder, ref PropertyHolder instanceHolder, PropertyPool propertyPool, DataType dataType);
        bool ShowSurfaceSelectionDialog(ref int select);
        bool ShowIfcMaterialDialog(List<string> ifcMaterials, ref List<int> materialIds, ref int defaultMaterial);
        bool ShowPropertyDialog(string name, PropertyMetadataProvider metadataProvider, PropertyHolder propertyHolder, string displayedUnit, bool firstReadyToInput);
        bool ShowPropertyInstanceDialog(PropertyMetadataProvider metadataProvider, ref PropertyHolder partProperties, ref PropertyHolder instancePropertyDefinitions, string displayedLengthUnit, PartType partType, DataType dataType, bool readOnlyMode);
        bool ShowDataVisualizationDialog(PropertyMetadataProvider metadataProvider, string title, PropertyHolder propertyHolder, ref List<DataVisualization> dataVisualizations);
    }

    public class Dialogs
    {
        private static IDialogs _dialogs;
        private static readonly Dictionary<string, object[]> _files = new Dictionary<string, object[]>();

        public Dialogs(IDialogs dialogs)
        {
            _dialogs = dialogs;
        }

        public static IDialogs Instance { get { return _dialogs; } }

        private static void Store(string path, params object[] data)
        {
            lock (_files)
                _files[path] = data;
        }

        private static object[] Load(string path)
        {
            lock (_files)
            {
                object[] data;
                return _files.TryGetValue(path, out data) ? data : null;
            }
        }

        /// <summary>
        /// The native editor copies the part into the project; this stand-in copies nothing.
        /// </summary>
        public static bool copyFlexPartToProject(FileType type, ref string newPath, Editor editor)
        {
            return false;
        }

        public static bool readDataForAnnotationEditorDialog(string path, ref Dictionary<PartType, string> annotations, ref List<PartType> partTypes)
        {
            object[] data = Load(path);
            if (data == null)
                return false;
            annotations = new Dictionary<PartType, string>((Dictionary<PartType, string>)data[0]);
            partTypes = new List<PartType>(annotations.Keys);
            return true;
        }

        public static void writeDataOfAnnotationEditorDialog(string path, Dictionary<PartType, string> annotations)
        {
            Store(path, new Dictionary<PartType, string>(annotations));
        }

        public static void readDataForDataVisualizationDialog(string path, ref List<DataVisualization> dataVisualizations)
        {
            object[] data = Load(path);
            if (data != null)
                dataVisualizations = new List<DataVisualization>((List<DataVisualization>)data[0]);
        }

        public static void writeDataOfDataVisualizationDialog(string path, List<DataVisualization> dataVisualizations)
        {
            Store(path, new List<DataVisualization>(dataVisualizations));
        }

        public static bool readDataForPropertiesTemplateDialog(string path, ref PropertyContainer flexData, ref PropertyContainer instanceData)
        {
            object[] data = Load(path);
            if (data == null)
                return false;
            flexData.Clear();
            foreach (Property p in ((PropertyContainer)data[0]).GetProperties())
                flexData.ReplaceOrAdd(p.Copy());
            instanceData.Clear();
            foreach (Property p in ((PropertyContainer)data[1]).GetProperties())
                instanceData.ReplaceOrAdd(p.Copy());
            return true;
        }

        public static bool writeDataOfPropertiesTemplateDialog(string path, PropertyContainer flexData, PropertyContainer instanceData)
        {
            var flexCopy = new PropertyContainer();
            foreach (Property p in flexData.GetProperties())
                flexCopy.ReplaceOrAdd(p.Copy());
            var instanceCopy = new PropertyContainer();
            foreach (Property p in instanceData.GetProperties())
                instanceCopy.ReplaceOrAdd(p.Copy());
            Store(path, flexCopy, instanceCopy);
            return true;
        }

        /// <summary>
        /// The native editor fills the pool from the project; the stand-in leaves it as given.
        /// </summary>
        public static void readPropertyPool(ref PropertyPool pool)
        {
        }
    }

    public class DrawingItem
    {
        public string Location { get; set; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public int Tag { get; set; }
    }

    public class SecondDimensionTextEntry
    {
        public ulong partTypeId { get; set; }
        public string secondDimensionText { get; set; }
    }

    public class SaveModelRefsDataItem
    {
        private readonly string _oldName;
        private readonly string _alias;
        private readonly string _oldAbsolutePath;
        private readonly int _instances;
        private string _newName;
        private bool _useStandardProjectPath;

        public SaveModelRefsDataItem(string oldName, string alias, string oldAbsolutePath, int instances)
        {
            _oldName = oldName;
            _newName = oldName;
            _alias = alias;
            _oldAbsolutePath = oldAbsolutePath;
            _instances = instances;
        }

        public string GetOldName() { return _oldName; }
        public string GetNewName() { return _newName; }
        public void SetNewName(string name) { _newName = name; }
        public string GetAlias() { return _alias; }
        public string GetOldAbsolutePath() { return _oldAbsolutePath; }
        public int GetInstances() { return _instances; }
        public bool GetUseStandardProjectPath() { return _useStandardProjectPath; }
        public void SetUseStandardProjectPath(bool value) { _useStandardProjectPath = value; }
    }

    public class SaveModelRefsData
    {
        private readonly Editor _editor;
        private readonly List<SaveModelRefsDataItem> _items;

        public event EventHandler<SaveModelRefsDataItem> SelectionChanged;

        public SaveModelRefsData(Editor editor, IEnumerable<SaveModelRefsDataItem> items)
        {
            _editor = editor;
            _items = new List<SaveModelRefsDataItem>(items ?? new SaveModelRefsDataItem[0]);
        }

        public Editor Editor() { return _editor; }
        public List<SaveModelRefsDataItem> Items() { return _items; }

        public void OnSelectionChanged(SaveModelRefsDataItem item)
        {
            if (SelectionChanged != null)
                SelectionChanged(this, item);
        }

        /// <summary>
        /// A new name must not be empty and no other item may carry it.
        /// </summary>
        public bool ValidateNewName(SaveModelRefsDataItem item)
        {
            string name = item.GetNewName();
            if (String.IsNullOrWhiteSpace(name))
                return false;
            return !_items.Exists(i => i != item && String.Equals(i.GetNewName(), name, StringComparison.OrdinalIgnoreCase));
        }

        public bool ResetToOldName(List<SaveModelRefsDataItem> items)
        {
            foreach (SaveModelRefsDataItem item in items)
                item.SetNewName(item.GetOldName());
            return items.Count > 0;
        }
    }

    public abstract class LayingAreaCorrectionDialogInterface
    {
        public double[] Lengths { get; set; }
        public double[] IronDistances { get; set; }
        public double[] AreaDistances { get; set; }
        public double?[] CrossSectionPerDistanceValues { get; set; }
        public double?[] CrossSectionOverallValues { get; set; }
        public int RowNumber { get; set; }
        public int ColumnNumber { get; set; }
        public int ButtonNumber { get; set; }

        public abstract void LayingAreaCorrectionSelectionChanged(double[] lengths, double[] ironDistances, double[] areaDistances, int row, int column);
        public abstract void LayingAreaCorrectionChangeDirection();
        public abstract void LayingAreaCorrectionEqualizeLengths(ref double[] lengths, ref double[] ironDistances, ref double[] areaDistances);
        public abstract void CalculateIronCount(int row, double ironDistance, ref int ironCount);
        public abstract void CalculateIronDistance(int row, int ironCount, ref double ironDistance);
        public abstract void CalculateRestLength(int row, ref double length);
    }

    public abstract class OverlapLengthCorrectionDialogInterface
    {
        public abstract void OverlapLengthCorrectionValueEdited(ref double[] barLengths, ref double[] lapLengths);
        public abstract void OverlapLengthCorrectionButtonClicked(int button, ref double[] barLengths, ref double[] lapLengths);
    }

    /// <summary>
    /// The text tool settings the RTF editor reads and writes.
    /// </summary>
    public class RtfEditorDialogInterface
    {
        private string _fontFamily = "Arial";
        private double _fontSize = 3.5;
        private double _lineSpacing = 1.0;
        private Color _penColor = Color.Black;
        private bool _textBox;
        private bool _textOpaque;
        private int _textAlignment;
        private double _boxWidth;

        public event EventHandler<bool> EditorClosed;

        public List<string> GetFontNames()
        {
            var names = new List<string>();
            foreach (FontFamily f in FontFamily.Families)
                names.Add(f.Name);
            return names;
        }

        public List<string> GetFontSizes()
        {
            return new List<string> { "1.8", "2.5", "3.5", "5.0", "7.0", "10.0" };
        }

        public string GetFontFamily() { return _fontFamily; }
        public void SetFontFamily(string fontFamily) { _fontFamily = fontFamily; }
        public double GetFontSize() { return _fontSize; }
        public void SetFontSize(double size) { _fontSize = size; }
        public double GetLineSpacing() { return _lineSpacing; }
        public void SetLineSpacing(double spacing) { _lineSpacing = spacing; }
        public Color GetPenColor() { return _penColor; }
        public Color SetPenColor(Color color) { _penColor = color; return _penColor; }
        public bool GetTextBox() { return _textBox; }
        public void SetTextBox(bool value) { _textBox = value; }
        public bool GetTextOpaque() { return _textOpaque; }
        public void SetTextOpaque(bool value) { _textOpaque = value; }
        public int getTextAligment() { return _textAlignment; }
        public void SetTextAligment(int alignment) { _textAlignment = alignment; }
        public void SetBoxWidth(double width) { _boxWidth = width; }

        /// <summary>
        /// The native editor strips what its text renderer does not support; the stand-in keeps the text.
        /// </summary>
        public string CleanRtf(string rtf) { return rtf; }

        public void OpenSettingsDialog() { }

        public void EditorCloseEvent(bool accepted)
        {
            if (EditorClosed != null)
                EditorClosed(this, accepted);
        }
    }

    public enum DataGridDialogSelectionModes { Free, FullRow };

    public interface IDataGridDialog
    {
        bool ShowDialog(string dialogId, string title, DataGridViewModelHolder dataGridViewModelHolder, bool withFilter, DataGridDialogOptionButtonsHolder optionButtonsHolder, int buttonSet, string infoText);
        void ShowModeless(string dialogId, string title, DataGridViewModelHolder dataGridViewModelHolder, bool withFilter, DataGridDialogOptionButtonsHolder optionButtonsHolder, int buttonSet, string infoText);
        void CloseDialog(bool dialogResult);
    }

    public class DataGridDialog
    {
        private static IDataGridDialog _dialog;

        public DataGridDialog(IDataGridDialog dialog)
        {
            _dialog = dialog;
        }

        public static IDataGridDialog Instance { get { return _dialog; } }
    }

    /// <summary>
    /// The grid model the native editor fills; DataGridViewModel implements it.
    /// </summary>
    public interface IDataGridViewModel
    {
    }

    public interface IDataGridViewModelBuilder
    {
        bool CreateDataGridViewModel(DataGridViewModelHolder dataGridViewModelHolder);
    }

    public class DataGridViewModelBuilder
    {
        private static IDataGridViewModelBuilder _builder;

        public static void InitBuilder(IDataGridViewModelBuilder builder)
        {
            _builder = builder;
        }

        public static IDataGridViewModelBuilder Instance { get { return _builder; } }
    }

    public class DataGridViewModelHolder
    {
        private readonly int _selectionMode;
        private readonly bool _multiselectAllowed;
        private readonly bool _allowUserToAddRows;
        private readonly bool _allowUserToDeleteRows;
        private readonly bool _allowPaste;

        public event EventHandler<ListChangedEventArgs> ListChanged;
        public event EventHandler<DataGridViewCellMouseEventArgs> CellMouseClick;
        public event EventHandler<DataGridViewCellMouseEventArgs> CellMouseDoubleClick;

        public DataGridViewModelHolder(DataGridDialogSelectionModes selectionMode = DataGridDialogSelectionModes.FullRow, bool multiselectAllowed = false,
                                       bool allowUserToAddRows = false, bool allowUserToDeleteRows = false, bool allowPaste = false)
        {
            _selectionMode = (int)selectionMode;
            _multiselectAllowed = multiselectAllowed;
            _allowUserToAddRows = allowUserToAddRows;
            _allowUserToDeleteRows = allowUserToDeleteRows;
            _allowPaste = allowPaste;
        }

        public IDataGridViewModel DataGridViewModel { get; set; }

        public int SelectionMode() { return _selectionMode; }
        public bool MultiselectAllowed() { return _multiselectAllowed; }
        public bool AllowUserToAddRows() { return _allowUserToAddRows; }
        public bool AllowUserToDeleteRows() { return _allowUserToDeleteRows; }
        public bool AllowPaste() { return _allowPaste; }

        public void ListChangedEventHandler(object sender, ListChangedEventArgs e)
        {
            if (ListChanged != null)
                ListChanged(sender, e);
        }

        public void CellMouseClickEventHandler(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (CellMouseClick != null)
                CellMouseClick(sender, e);
        }

        public void CellMouseDoubleClickEventHandler(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (CellMouseDoubleClick != null)
                CellMouseDoubleClick(sender, e);
        }
    }

    public class DataGridDialogOptionButton
    {
        private readonly string _name;
        private readonly int _iconId;
        private readonly string _toolTip;

        public DataGridDialogOptionButton(string name, int iconId, string toolTip)
        {
            _name = name;
            _iconId = iconId;
            _toolTip = toolTip ?? "";
        }

        public string Name() { return _name; }
        public int IconId() { return _iconId; }
        public string ToolTip() { return _toolTip; }
    }

    public class DataGridDialogOptionButtonsHolder
    {
        private readonly List<DataGridDialogOptionButton> _optionButtons;

        public event EventHandler<int> OptionButtonClicked;
        public event EventHandler ClosingDialog;

        public DataGridDialogOptionButtonsHolder(IEnumerable<DataGridDialogOptionButton> optionButtons = null)
        {
            _optionButtons = new List<DataGridDialogOptionButton>(optionButtons ?? new DataGridDialogOptionButton[0]);
        }

        public List<DataGridDialogOptionButton> OptionButtons() { return _optionButtons; }

        public void InvokeOptionButtonsCallback(int index)
        {
            if (OptionButtonClicked != null)
                OptionButtonClicked(this, index);
        }

        public void InvokeClosingDialogCallback()
        {
            if (ClosingDialog != null)
                ClosingDialog(this, EventArgs.Empty);
        }
    }
}

namespace Fensarex.Editor.ErrorFeedback
{
    public class MessageInfo
    {
        public SeverityTypes Severity { get; set; }
        public string GlobalId { get; set; }
        public string Description { get; set; }

        public static event EventHandler<List<string>> MessagesSelected;

        public static void OnMessagesSelected(IntPtr editor, List<string> globalIds)
        {
            if (MessagesSelected != null)
                MessagesSelected(Fensarex.Editor.Editor.FromRawPointer(editor), globalIds);
        }
    }
}
