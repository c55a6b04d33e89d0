/*
 * Builds a tree of categories and fields. Each constructor registers the new category, with its
 * model when it is a root and with its parent otherwise. AddObject appends a child and points the
 * child's ParentCategory at this category, and GetChildrenOfType, IsValid and ToString walk the
 * tree recursively. The setters of Enabled and Checked and the methods that edit the child list
 * mark the category as changed; Expanded does not. Value passes the check state through
 * IValueAccessor<bool>.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using Fensarex.Imagery;

namespace Fensarex.DialogsBase.PropertiesDialog
{
    /// <summary>
    /// A category of the properties model: an ordered list of sub categories and fields. A root
    /// category adds itself to the model, a sub category to its parent.
    /// </summary>
    public class PropertiesCategory : PropertiesObject, IValueAccessor<bool>
    {
        /// <summary>
        /// Holds the children in display order; AddObject, RemoveObject and MoveObject are the only
        /// writers shown.
        /// </summary>
        private readonly List<PropertiesObject> _children = new List<PropertiesObject>();
        private bool _enabled = true;
        private bool _checked;
        private bool _expanded = true;
        /// <summary>
        /// Stays null until WithActionDescriptors is called; the list passed there is stored as it
        /// is.
        /// </summary>
        private IList<CategoryActionDescriptor> _actionDescriptors;

        public PropertiesCategory(PropertiesModel model, string label, string help)
            : base(model, null, label, help)
        {
            // Runs after the base constructor, so a new root category is registered with its model
            // without any further call.
            model.AddCategory(this);
        }

        public PropertiesCategory(PropertiesCategory parentCategory, string label, string help)
            : base(parentCategory.Model, parentCategory, label, help)
        {
            // The base constructor has already set the model and parent; AddObject sets
            // ParentCategory to the same parent again.
            parentCategory.AddObject(this);
        }

        public IEnumerable<PropertiesObject> Children
        {
            get { return _children; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                // Enabled reports ChangeKinds.Enabled through SetChanged, while Checked only sets
                // Changed.
                SetChanged(true, ChangeKinds.Enabled);
            }
        }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                Changed = true;
            }
        }

        /// <summary>
        /// The check state, for value mappers.
        /// </summary>
        public bool Value
        {
            // Value goes through Checked, so setting it also sets Changed.
            get { return Checked; }
            set { Checked = value; }
        }

        public PropertiesCategory WithEnabled(bool enabled)
        {
            Enabled = enabled;
            return this;
        }

        public bool Expanded
        {
            get { return _expanded; }
            set { _expanded = value; }
        }

        public IList<CategoryActionDescriptor> ActionDescriptors
        {
            get { return _actionDescriptors; }
        }

        public void AddObject(PropertiesObject obj)
        {
            // Duplicates are not checked, so adding the same object twice lists it twice.
            _children.Add(obj);
            obj.ParentCategory = this;
            Changed = true;
        }

        public void RemoveObject(PropertiesObject obj)
        {
            // Only the first occurrence is removed. An object that is not a child leaves the list
            // as it is, but Changed is still set.
            _children.Remove(obj);
            Changed = true;
        }

        /// <summary>
        /// Moves the child at index from to index to.
        /// </summary>
        public void MoveObject(int from, int to)
        {
            // from must index the current list and to must index the list after removal. Example:
            // children A, B, C and MoveObject(0, 2): removing A leaves B, C, and inserting at 2
            // gives B, C, A. Indexes out of range throw ArgumentOutOfRangeException.
            PropertiesObject obj = _children[from];
            _children.RemoveAt(from);
            _children.Insert(to, obj);
            Changed = true;
        }

        /// <summary>
        /// Depth-first and pre-order, like PropertiesModel.GetChildrenOfType; the category itself
        /// is not part of the result.
        /// </summary>
        public IEnumerable<T> GetChildrenOfType<T>() where T : PropertiesObject
        {
            foreach (PropertiesObject child in _children)
            {
                // A matching child is yielded before its own children. Example: a sub category X
                // holding a field F yields X, then F, for T = PropertiesObject.
                if (child is T)
                    yield return (T)child;

                PropertiesCategory category = child as PropertiesCategory;
                if (category != null)
                {
                    foreach (T obj in category.GetChildrenOfType<T>())
                        yield return obj;
                }
            }
        }

        public PropertiesCategory GetRootCategory()
        {
            // Follows ParentCategory links until one is null, so a root category returns itself.
            PropertiesCategory category = this;
            while (category.ParentCategory != null)
                category = category.ParentCategory;
            return category;
        }

        public override bool IsValid()
        {
            // All is true for a category with no children and stops at the first invalid child.
            return _children.All(c => c.IsValid());
        }

        public PropertiesCategory WithActionDescriptors(IList<CategoryActionDescriptor> actionDescriptors)
        {
            _actionDescriptors = actionDescriptors;
            // Gives each descriptor this category as its Owner. A null list throws on foreach.
            foreach (CategoryActionDescriptor descriptor in actionDescriptors)
                descriptor.Owner = this;
            return this;
        }

        public PropertiesCategory WithActionDescriptors(params CategoryActionDescriptor[] actionDescriptors)
        {
            // The params array is stored as the IList, and an array has a fixed size, so adding to
            // ActionDescriptors later throws NotSupportedException.
            return WithActionDescriptors((IList<CategoryActionDescriptor>)actionDescriptors);
        }

        /// <summary>
        /// Hides the base WithHelpImage so that chained calls keep the PropertiesCategory type.
        /// </summary>
        public new PropertiesCategory WithHelpImage(Image image)
        {
            HelpImage = image;
            return this;
        }

        public new PropertiesCategory WithHelpImage(HelpImageId imageId)
        {
            HelpImage = Images.GetImage(imageId);
            return this;
        }

        public PropertiesCategory WithExpanded(bool value)
        {
            Expanded = value;
            return this;
        }

        public string ToString(int level, PropertiesModel.ToStringMode mode)
        {
            var builder = new StringBuilder();
            // Indents by two spaces per level and puts the label in brackets. Example: level 1 and
            // label Size give "  [Size]".
            builder.Append(new string(' ', level * 2)).Append("[").Append(Label).Append("]");
            if (mode.IncludeHelp && !string.IsNullOrEmpty(HelpText))
                builder.Append(" (").Append(HelpText).Append(")");
            builder.AppendLine();
            // Children are written one level deeper. A child that is neither a category nor a
            // field is left out.
            foreach (PropertiesObject child in _children)
            {
                if (child is PropertiesCategory)
                    builder.Append((child as PropertiesCategory).ToString(level + 1, mode));
                else if (child is PropertiesField)
                    builder.Append((child as PropertiesField).ToString(level + 1, mode));
            }
            return builder.ToString();
        }
    }
}
