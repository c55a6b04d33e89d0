/*
 * Wraps a third-party property grid so that a PropertiesModel of nested categories and fields is
 * shown as grid rows, optionally mirrored in a category TreeView, a help picture and a toolbar of
 * root actions. OnLoadForm builds everything in a fixed order: the tree, the type-to-handler
 * registry, the grid rows (each linked to its model object through the row Tag and an id
 * dictionary), the remembered active category, and then the toolbar. Edits, button clicks and
 * toolbar actions all lead into UpdatePropertyGrid, which lets the model recompute, pushes only
 * fields flagged Changed back to their rows, syncs category visibility and tree nodes, and raises
 * FieldValueChanged. When the model offers a replacement model, the whole view is rebuilt around
 * it. A key hook held in static state closes the owning form with OK on Ctrl+Enter, and layout
 * state is saved to and loaded from Settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VisualHint.SmartPropertyGrid;
using Fensarex.Imagery;
using Fensarex.DialogsBase.Controls;
using Fensarex.Util;
using Skybound.VisualTips;
using System.Linq;

using DialogResult = System.Windows.Forms.DialogResult;
using Form = System.Windows.Forms.Form;
using TreeNode = System.Windows.Forms.TreeNode;
using TreeView = Fensarex.DialogsBase.Controls.TreeView;
using PropertyGrid = Fensarex.DialogsBase.Controls.PropertyGrid;
using PictureBox = System.Windows.Forms.PictureBox;
using TextBox = System.Windows.Forms.TextBox;

namespace Fensarex.DialogsBase.PropertiesDialog
{
  /// <summary>
  /// Grid control that owns the mapping between model objects (PropertiesCategory, PropertiesField)
  /// and grid rows or tree nodes; Model must be set before OnLoadForm is called, because nearly
  /// every method reads _model without a null check.
  /// </summary>
  public class PropertiesGrid : PropertyGrid
  {
    /// <summary>
    /// Event signatures for category, field value and selection changes; the argument types carry
    /// the affected model object.
    /// </summary>
    public delegate void CategoryChangedEventHandler(object sender, CategoryChangedEventArgs2 e);
    public delegate void FieldValueChangedEventHandler(object sender, PropertyChangedEventArgs e);
    public delegate void SelectedObjectChangedEventHandler(object sender, SelectedObjectChangedEventArgs e);

    /// <summary>
    /// Raised when the active category changes, whether from the tree, a grid selection or
    /// restoring the saved category on load.
    /// </summary>
    public event CategoryChangedEventHandler CategoryChanged;
    /// <summary>
    /// Raised with the field or category behind a newly selected row; never raised with a null
    /// object.
    /// </summary>
    public event SelectedObjectChangedEventHandler SelectedObjectChanged;
    /// <summary>
    /// Raised after an update with the single changed field, or with a null field when more than
    /// one field changed in the same pass.
    /// </summary>
    public event FieldValueChangedEventHandler FieldValueChanged;

    /// <summary>
    /// Static, so one Control-key state is shared by every grid instance and by the one hook
    /// callback; set on Control key-down and cleared on key-up or after Ctrl+Enter fires.
    /// </summary>
    private static bool _ctrPressed;
    /// <summary>
    /// Win32 virtual-key codes the hook compares against wParam: Control, Left Control, Right
    /// Control and Enter.
    /// </summary>
    private const int VK_CONTROL = 0x11;
    private const int VK_LCONTROL = 162;
    private const int VK_RCONTROL = 163;
    private const int VK_RETURN = 0x0D;

    /// <summary>
    /// Feel names registered with the grid in the constructor; field handlers select the matching
    /// in-place editor by these names.
    /// </summary>
    public const string FensarexFeelEditButton = "fensarexEditButton";
    public const string FensarexFeelButton = "fensarexButton";
    public const string FensarexFeelAction = "fensarexAction";
    public const string FensarexTextWithFavorites = "fensarexTextWithFavorites";
    public const string FensarexTextWithFavoritesAndActions = "fensarexTextWithFavoritesAndActions";
    public const string FensarexPasswordTextWithFavoritesAndActions = "fensarexPasswordTextWithFavoritesAndActions";
    public const string FensarexNumberWithFavoritesAndActions = "fensarexNumberWithFavoritesAndActions";

    /// <summary>
    /// Deepest tree level that may receive children; with root nodes at depth 1 the category tree
    /// shows at most three levels.
    /// </summary>
    private const int CategoryTreeDepthLimit = 2;

    /// <summary>
    /// Created lazily, only when a category with action descriptors is added to the grid.
    /// </summary>
    private System.Collections.Generic.List<CategoryMultiActionExtender> _categoryExtenders;
    /// <summary>
    /// Category to grid row id; rows are found again with FindProperty(id) rather than by holding
    /// enumerators.
    /// </summary>
    private readonly Dictionary<PropertiesCategory, int> _categoryToPropertyId = new Dictionary<PropertiesCategory, int>();
    /// <summary>
    /// Category to tree node, including nodes that were built but not attached because of the depth
    /// limit.
    /// </summary>
    private readonly Dictionary<PropertiesCategory, TreeNode> _categoryToTreeNode = new Dictionary<PropertiesCategory, TreeNode>();
    private TreeView _categoryTree;
    /// <summary>
    /// Last id handed out; FillPropertyGrid resets it to 1, so the first row of each build gets id
    /// 2.
    /// </summary>
    private int _currentPropertyId;
    /// <summary>
    /// Field to grid row id, the counterpart of the row Tag that points back to the field.
    /// </summary>
    private readonly Dictionary<PropertiesField, int> _fieldToPropertyId = new Dictionary<PropertiesField, int>();
    /// <summary>
    /// Maps a field type, or a generic type definition such as ListField&lt;&gt;, to the handler
    /// that creates and updates its row; also caches lookups for concrete subtypes.
    /// </summary>
    private readonly Dictionary<Type, PropertiesFieldHandler> _handlerRegistry = new Dictionary<Type, PropertiesFieldHandler>();
    private PictureBox _helpImage;
    /// <summary>
    /// Label path of the category to show on the next load; written by StoreActiveCategory and
    /// LoadSettings, read by RestoreActiveCategory and SaveSettings.
    /// </summary>
    private string _lastActiveCategory;
    private PropertiesModel _model;
    /// <summary>
    /// Hook procedure: the low 32 bits of lParam are handed to HookInfo as key flags, and wParam is
    /// treated as the virtual-key code. Pressing a Control key sets the shared flag and releasing
    /// it clears it; Enter pressed while the flag is set marks the form for closing. The event is
    /// passed on with CallNextHookEx before the form is touched, and the form closes with
    /// DialogResult.OK only when its active control still holds focus.
    /// </summary>
    private static IntPtr HookCallback_H(int nCode, IntPtr wParam, IntPtr lParam)
    {
      bool l_DoIt = false;
      if (nCode >= 0)
      {
        byte[] c_Bytes = BitConverter.GetBytes(lParam.ToInt64());
        int iKeyFlags = BitConverter.ToInt32(c_Bytes, 0);
        int vkCode = BitConverter.ToInt32(c_Bytes, 4);

        KeyHookReactor.HookInfo hookInfo = new KeyHookReactor.HookInfo(iKeyFlags);

        if (((int)wParam == VK_CONTROL) || ((int)wParam == VK_LCONTROL) || ((int)wParam == VK_RCONTROL))
        {
          if (hookInfo.IsKeyDown && !_ctrPressed)
            _ctrPressed = true;
          else if (!hookInfo.IsKeyDown && _ctrPressed)
            _ctrPressed = false;
        }

        if (((int)wParam == VK_RETURN) && hookInfo.IsKeyDown && _ctrPressed)
        {
          l_DoIt = true;
          // Cleared at once so a second Enter without a new Control press does not close again.
          _ctrPressed = false;
        }
      }

      IntPtr result = KeyHookReactor.CallNextHookEx(KeyHookReactor.HookID, nCode, wParam, lParam);

      if (l_DoIt)
      {
        if ((KeyHookReactor.Form.ActiveControl != null) && KeyHookReactor.Form.ActiveControl.ContainsFocus)
        {
          KeyHookReactor.Form.DialogResult = DialogResult.OK;
          KeyHookReactor.Form.Close();
        }
      }

      return result;
    }
    /// <summary>
    /// Sets up visuals, the comments pane height and the custom feels; the model, tree and toolbar
    /// are only built later by OnLoadForm.
    /// </summary>
    public PropertiesGrid()
    {
      InitializeComponent();

      this.ReadOnlyVisual = ReadOnlyVisuals.ReadOnlyFeel;
      DrawManager = new DotnetDrawManager();

      NavigationKeyMode = NavigationKeyModes.ArrowKeys;
      ToolTipMode = ToolTipModes.ToolTipsOnValuesAndLabels;

      BorderStyle = BorderStyle.None;

      CommentsHeight = 69;
      CommentsVisibility = true;

      RegisterFeel(FensarexFeelEditButton, new PropertyButtonFeel(this, true));
      RegisterFeel(FensarexFeelButton, new PropertyButtonFeel(this, false));
      RegisterFeel(FensarexFeelAction, new PropertyActionFeel(this, false, true));
      RegisterFeel(FensarexTextWithFavoritesAndActions, new PropertyTypedWithFavoritesAndActionsFeel(this, false));
      RegisterFeel(FensarexPasswordTextWithFavoritesAndActions, new PropertyTypedWithFavoritesAndActionsFeel(this, true));
      RegisterFeel(FensarexNumberWithFavoritesAndActions, new PropertyTypedWithFavoritesAndActionsFeel(this, false));

      FieldFinder.SetParameters("", this);
    }

    /// <summary>
    /// Keeps the grid font in step with its parent so rows and the toolbar height calculation use
    /// the dialog font.
    /// </summary>
    protected override void OnParentFontChanged(EventArgs e)
    {
      this.Font = this.Parent.Font;
      base.OnParentFontChanged(e);
    }

    /// <summary>
    /// Builds the whole view from _model; also called again from UpdateModel after a replacement
    /// model is installed. The hook is only installed when none is active, and it is removed when
    /// the owning form closes. The tree is filled before the grid so RestoreActiveCategory can
    /// select nodes in it, and the label column ratio is saved and written back because rebuilding
    /// the grid can change it.
    /// </summary>
    public void OnLoadForm()
    {
      if (!KeyHookReactor.IsHookActivated)
      {
        Form form = this.FindForm();
        KeyHookReactor.SetHook(HookCallback_H, form);
        form.FormClosed += PropertiesGrid_FormClosed;
      }

      var columnWidthRatio = LabelColumnWidthRatio;
      if (CategoryTree != null)
      {
        FillCategoryTree();
        if (CategoryTree.Nodes.Count > 0)
          CategoryTree.SelectedNode = CategoryTree.Nodes[0];
      }
      RegisterFieldHandlers();
      FillPropertyGrid();
      RestoreActiveCategory();

      UpdateToolBar();

      LabelColumnWidthRatio = columnWidthRatio;

      // Called last, after the new model's rows exist, so the model's replacement state starts
      // fresh for this view.
      _model.ResetReplacementModel();
    }
    
    /// <summary>
    /// Removes the shared hook and detaches itself, so a later OnLoadForm on another form can
    /// install it again.
    /// </summary>
    private void PropertiesGrid_FormClosed(object sender, FormClosedEventArgs e)
    {
      KeyHookReactor.ResetHook();
      (sender as Form).FormClosed -= PropertiesGrid_FormClosed;
    }

    /// <summary>
    /// Rebuilds the toolbar from the model's two root action groups; does nothing when both are
    /// null. The toolbar height is taken from a throwaway TextBox in the grid font plus 4 pixels,
    /// so text boxes on it fit.
    /// </summary>
    private void UpdateToolBar()
    {
      if ((_model.RootActionsGroup1 == null) && (_model.RootActionsGroup2 == null))
        return;

      ToolbarVisibility = true;
      using (var txtBox = new TextBox())
      {
        txtBox.Font = this.Font;
        Toolbar.Height = txtBox.Height + 4;
      }

      // Walks backwards so RemoveAt does not shift items not yet visited; the first three items
      // are hidden instead of removed, and every other item has its handlers detached before
      // removal so descriptors do not keep references to dropped items.
      for (int idx = Toolbar.Items.Count - 1; idx >= 0; idx--)
      {
        if (idx <= 2)
        {
          Toolbar.Items[idx].Visible = false;     // these are the default buttons
          continue;
        }

        BasicRootActionDescriptor descriptor = Toolbar.Items[idx].Tag as BasicRootActionDescriptor;
        if (descriptor != null)
        {
          descriptor.EnabledChanged -= RootActionDescriptor_EnabledChanged;
          RootActionDescriptorCallback descriptorText = descriptor as RootActionDescriptorCallback;
          if (descriptorText != null)
            descriptorText.PerformAction -= defaulToolStripEventHandler_PerformAction;
        }
        Toolbar.Items.RemoveAt(idx);
      }

      // Group 1: descriptors with an action delegate become square icon buttons, callback
      // descriptors become read-only text boxes; all are left-aligned.
      if (_model.RootActionsGroup1 != null)
      {
        foreach (BasicRootActionDescriptor d in _model.RootActionsGroup1)
        {
          RootActionDescriptorDirectcall descriptor = d as RootActionDescriptorDirectcall;
          if (descriptor != null && descriptor.HasActionDelegate)
          {
            ToolStripButton button = new ToolStripButton();
            button.Image = Images.GetIcon(descriptor.Icon);
            button.Click += defaultToolStripButton_Click;
            button.Tag = d;
            button.ToolTipText = d.HelpText;
            button.Enabled = d.Enabled;
            button.Alignment = ToolStripItemAlignment.Left;
            Toolbar.Items.Add(button);
            button.AutoSize = false;
            button.Width = button.Height;

            d.EnabledChanged += RootActionDescriptor_EnabledChanged;
          }
          else
          {
            RootActionDescriptorCallback descriptorText = d as RootActionDescriptorCallback;
            if (descriptorText != null)
            {
              ToolStripTextBox txtBox = new ToolStripTextBox();
              txtBox.ReadOnly = true;
              txtBox.Tag = d;
              txtBox.Font = this.Font;
              txtBox.ToolTipText = d.HelpText;
              descriptorText.PerformAction += defaulToolStripEventHandler_PerformAction;
              txtBox.Enabled = d.Enabled;
              txtBox.Alignment = ToolStripItemAlignment.Left;
              Toolbar.Items.Add(txtBox);

              // Runs the callback once right away so the text box shows a value before any later
              // PerformAction notification.
              descriptorText.OnPerformAction();
            }
          }
        }
      }

      // Group 2 builds the same kinds of items aligned right, except text boxes, which stay left;
      // a direct-call descriptor without a delegate and tagged "FINDFIELD" becomes the search
      // button plus the search text box named FINDFIELDTXT that the key handlers look up by name.
      if (_model.RootActionsGroup2 != null)
      {
        foreach (BasicRootActionDescriptor d in _model.RootActionsGroup2)
        {
          RootActionDescriptorDirectcall descriptor = d as RootActionDescriptorDirectcall;
          if (descriptor != null && descriptor.HasActionDelegate)
          {
            ToolStripButton button = new ToolStripButton();
            button.Image = Images.GetIcon(descriptor.Icon);
            button.Click += defaultToolStripButton_Click;
            button.Tag = d;
            button.ToolTipText = d.HelpText;
            button.Enabled = d.Enabled;
            button.Alignment = ToolStripItemAlignment.Right;
            Toolbar.Items.Add(button);
            button.AutoSize = false;
            button.Width = button.Height;
          }
          else
          {
            RootActionDescriptorCallback descriptorText = d as RootActionDescriptorCallback;
            if (descriptorText != null)
            {
              ToolStripTextBox txtBox = new ToolStripTextBox();
              txtBox.ReadOnly = true;
              txtBox.Tag = d;
              txtBox.Font = this.Font;
              txtBox.ToolTipText = d.HelpText;
              descriptorText.PerformAction += defaulToolStripEventHandler_PerformAction;
              txtBox.Enabled = d.Enabled;
              txtBox.Alignment = ToolStripItemAlignment.Left;
              Toolbar.Items.Add(txtBox);

              descriptorText.OnPerformAction();
            }
            else if ((d as RootActionDescriptorDirectcall) != null && (d as RootActionDescriptorDirectcall).HasActionDelegate == false && d.Tag as string == "FINDFIELD")
            {
              ToolStripButton button = new ToolStripButton();
              button.Image = Images.GetIcon((d as RootActionDescriptorDirectcall).Icon);
              button.Click += findFieldToolStripButton_Click;
              button.Tag = d;
              button.ToolTipText = d.HelpText;
              Toolbar.Items.Add(button);
              button.Alignment = ToolStripItemAlignment.Right;
              Toolbar.Items.Add(button);
              button.AutoSize = false;
              button.Width = button.Height;
              ToolStripTextBox txtBox = new ToolStripTextBox("FINDFIELDTXT");
              txtBox.Font = this.Font;
              txtBox.ToolTipText = Strings.SearchByDescriptionText;
              txtBox.Alignment = ToolStripItemAlignment.Right;
              Toolbar.Items.Add(txtBox);
            }
          }
          // Every group-2 descriptor is subscribed here, whatever item was built for it.
          d.EnabledChanged += RootActionDescriptor_EnabledChanged;
        }
      }
    }

    /// <summary>
    /// When the search box has focus, Enter or F3 runs the search instead of the grid's default
    /// dialog-key handling; any other key goes to the base class.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData)
    {
      if (Toolbar != null)
      {
        if ((keyData == Keys.Return) || (keyData == Keys.F3))
        {
          ToolStripTextBox b = (Toolbar.Items["FINDFIELDTXT"] as ToolStripTextBox);
          if (b != null)
          {
            if (b.Focused)
            {
              findFieldToolStripButton_Click(b, EventArgs.Empty);
              return true;
            }
          }
        }
      }
      return base.ProcessDialogKey(keyData);
    }

    /// <summary>
    /// Matches toolbar items to the descriptor by reference through Tag, so one descriptor drives
    /// the enabled state of every item built for it.
    /// </summary>
    private void RootActionDescriptor_EnabledChanged(object sender, EventArgs e)
    {
      foreach (ToolStripItem item in Toolbar.Items)
      {
        if (item.Tag == sender)
        {
          item.Enabled = (sender as RootActionDescriptorDirectcall).Enabled;
        }
      }
    }

    /// <summary>
    /// Selects the model's first field, scrolls its category into view, and positions its row at
    /// visible index 1; does nothing for a model with no fields.
    /// </summary>
    public void SelectFirst()
    {
      var list = Model.GetFields().ToArray();
      if (list.Length == 0)
        return;
      PropertyEnumerator pE = GetProperty(list[0]);
      ScrollToCategoryInGrid(list[0].ParentCategory);

      MovePropertyToVisibleIndex(pE, 1);
      SelectAndFocusProperty(pE, true);
    }

    /// <summary>
    /// Called on every OnLoadForm; because the registry is keyed by type, re-registering overwrites
    /// entries instead of duplicating them.
    /// </summary>
    private void RegisterFieldHandlers()
    {
      RegisterFieldHandler(typeof(TextField), new TextFieldHandler());
      RegisterFieldHandler(typeof(BoolField), new BoolFieldHandler());
      RegisterFieldHandler(typeof(NumberField), new NumberFieldHandler());
      RegisterFieldHandler(typeof(ListField<>), new ListFieldHandler());
      RegisterFieldHandler(typeof(DialogField<>), new TypedFieldWithFavoritesAndActionsHandler<string>());
      RegisterFieldHandler(typeof(TypedActionField<>), new ActionFieldHandler());
      RegisterFieldHandler(typeof(TextWithFavoritesAndActionsField), new TextWithFavoritesAndActionsFieldHandler());
      RegisterFieldHandler(typeof(NumberWithFavoritesAndActionsField), new NumberWithFavoritesAndActionsFieldHandler());
    }

    /// <summary>
    /// Looks up the handler for a field's exact type first; if none, walks the base types up to
    /// object, trying each type and its generic type definition. Example: a ListField&lt;string&gt;
    /// has no entry of its own, so the walk finds ListField&lt;&gt; through
    /// GetGenericTypeDefinition and stores that handler under ListField&lt;string&gt; for the next
    /// call. Returns null when no type in the chain is registered.
    /// </summary>
    private PropertiesFieldHandler GetFieldHandler(PropertiesField field)
    {
      if (_handlerRegistry.TryGetValue(field.GetType(), out var handler))
        return handler;

      for (var t = field.GetType(); t != typeof(object); t = t.BaseType)
      {
        var t2 = t.IsGenericType ? t.GetGenericTypeDefinition() : null;
        if (_handlerRegistry.TryGetValue(t, out handler) || (t2 != null && _handlerRegistry.TryGetValue(t2, out handler)))
        {
          _handlerRegistry[field.GetType()] = handler;
          return handler;
        }
      }
      return null;
    }

    /// <summary>
    /// Gives the handler a back-reference to this grid before it is used.
    /// </summary>
    public void RegisterFieldHandler(Type type, PropertiesFieldHandler handler)
    {
      _handlerRegistry[type] = handler;
      handler.Grid = this;
    }

    /// <summary>
    /// Returns null when the row belongs to a category or carries no model object.
    /// </summary>
    public static PropertiesField GetField(PropertyEnumerator propEnum)
    {
      return propEnum.Property.Tag as PropertiesField;
    }

    /// <summary>
    /// Returns null for a field that never got a row; otherwise the row is found by the id stored
    /// at creation.
    /// </summary>
    private PropertyEnumerator GetProperty(PropertiesField field)
    {
      if (_fieldToPropertyId.TryGetValue(field, out var id))
        return FindProperty(id);
      return null;
    }

    /// <summary>
    /// Links both ways: the row Tag points to the field, and the dictionary maps the field to the
    /// row id.
    /// </summary>
    private void AssociateFieldAndProperty(PropertiesField field, PropertyEnumerator propEnum)
    {
      propEnum.Property.Tag = field;
      _fieldToPropertyId[field] = propEnum.Property.Id;
    }

    /// <summary>
    /// Returns null for field rows, which is how callers tell category rows from field rows.
    /// </summary>
    public static PropertiesCategory GetCategory(PropertyEnumerator propEnum)
    {
      return propEnum.Property.Tag as PropertiesCategory;
    }

    private PropertyEnumerator GetProperty(PropertiesCategory category)
    {
      if (_categoryToPropertyId.TryGetValue(category, out var id))
        return FindProperty(id);
      return null;
    }

    private void AssociateCategoryAndProperty(PropertiesCategory category, PropertyEnumerator propEnum)
    {
      propEnum.Property.Tag = category;
      _categoryToPropertyId[category] = propEnum.Property.Id;
    }

    /// <summary>
    /// Returns null for a category that has no tree node, for example one whose ancestors were
    /// never added because they were hidden.
    /// </summary>
    private TreeNode GetTreeNode(PropertiesCategory category)
    {
      _categoryToTreeNode.TryGetValue(category, out var node);
      return node;
    }

    private static PropertiesCategory GetCategory(TreeNode node)
    {
      return node.Tag as PropertiesCategory;
    }

    private void AssociateCategoryAndTreeNode(PropertiesCategory category, TreeNode node)
    {
      node.Tag = category;
      _categoryToTreeNode[category] = node;
    }

    /// <summary>
    /// Pre-increments, so after a reset to 1 the first id returned is 2.
    /// </summary>
    public int GetNextPropertyId()
    {
      _currentPropertyId++;
      return _currentPropertyId;
    }

    /// <summary>
    /// Clears the grid and rebuilds rows for every root category recursively, then invalidates the
    /// model and runs an Initialize update so each row shows the model's current values.
    /// </summary>
    private void FillPropertyGrid()
    {
      Clear();
      _currentPropertyId = 1;

      foreach (PropertiesCategory category in _model.Categories)
      {
        AddCategoryToPropertyGrid(category, null);
      }

      AddEmptyPropertiesAtEndOfGrid();
      _model.Invalidate();
      UpdatePropertyGrid(PropertiesUpdateReason.Initialize);
    }

    /// <summary>
    /// Adds a category as a root or a sub-category row, then its children in model order, recursing
    /// for sub-categories. Collapsing happens only after the children are added, so the collapsed
    /// row already contains them.
    /// </summary>
    private void AddCategoryToPropertyGrid(PropertiesCategory category, PropertyEnumerator parentEnum)
    {
      PropertyEnumerator catEnum;
      if (parentEnum == null)
        catEnum = AppendRootCategory(GetNextPropertyId(), category.Label);
      else
        catEnum = AppendSubCategory(parentEnum, GetNextPropertyId(), category.Label);

      if (category.HelpText != null)
        catEnum.Property.Comment = category.HelpText;

      AssociateCategoryAndProperty(category, catEnum);

      // Categories with action descriptors get an extender attached to their row; the extenders
      // are only kept in the list.
      if (category.ActionDescriptors != null)
      {
        if (_categoryExtenders == null)
          _categoryExtenders = new System.Collections.Generic.List<CategoryMultiActionExtender>();
        _categoryExtenders.Add(new CategoryMultiActionExtender(catEnum));
      }
      foreach (PropertiesObject propObject in category.Children)
      {
        PropertiesCategory cat = propObject as PropertiesCategory;
        PropertiesField field;
        if (cat != null)
        {
          AddCategoryToPropertyGrid(cat, catEnum);
        }
        else
        {
          field = propObject as PropertiesField;
          if (field != null)
          {
            AddFieldToPropertyGrid(field, catEnum);
          }
        }
      }
      if (category.Expanded == false)
        ExpandProperty(catEnum, false);
    }

    /// <summary>
    /// Any field added hides the help picture until a selection shows it again; the row itself is
    /// created by the handler chosen for the field's type.
    /// </summary>
    private void AddFieldToPropertyGrid(PropertiesField field, PropertyEnumerator categoryEnum)
    {
      if (HelpImage != null)
      {
        HelpImage.Visible = false;
      }

      PropertiesFieldHandler fieldHandler = GetFieldHandler(field);
      PropertyEnumerator propEnum = fieldHandler.CreateProperty(field, categoryEnum);
      AssociateFieldAndProperty(field, propEnum);
    }

    /// <summary>
    /// Rebuilds the tree from the visible root categories; hidden sub-categories are not filtered
    /// here.
    /// </summary>
    private void FillCategoryTree()
    {
      if (CategoryTree != null)
        CategoryTree.Nodes.Clear();

      foreach (PropertiesCategory category in _model.Categories)
      {
        if (category.Visible)
        {
          TreeNode node = AddCategoryToTree(category, 1);
          CategoryTree.Nodes.Add(node);
        }
      }
      CategoryTree.ExpandAll();
    }

    /// <summary>
    /// Builds a node and registers it even when it is not attached. Children are added only while
    /// depth is at most 2: root (depth 1) takes its children, those (depth 2) take theirs, but
    /// nodes at depth 3 keep none, so a fourth level is built and registered but never shown.
    /// </summary>
    private TreeNode AddCategoryToTree(PropertiesCategory category, int depth)
    {
      TreeNode node = new TreeNode(category.Label);
      AssociateCategoryAndTreeNode(category, node);
      foreach (PropertiesObject child in category.Children)
      {
        PropertiesCategory cat = child as PropertiesCategory;
        if (cat != null)
        {
          TreeNode childNode = AddCategoryToTree(cat, depth + 1);
          if (depth <= CategoryTreeDepthLimit)
            node.Nodes.Add(childNode);
        }
      }
      return node;
    }

    private void AddEmptyPropertiesAtEndOfGrid()
    {
      if (_categoryTree == null)
        return;

      EnumerableTool.GetLast(_model.Categories, null);
    }

    /// <summary>
    /// Skips missing rows and unchanged fields; clears Changed only after the handler has copied
    /// the field into its row.
    /// </summary>
    private void UpdatePropertyInGrid(PropertyEnumerator propEnum, PropertiesField field)
    {
      if (propEnum == null)
        return;
      if (!field.Changed)
        return;

      PropertiesFieldHandler fieldHandler = GetFieldHandler(field);
      fieldHandler.UpdateProperty(field, propEnum);
      field.Changed = false;
    }

    /// <summary>
    /// Categories without children are left untouched; otherwise colours the node grey when the
    /// category is disabled, mirrors its check state, and clears Changed.
    /// </summary>
    private static void UpdateNodeInTree(TreeNode node, PropertiesCategory category)
    {
      if (!category.Children.Any())
        return;

      node.ForeColor = category.Enabled ? SystemColors.ControlText : SystemColors.GrayText;
      node.Checked = category.Checked;
      category.Changed = false;
    }

    /// <summary>
    /// Remembers the first field already flagged Changed before the model recomputes, because
    /// UpdateModel can flag more. After the update, every changed field is written to its row; a
    /// second distinct changed field sets multiChanged. Example: A changed before, A and B after: A
    /// matches changedField, B sets multiChanged, so FieldValueChanged fires with null. If only B
    /// changed after, B becomes changedField and is reported alone.
    /// </summary>
    public void UpdatePropertyGrid(PropertiesUpdateReason updateReason)
    {
      PropertiesField changedField = null;
      bool multiChanged = false;

      foreach (PropertiesField field in _model.GetFields())
        if (field.Changed)
        {
          changedField = field;
          break;
        }
      // May swap in a replacement model and rebuild the whole view, so the loops below run over
      // the new model.
      UpdateModel(updateReason);

      foreach (PropertiesField field in _model.GetFields())
      {
        if (field.Changed)
        {
          if ((!multiChanged) && (changedField != null) && (field != changedField))
            multiChanged = true;
          else if (changedField == null)
            changedField = field;
          PropertyEnumerator propEnum = GetProperty(field);
          UpdatePropertyInGrid(propEnum, field);
        }
      }
      // A category whose visibility changed forces a full tree rebuild, since nodes must be added
      // or removed; other changes only need a redraw after nodes are restyled.
      if (CategoryTree != null)
      {
        bool changed = false;
        bool treeChanged = false;
        foreach (PropertiesCategory cat in _model.GetCategories())
          if (cat.Changed)
          {
            if (cat.ChangeKind.HasFlag(ChangeKinds.Visibility))
              treeChanged = true;
            PropertyEnumerator pE = GetProperty(cat);
            pE.Property.ParentGrid.ShowProperty(pE, cat.Visible);
            TreeNode catNode = GetTreeNode(cat);
            if (catNode != null)
              UpdateNodeInTree(catNode, cat);
            changed = true;
          }
        if (changed)
        {
          if (treeChanged)
            FillCategoryTree();
          else
            CategoryTree.Refresh();
        }
      }

      // The active category is stored only for user changes, not for Initialize or NotUpdate
      // passes.
      if ((multiChanged == false) && (changedField != null))
      {
        FireFieldValueChanged(changedField);
        if (updateReason == PropertiesUpdateReason.Change)
          StoreActiveCategory(changedField);
      }
      else if (multiChanged)
      {
        FireFieldValueChanged(null);
        if (updateReason == PropertiesUpdateReason.Change)
          StoreActiveCategory(changedField);
      }
    }

    /// <summary>
    /// Lets the model recompute; for Change and NotUpdate it then asks for a replacement model. If
    /// one exists, the changed fields of the old model are gathered first, the active category is
    /// stored from the first one, the new model is installed and OnLoadForm rebuilds all views. The
    /// id recorded for the old first changed field is then looked up in the rebuilt grid and the
    /// row after it is selected, or that row itself when the next row is missing or not a plain
    /// Property.
    /// </summary>
    private void UpdateModel(PropertiesUpdateReason updateReason)
    {
      if (_model != null)
        _model.UpdateModel(updateReason);
      if ((updateReason == PropertiesUpdateReason.Change) || (updateReason == PropertiesUpdateReason.NotUpdate))
      {
        var newModel = _model.CreateReplacementModel();
        if (newModel != null)
        {
          var fields = new List<PropertiesField>();
          foreach (PropertiesField field in _model.GetFields())
          {
            if (field.Changed)
              fields.Add(field);
          }
          if (fields.Count > 0)
            StoreActiveCategory(fields[0]);
          _model = newModel;
          OnLoadForm();
          if (fields.Count == 0)
            return;

          PropertiesField field0 = fields[0];

          var pE = GetProperty(field0);
          if (pE != null)
          {
            pE.MoveNext();
            if ((pE.Property == null) || (pE.Property.GetType() != typeof(Property)))
              pE.MovePrev();
            SelectProperty(pE);
          }
        }
      }
    }

    /// <summary>
    /// Cuts the field label and one separator character from the field's label path to get its
    /// category path. Example: "General/Network/Port" with label "Port" gives "General/Network". If
    /// that path names no category, nothing is stored.
    /// </summary>
    private void StoreActiveCategory(PropertiesField field)
    {
      string hapa = field.GetLabelPath();
      _lastActiveCategory = hapa.Remove(hapa.Length - field.Label.Length - 1);
      PropertiesCategory cat = Model.FindCategoryByLabelPath(_lastActiveCategory);
      if (cat == null)
        _lastActiveCategory = null;
      else
      {
        // Walks back through earlier sibling categories. Example: siblings A, B, C under P with
        // the field in C: B has children, so the walk moves to B; A has no children, so A's path
        // is stored. If A also has children, A is at index 0 and P's path is stored.
        PropertiesCategory parentCat;
        PropertiesObject[] children;
        if (cat.ParentCategory != null)
        {
          parentCat = cat.ParentCategory;
          children = parentCat.Children.Where(v => v is PropertiesCategory).ToArray();
        }
        else
        {
          // At root level the category stands in as its own parent, so a first root category
          // stores its own path.
          parentCat = cat;
          children = Model.Categories.ToArray();
        }
        bool lastActive = false;
        while (children.Length > 0)
        {
          // A category not found among the siblings leaves idx at 0 and ends the walk as if it
          // were first.
          int idx = 0;
          for (int i = 0; i < children.Length; i++)
            if ((children[i] as PropertiesCategory) == cat)
            {
              idx = i;
              break;
            }

          if (idx == 0)
          {
            lastActive = true;
            break;
          }

          parentCat = children[idx - 1] as PropertiesCategory;

          if (!parentCat.Children.Any())
          {
            lastActive = true;
            break;
          }

          cat = parentCat;
          parentCat = cat.ParentCategory;
          // Once the walk reaches root level from a category with children, children becomes empty
          // and the loop ends with lastActive false, so the path cut from the field's label path
          // is kept.
          if (parentCat != null)
            children = parentCat.Children.Where(v => v is PropertiesCategory).ToArray();
          else
            children = new PropertiesObject[0];
        }
        if (lastActive)
          _lastActiveCategory = parentCat.GetLabelPath();
      }
    }

    /// <summary>
    /// Restores the category stored in _lastActiveCategory, falling back to the first root
    /// category, whose path is then stored; with no categories at all nothing is selected and no
    /// event fires.
    /// </summary>
    private void RestoreActiveCategory()
    {
      PropertiesCategory activeCategory = null;

      if (_lastActiveCategory != null)
        activeCategory = _model.FindChildByLabelPath(_lastActiveCategory) as PropertiesCategory;

      if (activeCategory == null)
      {
        var categories = _model.Categories;
        if (categories.Any())
        {
          activeCategory = categories.First();
          _lastActiveCategory = activeCategory.GetLabelPath();
        }
        else
          return;
      }

      ScrollToCategoryInGrid(activeCategory);
      if (CategoryTree != null)
        SelectCategoryInTree(activeCategory);

      FireCategoryChanged(activeCategory);
    }

    /// <summary>
    /// Maps a selected row to its category: a category row directly, a field row through its parent
    /// category; rows with neither are ignored.
    /// </summary>
    private void SelectCategoryInTree(PropertyEnumerator propEnum)
    {
      PropertiesCategory category = GetCategory(propEnum);

      if (category == null)
      {
        PropertiesField field = GetField(propEnum);
        if (field == null)
          return;

        category = field.ParentCategory;
      }

      SelectCategoryInTree(category);
    }

    /// <summary>
    /// Climbs the category chain until a node that exists and is visible is found, so a category
    /// nested below the depth limit selects its nearest shown ancestor. CategoryChanged still
    /// reports the category that was requested, not the ancestor.
    /// </summary>
    private void SelectCategoryInTree(PropertiesCategory category)
    {
      PropertiesCategory tempCategory = category;

      if (CategoryTree != null)
      {
        TreeNode treeNode = null;

        while ((treeNode == null || treeNode.IsVisible == false) && category != null)
        {
          treeNode = GetTreeNode(category);
          category = category.ParentCategory;
        }

        if (treeNode != null)
          CategoryTree.SelectedNode = treeNode;
      }
      FireCategoryChanged(tempCategory);
    }

    private void ScrollToCategoryInGrid(PropertiesCategory category)
    {
      PropertyEnumerator propEnum = GetProperty(category);
      ScrollToCategoryInGrid(propEnum);
    }

    /// <summary>
    /// Follows Parent links up to the root row of the given row.
    /// </summary>
    private PropertyEnumerator GetTopLevelEnumerator(PropertyEnumerator propertyEnumerator)
    {
      if (propertyEnumerator.HasParent == false)
        return propertyEnumerator;
      var l_parent = propertyEnumerator.Parent;
      while(l_parent.HasParent)
        l_parent = l_parent.Parent;

      return l_parent;
    }

    /// <summary>
    /// The grid is first scrolled to its last property and then to the target inside one
    /// BeginUpdate/EndUpdate pair, then the target row is expanded, selected and focused, and the
    /// help picture and tree follow it. Expanding the target can change the last root row's
    /// expansion, so that state is recorded at the start and put back afterwards unless the target
    /// lies under that same root row.
    /// </summary>
    private void ScrollToCategoryInGrid(PropertyEnumerator propEnum)
    {
      BeginUpdate();
      var l_lastTopLevelEnumerator = GetTopLevelEnumerator(LastProperty);
      bool oldExpanded = l_lastTopLevelEnumerator.Property.Expanded;
      EnsureVisible(LastProperty);
      EnsureVisible(propEnum);
      EndUpdate();
      Refresh();

      ExpandProperty(propEnum, true);

      SelectAndFocusProperty(propEnum, true);

      ShowHelpImage(propEnum);
      SelectCategoryInTree(propEnum);

      if (GetTopLevelEnumerator(propEnum) != l_lastTopLevelEnumerator)
        ExpandProperty(l_lastTopLevelEnumerator, oldExpanded);
    }
    /// <summary>
    /// Setting a tree subscribes to its selection and check events; the tree is read by OnLoadForm,
    /// so it must be set before that call.
    /// </summary>
    public TreeView CategoryTree
    {
      set
      {
        _categoryTree = value;
        if (value != null)
        {
          _categoryTree.AfterSelect += CategoryTreeAfterSelect;
          _categoryTree.BeforeCheck += CategoryTreeBeforeCheck;
          _categoryTree.AfterCheck += CategoryTreeAfterCheck;
        }
      }
      get
      {
        return _categoryTree;
      }
    }

    /// <summary>
    /// Reacts only to keyboard and mouse selection, so setting SelectedNode from code does not
    /// scroll the grid again.
    /// </summary>
    private void CategoryTreeAfterSelect(object sender, TreeViewEventArgs e)
    {
      switch (e.Action)
      {
        case TreeViewAction.ByKeyboard:
        case TreeViewAction.ByMouse:
          PropertiesCategory node = GetCategory(CategoryTree.SelectedNode);
          ScrollToCategoryInGrid(node);
          FireCategoryChanged();
          break;
      }
    }

    /// <summary>
    /// Blocks checking or unchecking nodes of disabled categories.
    /// </summary>
    private void CategoryTreeBeforeCheck(object sender, TreeViewCancelEventArgs e)
    {
      PropertiesCategory category = GetCategory(e.Node);

      if (category.Enabled == false)
        e.Cancel = true;
    }

    /// <summary>
    /// Writes the node's check state back to the category.
    /// </summary>
    private void CategoryTreeAfterCheck(object sender, TreeViewEventArgs e)
    {
      PropertiesCategory category = GetCategory(e.Node);

      category.Checked = e.Node.Checked;
    }

    /// <summary>
    /// Field rows delegate value lists to their handler; category rows get nothing.
    /// </summary>
    protected override void OnDisplayedValuesNeeded(DisplayedValuesNeededEventArgs e)
    {
      var field = GetField(e.PropertyEnum);
      if (field != null)
        GetFieldHandler(field).OnDisplayedValuesNeeded(field, e);
    }

    protected override void OnInPlaceCtrlVisible(InPlaceCtrlVisibleEventArgs e)
    {
      var field = GetField(e.PropertyEnum);
      GetFieldHandler(field).OnInPlaceCtrlVisible(field, e);
    }

    /// <summary>
    /// After the handler processes the button, a Change update pushes any field it altered back to
    /// the grid.
    /// </summary>
    protected override void OnPropertyButtonClicked(PropertyButtonClickedEventArgs e)
    {
      var field = GetField(e.PropertyEnum);
      GetFieldHandler(field).OnPropertyButtonClicked(field, e);
      UpdatePropertyGrid(PropertiesUpdateReason.Change);
    }

    /// <summary>
    /// Keeps the tree in step with the selected row; ignored when no row is selected.
    /// </summary>
    protected override void OnClick(EventArgs e)
    {
      if (SelectedPropertyEnumerator.Property == null)
        return;
      SelectCategoryInTree(SelectedPropertyEnumerator);
    }

    /// <summary>
    /// A selection shows the help picture and syncs the tree, then reports the field or, failing
    /// that, the category behind the row.
    /// </summary>
    protected override void OnPropertySelected(PropertySelectedEventArgs e)
    {
      if (_helpImage != null)
      {
        ShowHelpImage(e.PropertyEnum);
      }
      if (_categoryTree != null)
      {
        SelectCategoryInTree(e.PropertyEnum);
      }
      PropertiesObject obj = GetField(e.PropertyEnum);
      if (obj == null)
        obj = GetCategory(e.PropertyEnum);
      FireSelectedObjectChanged(obj);
    }

    /// <summary>
    /// The handler copies the row value into the field; if that flags the field Changed, the change
    /// is tagged as user input before the Change update runs.
    /// </summary>
    protected override void OnPropertyChanged(VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
    {
      var field = GetField(e.PropertyEnum);
      GetFieldHandler(field).OnPropertyChanged(field, e.PropertyEnum);
      if (field.Changed)
        field.SetChanged(true, ChangeKinds.UserInput);
      UpdatePropertyGrid(PropertiesUpdateReason.Change);
      base.OnPropertyChanged(e);
    }

    /// <summary>
    /// Copies a row's enabled state into its field only when the two differ, which avoids an update
    /// pass when they already agree.
    /// </summary>
    protected override void OnPropertyEnabled(PropertyEnabledEventArgs e)
    {
      var field = GetField(e.PropertyEnum);
      if (field != null && field.Enabled != e.PropertyEnum.Property.Enabled)
      {
        field.Enabled = e.PropertyEnum.Property.Enabled;
        UpdatePropertyGrid(PropertiesUpdateReason.Change);
      }

      base.OnPropertyEnabled(e);
    }

    /// <summary>
    /// A wrapped validator's message has priority over the library's message; a null or
    /// whitespace-only message shows no tip.
    /// </summary>
    protected override void OnValueValidation(ValueValidationEventArgs e)
    {
      ValidatorWrapper validator = e.InvalidPropEnum.Property.Value.Validator as ValidatorWrapper;
      string message = null;
      if (validator != null)
        message = validator.GetWrappedValidator().Validate(e.ValueToValidate.ToString());
      if (message == null)
        message = e.Message;

      if (message != null && message.Trim() != "")
      {
        ShowValidationMessage(e.InvalidPropEnum, message);
      }
    }

    /// <summary>
    /// Ctrl+F moves focus into the search box when the toolbar has one; F3 without Control jumps to
    /// the finder's next result.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
      if (e.KeyCode == Keys.F && e.Control)
      {
        ToolStripTextBox txtb = (Toolbar.Items["FINDFIELDTXT"] as ToolStripTextBox);
        if (txtb != null)
        {
          if (!txtb.Focused)
          {
            txtb.Focus();
          }
        }
      }
      else if (e.KeyCode == Keys.F3 && e.Control == false)
      {
        PropertiesField pf = FieldFinder.GetResult();
        if (pf == null)
          return;

        PropertyEnumerator pE = GetProperty(pf);
        if (pE != null)
        {
          ScrollToCategoryInGrid(pf.ParentCategory);

          MovePropertyToVisibleIndex(pE, 1);
          SelectProperty(pE);
        }
      }
      
    }

    /// <summary>
    /// Passes null when several fields changed in the same update.
    /// </summary>
    private void FireFieldValueChanged(PropertiesField field)
    {
      if (FieldValueChanged != null)
      {
        FieldValueChanged(this, new PropertyChangedEventArgs(field));
      }
    }

    private void FireCategoryChanged(PropertiesCategory category)
    {
      OnCategoryChanged(this, new CategoryChangedEventArgs2(category));
    }

    /// <summary>
    /// Reports the category of the selected tree node; nothing is raised without a tree or without
    /// a selected node.
    /// </summary>
    private void FireCategoryChanged()
    {
      if (CategoryTree != null)
      {
        if (CategoryTree.SelectedNode == null)
          return;

        PropertiesCategory category = GetCategory(CategoryTree.SelectedNode);
        OnCategoryChanged(this, new CategoryChangedEventArgs2(category));
      }
    }

    private void OnCategoryChanged(object sender, CategoryChangedEventArgs2 e)
    {
      if (CategoryChanged != null)
      {
        CategoryChanged(sender, e);
      }
    }

    private void FireSelectedObjectChanged(PropertiesObject propObject)
    {
      if ((SelectedObjectChanged != null) && (propObject != null))
      {
        SelectedObjectChanged(this, new SelectedObjectChangedEventArgs(propObject));
      }
    }

    /// <summary>
    /// Public entry so an external value-icon click takes the same path as a row button click,
    /// including the Change update.
    /// </summary>
    public void OnValueIconClick(PropertyButtonClickedEventArgs e)
    {
      OnPropertyButtonClicked(e);
    }
    public PictureBox HelpImage
    {
      set { _helpImage = value; }
      get { return _helpImage; }
    }

    public PropertiesModel Model
    {
      set { _model = value; }
      get { return _model; }
    }

    /// <summary>
    /// Shows the nearest help image found by walking up from the selected object, or the default
    /// image when none is set along the chain.
    /// </summary>
    private void ShowHelpImage(PropertyEnumerator propEnum)
    {
      if (HelpImage == null)
        return;

      PropertiesObject obj = GetField(propEnum);
      if (obj == null)
        obj = GetCategory(propEnum);

      Image image = FindHelpImage(obj);
      if (image == null)
        image = Images.GetImage(HelpImageId.DEFAULT);

      HelpImage.Visible = true;
      HelpImage.Image = image;
    }

    /// <summary>
    /// Returns the first non-null HelpImage from the object itself upwards through its parent
    /// categories, or null at the top.
    /// </summary>
    private static Image FindHelpImage(PropertiesObject obj)
    {
      while(obj != null)
      {
        var image = obj.HelpImage;
        if(image != null)
          return image;
        obj = obj.ParentCategory;
      }
      return null;
    }

    /// <summary>
    /// Anchors the error tip to the current in-place editor and titles it with the row's display
    /// name.
    /// </summary>
    public void ShowValidationMessage(PropertyEnumerator propEnum, string message)
    {
      Control control = InPlaceControl;
      string caption = propEnum.Property.DisplayName;
      VisualTipProvider.ShowNotifyTip(control, message, caption,
                VisualTipNotifyIcon.Error,
                VisualTipDisplayOptions.ForeColor | VisualTipDisplayOptions.BackColor);
    }

    /// <summary>
    /// Defaults: no active category, a label column ratio of 0.5 and a comments height of 69; the
    /// height is only read when the comments pane is shown.
    /// </summary>
    public void LoadSettings(Settings settings)
    {
      _lastActiveCategory = settings.GetString("LastActiveCategory", null);
      LabelColumnWidthRatio = settings.GetDouble("ColumnWidthRatio", .5);
      if (CommentsVisibility)
        CommentsHeight = settings.GetInt("CommentsHeight", 69);
    }

    /// <summary>
    /// Writes collapsed grid categories and tree nodes to their own sections, then the active
    /// category and the layout values.
    /// </summary>
    public void SaveSettings(Settings settings)
    {
      SaveCollapsedSettings(settings, "CollapsedCategories");
      SaveCollapsedTreeNodesSettings(settings, "CollapsedTreeNodes");

      settings.SetString("LastActiveCategory", _lastActiveCategory);
      settings.SetDouble("ColumnWidthRatio", LabelColumnWidthRatio);
      settings.SetInt("CommentsHeight", CommentsHeight);
    }

    /// <summary>
    /// The section is removed first so categories expanded since the last save do not stay listed;
    /// each collapsed category is stored with its label path as both key and value.
    /// </summary>
    public void SaveCollapsedSettings(Settings settings, string section)
    {
      settings.RemoveSetting(section);
      Settings s = settings.GetOrCreateChild(section);

      foreach (PropertiesCategory cat in _model.GetCategories())
      {
        PropertyEnumerator pEnum = GetProperty(cat);
        if (pEnum != null)
        {
          if (pEnum.Property.Expanded == false)
            s.SetString(cat.GetLabelPath(), cat.GetLabelPath());
        }
      }
    }

    /// <summary>
    /// Collects collapsed nodes that have children, without descending into them, and recurses into
    /// expanded or childless nodes; the lambda is assigned to a variable first so it can call
    /// itself. Entries are keyed by node text with the full path as value.
    /// </summary>
    public void SaveCollapsedTreeNodesSettings(Settings settings, string section)
    {
      if (CategoryTree == null)
        return;

      Func<TreeNodeCollection, List<TreeNode>> getCollapsed = null;
      getCollapsed = delegate(TreeNodeCollection treeNodes)
                                 {
                                   List<TreeNode> collected = new List<TreeNode>();
                                   foreach (TreeNode node in treeNodes)
                                   {
                                     if (!node.IsExpanded && (node.Nodes.Count > 0))
                                       collected.Add(node);
                                     else
                                     {
                                       collected.AddRange(getCollapsed(node.Nodes));
                                     }
                                   }
                                   return collected;
                                 };
      List<TreeNode> collapsedNodes = getCollapsed(CategoryTree.Nodes);
      settings.RemoveSetting(section);
      Settings s = settings.GetOrCreateChild(section);
      foreach (TreeNode node in collapsedNodes)
        s.SetString(node.Text, node.FullPath);
    }

    /// <summary>
    /// First expands every category the model marks as not expanded, so only the saved list decides
    /// which rows stay collapsed; saved paths that no longer match a category are skipped.
    /// </summary>
    public void LoadCollapsedCategoriesSettings(Settings settings, string section)
    {
      Settings s = settings.GetChild(section);
      if (s == null)
        return;
      foreach (PropertiesCategory cat in _model.GetCategories().Where(v => !v.Expanded).ToArray())
      {
        PropertyEnumerator pE = GetProperty(cat);
        ExpandProperty(pE, true);
      }
      var e = s.GetEnumerator();
      while (e.MoveNext())
      {
        PropertiesCategory cat = _model.FindCategoryByLabelPath(e.Current.Value as string);
        if (cat != null)
        {
          PropertyEnumerator pE = GetProperty(cat);
          ExpandProperty(pE, false);
        }
      }
    }
    
    /// <summary>
    /// Collapses each saved node path still found in the tree; unknown paths are skipped.
    /// </summary>
    public void LoadCollapsedTreeNodesSettings(Settings settings, string section)
    {
      if (CategoryTree == null)
        return;

      Settings s = settings.GetChild(section);
      if (s == null)
        return;
      var ee = s.GetEnumerator();
      while(ee.MoveNext())
      {
        TreeNode findNode = CategoryTree.FindNodeByPath(ee.Current.Value as string);
        if (findNode != null)
          findNode.Collapse();
      }
    }

    /// <summary>
    /// Runs the descriptor's action, refreshes the button icon when the descriptor has options,
    /// then runs a NotUpdate pass so field changes made by the action reach the grid without being
    /// stored as the active category.
    /// </summary>
    private void defaultToolStripButton_Click(object sender, EventArgs e)
    {
      RootActionDescriptorDirectcall sampleEventHandler = (sender as ToolStripButton).Tag as RootActionDescriptorDirectcall;
      sampleEventHandler.DynamicInvoke(null);
      if (sampleEventHandler.WithOptions)
        (sender as ToolStripButton).Image = Images.GetIcon(sampleEventHandler.Icon);

      this.UpdatePropertyGrid(PropertiesUpdateReason.NotUpdate);
      this.Refresh();
    }

    /// <summary>
    /// Compares the finder's pattern with the upper-cased box text: a different text starts a new
    /// search, the same text moves to the next result. Either way the found field's category is
    /// scrolled into view and its row is placed at visible index 1 and selected.
    /// </summary>
    private void findFieldToolStripButton_Click(object sender, EventArgs e)
    {
      ToolStripTextBox txtBox = (Toolbar.Items["FINDFIELDTXT"] as ToolStripTextBox);
      if (FieldFinder.Pattern != txtBox.Text.ToUpper())
      {
        FieldFinder.SetParameters(txtBox.Text, this);
        PropertiesField pf = FieldFinder.GetResult();
        if (pf == null)
          return;

        var pE = GetProperty(pf);
        if (pE != null)
        {
          ScrollToCategoryInGrid(pf.ParentCategory);

          MovePropertyToVisibleIndex(pE, 1);
          SelectProperty(pE);
          return;
        }
      }
      else
      {
        PropertiesField pf = FieldFinder.GetResult();
        if (pf == null)
          return;

        var pE = GetProperty(pf);
        if (pE != null)
        {
          ScrollToCategoryInGrid(pf.ParentCategory);

          MovePropertyToVisibleIndex(pE, 1);
          SelectProperty(pE);
        }
      }
    }

    /// <summary>
    /// Finds the text box whose Tag is the notifying descriptor and fills it with the string
    /// returned by the action delegate.
    /// </summary>
    private void defaulToolStripEventHandler_PerformAction(object sender, PerformActionEventArgs e)
    {
      ToolStripTextBox txtBox = null;
      foreach (ToolStripItem item in Toolbar.Items)
      {
        if (sender == item.Tag)
        {
          txtBox = (ToolStripTextBox)item;
          break;
        }
      }
      if (txtBox != null)
      {
        txtBox.Text = (e.ActionDelegate as System.Func<string>)();
      }
    }
    /// <summary>
    /// Releases designer components before the base grid is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Konstruktor generierter Code

    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Designer setup: sets only the initial size and text inside a layout suspension.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // PropertiesGrid
      // 
      this.Size = new System.Drawing.Size(816, 612);
      this.Text = "7";
      this.ResumeLayout(false);
    }
    #endregion
  }
}
