/*
 * Presents a modal dialog for picking active logging categories from a tree built from dotted
 * logger names, and for choosing an output pattern. ShowLoggingSettingsDialog creates the dialog,
 * fills it through UpdateDataSource, shows it and, on OK, copies the active loggers and the
 * reordered pattern list back through its ref arguments. The fields _allLoggers, _activeLoggers
 * and _patterns are shared state: UpdateDataSource fills them, and OnClosing rebuilds the active
 * list from checked tree leaves and moves the chosen pattern to the front. The history check box
 * is read from and written to the MaxBuffer of the LoggingDialog instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;

namespace Fensarex.StrakonDialogs
{
	/// <summary>
	/// Dialog for specifying logger names and output format for logging
	/// </summary>
	public partial class LoggingSettingsDialog : Dialog
	{
		#region Members

        // All logging category names that are known
        private List<string> _allLoggers;
        // Logging category names that are marked active
        private List<string> _activeLoggers;
        // Logging patterns in their supposed order
        private List<string> _patterns;

		#endregion
		#region PatternDoc, ActiveLoggers, Patterns properties

        /// <summary>
        /// Returns a copy of the active list, or null before UpdateDataSource has run;
        /// ShowLoggingSettingsDialog reads it after OK.
        /// </summary>
        private string[] ActiveLoggers
        {
            get
            {
                return _activeLoggers == null ? null : _activeLoggers.ToArray();
            }
        }

        /// <summary>
        /// Returns a copy with the most recently confirmed pattern first, or null before
        /// UpdateDataSource has run.
        /// </summary>
        private string[] Patterns
        {
            get
            {
                return _patterns == null ? null : _patterns.ToArray();
            }
        }

        /// <summary>
        /// Shown read-only in _richTextBoxOutputFormat as a reference while a pattern is typed or
        /// picked in the combo box.
        /// </summary>
        private const string PatternDoc = @"%c    the logger of the logging event
%d    date of the logging event in GMT time.
% D    date of the logging event in Local time
%F    file name where the logging request was issued
%L    line number from where the logging request was issued
%l    %F:%L
%m    application supplied message associated with the logging event
%n    platform dependent line separator character or characters
%p    LogLevel of the logging event
%r    number of milliseconds elapsed since the start of the application
%t    thread that generated the logging event
%x    NDC (nested diagnostic context) associated with the logging event
%%    single percent sign
            
leftjustification, minimum fieldwidth, maximium fieldwidth like in printf
            
%d and %D may be followed by a date format specifier enclosed between {} (-> strftime)
            
        %a -- Abbreviated weekday name
        %A -- Full weekday name
        %b -- Abbreviated month name
        %B -- Full month name
        %c -- Standard date and time string
        %d -- Day of month as a decimal(1-31)
        %H -- Hour(0-23)
        %I -- Hour(1-12)
        %j -- Day of year as a decimal(1-366)
        %m -- Month as decimal(1-12)
        %M -- Minute as decimal(0-59)
        %p -- Locale's equivalent of AM or PM
        %S -- Second as decimal(0-59)
        %U -- Week of year, Sunday being first day(0-53)
        %w -- Weekday as a decimal(0-6, Sunday being 0)
        %W -- Week of year, Monday being first day(0-53)
        %x -- Standard date string
        %X -- Standard time string
        %y -- Year in decimal without century(0-99)
        %Y -- Year including century as decimal
        %Z -- Time zone name";

		#endregion
		#region Construction & Init

		public LoggingSettingsDialog()
		{
			InitializeComponent();
			LayoutMainControl(_splitContainer);
			// Setting DialogResult to OK is what lets OnClosing and ShowLoggingSettingsDialog tell
			// OK from Cancel.
			_okButton.Click += _okButton_Click;
		}

		#endregion
		#region Logging configuration

        /// <summary>
        /// Keeps _activeLoggers in step with one check change. The tree path uses backslash
        /// separators, so it is turned back into the dotted name. Nodes whose dotted path is not a
        /// known logger are ignored, and a checked node is added only if it is a leaf, so "a" with
        /// a child "a.b" is not added here.
        /// </summary>
        private void _treeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            string strFullPath = e.Node.FullPath.Replace('\\', '.');
            if (!_allLoggers.Contains(strFullPath))
                return;
            
            if (_activeLoggers.Contains(strFullPath) && !e.Node.Checked)
                _activeLoggers.Remove(strFullPath);
            else if (!_activeLoggers.Contains(strFullPath) && e.Node.Checked)
            {
                if (e.Node.Nodes.Count == 0)
                    _activeLoggers.Add(strFullPath);
            }
        }

		#endregion
		#region Events

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Rebuilt from the tree on every close, whether OK or Cancel, so the list holds only
            // checked leaves.
            _activeLoggers.Clear();
            ActiveLoggersFromNodes(_activeLoggers, _treeView.Nodes);
            
            base.OnClosing(e);

            if (DialogResult != DialogResult.OK)
                return;
            // A blank pattern text leaves both the pattern list and MaxBuffer unchanged.
            if (string.IsNullOrEmpty(_comboBoxOutputFormat.Text) || string.IsNullOrWhiteSpace(_comboBoxOutputFormat.Text))
                return;
            // Moves the confirmed pattern to index 0 without duplicating it; for example,
            // ["x","y"] with "y" chosen becomes ["y","x"].
            if (_patterns.Contains(_comboBoxOutputFormat.Text))
                _patterns.Remove(_comboBoxOutputFormat.Text);
            _patterns.Insert(0, _comboBoxOutputFormat.Text);

            // A checked box caps the buffer at 50000, and an unchecked box sets uint.MaxValue,
            // which UpdateDataSource reads back as unchecked.
            LoggingDialog.GetInstance().MaxBuffer = _checkBoxLoggingHistory.Checked ? 50000 : uint.MaxValue;
        }

        /// <summary>
        /// Update the tree view and the other controls from the given logger settings
        /// </summary>
        private void UpdateDataSource(string[] allLoggers, string filePath, string[] activeLoggers, string[] patterns)
        {
            // Copy the arguments into _allLoggers, _activeLoggers, _patterns
            _allLoggers = new List<string>(allLoggers);
            _activeLoggers = new List<string>(activeLoggers);
            _patterns = new List<string>(patterns);

            _treeView.Nodes.Clear();
            // Active names are converted to backslash form so they can be compared with
            // TreeNode.FullPath, which joins node texts with the tree's path separator, a
            // backslash by default.
            string[] strActiveLoggers = new string[_activeLoggers.Count];
            for (int i = 0; i < _activeLoggers.Count; ++i)
                strActiveLoggers[i] = activeLoggers[i].Replace('.', '\\');

            foreach (string logger in _allLoggers)
            {
                // Each dotted segment becomes one tree level. Nodes are keyed by segment text, so
                // loggers sharing a prefix reuse the same nodes; for example, "a.b" and "a.c"
                // share node "a".
                string[] loggerPath = logger.Split('.');
                bool bExpand = false;
                TreeNodeCollection tnc = _treeView.Nodes;
                TreeNode tn = null;

                foreach (string s in loggerPath)
                {
                    if (tnc.ContainsKey(s))
                        tn = tnc[s];
                    else
                    {
                        tn = new TreeNode(s) { Name = s };
                        tnc.Add(tn);
                    }

                    // Checked is reassigned each time a logger passes through this node and
                    // depends only on whether this exact path is active.
                    tn.Checked = strActiveLoggers.Contains(tn.FullPath);
                    if (tn.Checked)
                    {
                        tn.Expand();
                        bExpand = true;
                    }

                    tnc = tn.Nodes;
                }

                // Expands the root of this logger's path if any node on that path was checked.
                if (loggerPath.Length > 0 & bExpand)
                    _treeView.Nodes[loggerPath[0]].Expand();
            }

            // Replaces the caller's active list with checked leaves only, so an active name that
            // has child loggers in the tree is dropped.
            _activeLoggers.Clear();
            ActiveLoggersFromNodes(_activeLoggers, _treeView.Nodes);

             _comboBoxOutputFormat.Items.Clear();
            // Items keep the caller's order, and the first pattern is preselected.
            _comboBoxOutputFormat.Items.AddRange(patterns);
            if (patterns.Length > 0)
                _comboBoxOutputFormat.SelectedIndex = 0;

            // Any MaxBuffer below uint.MaxValue is shown as a checked history box.
            _checkBoxLoggingHistory.Checked = (LoggingDialog.GetInstance().MaxBuffer < uint.MaxValue);
            _textBoxLoggingFile.Text = filePath;
            _richTextBoxOutputFormat.Text = PatternDoc;
        }

        /// <summary>
        /// Walks the tree recursively and adds the dotted path of every checked leaf. Nodes with
        /// children are descended into whether checked or not, so their own check state never
        /// counts.
        /// </summary>
        private void ActiveLoggersFromNodes(List<string> activeLoggers, TreeNodeCollection tnc)
        {
            foreach (TreeNode node in tnc)
            {
                if (node.Checked && node.Nodes.Count == 0)
                    activeLoggers.Add(node.FullPath.Replace('\\', '.'));
                else if (node.Nodes.Count > 0)
                    ActiveLoggersFromNodes(activeLoggers, node.Nodes);
            }
        }
        
		#endregion
		#region Dialog management

		void _okButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Show the logging settings dialog
		/// </summary>
		/// <returns>true if OK, false if Cancel</returns>
		public static bool ShowLoggingSettingsDialog(string[] allLoggers, string filePath,
			ref string[] activeLoggers, ref string[] patterns)
		{
			LoggingSettingsDialog dlg = new LoggingSettingsDialog();
			dlg.UpdateDataSource(allLoggers, filePath, activeLoggers, patterns);

			// On Cancel, the ref arguments keep the values the caller passed in.
			if (DialogResult.OK != dlg.ShowDialog())
				return false;

			activeLoggers = dlg.ActiveLoggers;
			patterns = dlg.Patterns;
			return true;
		}
		

		#endregion
	}
}
