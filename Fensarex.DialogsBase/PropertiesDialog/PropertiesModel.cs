/*
 * Holds the category tree of a properties dialog and its two groups of root action buttons. Root
 * categories sit in an ordered list. The query methods walk that list and each category's
 * descendants lazily through GetChildrenOfType, so label-path lookups, validation and invalidation
 * all share one traversal. The constructor calls the virtual InitializeRootActionGroups, where a
 * subclass can build its groups with StandardLeftGroup, StandardRightGroup and the
 * Get...Descriptor factories. Hooks such as OnConfirm, UpdateModel and CreateReplacementModel
 * return neutral defaults here, and subclasses override them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    public class PropertiesModel
    {
        /// <summary>
        /// Chooses what ToString(ToStringMode) includes; the flags are passed on to each root
        /// category's ToString(int, ToStringMode).
        /// </summary>
        public class ToStringMode
        {
            public ToStringMode(bool includeIds, bool includeHelp, bool includeComboBoxChoices)
            {
                _includeIds = includeIds;
                _includeHelp = includeHelp;
                _includeComboBoxChoices = includeComboBoxChoices;
            }

            private bool _includeComboBoxChoices;
            public bool IncludeIds
            {
                get { return (_includeIds); }

                set { _includeIds = value; }
            }
            private bool _includeHelp;
            public bool IncludeHelp
            {
                get { return (_includeHelp); }

                set { _includeHelp = value; }
            }
            private bool _includeIds;
            public bool IncludeComboBoxChoices
            {
                get { return (_includeComboBoxChoices); }

                set { _includeComboBoxChoices = value; }
            }
        }
        /// <summary>
        /// These presets are mutable shared instances, so setting a flag on one changes it for
        /// every caller that uses that preset.
        /// </summary>
        public static readonly ToStringMode IncludeAll = new ToStringMode(true, true, true);
        public static readonly ToStringMode IncludeIds = new ToStringMode(true, false, false);

        public enum LeftGroupType
        {
            Open,
            OpenSaveAs,
            OpenSaveSaveAs,
            OpenPreviewSaveAs
        }

        public enum RightGroupType
        {
            Search,
            Format,
            Selection,
            FormatSelection
        }

        /// <summary>
        /// Root categories in display order; AddCategory, RemoveCategory and MoveCategory are the
        /// only members of this class that change it.
        /// </summary>
        private readonly List<PropertiesCategory> _categories = new List<PropertiesCategory>();

        /// <summary>
        /// InitializeRootActionGroups is virtual, so a subclass override runs here before that
        /// subclass's constructor body and must not rely on values set there.
        /// </summary>
        public PropertiesModel()
        {
            InitializeRootActionGroups();
        }

        /// <summary>
        /// Set to null by the base InitializeRootActionGroups; a subclass override can fill it.
        /// </summary>
        public List<BasicRootActionDescriptor> RootActionsGroup1 { get; protected set; }

        public List<BasicRootActionDescriptor> RootActionsGroup2 { get; protected set; }

        public virtual string Suffix { get { return string.Empty; } }
        public virtual string[] ModelessActives { get { return null; } }
        /// <summary>
        /// Returns the live list, so enumerating it while AddCategory or RemoveCategory runs throws
        /// InvalidOperationException.
        /// </summary>
        public IEnumerable<PropertiesCategory> Categories
        {
            get { return (_categories); }
        }
        public void AddCategory(PropertiesCategory category)
        {
            _categories.Add(category);
        }

        public void RemoveCategory(PropertiesCategory category)
        {
            _categories.Remove(category);
        }

        /// <summary>
        /// Depth-first and lazy: for each root it yields the root itself when it is a T, then
        /// whatever that root's own GetChildrenOfType&lt;T&gt; yields, before moving on to the next
        /// root. Nothing runs until the result is enumerated.
        /// </summary>
        public IEnumerable<T> GetChildrenOfType<T>() where T : PropertiesObject
        {
            foreach (PropertiesCategory category in _categories)
            {
                if (category is T)
                    yield return category as T;

                foreach (T obj in category.GetChildrenOfType<T>())
                    yield return obj;
            }
        }

        public IEnumerable<PropertiesObject> GetChildren()
        {
            return GetChildrenOfType<PropertiesObject>();
        }

        public IEnumerable<PropertiesField> GetFields()
        {
            return GetChildrenOfType<PropertiesField>();
        }

        public IEnumerable<PropertiesCategory> GetCategories()
        {
            return GetChildrenOfType<PropertiesCategory>();
        }

        /// <summary>
        /// All returns true for a model with no categories and stops at the first invalid root.
        /// </summary>
        public bool IsValid()
        {
            return _categories.All(c => c.IsValid());
        }

        /// <summary>
        /// Setting Changed to true also ORs ChangeKinds.Other into each object's change kind.
        /// </summary>
        public void Invalidate()
        {
            foreach (PropertiesObject obj in GetChildren())
                obj.Changed = true;
        }

        public override string ToString()
        {
            // Renders plain text without ids, help or combo-box choices.
            return ToString(new ToStringMode(false, false, false));
        }

        public string ToString(ToStringMode mode)
        {
            var builder = new StringBuilder();
            // Each root renders at depth 0 and is appended in list order, with no separator added
            // here.
            foreach (PropertiesCategory category in Categories)
                builder.Append(category.ToString(0, mode));

            return builder.ToString();
        }
        /// <summary>
        /// Returns the first object, in depth-first order, whose backslash-joined path is exactly
        /// equal (case-sensitive), or null. When paths are duplicated, the earlier object wins.
        /// </summary>
        public PropertiesObject FindChildByLabelPath(string path)
        {
            foreach (PropertiesObject property in GetChildren())
            {
                if (property.GetLabelPath() == path)
                    return (property);
            }

            return (null);
        }


        /// <summary>
        /// Uses the same walk as FindChildByLabelPath but skips non-categories, so a field sharing
        /// a category's path is never returned.
        /// </summary>
        public PropertiesCategory FindCategoryByLabelPath(string path)
        {
            foreach (PropertiesObject property in GetChildren())
            {
                if ((property is PropertiesCategory) && (property.GetLabelPath() == path))
                    return (property as PropertiesCategory);
            }

            return (null);
        }
        /// <summary>
        /// Called when up/down arrow or tab button is pressed.
        /// </summary>
        public virtual void UpdateModel(PropertiesUpdateReason updateReason)
        {
        }

        public virtual KeepDialogOpen OnConfirm()
        {
            return KeepDialogOpen.NO;
        }

        public virtual PropertiesModel CreateReplacementModel()
        {
            return null;
        }

        public virtual void ResetReplacementModel()
        {
        }
        protected virtual void InitializeRootActionGroups()
        {
            // The base model has no first group, and its second group holds only the search
            // button.
            RootActionsGroup1 = null;
            RootActionsGroup2 = new List<BasicRootActionDescriptor>();
            RootActionsGroup2.Add(GetSearchDescriptor());
        }

        /// <summary>
        /// Toggles every field that can be disabled manually. If any of them is currently disabled,
        /// all of them are enabled; otherwise all are disabled. Example: A disabled and B enabled
        /// both become enabled, and a second call then disables both. Fields without
        /// CanBeDisabledManually are left alone.
        /// </summary>
        public void MarkAll()
        {
            bool slottable = false;
            foreach (PropertiesField propertiesField in GetFields())
            {
                // The loop breaks as soon as slottable turns true, so the flag only goes from
                // false to true.
                slottable |= propertiesField.CanBeDisabledManually && !propertiesField.Enabled;
                if (slottable)
                    break;
            }

            // GetFields starts a fresh depth-first walk here.
            foreach (PropertiesField propertiesField in GetFields())
            {
                if (propertiesField.CanBeDisabledManually)
                    propertiesField.Enabled = slottable;
            }
        }

        protected RootActionDescriptorDirectcall GetSearchDescriptor()
        {
            // Unlike the other factories, this one gets a null action and is told apart only by
            // its tag string.
            return (new RootActionDescriptorDirectcall(IconId16X16.Search16x16, null) { Tag = "FINDFIELD", HelpText = Strings.SearchByDescriptionText });
        }

        protected RootActionDescriptorDirectcall GetMarkAllDescriptor()
        {
            return (new RootActionDescriptorDirectcall(IconId16X16.DesignSelectAll16X16, new Action(MarkAll)) { HelpText = Strings.MarkAll });
        }

        protected RootActionDescriptorDirectcall GetFormatDescriptor(Action action)
        {
            return (new RootActionDescriptorDirectcall(IconId16X16.DesignMagicWand16X16, action) { HelpText = Strings.Identify });
        }

        protected RootActionDescriptorDirectcall GetOpenDescriptor(Action action)
        {
            return (new RootActionDescriptorDirectcall(IconId16X16.FileOpen16X16, action) { HelpText = Strings.OpenPoints });
        }

        protected RootActionDescriptorDirectcall GetSaveDescriptor(Action action)
        {
            return (new RootActionDescriptorDirectcall(IconId16X16.SaveLayout16X16, action) { HelpText = Strings.SavePoints });
        }

        protected RootActionDescriptorDirectcall GetPreviewDescriptor(Action action)
        {
            return (new RootActionDescriptorDirectcall(IconId16X16.stereogram16x16, action) { HelpText = Strings.PreviewCubeViewer });
        }

        protected RootActionDescriptorDirectcall GetSaveAsDescriptor(Action action)
        {
            return (new RootActionDescriptorDirectcall(IconId16X16.SaveLayoutAs16X16, action) { HelpText = Strings.SaveAsPoints });
        }

        /// <summary>
        /// The group always starts with the search button, then adds format and/or mark-all
        /// according to type; Search adds nothing more. The action is used only for Format and
        /// FormatSelection, and a null action throws there when action.Invoke is turned into a
        /// delegate.
        /// </summary>
        protected List<BasicRootActionDescriptor> StandardRightGroup(RightGroupType type = RightGroupType.Search, Action action = null)
        {
            List<BasicRootActionDescriptor> actions = new List<BasicRootActionDescriptor>();

            actions.Add(GetSearchDescriptor());

            switch (type)
            {
                case RightGroupType.Format:

                    actions.Add(GetFormatDescriptor(action.Invoke));
                    break;

                case RightGroupType.Selection:

                    actions.Add(GetMarkAllDescriptor());
                    break;

                case RightGroupType.FormatSelection:

                    actions.Add(GetFormatDescriptor(action.Invoke));
                    actions.Add(GetMarkAllDescriptor());
                    break;
            }

            return (actions);
        }

        /// <summary>
        /// Search comes first, then open plus the buttons the type selects. saveOrPreview drives
        /// the save button for OpenSaveSaveAs and the preview button for OpenPreviewSaveAs. Every
        /// action the chosen type uses must be non-null.
        /// </summary>
        protected List<BasicRootActionDescriptor> StandardLeftGroup(LeftGroupType type, Action open, Action saveOrPreview, Action saveAs)
        {
            List<BasicRootActionDescriptor> actions = new List<BasicRootActionDescriptor>();

            actions.Add(GetSearchDescriptor());

            switch (type)
            {
                case LeftGroupType.Open:

                    actions.Add(GetOpenDescriptor(open.Invoke));
                    break;

                case LeftGroupType.OpenSaveAs:

                    actions.Add(GetOpenDescriptor(open.Invoke));
                    actions.Add(GetSaveAsDescriptor(saveAs.Invoke));
                    break;

                case LeftGroupType.OpenSaveSaveAs:

                    actions.Add(GetOpenDescriptor(open.Invoke));
                    actions.Add(GetSaveDescriptor(saveOrPreview.Invoke));
                    actions.Add(GetSaveAsDescriptor(saveAs.Invoke));
                    break;

                case LeftGroupType.OpenPreviewSaveAs:

                    actions.Add(GetOpenDescriptor(open.Invoke));
                    actions.Add(GetPreviewDescriptor(saveOrPreview.Invoke));
                    actions.Add(GetSaveAsDescriptor(saveAs.Invoke));
                    break;
            }

            return (actions);
        }

        /// <summary>
        /// Inserts the item at target, then removes the old slot, shifting currentIndex by one when
        /// the insert landed before it. With [A,B,C,D], moving 3 to 1 gives [A,D,B,C], and moving 0
        /// to 2 gives [B,A,C,D]. Out-of-range indices throw ArgumentOutOfRangeException.
        /// </summary>
        protected void MoveCategory(int currentIndex, int target)
        {
            if (currentIndex == target)
                return; //same place

            _categories.Insert(target, _categories[currentIndex]);

            if (currentIndex > target)
                currentIndex++;

            _categories.RemoveAt(currentIndex);
        }
    }
}
