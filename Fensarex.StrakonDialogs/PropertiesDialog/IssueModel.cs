/*
 * Lets a user edit a BCF issue in a properties dialog and copies the edited values back into the
 * issue object. ShowDialog builds the model, whose constructor locates or prepares a shared
 * bcf.sys file and then creates the field tree. It then copies the issue into the fields, loads
 * assignee favorites from that file, runs the dialog, and on OK converts the fields back and
 * rewrites the file's assignee list. Dates enter as culture-parsed strings, appear as
 * day.month.year text and are returned in sortable form. Comments sit in a list behind a read-only
 * view of its last entry and are edited through a separate list dialog.
 */
namespace Fensarex.StrakonDialogs.PropertiesDialog
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using Fensarex.DialogsBase;
    using Fensarex.DialogsBase.PropertiesDialog;
    using Fensarex.Imagery;
    using Fensarex.StrakonUtil.Settings;
    using Fensarex.StrakonInterfaces;
    using BcfData = Fensarex.StrakonInterfaces.BcfData;
    using static Fensarex.StrakonInterfaces.Services;
    using System.Windows.Forms;

    /// <summary>
    /// Model used for strakon properties dialog
    /// </summary>
    public class IssueModel : StrakonPropertiesModel
    {
        /// <summary>
        /// General fields handling
        /// </summary>
        private GeneralFields General = new GeneralFields();

        /// <summary>
        /// Full path of the shared bcf.sys file, built once in CheckBcfPath and reused by both the
        /// read in InitAndSyncAssignedTo and the write in TryWriteToBcfSys.
        /// </summary>
        private string _bcfSysPath;

        /// <summary>
        /// Gate for all bcf.sys access; any failed create, read or write clears it, so later reads
        /// and writes on this model are skipped instead of failing again.
        /// </summary>
        private bool _useBcfSys;

        /// <summary>
        /// Initializes a new instance of the <see cref="IssueModel"/> class.
        /// </summary>
        private IssueModel()
        {
            // Runs before InitFields and touches only the two bcf fields; InitFields must finish
            // before ShowDialog sets any field value. The constructor is private, so ShowDialog is
            // the only way to get an instance.
            CheckBcfPath();
            this.InitFields();
        }

        /// <summary>
        /// Initializes new fields structure for dialog to use
        /// </summary>
        private void InitFields()
        {
            StrakonPropertiesModelBuilder pmb = new StrakonPropertiesModelBuilder(this);
            // Stays null for every lookup field, so those fields are built with their favorite
            // options but no lookup action descriptor.
            Fensarex.DialogsBase.PropertiesDialog.ActionDescriptor lookupDescr = null;
            // Structure:
            // - General
            // |- Index            read only
            // |- Title
            // |- Type             Lookup combo
            // |- Priority         Lookup combo
            // |- Label            Lookup combo
            // |- State            Lookup combo
            // |- Author           Editable
            // |- Date             Editable
            // |- AssignedTo       editable + favorites
            // |- DueDate          Editable
            // |- Stage            Editable
            General.Category = pmb.RootCategory(Strings.General);

            // Read-only because ShowDialog fills it from the issue and writes the same value back
            // on OK.
            pmb.NumberField(out General.Index, IssueModelStrings.Index, IssueModelStrings.IndexHelp).WithReadOnly(true);
            pmb.TextField(out General.Title, IssueModelStrings.Title, IssueModelStrings.TitleHelp);
            // Each ListFieldOptions entry passes the same localized string in its first and third
            // positions; the list becomes the fixed set of choices the user can pick from.
            pmb.TextWithFavoritesAndActionsField(out General.Type, IssueModelStrings.Type, IssueModelStrings.Type, lookupDescr, new ListFieldOptions<string> { { IssueModelStrings.TypeOption_NotDef, null, IssueModelStrings.TypeOption_NotDef }, { IssueModelStrings.TypeOption_Issue, null, IssueModelStrings.TypeOption_Issue }, { IssueModelStrings.TypeOption_Error, null, IssueModelStrings.TypeOption_Error }, { IssueModelStrings.TypeOption_Comment, null, IssueModelStrings.TypeOption_Comment }, { IssueModelStrings.TypeOption_Collision, null, IssueModelStrings.TypeOption_Collision } });
            pmb.TextWithFavoritesAndActionsField(out General.Priority, IssueModelStrings.Priority, IssueModelStrings.PriorityHelp, lookupDescr, new ListFieldOptions<string> { { IssueModelStrings.PriorityOption_Critical, null, IssueModelStrings.PriorityOption_Critical }, { IssueModelStrings.PriorityOption_Important, null, IssueModelStrings.PriorityOption_Important }, { IssueModelStrings.PriorityOption_Normal, null, IssueModelStrings.PriorityOption_Normal }, { IssueModelStrings.PriorityOption_Low, null, IssueModelStrings.PriorityOption_Low }, { IssueModelStrings.PriorityOption_InQueue, null, IssueModelStrings.PriorityOption_InQueue } });
            pmb.TextWithFavoritesAndActionsField(out General.Label, IssueModelStrings.Label, IssueModelStrings.LabelHelp, lookupDescr, new ListFieldOptions<string> { { IssueModelStrings.LabelOption_Architecture, null, IssueModelStrings.LabelOption_Architecture }, { IssueModelStrings.LabelOption_TWP, null, IssueModelStrings.LabelOption_TWP }, { IssueModelStrings.LabelOption_Electro, null, IssueModelStrings.LabelOption_Electro }, { IssueModelStrings.LabelOption_FireProtection, null, IssueModelStrings.LabelOption_FireProtection }, { IssueModelStrings.LabelOption_BuildingPhysics, null, IssueModelStrings.LabelOption_BuildingPhysics }, { IssueModelStrings.LabelOption_MachineTechnology, null, IssueModelStrings.LabelOption_MachineTechnology } });
            pmb.TextWithFavoritesAndActionsField(out General.State, IssueModelStrings.State, IssueModelStrings.StateHelp, lookupDescr, new ListFieldOptions<string> { { IssueModelStrings.StateOption_Active, null, IssueModelStrings.StateOption_Active }, { IssueModelStrings.StateOption_Done, null, IssueModelStrings.StateOption_Done }, { IssueModelStrings.StateOption_InProcessing, null, IssueModelStrings.StateOption_InProcessing }, { IssueModelStrings.StateOption_InQueue, null, IssueModelStrings.StateOption_InQueue } });
            pmb.TextField(out General.Author, IssueModelStrings.Author, IssueModelStrings.AuthorHelp);
            pmb.DateSelectionField(out General.Date, Strings.Date, Strings.Date);
            // Starts empty on purpose; InitAndSyncAssignedTo fills these favorites from bcf.sys
            // after construction, and UpdateModel adds any newly typed assignee.
            var lookupOpts = new ListFieldOptions<string>();
            pmb.TextWithFavoritesAndActionsField(out General.AssignedTo, Strings.AssignedTo, Strings.AssignedTo, lookupDescr, lookupOpts);
            pmb.DateSelectionField(out General.DueDate, Strings.DueDate, Strings.DueDate);
            pmb.TextField(out General.Stage, IssueModelStrings.Stage, IssueModelStrings.StageHelp);

            pmb.TextWithTextManagerFieldNew(out General.Description, Strings.Description, Strings.Description);

            // The category button calls CommentEditAction, which is the only way the user can
            // change comments, because the three fields below are read-only and only show the last
            // comment.
            General.Comments.Category = pmb.SubCategory(IssueModelStrings.Comment, IssueModelStrings.Comment).WithActionDescriptors(new[] {
                new CategoryActionDescriptor(IconId12X12.Text, CommentEditAction) { Enabled = true, HelpText = IssueModelStrings.CommentEdit }
            });
            pmb.TextField(out General.Comments.Text, Strings.Text, IssueModelStrings.TextHelp).WithReadOnly(true);
            pmb.TextField(out General.Comments.Author, IssueModelStrings.Author, IssueModelStrings.AuthorHelp).WithReadOnly(true);
            pmb.TextField(out General.Comments.Date, Strings.Date, IssueModelStrings.DateHelp).WithReadOnly(true);
            // Ends the comment sub-category, so the Snapshot field that follows is built after the
            // comment block instead of inside it.
            pmb.CloseSubCategory();
            pmb.TextField(out General.Snapshot, IssueModelStrings.Snapshot, IssueModelStrings.Snapshot);
        }

        private void CheckBcfPath()
        {
            // The out parameter receives a directory path; trailing backslashes are trimmed so
            // that exactly one separator comes before the file name, whether or not the returned
            // path ended with one.
            Fensarex.StrakonInterfaces.Services.Strakon.GetSystemPath(false, "vorein.000", string.Empty, out _bcfSysPath);
            _bcfSysPath = _bcfSysPath.TrimEnd('\\');
            _bcfSysPath += "\\bcf.sys";
            var fi = new FileInfo(_bcfSysPath);
            // The Root check guards the Create call; a failure to create the folder disables all
            // bcf.sys use for this model.
            if (!fi.Directory.Exists && fi.Directory.Root != null)
            {
                try
                {
                    fi.Directory.Create();
                }
                catch
                {
                    _useBcfSys = false;
                }
            }
            else if (fi.Directory.Exists)
            {
                // Only an existing folder enables bcf.sys use directly.
                _useBcfSys = true;
            }
            if (_useBcfSys)
            {
                SysFile sysFile = new SysFile();
                // Writing a freshly constructed SysFile prepares the file before any read; if that
                // write fails, bcf.sys is not used, because InitAndSyncAssignedTo would otherwise
                // read a file that does not exist.
                if (!File.Exists(_bcfSysPath))
                {
                    try
                    {
                        sysFile.Write(_bcfSysPath);
                    }
                    catch (Exception)
                    {
                        _useBcfSys = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fills the AssignedTo favorites from the ASSIGNED chapter of bcf.sys, then selects the
        /// issue's own assignee. GetOrAddChapter lets a file with no such chapter yield an empty
        /// favorites list instead of an error.
        /// </summary>
        private void InitAndSyncAssignedTo(string assignedTo)
        {
            if (_useBcfSys)
            {
                SysFile sysFile = new SysFile();
                try
                {
                    sysFile.Read(_bcfSysPath);
                    SysFileChapter sysFileChapter = sysFile.GetOrAddChapter("ASSIGNED");
                    List<string> list = new List<string>();
                    // Only the entry values are kept; the keys are the position numbers that
                    // TryWriteToBcfSys writes, and the list is sorted again here anyway.
                    foreach (string item in sysFileChapter.Entries)
                    {
                        list.Add(sysFileChapter.GetValue(item));
                    }
                    list.Sort();
                    foreach (string assignee in list)
                    {
                        General.AssignedTo.Favorites.Add(new ListFieldOption<string>(assignee, null, assignee));
                    }
                }
                catch (Exception)
                {
                    // A failed read disables the later write in TryWriteToBcfSys too, so a file
                    // that cannot be parsed is never overwritten.
                    _useBcfSys = false;
                }
            }

            // An empty or null assignee leaves the field at its default instead of selecting an
            // empty entry.
            if (!string.IsNullOrEmpty(assignedTo))
            {
                General.AssignedTo.Value = assignedTo;
            }
        }

        /// <summary>
        /// Orders favorites by value with string.Compare under the current culture, the same order
        /// that list.Sort gives on read, so a file written here reads back in the same order.
        /// </summary>
        private int CompareFavorites(ListFieldOption<string> x, ListFieldOption<string> y)
        {
            return string.Compare(x.Value, y.Value);
        }

        /// <summary>
        /// Replaces the ASSIGNED chapter of bcf.sys with the current AssignedTo favorites while
        /// holding a soft lock on the file. Returns true only after the write and unlock; it
        /// returns false when bcf.sys is disabled or the lock never succeeds. The optional message
        /// is shown only in that lock case; ShowDialog calls this without one, so no message box
        /// appears there.
        /// </summary>
        private bool TryWriteToBcfSys(string message = null)
        {
            if (!_useBcfSys)
            {
                return false;
            }

            int retries = 0;
            // Retries while SoftLock returns true, at most three more calls. The write below runs
            // only if a call returned false within those attempts; the third retry ends the loop
            // with retries equal to 3.
            while (Strakon.SoftLock(_bcfSysPath, IssueModelStrings.DialogName))
            {
                if (retries == 3)
                {
                    break;
                }

                retries++;
            }

            // retries is below 3 only when the loop ended because SoftLock returned false, so only
            // that case reads and rewrites the file.
            if (retries < 3)
            {
                var sysFile = new SysFile();
                sysFile.Read(_bcfSysPath);
                var sysFileChapter = sysFile.GetOrAddChapter("ASSIGNED");
                // The chapter is cleared before writing, so any removed favorite disappears and
                // keys restart at zero, not merging with the old entries.
                sysFileChapter.Clear();
                General.AssignedTo.Favorites.Sort(CompareFavorites);
                var position = 0;
                foreach (var item in General.AssignedTo.Favorites)
                {
                    // Keys are the zero-based positions after sorting, so favorites "B" and "A"
                    // are written as key "0" = "A" and key "1" = "B".
                    sysFileChapter.SetValue(position.ToString(), item.Value);
                    position++;
                }

                sysFile.Write(_bcfSysPath);
                // Released only after the file has been written, so other users wait until the new
                // list is complete.
                Strakon.SoftUnlock(_bcfSysPath);
                return true;
            }
            else
            {
                if (retries == 3 && !string.IsNullOrEmpty(message) && !string.IsNullOrWhiteSpace(message))
                {
                    NotifyDialog.ShowMessage(Strings.MessageBox_Hint, message, NotifyButtonSet.Ok);
                }
            }

            return false;
        }

        /// <summary>
        /// Updates the model fields
        /// </summary>
        /// <param name="updateReason">The reason for the update, this is in general controlled by the changed flag of the model</param>
        public override void UpdateModel(PropertiesUpdateReason updateReason)
        {
            // The base update runs first, so AssignedTo.Value and its Changed flag already hold
            // the user's current input when they are checked below.
            base.UpdateModel(updateReason);
            // Adds a newly typed, non-empty assignee to the favorites only if no favorite has
            // exactly that value (case-sensitive ==), which prevents duplicates; on OK,
            // TryWriteToBcfSys then stores it in bcf.sys for later dialogs.
            if (General.AssignedTo.Changed && !string.IsNullOrEmpty(General.AssignedTo.Value) && General.AssignedTo.Favorites.FirstOrDefault((ListFieldOption<string> a) => a.Value == General.AssignedTo.Value) == null)
            {
                General.AssignedTo.Favorites.Add(new ListFieldOption<string>(General.AssignedTo.Value, null, General.AssignedTo.Value));
            }
        }

        /// <summary>
        /// Shows the properties dialog for an issue and writes the edited values back to it
        /// </summary>
        /// <param name="issue">The issue to edit</param>
        /// <returns>True if the dialog was confirmed</returns>
        public static bool ShowDialog(BcfData.Issue issue)
        {
            var model = new IssueModel();

            // set dialog names
            model.General.Index.Value = issue.Index;
            // Null issue values are skipped so the fields keep the defaults set by InitFields; on
            // OK every field is written back, so such a property may come back as the field's
            // default instead of null.
            if (issue.Title != null)
            {
                model.General.Title.Value = issue.Title;
            }

            if (issue.Type != null)
            {
                model.General.Type.Value = issue.Type;
            }

            if (issue.Priority != null)
            {
                model.General.Priority.Value = issue.Priority;
            }
                
            if (issue.Label != null)
            {
                model.General.Label.Value = issue.Label;
            }

            if (issue.State != null)
            {
                model.General.State.Value = issue.State;
            }

            if (issue.Author != null)
            {
                model.General.Author.Value = issue.Author;
            }

            DateTime dtv;
            try
            {
                // Convert.ToDateTime parses with the current culture; text that cannot be parsed
                // falls back to DateTime.MinValue, which is then shown as an empty field.
                dtv = Convert.ToDateTime(issue.Date);
            }
            catch
            {
                dtv = DateTime.MinValue;
            }

            // The display form is two-digit day, two-digit month and four-digit year separated by
            // dots, which is exactly the shape StringToDateTime accepts when the value is read
            // back on OK.
            model.General.Date.Value = dtv == DateTime.MinValue ? string.Empty : dtv.ToString("dd.MM.yyyy");

            // Called after the field tree exists so the favorites can be filled, and before the
            // dialog opens so the stored assignees are offered as choices.
            model.InitAndSyncAssignedTo(issue.AssignedTo);
            try
            {
                dtv = Convert.ToDateTime(issue.DueDate);
            }
            catch
            {
                dtv = DateTime.MinValue;
            }

            model.General.DueDate.Value = dtv == DateTime.MinValue ? string.Empty : dtv.ToString("dd.MM.yyyy");

            if (issue.Stage != null)
            {
                model.General.Stage.Value = issue.Stage;
            }

            if (issue.Description != null)
            {
                model.General.Description.Value = issue.Description;
            }

            if (issue.Snapshot != null)
            {
                model.General.Snapshot.Value = issue.Snapshot;
            }

            // Comments are loaded in the issue's own order, so the view shows the last comment of
            // that list; once CommentEditAction has run, the list is sorted by date and the view
            // shows the newest.
            model.General.Comments.AddCommentsFromIssue(issue.Comments.ToList());
            model.General.Comments.LastCommentToView();

            // Blocks until the user closes the dialog; the issue object is changed only on OK, so
            // Cancel leaves it untouched.
            var result = StrakonPropertiesDialog.ShowDialog(
                PropertiesDialogStyle.Pure,
                model,
                // name of dialog in MRU content
                IssueModelStrings.DialogName,
                // name of ini-file for persistent layout remarks
                "IssueDialog",
                false);

            if (result == DialogResult.OK)
            {
                issue.Index = (int)model.General.Index.Value;
                issue.Title = model.General.Title.Value;
                issue.Type = model.General.Type.Value;
                issue.Priority = model.General.Priority.Value;
                issue.Label = model.General.Label.Value;
                issue.State = model.General.State.Value;
                issue.Author = model.General.Author.Value;
                try
                {
                    // An empty or malformed date text makes StringToDateTime throw; the catch
                    // turns that into MinValue, and the issue then gets an empty string.
                    dtv = StringToDateTime(model.General.Date.Value);
                }
                catch
                {
                    dtv = DateTime.MinValue;
                }

                // "s" gives the sortable ISO-like form (year-month-dayThours:minutes:seconds), so
                // a date shown as day.month.year is stored back with a midnight time.
                issue.Date = dtv == DateTime.MinValue ? string.Empty : dtv.ToString("s");
                issue.AssignedTo = model.General.AssignedTo.Value;
                try
                {
                    dtv = StringToDateTime(model.General.DueDate.Value);
                }
                catch
                {
                    dtv = DateTime.MinValue;
                }

                issue.DueDate = dtv == DateTime.MinValue ? string.Empty : dtv.ToString("s");
                issue.Stage = model.General.Stage.Value;
                issue.Description = model.General.Description.Value;
                issue.Snapshot = model.General.Snapshot.Value;
                issue.Comments = model.General.Comments.GetIssueComments();

                // Runs after the issue is updated; its result is ignored, so a failed or skipped
                // bcf.sys write still returns true to the caller.
                model.TryWriteToBcfSys();
                return true;
            }

            return false;
        }

        private void CommentEditAction()
        {
            // Copies the current comment views into a list dialog and, only on OK, replaces the
            // model's comments with the dialog's items in ascending date order.
            BcfCommentListDialog dialog = new BcfCommentListDialog();
            dialog.Items.Clear();
            foreach (BcfCommentView item in General.Comments.Items)
            {
                dialog.Items.Add(item);
            }

            // Sorting before showing gives the user a chronological list regardless of the order
            // the issue supplied.
            dialog.Items.SortBy("DateTime", ListSortDirection.Ascending);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Sorting again after the dialog keeps the list in date order even when the user added
            // entries or changed dates, so LastCommentToView then shows the newest comment.
            General.Comments.Items.Clear();
            dialog.Items.SortBy("DateTime", ListSortDirection.Ascending);
            foreach (BcfCommentView comment in dialog.Items)
            {
                General.Comments.Items.Add(comment);
            }

            General.Comments.LastCommentToView();
        }

        /// <summary>
        /// Parses text of the form dd.MM.yyyy into a date; any other shape throws. Each part must
        /// have exactly the listed digit count, so a one-digit day such as "7" is rejected.
        /// </summary>
        private static DateTime StringToDateTime(string str)
        {
            string[] array = str.Split(new char[1] { '.' });
            if (array.Length == 3 && array[0].Length == 2 && array[1].Length == 2 && array[2].Length == 4)
            {
                int day = int.Parse(array[0]);
                int month = int.Parse(array[1]);
                int year = int.Parse(array[2]);
                // int.Parse still throws on non-digits, and the DateTime constructor throws on
                // impossible values; for example, day "31" with month "02" fails here, and the
                // callers in ShowDialog turn that into an empty date.
                return new DateTime(year, month, day);
            }

            throw new ArgumentException("input parameter is not correct");
        }

        /// <summary>
        /// Groups the handles of every dialog field so that InitFields can assign them and
        /// ShowDialog can copy issue values in and out through one object.
        /// </summary>
        private class GeneralFields
        {
            public PropertiesCategory Category;

            public NumberField Index;

            public TextField Title;

            public TextWithFavoritesAndActionsField Type;

            public TextWithFavoritesAndActionsField Priority;

            public TextWithFavoritesAndActionsField Label;

            public TextWithFavoritesAndActionsField State;

            public TextField Author;

            public DateSelectionField Date;

            public TextWithFavoritesAndActionsField AssignedTo;

            public DateSelectionField DueDate;

            public TextField Stage;

            public TextWithTextManagerFieldNew Description;

            public TextField Snapshot;

            public CommentsFields Comments = new CommentsFields();

            public class CommentsFields
            {
                public PropertiesCategory Category;

                public TextField Text;

                public TextField Author;

                public TextField Date;

                /// <summary>
                /// The full comment list; the Text, Author and Date fields above only mirror one
                /// entry of it.
                /// </summary>
                public List<BcfCommentView> Items = new List<BcfCommentView>();

                /// <summary>
                /// Rebuilds Items from the issue's comments; a null list leaves it empty, and a
                /// comment whose view cannot be constructed is skipped so the rest still load.
                /// </summary>
                public void AddCommentsFromIssue(IList<BcfData.Comment> comments)
                {
                    this.Items.Clear();

                    if (comments == null)
                    {
                        return;
                    }
                    foreach (var com in comments)
                    {
                        try
                        {
                            this.Items.Add(new BcfCommentView(com));
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                /// <summary>
                /// Builds new comment objects from the views, with dates in the sortable "s" form,
                /// so the issue receives a fresh list.
                /// </summary>
                public List<BcfData.Comment> GetIssueComments()
                {
                    List<BcfData.Comment> controlls = new List<BcfData.Comment>();
                    foreach (var item in this.Items)
                    {
                        controlls.Add(new BcfData.Comment { Text = item.Text, Author = item.Author, Date = item.DateTime.ToString("s") });
                    }
                    return controlls;
                }

                /// <summary>
                /// Shows the last list item in the read-only fields; with no items it shows the
                /// no-comment text and clears Author and Date.
                /// </summary>
                public void LastCommentToView()
                {
                    if (this.Items.Count > 0)
                    {
                        this.Text.Value = this.Items[this.Items.Count - 1].Text;
                        this.Author.Value = this.Items[this.Items.Count - 1].Author;
                        this.Date.Value = this.Items[this.Items.Count - 1].DateTime.ToString("dd.MM.yyyy");
                    }
                    else
                    {
                        this.Text.Value = IssueModelStrings.NoCommentAvailable;
                        this.Author.Value = string.Empty;
                        this.Date.Value = string.Empty;
                    }

                }

                /// <summary>
                /// Copies the three view fields back into the last item; Date must be in dd.MM.yyyy
                /// form or StringToDateTime throws here.
                /// </summary>
                public void ViewToLastComment()
                {
                    if (this.Items.Count == 0)
                    {
                        return;
                    }
                    this.Items[this.Items.Count - 1].Text = this.Text.Value;
                    this.Items[this.Items.Count - 1].Author = this.Author.Value;
                    this.Items[this.Items.Count - 1].DateTime = StringToDateTime(this.Date.Value);
                }
            }
        }
    }
}
