/*
 * Wraps an IssueList for an admin dialog. InitAdminModel copies each issue into an IssueView
 * inside a sortable binding list, then creates an AdminDialog for the Issue administration type
 * and passes itself to it as the data source. ShowDialog works only after that initialisation. The
 * current row is held as an index into Items, set either by assigning CurrentIssue, which finds
 * the view by issue Index, or by the dialog's CurrentItemChanged action.
 */
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs.Admin;
using Fensarex.StrakonInterfaces.BcfData;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Fensarex.StrakonDialogs.Admin
{
    public class IssueAdminModel : IAdminModel, INotifyPropertyChanged
    {
        private string _workspace;
        private int _currentIndex;
        /// <summary>
        /// The view last matched by the CurrentIssue setter; HandlePerformAction changes only
        /// _currentIndex, so this field keeps its previous value when the dialog moves the
        /// selection.
        /// </summary>
        private IssueView _currentIssueView;
        /// <summary>
        /// Set at the end of InitAdminModel; ShowDialog throws while it is false.
        /// </summary>
        private bool _isInitialized;
        private AdminDialog _adminDialog; 
        private IssueList _issueList;

        public AdministrationTypes AdministrationType { get => AdministrationTypes.Issue; }

        public string Workspace
        {
            get => _workspace;
            set
            {
                _workspace = value;
                OnPropertyChanged(nameof(Workspace));
            }
        }

        public IBindingList Items { get; private set; }

        public int CurrentIndex 
        {
            get => _currentIndex;
            set
            {
                _currentIndex = value;
                OnPropertyChanged(nameof(CurrentIndex));
            } 
        }

        /// <summary>
        /// Returns null until an issue with a matching Index has been assigned.
        /// </summary>
        public Issue CurrentIssue 
        { 
            get
            {
                if(_currentIssueView == null)
                {
                    return null;
                }
                else
                {
                    return _currentIssueView.DataSource;
                }
            }
            set 
            {
                // Matches by Issue.Index rather than by reference; the cast relies on Items being
                // the SortableBindingList that FillItems creates. For example, assigning an issue
                // with Index 7 when the third view holds Index 7 sets CurrentIndex to 2. If no
                // view matches, _currentIssueView becomes null and CurrentIndex keeps its old
                // value.
                _currentIssueView = ((SortableBindingList<IssueView>)Items).FirstOrDefault(iv => iv.DataSource.Index == value.Index);
                if (_currentIssueView != null)
                {
                    // Goes through the property so PropertyChanged fires for CurrentIndex.
                    CurrentIndex = Items.IndexOf(_currentIssueView);
                }
            }
        }

        public bool ReadOnly { get; set; }
        public object Tag { get; set; }
        public bool AllowRaisePropertyChanged { get; set; }
        public DisplayGroupsViewModel DisplayGroups => null;

        public event EventHandler ResetFilter;
        public event EventHandler UpdatePreview;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// No issue property offers predefined options, so every name gets an empty array.
        /// </summary>
        public string[] GetOptionsForProperty(string propertyName)
        {
            return new string[0];
        }

        public void HandleElementViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public void HandlePerformAction(object sender, AdminControlActionEventArgs e)
        {
            if(e.ActionKey == AdminControlActionKeys.CurrentItemChanged)
            {
                // Writes the field directly, so no PropertyChanged is raised for CurrentIndex on
                // this path.
                _currentIndex = (e as CurrentItemChangedEventArgs).NewIndex;
            }
        }


        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        protected void OnResetFilter()
        {
            (Items as IBindingListView).RemoveFilter();
            if (ResetFilter != null)
                ResetFilter(this, EventArgs.Empty);
        }


        protected void OnUpdatePreview()
        {
            if (UpdatePreview != null)
                UpdatePreview(this, EventArgs.Empty);
        }

        public DialogResult ShowDialog()
        {
            if (!_isInitialized)
            {
                throw new Exception("AdminModel isn't initialized");
            }

            return _adminDialog.ShowDialog();
        }

        /// <summary>
        /// A repeated call refills the same Items list and replaces the dialog with a new one.
        /// </summary>
        public void InitAdminModel(IssueList issueList)
        {
            _issueList = issueList;
            FillItems();

            // FillItems runs before the dialog is built, so SetDataSource receives an already
            // populated list.
            _adminDialog = new AdminDialog(AdministrationType);
            _adminDialog.SetDataSource(this);
            _isInitialized = true;
        }

        private void FillItems()
        {
            if (Items == null)
            {
                Items = new SortableBindingList<IssueView>();
            }
            else
            {
                // Clearing instead of replacing keeps the same list object for anything already
                // bound to Items.
                Items.Clear();
            }
            foreach (var issue in _issueList.Items)
            {
                var item = new IssueView()
                {
                    DataSource = issue
                };
                item.FromModelToView();
                Items.Add(item);
            }
        }

        private void IssueAdminModel_FilteringEnd(object sender, EventArgs e)
        {

        }

        private void IssueAdminModel_FilteringBegin(object sender, EventArgs e)
        {
            
        }

        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {

        }
    }
}
