using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Fensarex.StrakonInterfaces.Core;


namespace Fensarex.StrakonInterfaces.ColorManagement
{
  [Serializable()]
  [XmlRoot(ElementName = "Ambience", IsNullable = false)]
  public class Ambience : IEquatable<Ambience>, IHasSharedPtr, ICloneable
  {
    #region implementation

    /// <summary>Holds a C++ shared pointer internally that is allocated if required. This
    /// C++ shared pointer holds a pointer to C++ object counterpart of this. Every
    /// abstraction can have a own such a pointer and own allocated C++ counterpart. This pointer
    /// is passed as a value as a constructor parameter when put a C++ counterpart from a
    /// shared pointer to the object is required.</summary>
    protected IntPtr _sharedPtr = new IntPtr();
    #endregion

    #region external_impl

    /// <summary>extern external declaring of makeObj a neccessary part to create a own
    /// C++ comterpart of this</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_makeAmbience();
    /// <summary>extern external declaring of makeCopyObj a neccessary part to create a copy
    /// C++ comterpart</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_makeCopyAmbience(IntPtr ptr);
    /// <summary>extern external declaring of makeCloneObj a neccessary part to create a clone
    /// C++ comterpart</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_makeCloneAmbience(IntPtr ptr);
    /// <summary>extern external declaring of makeEmpty.. to create a new shared pointer
    /// that is internally a null pointer, this is neccessary to handle put the wrapper
    /// creating for abstract classes</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_makeEmptySharedPtrAmbience();

    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool ColorManagement_isEmptySharedPtrAmbience(IntPtr ptr);
    /// <summary>extern external declaring to destroy/ destruct the referenced C++ obeject</summary>
    [DllImport("dkse-x64.dll", CharSet=CharSet.Unicode)]
    private static extern void ColorManagement_destroyAmbience(IntPtr ptr);
    #endregion
    #region native_functions
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getDefaultSetAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setDefaultSetAmbience(IntPtr ptr, IntPtr _defaultSet);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getBackWindowAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setBackWindowAmbience(IntPtr ptr, IntPtr _backWindow);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getMessageAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setMessageAmbience(IntPtr ptr, IntPtr _message);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getDialogAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setDialogAmbience(IntPtr ptr, IntPtr _dialog);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getButtonAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setButtonAmbience(IntPtr ptr, IntPtr _button);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getTextBoxAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setTextBoxAmbience(IntPtr ptr, IntPtr _textBox);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getDataGridAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setDataGridAmbience(IntPtr ptr, IntPtr _dataGrid);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getPropertyGridAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setPropertyGridAmbience(IntPtr ptr, IntPtr _propertyGrid);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getToolBarAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setToolBarAmbience(IntPtr ptr, IntPtr _toolBar);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getCheckBoxAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setCheckBoxAmbience(IntPtr ptr, IntPtr _checkBox);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getComboBoxAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setComboBoxAmbience(IntPtr ptr, IntPtr _comboBox);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getGroupBoxAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setGroupBoxAmbience(IntPtr ptr, IntPtr _groupBox);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getLabelAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setLabelAmbience(IntPtr ptr, IntPtr _label);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getTreeViewAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setTreeViewAmbience(IntPtr ptr, IntPtr _treeView);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getTabPageAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setTabPageAmbience(IntPtr ptr, IntPtr _tabPage);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getRadioButtonAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setRadioButtonAmbience(IntPtr ptr, IntPtr _radioButton);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getListViewAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setListViewAmbience(IntPtr ptr, IntPtr _listView);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getTabControlAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setTabControlAmbience(IntPtr ptr, IntPtr _tabControl);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getUserControlAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setUserControlAmbience(IntPtr ptr, IntPtr _userControl);

    /// <summary>external method named resize</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_resizePensAmbience(IntPtr ptr, Int32 newSize);

    /// <summary>external method named add</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_addPensAmbience(IntPtr ptr,  IntPtr objSharedPtr);

    /// <summary>external method named clear</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_clearPensAmbience(IntPtr ptr);

    /// <summary>external method named insert</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_insertPensAmbience(IntPtr ptr,  Int32 idx,  IntPtr objSharedPtr);

    /// <summary>external method named remove (by pointer)</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool ColorManagement_removePensAmbience(IntPtr ptr,  IntPtr objSharedPtr);

    /// <summary>external method named removeAt</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_removeAtPensAmbience(IntPtr ptr,  Int32 idx);

    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_getPensAmbience(ref ArrayFromC retVal, IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setPensAmbience(IntPtr ptr, ArrayFromC _pens);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern IntPtr ColorManagement_getMarkerPenAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setMarkerPenAmbience(IntPtr ptr, IntPtr _markerPen);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern Int32 ColorManagement_getDrawingAreaCursorAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setDrawingAreaCursorAmbience(IntPtr ptr, Int32 _drawingAreaCursor);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern Int32 ColorManagement_getToolBarCursorAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setToolBarCursorAmbience(IntPtr ptr, Int32 _toolBarCursor);
    /// <summary>extern external declaring of getter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern bool ColorManagement_getIsSystemColorAmbience(IntPtr ptr);
    /// <summary>extern external declaring of setter</summary>
    [DllImport("dkse-x64.dll", CharSet = CharSet.Unicode)]
    private static extern void ColorManagement_setIsSystemColorAmbience(IntPtr ptr, bool _isSystemColor);
    #endregion

    #region constructors

    /// <summary>
    /// This method is looked up by its exact name from the parameterless constructor; the name must
    /// stay as it is for new objects to receive defaults.
    /// </summary>
    public void DefaultAmbience() {
      InitAmbience(true);
    }

    /// <summary>
    /// Order matters here. Every set and environment must exist before SystemColor is assigned at
    /// the end, because the false branch calls Set on every one of them and the true branch writes
    /// into _backWindow and _toolBar.
    /// </summary>
    public void InitAmbience(bool systemColor) {
      _drawingAreaCursor = (int)CursorStyle.Cross;
      _toolBarCursor = (int)CursorStyle.CrossSmall;
      _defaultSet = new EnviromentSet();
      _backWindow = new EnviromentSet();
      _button = new EnviromentSet();
      _textBox = new EnviromentSet();
      _dialog = new EnviromentSet();
      _message = new EnviromentSet();
      _dataGrid = new EnviromentSet();
      _propertyGrid = new EnviromentSet();
      _toolBar = new EnviromentSet();
      // Nulling the ten single environments first gives Enviroment.Copy a null target for each of
      // them, so each one is built from a template rather than by overwriting native state that
      // may already be there.
      _checkBox = _comboBox = _groupBox = _label = _listView = _radioButton = _tabControl = _tabPage = _treeView = _userControl = null;
      // Each field is a native-backed property, and C# cannot pass a property by ref. The value is
      // therefore copied into a local, passed by ref, and written back. The same three-step
      // pattern is used for every Copy in this class.
      Enviroment checkBox = _checkBox;
      Enviroment.Copy(_trspEnv, ref checkBox);
      _checkBox = checkBox;
      Enviroment comboBox = _comboBox;
      Enviroment.Copy(_trspEnv, ref comboBox);
      _comboBox = comboBox;
      Enviroment groupBox = _groupBox;
      Enviroment.Copy(_trspEnv, ref groupBox);
      _groupBox = groupBox;
      Enviroment label = _label;
      Enviroment.Copy(_trspEnv, ref label);
      _label = label;
      Enviroment listView = _listView;
      // List view, tab control, tab page and user control start from _dfltEnv, which uses the
      // Control system colour as background. The other single environments start from _trspEnv,
      // which uses a transparent background.
      Enviroment.Copy(_dfltEnv, ref listView);
      _listView = listView;
      Enviroment radioButton = _radioButton;
      Enviroment.Copy(_trspEnv, ref radioButton);
      _radioButton = radioButton;
      Enviroment tabControl = _tabControl;
      Enviroment.Copy(_dfltEnv, ref tabControl);
      _tabControl = tabControl;
      Enviroment tabPage = _tabPage;
      Enviroment.Copy(_dfltEnv, ref tabPage);
      _tabPage = tabPage;
      Enviroment treeView = _treeView;
      Enviroment.Copy(_trspEnv, ref treeView);
      _treeView = treeView;
      Enviroment userControl = _userControl;
      Enviroment.Copy(_dfltEnv, ref userControl);
      _userControl = userControl;
      // One thousand pens are created, but only the first ten receive explicit colours and widths
      // below. The rest keep whatever the AmbiencePen default constructor gives them.
      List<AmbiencePen> lPens = new List<AmbiencePen>(1000);
      // The loop counts down only to repeat a thousand times. Every pen is built the same way, so
      // the direction has no effect on the result.
      for (int i = 999; i >= 0; i--) {
        AmbiencePen p = new AmbiencePen();
        lPens.Add(p);
      }
      // This value is set again to the same colour and width by SystemColor = false. With
      // systemColor true, this line is the only place it is set.
      _markerPen = new AmbiencePen(System.Drawing.Color.FromArgb(255, 0, 230, 0), 1);
      // This replaces the empty property-grid set created above with five explicit environments.
      // The argument order follows the EnviromentSet constructor, as in _blackSet.
      _propertyGrid = new EnviromentSet(
        new Enviroment(Color.Black, Color.FromArgb(255, 231, 235, 245), Color.Black, Color.Gray, _defaultFont),
        new Enviroment(Color.Black, Color.FromArgb(255, 212, 222, 236), Color.Magenta, Color.FromArgb(255, 231, 235, 245), _defaultFont),
        new Enviroment(Color.Transparent, Color.Transparent, Color.Black, Color.Transparent, _defaultFont),
        new Enviroment(Color.Black, Color.FromArgb(255, 231, 235, 245), Color.Transparent, Color.Transparent, _defaultFont),
        new Enviroment(Color.Black, Color.White, Color.FromArgb(255, 240, 240, 240), Color.FromArgb(255, 212, 222, 236), _defaultFont));
      // This overwrites the tree view copied from _trspEnv a few lines above. In system-colour
      // mode the tree view keeps these values, because the true branch of SystemColor leaves it
      // alone.
      _treeView = new Enviroment(System.Drawing.SystemColors.ControlText, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.Highlight, Color.Transparent, _defaultFont);

      // Only indices 0 to 9 are configured. The widths are 0.25, 0.18, 0.25, 0.35, 0.5, 0.7, 1,
      // 1.4, 2 and 0 in index order.
      lPens[0].Set(Color.FromArgb(255, 0, 128, 0), 0.25);
      lPens[1].Set(Color.FromArgb(255, 255, 0, 0), 0.18);
      lPens[2].Set(Color.FromArgb(255, 0, 0, 0), 0.25);
      lPens[3].Set(Color.FromArgb(255, 138, 43, 226), 0.35);
      lPens[4].Set(Color.FromArgb(255, 165, 42, 42), 0.5);
      lPens[5].Set(Color.FromArgb(255, 0, 0, 255), 0.7);
      lPens[6].Set(Color.FromArgb(255, 255, 165, 0), 1);
      lPens[7].Set(Color.FromArgb(255, 32, 178, 170), 1.4);
      lPens[8].Set(Color.FromArgb(255, 128, 128, 128), 2);
      lPens[9].Set(Color.FromArgb(255, 255, 255, 255), 0);
      // The explicit cast converts the managed list into a ListWrapper. The _pens setter then
      // pushes the pen shared pointers into the native pen array.
      _pens = (ListWrapper<AmbiencePen>)lPens;
      // These cursor values are the final ones. The toolbar cursor ends up as 3, and the 2
      // assigned at the top of the method is overwritten here.
      _drawingAreaCursor = (int)CursorStyle.Cross;
      _toolBarCursor = (int)CursorStyle.Pointer;
      // Assigning through the property, rather than to _isSystemColor, applies the matching colour
      // set as well as recording the flag.
      SystemColor = systemColor;
    }

    /// <summary>Copy Konstruktor</summary>
    /// <param name="orig">Quellobjekt</param>
    public Ambience(Ambience orig)
      : this()
    {
      // this() has already built a complete default scheme. Copy with a non-null target then
      // overwrites it field by field through CopyFrom.
      Ambience self = this;
      Ambience.Copy(orig, ref self);
    }

    /// <summary>
    /// The getter only reports the stored flag. Only assignment applies colours, and assigning the
    /// same value again re-applies them.
    /// </summary>
    public bool SystemColor {
      get { return _isSystemColor; }
      set { 
        // The true branch changes only the Normal state of _backWindow and the Normal and Warning
        // states of _toolBar. Every other set, environment and pen keeps its current values, so
        // switching from false back to true does not undo the fixed colours elsewhere.
        if (value) {
          // _defaultSet taken from system
          _backWindow.Normal.Text = System.Drawing.SystemColors.ControlText;
          _backWindow.Normal.Shine = System.Drawing.SystemColors.ControlLightLight;
          _backWindow.Normal.Shadow = System.Drawing.SystemColors.ControlDark;
          _backWindow.Normal.Font = _defaultFont;
          _toolBar.Normal.Text = System.Drawing.SystemColors.ControlText;
          _toolBar.Normal.Background = System.Drawing.SystemColors.ButtonFace;
          _toolBar.Normal.Shadow = System.Drawing.SystemColors.ControlDark;
          _toolBar.Normal.Shine = System.Drawing.SystemColors.ControlLightLight;
          _toolBar.Warning.Background = System.Drawing.SystemColors.ActiveCaption;
          _toolBar.Warning.Text = System.Drawing.SystemColors.ActiveCaptionText;
          _isSystemColor = true;
        }
        else {
          // The false branch overwrites every state of every set and every single environment,
          // plus the marker pen. Any customisation made before this assignment is lost.
          _backWindow.Normal.Set(Color.Black, null, Color.FromArgb(255, 236, 233, 216), 
            Color.FromArgb(255, 49, 106, 197), _defaultFont);
          _backWindow.Selected.Set(Color.Black, Color.Black, Color.Black, Color.Black, _defaultFont);
          _backWindow.GreyedOut.Set(Color.FromArgb(255, 172, 168, 153), 
            Color.White, 
            Color.FromArgb(255, 236, 233, 216), 
            Color.FromArgb(255, 49, 106, 197), _defaultFont);
          _backWindow.Warning.Set(Color.Black, Color.Black, 
            Color.Black, 
            Color.Black, _defaultFont);
          _backWindow.Process.Set(Color.Black, Color.Black, 
            Color.Black, 
            Color.Black, _defaultFont);

          _button.Normal.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.White, 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _button.Selected.Set(Color.Black, Color.Black, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _button.GreyedOut.Set(Color.FromArgb(255, 172, 168, 153), 
            Color.White, 
            Color.FromArgb(255, 236, 233, 216), 
            Color.FromArgb(255, 49, 106, 197), _defaultFont);
          _button.Warning.Set(Color.FromArgb(255, 140, 140, 140), 
            Color.White, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _button.Process.Set(Color.Black, Color.Black, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);

          _checkBox.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.Black, 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
         _comboBox.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.Black, 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);

         _dataGrid.Normal.Set(Color.Black, 
            Color.White, 
            Color.FromArgb(255, 236, 233, 216), 
            Color.FromArgb(255, 236, 233, 216), _defaultFont);
          _dataGrid.Selected.Set(Color.Black, 
            Color.FromArgb(255, 212, 222, 236), 
            Color.FromArgb(255, 169, 169, 169), 
            Color.White, _defaultFont);
          _dataGrid.GreyedOut.Set(Color.Black, 
            Color.FromArgb(255, 245, 245, 220), 
            Color.FromArgb(255, 169, 169, 169), 
            Color.White, _defaultFont);
          _dataGrid.Warning.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.FromArgb(255, 169, 169, 169), 
            Color.White, _defaultFont);
          _dataGrid.Process.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.FromArgb(255, 240, 240, 240), 
            Color.FromArgb(255, 236, 233, 216), _defaultFont);

          _defaultSet.Normal.Set(Color.FromArgb(255, 172, 168, 153), 
            Color.FromArgb(255, 231, 235, 245), 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _defaultSet.Selected.Set(Color.Black, 
            Color.Black, 
            Color.Black, 
            Color.Black, _defaultFont);
          _defaultSet.GreyedOut.Set(Color.FromArgb(255, 172, 168, 153), 
            Color.FromArgb(255, 231, 235, 245), 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _defaultSet.Warning.Set(Color.Black, Color.Black, 
            Color.Black, 
            Color.Black, _defaultFont);
          _defaultSet.Process.Set(Color.Black, Color.Black, 
            Color.Black, 
            Color.Black, _defaultFont);

         _dialog.Normal.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _dialog.Selected.Set(Color.White, 
            Color.FromArgb(255, 49, 106, 197), 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _dialog.GreyedOut.Set(Color.Black, Color.Black, 
            Color.Black, Color.Black, _defaultFont);
          _dialog.Warning.Set(Color.Black, Color.Black, 
            Color.Black, Color.Black, _defaultFont);
          _dialog.Process.Set(Color.Black, Color.Black, 
            Color.Black, Color.Black, _defaultFont);

          _groupBox.Set(Color.Black, Color.FromArgb(255, 231, 235, 245), 
            Color.Black, Color.FromArgb(255, 172, 168, 153), _defaultFont);
          // The flag is written here and again at the end of the branch. Only the final value
          // matters, because nothing between the two writes reads it.
          _isSystemColor = false;
          _groupBox.Set(Color.Black, Color.FromArgb(255, 231, 235, 245), 
            Color.Black, Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _label.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.Black, 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
         _listView.Set(Color.Black, Color.White, Color.Black, 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);

          // This repeats the marker pen set in InitAmbience, so a scheme switched to fixed colours
          // always gets that green marker pen at width 1.
          _markerPen.Set(Color.FromArgb(255, 0, 230, 0), 1);
         _message.Normal.Set(Color.Black, Color.White, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _message.Selected.Set(Color.White, 
            Color.FromArgb(255, 49, 106, 197), 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _message.GreyedOut.Set(Color.Black, Color.Black, Color.Black, Color.Black, _defaultFont);
          _message.Warning.Set(Color.Black, Color.Black, Color.Black, Color.Black, _defaultFont);
          _message.Process.Set(Color.Black, Color.Black, Color.Black, Color.Black, _defaultFont);

          _propertyGrid.Normal.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.Black, Color.Black, _defaultFont);
          _propertyGrid.Selected.Set(Color.Black, 
            Color.FromArgb(255, 212, 222, 236), 
            Color.Black, 
            Color.FromArgb(255, 231, 235, 245), _defaultFont);
          _propertyGrid.GreyedOut.Set(Color.FromArgb(255, 172, 168, 153), 
            Color.Transparent, Color.Black, Color.Black, _defaultFont);
          _propertyGrid.Warning.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), Color.Black, 
            Color.White, _defaultFont);
          _propertyGrid.Process.Set(Color.Black, Color.White, 
            Color.Black, 
            Color.FromArgb(255, 212, 222, 236), _defaultFont);

         _radioButton.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.Black, 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _tabControl.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.Black, 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _tabPage.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.Black, 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _textBox.Normal.Set(Color.Black, Color.White, Color.White, 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _textBox.Selected.Set(Color.Black, 
            Color.Black, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _textBox.GreyedOut.Set(Color.FromArgb(255, 140, 140, 140), 
            Color.White, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _textBox.Warning.Set(Color.Black, 
            Color.Black, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _textBox.Process.Set(Color.Black, 
            Color.Black, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);

         _toolBar.Normal.Set(Color.FromArgb(255, 17, 48, 105), 
            Color.FromArgb(255, 212, 219, 237), 
            Color.FromArgb(255, 177, 197, 222), 
            Color.FromArgb(255, 231, 170, 117), _defaultFont);
          _toolBar.Selected.Set(Color.Black, Color.Black, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _toolBar.GreyedOut.Set(Color.FromArgb(255, 140, 140, 140), Color.White, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          _toolBar.Warning.Set(Color.Black, 
            Color.FromArgb(255, 212, 219, 237), 
            Color.FromArgb(255, 177, 197, 222), 
            Color.FromArgb(255, 231, 170, 117), _defaultFont);
          _toolBar.Process.Set(Color.Black, Color.Black, 
            Color.FromArgb(255, 241, 239, 226), 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);

          _treeView.Set(Color.Black, Color.White, Color.Black, 
            Color.FromArgb(255, 49, 106, 197), _defaultFont);
          _userControl.Set(Color.Black, 
            Color.FromArgb(255, 231, 235, 245), 
            Color.Black, 
            Color.FromArgb(255, 172, 168, 153), _defaultFont);
          // The flag is stored in the native object through _isSystemColor, so it is saved, copied
          // and compared together with the colours.
          _isSystemColor = false;
        }
      }
    }

    /// <summary>
    /// The setter stores the given pen's shared pointer in the native object directly, without
    /// copying. Later changes to that AmbiencePen are therefore visible through this scheme.
    /// </summary>
    public AmbiencePen MarkerPen {
      get { return _markerPen; }
      set { _markerPen = value; }
    }

    /// <summary>
    /// Each get builds a new wrapper over the native array, so two reads never return the same
    /// object. The setter pushes the given pens' shared pointers into the native pen array.
    /// </summary>
    public ListWrapper<AmbiencePen> Pens {
      get { return _pens; }
      set { _pens = new ListWrapper<AmbiencePen>(value); }
    }

    /// <summary>
    /// When the native field is empty, this getter falls back to the default set. The setter copies
    /// the value into the existing native set, or lets EnviromentSet.Copy create one when the field
    /// is null.
    /// </summary>
    public EnviromentSet Button {
      // Each read creates a new wrapper around the native pointer. Reference comparison between
      // two reads is therefore false even when both wrap the same native set.
      get { return _button == null ? _defaultSet : _button; }
      set {
        EnviromentSet target = _button;
        EnviromentSet.Copy(value, ref target);
        _button = target;
      }
    }


    public EnviromentSet TextBox {
      get { return _textBox == null ? _defaultSet : _textBox; }
      set {
        EnviromentSet target = _textBox;
        EnviromentSet.Copy(value, ref target);
        _textBox = target;
      }
    }

    public EnviromentSet Dialog {
      get { return _dialog == null ? _defaultSet : _dialog; }
      set {
        EnviromentSet target = _dialog;
        EnviromentSet.Copy(value, ref target);
        _dialog = target;
      }
    }

    public EnviromentSet Message {
      get { return _message == null ? _defaultSet : _message; }
      set {
        EnviromentSet target = _message;
        EnviromentSet.Copy(value, ref target);
        _message = target;
      }
    }

    public EnviromentSet BackWindow {
      get { return _backWindow == null ? _defaultSet : _backWindow; }
      set {
        EnviromentSet target = _backWindow;
        EnviromentSet.Copy(value, ref target);
        _backWindow = target;
      }
    }

    public EnviromentSet DataGrid {
      get { return _dataGrid == null ? _defaultSet : _dataGrid; }
      set {
        EnviromentSet target = _dataGrid;
        EnviromentSet.Copy(value, ref target);
        _dataGrid = target;
      }
    }

    public EnviromentSet PropertyGrid {
      get { return _propertyGrid == null ? _defaultSet : _propertyGrid; }
      set {
        EnviromentSet target = _propertyGrid;
        EnviromentSet.Copy(value, ref target);
        _propertyGrid = target;
      }
    }

    /// <summary>
    /// Unlike the set-typed properties above, the single environments have no fallback and return
    /// null when the native field is empty.
    /// </summary>
    public Enviroment CheckBox {
      get { return _checkBox; }
      set {
        Enviroment target = _checkBox;
        Enviroment.Copy(value, ref target);
        _checkBox = target;
      }
    }

    public Enviroment Label {
      get { return _label; }
      set {
        Enviroment target = _label;
        Enviroment.Copy(value, ref target);
        _label = target;
      }
    }

    public Enviroment TreeView {
      get { return _treeView; }
      set {
        Enviroment target = _treeView;
        Enviroment.Copy(value, ref target);
        _treeView = target;
      }
    }

    public Enviroment TabPage {
      get { return _tabPage; }
      set {
        Enviroment target = _tabPage;
        Enviroment.Copy(value, ref target);
        _tabPage = target;
      }
    }

    public Enviroment RadioButton {
      get { return _radioButton; }
      set {
        Enviroment target = _radioButton;
        Enviroment.Copy(value, ref target);
        _radioButton = target;
      }
    }

    public Enviroment ListView {
      get { return _listView; }
      set {
        Enviroment target = _listView;
        Enviroment.Copy(value, ref target);
        _listView = target;
      }
    }

    public Enviroment GroupBox {
      get { return _groupBox; }
      set {
        Enviroment target = _groupBox;
        Enviroment.Copy(value, ref target);
        _groupBox = target;
      }
    }

    public Enviroment ComboBox {
      get { return _comboBox; }
      set {
        Enviroment target = _comboBox;
        Enviroment.Copy(value, ref target);
        _comboBox = target;
      }
    }

    public Enviroment TabControl {
      get { return _tabControl; }
      set {
        Enviroment target = _tabControl;
        Enviroment.Copy(value, ref target);
        _tabControl = target;
      }
    }

    public Enviroment UserControl {
      get { return _userControl; }
      set {
        Enviroment target = _userControl;
        Enviroment.Copy(value, ref target);
        _userControl = target;
      }
    }

    /// <summary>
    /// The toolbar getter has no fallback to the default set, unlike Button, TextBox, Dialog,
    /// Message, BackWindow, DataGrid and PropertyGrid.
    /// </summary>
    public EnviromentSet ToolBar {
      get { return _toolBar; }
      set {
        EnviromentSet target = _toolBar;
        EnviromentSet.Copy(value, ref target);
        _toolBar = target;
      }
    }

    /// <summary>
    /// The setter hands the given set's pointer straight to the native object instead of copying
    /// it, so the caller's set and this scheme then refer to the same native data. Assigning null
    /// empties the field, and the fallback getters above would then return null.
    /// </summary>
    public EnviromentSet Default {
      get { return _defaultSet; }
      set { _defaultSet = value; }
    }

    /// <summary>
    /// The cast is unchecked in both directions, so any integer stored natively comes back as a
    /// CursorStyle even if no named member matches it.
    /// </summary>
    public CursorStyle DrawingAreaPointer {
      get { return (CursorStyle) _drawingAreaCursor; }
      set { _drawingAreaCursor = (int) value; }
    }

    public CursorStyle ToolBarPointer {
      get { return (CursorStyle)_toolBarCursor; }
      set { _toolBarCursor = (int) value; }
    }
     
    #endregion

    #region accessors

    /// <summary>
    /// This throws a NullReferenceException when the set for the periphery is empty in the native
    /// object.
    /// </summary>
    public Enviroment GetEnviroment(Periphery periphery, Inducement inducement) {
      return this[periphery][inducement];
    }

    public EnviromentSet GetEnviromentSet(Periphery periphery) {
      return this[periphery];
    }

    /// <summary>
    /// Only four peripheries map to their own sets. Every other value, including ToolBar, DataGrid
    /// and the single-environment kinds, returns the default set. Unlike the named properties,
    /// there is no fallback here: a null field is returned as null.
    /// </summary>
    public EnviromentSet this[Periphery periphery] {
      get {
        switch (periphery) {
          case Periphery.BackgroundWindow: return _backWindow;
          case Periphery.Button: return _button;
          case Periphery.Message: return _message;
          case Periphery.Dialog: return _dialog;
          default: return _defaultSet;
        }
      }
    }

    public Enviroment this[Periphery periphery, Inducement inducement] {
      get {
        return this[periphery][inducement];
      }
    }

    #endregion

    #region wrapper_methods
    /// <summary>
    /// A null source makes the target null. A null target receives a new Ambience built by the copy
    /// constructor. Otherwise the existing target is overwritten in place, and its native object is
    /// kept.
    /// </summary>
    public static void Copy(Ambience from, ref Ambience to) {
      if (from == null) {
        to = null;
        return;
      }
      if (to == null) {
        to = new Ambience(from);
        return;
      }
      to.CopyFrom(from);
    }

    /// <summary>
    /// The source must not be null. The cursors and the system-colour flag are copied as stored
    /// values, so SystemColor colours are not re-applied. The copied colours already carry the
    /// effect of that flag.
    /// </summary>
    public void CopyFrom(Ambience from) {
      _drawingAreaCursor = from._drawingAreaCursor;
      _toolBarCursor = from._toolBarCursor;
      // The system-colour flag is read through the SystemColor property, which returns the same
      // value as _isSystemColor.
      _isSystemColor = from.SystemColor;
      EnviromentSet defaultSet = _defaultSet;
      EnviromentSet.Copy(from._defaultSet, ref defaultSet);
      _defaultSet = defaultSet;
      EnviromentSet button = _button;
      EnviromentSet.Copy(from._button, ref button);
      _button = button;
      EnviromentSet textBox = _textBox;
      EnviromentSet.Copy(from._textBox, ref textBox);
      _textBox = textBox;
      EnviromentSet dialog = _dialog;
      EnviromentSet.Copy(from._dialog, ref dialog);
      _dialog = dialog;
      EnviromentSet message = _message;
      EnviromentSet.Copy(from._message, ref message);
      _message = message;
      EnviromentSet backWindow = _backWindow;
      EnviromentSet.Copy(from._backWindow, ref backWindow);
      _backWindow = backWindow;
      EnviromentSet dataGrid = _dataGrid;
      EnviromentSet.Copy(from._dataGrid, ref dataGrid);
      _dataGrid = dataGrid;
      EnviromentSet propertyGrid = _propertyGrid;
      EnviromentSet.Copy(from._propertyGrid, ref propertyGrid);
      _propertyGrid = propertyGrid;
      EnviromentSet toolBar = _toolBar;
      EnviromentSet.Copy(from._toolBar, ref toolBar);
      _toolBar = toolBar;
      Enviroment checkBox = _checkBox;
      Enviroment.Copy(from._checkBox, ref checkBox);
      _checkBox = checkBox;
      Enviroment label = _label;
      Enviroment.Copy(from._label, ref label);
      _label = label;
      Enviroment treeView = _treeView;
      Enviroment.Copy(from._treeView, ref treeView);
      _treeView = treeView;
      Enviroment tabPage = _tabPage;
      Enviroment.Copy(from._tabPage, ref tabPage);
      _tabPage = tabPage;
      Enviroment radioButton = _radioButton;
      Enviroment.Copy(from._radioButton, ref radioButton);
      _radioButton = radioButton;
      Enviroment listView = _listView;
      Enviroment.Copy(from._listView, ref listView);
      _listView = listView;
      Enviroment groupBox = _groupBox;
      Enviroment.Copy(from._groupBox, ref groupBox);
      _groupBox = groupBox;
      Enviroment comboBox = _comboBox;
      Enviroment.Copy(from._comboBox, ref comboBox);
      _comboBox = comboBox;
      Enviroment tabControl = _tabControl;
      Enviroment.Copy(from._tabControl, ref tabControl);
      _tabControl = tabControl;
      Enviroment userControl = _userControl;
      Enviroment.Copy(from._userControl, ref userControl);
      _userControl = userControl;
      // Pens are copied last. This order is independent of the other fields, since none of them
      // read the pens.
      CopyPensFrom(from);
    }

    /// <summary>
    /// The marker pen goes through AmbiencePen.Copy into this scheme's own pen. The pen list,
    /// however, is read from the source and written here as the source's pen shared pointers, so
    /// the two schemes' pen entries then refer to the same native pens.
    /// </summary>
    public void CopyPensFrom(Ambience from) {
      AmbiencePen markerPen = _markerPen;
      AmbiencePen.Copy(from._markerPen, ref markerPen);
      _markerPen = markerPen;
      _pens = from._pens;
    }

    #endregion

    #region serializer

    /// <summary>
    /// A null path returns false without writing anything. I/O and serialization errors are not
    /// caught and reach the caller. An existing file is overwritten.
    /// </summary>
    public bool Serialize(string file) {
      if (file == null)
        return false;
      // XmlSerializer writes every public read/write property, which includes the underscore-named
      // native fields as well as the friendly-named ones. The get-only SharedPtr is not written.
      XmlSerializer serializer = new XmlSerializer(typeof(Ambience));
      using (TextWriter writer = new StreamWriter(file)) {
        serializer.Serialize(writer, this);
      }
      return true;
    }

    /// <summary>
    /// A null path yields a fresh default scheme instead of reading a file. A missing or unreadable
    /// file throws from StreamReader or Deserialize.
    /// </summary>
    public static Ambience DeSerialize(string file) {
      if (file == null)
        return new Ambience();
      XmlSerializer serializer = new XmlSerializer(typeof(Ambience));
      object obj;
      using (TextReader reader = new StreamReader(file)) {
        obj = serializer.Deserialize(reader);
      }
      // Deserialize for typeof(Ambience) yields an Ambience, so the "as" cast only passes that
      // object through. A null result is possible only if the serializer itself returns null.
      return obj as Ambience;
    }

    /// <summary>
    /// This always returns a list, never null. When the service reports failure, the list is empty.
    /// </summary>
    public static IList<string> List() {
      string[] list;
      if (Services.Ambience.ListAmbiences(out list))
        return new List<string>(list);
      else
        return new List<string>();
    }

    public static string GetSelectedSchema() {
      return Services.Ambience.GetSelectedSchemaName();
    }

    #endregion


    #region compare

    /// <summary>
    /// Static initialisers run in textual order. The font must come first, because the environments
    /// below use it, and Standard must come after all of them, because its constructor reads
    /// _defaultFont, _dfltEnv and _trspEnv.
    /// </summary>
    private static AmbienceFont _defaultFont = new AmbienceFont("Tahoma", 8.25f);
    /// <summary>
    /// _blackEnv and _blackSet are five identical all-black states. They are shared static
    /// instances, so changing them affects every user.
    /// </summary>
    private static Enviroment _blackEnv = new Enviroment(Color.Black, Color.Black, Color.Black, Color.Black, _defaultFont);
    private static EnviromentSet _blackSet = new EnviromentSet(_blackEnv, _blackEnv, _blackEnv, _blackEnv, _blackEnv);
    private static Enviroment _dfltEnv = new Enviroment(System.Drawing.SystemColors.ControlText, System.Drawing.SystemColors.Control, System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight, _defaultFont);
    private static Enviroment _trspEnv = new Enviroment(System.Drawing.SystemColors.ControlText, Color.Transparent, System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLight, _defaultFont);

    /// <summary>
    /// This default scheme is created once, when the class is first used. Every native call it
    /// needs runs during type initialisation.
    /// </summary>
    public static Ambience Standard = new Ambience();
   
    /// <summary>
    /// A null argument throws, because "other" is dereferenced without a check. For each field, a
    /// difference in emptiness makes the schemes unequal, and two empty fields count as equal.
    /// </summary>
    public bool Equals(Ambience other) {
      if ((_defaultSet == null) != (other._defaultSet == null))
        return false;
      if (_defaultSet != null && other._defaultSet != null)
        if (!_defaultSet.Equals(other._defaultSet))
          return false;
      if ((_backWindow == null) != (other._backWindow == null))
        return false;
      if (_backWindow != null && other._backWindow != null)
        if (!_backWindow.Equals(other._backWindow))
          return false;
      if ((_message == null) != (other._message == null))
        return false;
      if (_message != null && other._message != null)
        if (!_message.Equals(other._message))
          return false;
      if ((_dialog == null) != (other._dialog == null))
        return false;
      if (_dialog != null && other._dialog != null)
        if (!_dialog.Equals(other._dialog))
          return false;
      if ((_button == null) != (other._button == null))
        return false;
      if (_button != null && other._button != null)
        if (!_button.Equals(other._button))
          return false;
      if ((_textBox == null) != (other._textBox == null))
        return false;
      if (_textBox != null && other._textBox != null)
        if (!_textBox.Equals(other._textBox))
          return false;
      if ((_dataGrid == null) != (other._dataGrid == null))
        return false;
      if (_dataGrid != null && other._dataGrid != null)
        if (!_dataGrid.Equals(other._dataGrid))
          return false;
      if ((_propertyGrid == null) != (other._propertyGrid == null))
        return false;
      if (_propertyGrid != null && other._propertyGrid != null)
        if (!_propertyGrid.Equals(other._propertyGrid))
          return false;
      if ((_toolBar == null) != (other._toolBar == null))
        return false;
      if (_toolBar != null && other._toolBar != null)
        if (!_toolBar.Equals(other._toolBar))
          return false;
      if ((_checkBox == null) != (other._checkBox == null))
        return false;
      if (_checkBox != null && other._checkBox != null)
        if (!_checkBox.Equals(other._checkBox))
          return false;
      if ((_comboBox == null) != (other._comboBox == null))
        return false;
      if (_comboBox != null && other._comboBox != null)
        if (!_comboBox.Equals(other._comboBox))
          return false;
      if ((_groupBox == null) != (other._groupBox == null))
        return false;
      if (_groupBox != null && other._groupBox != null)
        if (!_groupBox.Equals(other._groupBox))
          return false;
      if ((_label == null) != (other._label == null))
        return false;
      if (_label != null && other._label != null)
        if (!_label.Equals(other._label))
          return false;
      if ((_treeView == null) != (other._treeView == null))
        return false;
      if (_treeView != null && other._treeView != null)
        if (!_treeView.Equals(other._treeView))
          return false;
      if ((_tabPage == null) != (other._tabPage == null))
        return false;
      if (_tabPage != null && other._tabPage != null)
        if (!_tabPage.Equals(other._tabPage))
          return false;
      if ((_radioButton == null) != (other._radioButton == null))
        return false;
      if (_radioButton != null && other._radioButton != null)
        if (!_radioButton.Equals(other._radioButton))
          return false;
      if ((_listView == null) != (other._listView == null))
        return false;
      if (_listView != null && other._listView != null)
        if (!_listView.Equals(other._listView))
          return false;
      if ((_tabControl == null) != (other._tabControl == null))
        return false;
      if (_tabControl != null && other._tabControl != null)
        if (!_tabControl.Equals(other._tabControl))
          return false;
      if ((_userControl == null) != (other._userControl == null))
        return false;
      if (_userControl != null && other._userControl != null)
        if (!_userControl.Equals(other._userControl))
          return false;


      // The pen lists are compared without a null check. The result therefore depends on
      // ListWrapper.Equals, and a null _pens throws here.
      if (!_pens.Equals(other._pens))
        return false;
      if ((_markerPen == null) != (other._markerPen == null))
        return false;
      if (_markerPen != null && other._markerPen != null)
        if (!_markerPen.Equals(other._markerPen))
          return false;
      // The cursors and the system-colour flag take part in equality. Two schemes with identical
      // colours but a different SystemColor flag are not equal.
      if (!_drawingAreaCursor.Equals(other._drawingAreaCursor))
        return false;
      if (!_toolBarCursor.Equals(other._toolBarCursor))
        return false;
      if (!_isSystemColor.Equals(other._isSystemColor))
        return false;
      return true;
    }
    #endregion



    #region asIfAbstractClass
    /// <summary>Creates a copy of the internally referenced data inside a shared pointer and
    /// creates the wrapper object to handle the pointer.</summary>
    /// <return>New wrapper object</return
    public Ambience MakeClone()
    {
        // A wrapper created around IntPtr.Zero has no native data to clone, so it yields null
        // instead of a wrapper.
        if (this._sharedPtr == IntPtr.Zero)
        {
            return null;
        }
        // The clone is made by the native library. The new wrapper owns the returned pointer and
        // destroys it when finalized.
        return new Ambience(ColorManagement_makeCloneAmbience(this._sharedPtr));
    }
    #endregion

    #region makeCloneMakeCopyOverwrites
    /// <summary>Throws an exception, because Object.MemberWiseClone() shouldn't used,
    /// instead upcasting to ICloneable and use the Clone() there.</summary>
    private object MemberwiseClone() 
    {
      throw new Exception("Can not memberwise clone! Use MakeClone instead.");
    }

    /// <summary>Returns a wrapper for a clone og the referenced data inside the
    /// shared pointer wrapped by this object.</summary>
    public object Clone()
    {
        // Through ICloneable this yields a native clone, or null when there is no native object.
        return MakeClone();
    }
    #endregion

    /// <summary>Creates a shared pointer that is internally a null pointer</summary>
    /// <remarks>As seen in other blockLibs in PCB it is required, because otherwise there would
    /// be no way to construct a wrapper object for abstract type of _sharedPtr partner</remarks>
    /// <return>IntPtr == IntPtr.Zero</return>
    public static IntPtr CreateNonOwnedEmptySharedPtr()
    {
        // The returned pointer is not held by any wrapper. Whoever receives it is responsible for
        // releasing it, for example with DestroySharedPtr.
        return ColorManagement_makeEmptySharedPtrAmbience();
    }

    /// <summary>
    /// The parameterless constructor is also what XmlSerializer uses in DeSerialize, so a loaded
    /// scheme starts from the full default scheme and the XML then overwrites the properties it
    /// contains.
    /// </summary>
    public Ambience()
    {
        this._sharedPtr = ColorManagement_makeAmbience();
        // The initialiser is found by name through reflection, so renaming or hiding
        // DefaultAmbience makes this constructor silently skip all default colours and pens. The
        // native object is created first because every step of the initialiser writes through
        // _sharedPtr.
        var initMethod = this.GetType().GetMethod("DefaultAmbience");
        if (initMethod != null)
        {
            initMethod.Invoke(this, null);
        }
    }

    /// <summary>
    /// The wrapper takes over the given pointer without initialising anything, and its finalizer
    /// later destroys it. Passing the same pointer to two wrappers makes both destroy it.
    /// </summary>
    public Ambience(IntPtr psharedptr)
    {
       this._sharedPtr = psharedptr;
    }

    /// <summary>Constructs a creates copy of the sharedPointer .</summary>
    public IntPtr CreateNonOwnedSharedPtr()
    {
        // Every call yields a new native shared-pointer copy that this wrapper does not track. The
        // caller must release it. Zero is returned when this wrapper has no native object.
        if (this._sharedPtr != IntPtr.Zero)
        { 
            return ColorManagement_makeCopyAmbience(this._sharedPtr);
        }
        return IntPtr.Zero;
    }

    /// <summary>Constructs a calls the destructor of a wrapper object by given shared pointer
    /// (IntPtr and not null).</summary>
    public static bool IsEmptySharedPtr(IntPtr psharedptr)
    {
        // The zero check short-circuits, so the native library never receives a null pointer here.
        return psharedptr == IntPtr.Zero || ColorManagement_isEmptySharedPtrAmbience(psharedptr);
    }

    /// <summary>Destroys/ destructs a C++ object by given shared pointer of a wrapper object
    /// and sets the pointer to null pointer.</summary>
    public static void DestroySharedPtr(IntPtr psharedptr)
    {
        // Zero is ignored. Any other pointer is destroyed unconditionally, so it must not be used
        // again or destroyed a second time.
        if (psharedptr != IntPtr.Zero)
        {
            ColorManagement_destroyAmbience(psharedptr);
        }
    }

    /// <summary>Destroys/ destructs the referenced C++ object on finalizing.</summary>
    ~Ambience()
    {
        // Resetting the pointer to zero after destruction keeps a second run of this block from
        // destroying the same native object twice.
        lock (this)
        {
            if (this._sharedPtr != IntPtr.Zero)
            { 
                ColorManagement_destroyAmbience(this._sharedPtr);
                this._sharedPtr = IntPtr.Zero;
            }
        }
    }

    /// <summary>Returns the pointer wrapped by this object</summary>
    public IntPtr SharedPtr {
        // The wrapper keeps ownership of the returned pointer. Callers that need their own
        // reference should use CreateNonOwnedSharedPtr instead.
        get
        {
            return this._sharedPtr;
        }
    }
    #region properties
    /// <summary>setter and getter for a wrapped field named _defaultSet</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public EnviromentSet _defaultSet
    {
        get
        {
            // The native getter is called with whatever _sharedPtr holds. A wrapper built around
            // IntPtr.Zero passes zero through to the native library.
            IntPtr intptr = ColorManagement_getDefaultSetAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            // A new wrapper is built on every read. Changes made through it go to the native set,
            // but replacing the wrapper variable does not.
            return new EnviromentSet(intptr);
        }
        set
        {
            // Null is mapped to IntPtr.Zero, which empties the native field. That in turn makes
            // the friendly getters fall back to the default set.
            if (value == null)
            {
                ColorManagement_setDefaultSetAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            // Only the value's pointer is passed, so the native side decides whether the set is
            // shared or copied. The wrapper object itself is not kept.
            ColorManagement_setDefaultSetAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _backWindow</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public EnviromentSet _backWindow
    {
        get
        {
            IntPtr intptr = ColorManagement_getBackWindowAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new EnviromentSet(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setBackWindowAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setBackWindowAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _message</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public EnviromentSet _message
    {
        get
        {
            IntPtr intptr = ColorManagement_getMessageAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new EnviromentSet(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setMessageAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setMessageAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _dialog</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public EnviromentSet _dialog
    {
        get
        {
            IntPtr intptr = ColorManagement_getDialogAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new EnviromentSet(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setDialogAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setDialogAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _button</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public EnviromentSet _button
    {
        get
        {
            IntPtr intptr = ColorManagement_getButtonAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new EnviromentSet(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setButtonAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setButtonAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _textBox</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public EnviromentSet _textBox
    {
        get
        {
            IntPtr intptr = ColorManagement_getTextBoxAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new EnviromentSet(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setTextBoxAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setTextBoxAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _dataGrid</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public EnviromentSet _dataGrid
    {
        get
        {
            IntPtr intptr = ColorManagement_getDataGridAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new EnviromentSet(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setDataGridAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setDataGridAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _propertyGrid</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public EnviromentSet _propertyGrid
    {
        get
        {
            IntPtr intptr = ColorManagement_getPropertyGridAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new EnviromentSet(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setPropertyGridAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setPropertyGridAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _toolBar</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public EnviromentSet _toolBar
    {
        get
        {
            IntPtr intptr = ColorManagement_getToolBarAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new EnviromentSet(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setToolBarAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setToolBarAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _checkBox</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public Enviroment _checkBox
    {
        get
        {
            IntPtr intptr = ColorManagement_getCheckBoxAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            // As with the sets, every read wraps the native pointer in a new Enviroment instance.
            return new Enviroment(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setCheckBoxAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setCheckBoxAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _comboBox</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public Enviroment _comboBox
    {
        get
        {
            IntPtr intptr = ColorManagement_getComboBoxAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new Enviroment(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setComboBoxAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setComboBoxAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _groupBox</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public Enviroment _groupBox
    {
        get
        {
            IntPtr intptr = ColorManagement_getGroupBoxAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new Enviroment(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setGroupBoxAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setGroupBoxAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _label</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public Enviroment _label
    {
        get
        {
            IntPtr intptr = ColorManagement_getLabelAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new Enviroment(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setLabelAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setLabelAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _treeView</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public Enviroment _treeView
    {
        get
        {
            IntPtr intptr = ColorManagement_getTreeViewAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new Enviroment(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setTreeViewAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setTreeViewAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _tabPage</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public Enviroment _tabPage
    {
        get
        {
            IntPtr intptr = ColorManagement_getTabPageAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new Enviroment(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setTabPageAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setTabPageAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _radioButton</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public Enviroment _radioButton
    {
        get
        {
            IntPtr intptr = ColorManagement_getRadioButtonAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new Enviroment(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setRadioButtonAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setRadioButtonAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _listView</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public Enviroment _listView
    {
        get
        {
            IntPtr intptr = ColorManagement_getListViewAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new Enviroment(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setListViewAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setListViewAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _tabControl</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public Enviroment _tabControl
    {
        get
        {
            IntPtr intptr = ColorManagement_getTabControlAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new Enviroment(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setTabControlAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setTabControlAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    /// <summary>setter and getter for a wrapped field named _userControl</summary>
    /// <remarks>Each getting access allocated a C++ ! *) object if not allocated already and
    /// packs this in a wrapper object</remarks>
    /// <remarks>*) to be complete: it returns an existing object if the field already contains
    /// a shared pointer</remarks>
    public Enviroment _userControl
    {
        get
        {
            IntPtr intptr = ColorManagement_getUserControlAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new Enviroment(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setUserControlAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setUserControlAmbience(this._sharedPtr, value.SharedPtr);
        }
    }

    public ListWrapper<AmbiencePen> _pens
    {
        get
        {
            // A zero-sized array is only the receiving buffer. The native getter fills it with the
            // current pens.
            ArrayFromC arrayFromC = new ArrayFromC(0);
            ColorManagement_getPensAmbience(ref arrayFromC, this._sharedPtr);
            // The list gets its own new shared pointer to this scheme, so mutations made through
            // the list remain valid independently of this wrapper. The delegates forward add,
            // clear, insert, remove and removeAt straight to the native pen array, and the destroy
            // delegate releases that extra pointer.
            return ArrayFromCSpecialization.DataAsListStructPtr<AmbiencePen>(arrayFromC,
              (IntPtr intptr) => { return new AmbiencePen(intptr); },
                this.CreateNonOwnedSharedPtr(),
                (IntPtr p) => { ColorManagement_destroyAmbience(p); },
                (IntPtr thisPtr, IntPtr p) => { ColorManagement_addPensAmbience(thisPtr, p); },
                (IntPtr thisPtr) => { ColorManagement_clearPensAmbience(thisPtr); },
                (IntPtr thisPtr, int idx, IntPtr p) => { ColorManagement_insertPensAmbience(thisPtr, idx, p); },
                (IntPtr thisPtr, IntPtr p) => { return ColorManagement_removePensAmbience(thisPtr, p); },
                (IntPtr thisPtr, int idx) => { ColorManagement_removeAtPensAmbience(thisPtr, idx); }
            );
        }
        set
        {
            ArrayFromC arrayFromC = new ArrayFromC(0);
            // The array is filled with each pen's shared pointer in list order. The native setter
            // then replaces the whole pen array.
            ArrayFromCSpecialization.ReadFromListStructPtr<AmbiencePen>(ref arrayFromC, value,
                (AmbiencePen structPtr) => { return structPtr.SharedPtr; }
              );
            ColorManagement_setPensAmbience(this._sharedPtr, arrayFromC);
            // The buffer is disposed only after the native call, because the native side reads it
            // during the call. If the call throws, this line is skipped.
            arrayFromC.Dispose();
        }
    }

    /// <summary>
    /// The size is passed to the native library unchecked. Negative values and the fate of added or
    /// removed entries are left to the native side.
    /// </summary>
    public void ResizePens(int newSize)
    {
        ColorManagement_resizePensAmbience(_sharedPtr, newSize);
    }

    public AmbiencePen _markerPen
    {
        get
        {
            IntPtr intptr = ColorManagement_getMarkerPenAmbience(this._sharedPtr);  
            if (intptr == IntPtr.Zero)
            {
                return null;
            }
            return new AmbiencePen(intptr);
        }
        set
        {
            if (value == null)
            {
                ColorManagement_setMarkerPenAmbience(this._sharedPtr, IntPtr.Zero);
                return;
            }
            ColorManagement_setMarkerPenAmbience(this._sharedPtr, value.SharedPtr);
        }
    }
    public Int32 _drawingAreaCursor
    {
        get
        {
            // The value is stored only in the native object. It is read on each access, and
            // nothing is cached in managed code.
            return ColorManagement_getDrawingAreaCursorAmbience(this._sharedPtr);  
        }
        set
        {
            ColorManagement_setDrawingAreaCursorAmbience(this._sharedPtr, value);  
        }
    }
    public Int32 _toolBarCursor
    {
        get
        {
            return ColorManagement_getToolBarCursorAmbience(this._sharedPtr);  
        }
        set
        {
            ColorManagement_setToolBarCursorAmbience(this._sharedPtr, value);  
        }
    }
    public bool _isSystemColor
    {
        get
        {
            // This raw flag only records the mode. Writing it directly, unlike assigning
            // SystemColor, changes no colours.
            return ColorManagement_getIsSystemColorAmbience(this._sharedPtr);  
        }
        set
        {
            ColorManagement_setIsSystemColorAmbience(this._sharedPtr, value);  
        }
    }
    #endregion
  }

}
