// Stand-in for the WinForms Office Ribbon library used by the cube dialogs (CubeRibbonDialog,
// CubeMultiViewDialog); no registry serves it. Only the members those dialogs call, on plain WinForms:
// a tool strip holds the orb menu and the quick access items, a TabControl holds one tab page per
// ribbon tab, and each page shows its panels' items on a tool strip.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms
{
    // System.Windows (WindowsBase) holds a Point and a Size too; inside this namespace they would win.
    using Point = System.Drawing.Point;
    using Size = System.Drawing.Size;

    public enum RibbonButtonStyle
    {
        Normal,
        DropDown,
        SplitDropDown
    }

    public enum RibbonElementSizeMode
    {
        None,
        Overflow,
        Compact,
        Medium,
        Large
    }

    public enum RibbonOrbStyle
    {
        Office_2007,
        Office_2010
    }

    public enum RibbonTheme
    {
        Blue,
        Scenic
    }

    public interface IRibbonForm
    {
        RibbonFormHelper Helper { get; }
    }

    /// <summary>
    /// Window frame helper of a ribbon form. WinForms draws the frame here, so it handles no message
    /// and paints only the form's background.
    /// </summary>
    public class RibbonFormHelper
    {
        private readonly Form _form;

        public RibbonFormHelper(Form form)
        {
            _form = form;
        }

        public Size StoreSize { get; set; }

        public bool WndProc(ref Message m)
        {
            return false;
        }

        public void Form_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(_form.BackColor);
        }
    }

    public class RibbonHelpers
    {
        public static class WinApi
        {
            public static bool IsWindows
            {
                get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
            }

            public static bool IsGlassEnabled
            {
                // Fixed at false in this stub, while the library asks the desktop window manager
                // whether composition is on.
                get { return false; }
            }
        }
    }

    /// <summary>A collection that tells its owner ribbon about every change.</summary>
    public class RibbonCollection<T> : Collection<T>
    {
        internal Action Changed;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }

    public abstract class RibbonItem
    {
        private string _text;
        private string _toolTip;
        private Image _image;
        private bool _enabled = true;
        internal ToolStripItem Tool;

        public event EventHandler Click;

        public object Tag { get; set; }

        public string Text
        {
            get { return _text; }
            set { _text = value; Refresh(); }
        }

        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value; Refresh(); }
        }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Refresh(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Refresh(); }
        }

        public void PerformClick()
        {
            if (_enabled)
                Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The tool strip item that shows this item, in a menu or on a strip.</summary>
        internal abstract ToolStripItem CreateTool(bool inMenu);

        internal void Refresh()
        {
            if (Tool == null || Tool is ToolStripSeparator)
                return;
            Tool.Text = _text;
            Tool.ToolTipText = _toolTip;
            Tool.Enabled = _enabled;
            Tool.Image = DisplayImage;
        }

        internal virtual Image DisplayImage
        {
            get { return _image; }
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        public RibbonSeparator()
        {
        }

        public RibbonSeparator(string text)
        {
            Text = text;
        }

        internal override ToolStripItem CreateTool(bool inMenu)
        {
            if (string.IsNullOrEmpty(Text))
                Tool = new ToolStripSeparator();
            else
            {
                Tool = new ToolStripLabel(Text);
                Tool.Font = new Font(Tool.Font, FontStyle.Bold);
            }
            return Tool;
        }
    }

    public class RibbonButton : RibbonItem
    {
        private Image _smallImage;

        public RibbonButton()
        {
            DropDownItems = new RibbonCollection<RibbonItem>();
            MaxSizeMode = RibbonElementSizeMode.Large;
        }

        public RibbonButton(Image image) : this()
        {
            Image = image;
        }

        public Image SmallImage
        {
            get { return _smallImage; }
            set { _smallImage = value; Refresh(); }
        }

        public RibbonElementSizeMode MinSizeMode { get; set; }

        public RibbonElementSizeMode MaxSizeMode { get; set; }

        public RibbonButtonStyle Style { get; set; }

        public RibbonCollection<RibbonItem> DropDownItems { get; private set; }

        /// <summary>
        /// Only large versus the rest matters here, so Medium and Compact both give a small image
        /// with the text beside it, whereas in the library a Compact button shows its image alone.
        /// </summary>
        private bool IsLarge
        {
            get { return MaxSizeMode == RibbonElementSizeMode.Large || MaxSizeMode == RibbonElementSizeMode.None; }
        }

        internal override Image DisplayImage
        {
            get { return IsLarge && !(Tool is ToolStripMenuItem) ? (Image ?? _smallImage) : (_smallImage ?? Image); }
        }

        internal override ToolStripItem CreateTool(bool inMenu)
        {
            ToolStripItem tool;
            if (inMenu || Style == RibbonButtonStyle.Normal || DropDownItems.Count == 0)
            {
                if (inMenu)
                {
                    var menuItem = new ToolStripMenuItem();
                    foreach (RibbonItem sub in DropDownItems)
                        menuItem.DropDownItems.Add(sub.CreateTool(true));
                    tool = menuItem;
                }
                else
                    tool = new ToolStripButton();
                tool.Click += (s, e) => PerformClick();
            }
            else
            {
                ToolStripDropDownItem dropDown;
                if (Style == RibbonButtonStyle.SplitDropDown)
                {
                    var split = new ToolStripSplitButton();
                    split.ButtonClick += (s, e) => PerformClick();
                    dropDown = split;
                }
                else
                    dropDown = new ToolStripDropDownButton();
                foreach (RibbonItem sub in DropDownItems)
                    dropDown.DropDownItems.Add(sub.CreateTool(true));
                tool = dropDown;
            }
            if (!inMenu && IsLarge)
            {
                tool.TextImageRelation = TextImageRelation.ImageAboveText;
                tool.ImageScaling = ToolStripItemImageScaling.None;
            }
            Tool = tool;
            Refresh();
            return tool;
        }
    }

    public class RibbonOrbMenuItem : RibbonButton
    {
    }

    public class RibbonPanel
    {
        public RibbonPanel()
        {
            Items = new RibbonCollection<RibbonItem>();
            ButtonMoreVisible = true;
        }

        public RibbonPanel(string text) : this()
        {
            Text = text;
        }

        public string Text { get; set; }

        public Image Image { get; set; }

        /// <summary>
        /// Stored only. Panels here become runs of items between separators, with no caption and no
        /// corner button, while the library draws both on each panel.
        /// </summary>
        public bool ButtonMoreVisible { get; set; }

        public RibbonCollection<RibbonItem> Items { get; private set; }
    }

    public class RibbonTab
    {
        private bool _visible = true;
        internal Ribbon Owner;

        public RibbonTab()
        {
            Panels = new RibbonCollection<RibbonPanel>();
        }

        public RibbonTab(string text) : this()
        {
            Text = text;
        }

        public string Text { get; set; }

        public RibbonCollection<RibbonPanel> Panels { get; private set; }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                Owner?.Changed();
            }
        }

        public bool Active
        {
            get { return Owner != null && Owner.ActiveTab == this; }
        }
    }

    public class RibbonQuickAccessToolbar
    {
        public RibbonQuickAccessToolbar()
        {
            Items = new RibbonCollection<RibbonItem>();
        }

        public RibbonCollection<RibbonItem> Items { get; private set; }

        public bool DropDownButtonVisible { get; set; }
    }

    /// <summary>The orb's menu: its items drop down from the orb button.</summary>
    public class RibbonOrbDropDown : Control
    {
        public RibbonOrbDropDown()
        {
            MenuItems = new RibbonCollection<RibbonItem>();
        }

        public RibbonCollection<RibbonItem> MenuItems { get; private set; }

        public int BorderRoundness { get; set; }

        public int ContentButtonsMinWidth { get; set; }

        public Rectangle ContentBounds
        {
            get { return new Rectangle(Point.Empty, Size); }
        }
    }

    public class Ribbon : Control
    {
        private readonly ToolStrip _topStrip = new ToolStrip();
        private readonly ToolStripDropDownButton _orbButton = new ToolStripDropDownButton();
        private readonly TabControl _tabControl = new TabControl();
        private RibbonTab _activeTab;
        private bool _minimized;
        private bool _dirty = true;
        private bool _building;
        private bool _rebuildPosted;

        public event EventHandler ExpandedChanged;

        public Ribbon()
        {
            Tabs = new RibbonCollection<RibbonTab>();
            OrbDropDown = new RibbonOrbDropDown();
            QuickAcessToolbar = new RibbonQuickAccessToolbar();
            Tabs.Changed = Changed;
            OrbDropDown.MenuItems.Changed = Changed;
            QuickAcessToolbar.Items.Changed = Changed;

            _topStrip.GripStyle = ToolStripGripStyle.Hidden;
            _topStrip.Dock = DockStyle.Top;
            _topStrip.Items.Add(_orbButton);
            _tabControl.Dock = DockStyle.Fill;
            _tabControl.SelectedIndexChanged += (s, e) =>
            {
                if (!_building && _tabControl.SelectedTab != null)
                    _activeTab = (RibbonTab)_tabControl.SelectedTab.Tag;
            };
            Controls.Add(_tabControl);
            Controls.Add(_topStrip);
            Dock = DockStyle.Top;
            Height = 140;
        }

        public RibbonCollection<RibbonTab> Tabs { get; private set; }

        public RibbonOrbDropDown OrbDropDown { get; private set; }

        public RibbonQuickAccessToolbar QuickAcessToolbar { get; private set; }

        /// <summary>
        /// Stored only and never read here, whereas the library draws the orb in the chosen style.
        /// </summary>
        public RibbonOrbStyle OrbStyle { get; set; }

        public Image OrbImage
        {
            get { return _orbButton.Image; }
            set { _orbButton.Image = value; }
        }

        public string OrbText
        {
            get { return _orbButton.Text; }
            set { _orbButton.Text = value; }
        }

        public Font RibbonTabFont
        {
            get { return _tabControl.Font; }
            set { _tabControl.Font = value; }
        }

        /// <summary>
        /// Stored only, like ThemeColor below; the library uses them to lay out the tabs and to
        /// pick the colours it paints with.
        /// </summary>
        public Padding TabsMargin { get; set; }

        public RibbonTheme ThemeColor { get; set; }

        public bool Minimized
        {
            get { return _minimized; }
            set
            {
                if (_minimized == value)
                    return;
                _minimized = value;
                // Hiding the TabControl also hides the tab headers, and Height stays as it is, so
                // a minimized ribbon here shows only the top strip above empty space. The library
                // keeps the tab row and folds the panels away.
                _tabControl.Visible = !value;
                ExpandedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public RibbonTab ActiveTab
        {
            get { return _activeTab; }
            set
            {
                _activeTab = value;
                EnsureBuilt();
                foreach (TabPage page in _tabControl.TabPages)
                {
                    if (page.Tag == value)
                        _tabControl.SelectedTab = page;
                }
            }
        }

        internal void Changed()
        {
            _dirty = true;
            if (IsHandleCreated && !_rebuildPosted)
            {
                _rebuildPosted = true;
                BeginInvoke(new MethodInvoker(EnsureBuilt));
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            EnsureBuilt();
        }

        /// <summary>Rebuilds the orb menu, the quick access items and the tab pages from the collections.</summary>
        private void EnsureBuilt()
        {
            _rebuildPosted = false;
            if (!_dirty)
                return;
            _dirty = false;
            _building = true;
            try
            {
                while (_topStrip.Items.Count > 1)
                    _topStrip.Items.RemoveAt(1);
                _orbButton.DropDownItems.Clear();
                foreach (RibbonItem item in OrbDropDown.MenuItems)
                    _orbButton.DropDownItems.Add(item.CreateTool(true));
                foreach (RibbonItem item in QuickAcessToolbar.Items)
                    _topStrip.Items.Add(item.CreateTool(false));

                _tabControl.TabPages.Clear();
                foreach (RibbonTab tab in Tabs)
                {
                    tab.Owner = this;
                    if (!tab.Visible)
                        continue;
                    var page = new TabPage(tab.Text) { Tag = tab };
                    var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill };
                    foreach (RibbonPanel panel in tab.Panels)
                    {
                        if (strip.Items.Count > 0)
                            strip.Items.Add(new ToolStripSeparator());
                        foreach (RibbonItem item in panel.Items)
                            strip.Items.Add(item.CreateTool(false));
                    }
                    page.Controls.Add(strip);
                    _tabControl.TabPages.Add(page);
                    if (tab == _activeTab)
                        _tabControl.SelectedTab = page;
                }
            }
            finally
            {
                _building = false;
            }
        }
    }
}
