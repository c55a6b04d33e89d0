/*
 * Wraps the Windows Forms open and save file dialogs so callers pass and receive directory and
 * file name parts through ref parameters. Each wrapper parents the dialog to the window handle
 * from OwnerHwndTranslator when there is one, shows it modally and calls Dialog.ResetLocale before
 * reading the result. The save dialog gets its filter string parsed into a Filter kept in its Tag.
 * The FileOk handler uses it to append the chosen filter's first extension to a name typed without
 * one. Saved paths also lose spaces left before the extension.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Fensarex.DialogsBase
{
    public class FileDialogUtils
    {
      /// <summary>
      /// One filter entry of the form caption|patterns, so "excel|*.xlsx;*.xls" gives caption excel
      /// and extensions xlsx and xls. TrimStart strips every leading '*' and '.', so "*.*" becomes
      /// an empty extension that stands for any file. Duplicate extensions are dropped.
      /// </summary>
      private class FilterItem
      {
        public string Caption { get; private set; }
        public string[] Extensions { get; private set; }

        public FilterItem(string value)
        {
          string[] subParts = value.Split("|".ToCharArray());

          if (subParts.Length < 2)
          {
            throw new ArgumentException("Bad format of filter. The filter string must one '|' have");
          }

          Caption = subParts[0];
          string[] extensions = subParts[1].Split(";".ToCharArray());
          List<string> processedExtensions = new List<string>();

          foreach (var extension in extensions)
          {
            var cExtension = extension.TrimStart("*.".ToCharArray());
            processedExtensions.Add(cExtension == "*" ? string.Empty : cExtension);
          }

          Extensions = processedExtensions.Distinct().ToArray();
        }
      }

      private class Filter
      {
        private List<FilterItem> _items = new List<FilterItem>();

        public Filter(string value)
        {
          // Each match is one caption|patterns pair plus an optional trailing separator, so
          // "Excel|*.xlsx|All|*.*" yields two items. The text is lowercased first, so stored
          // extensions are lowercase.
          var regex = new Regex(@"(?<Name>[^|]*)\|(?<Extension>[^|]*)\|?");

          foreach (Match match in regex.Matches(value))
          {
            _items.Add(new FilterItem(match.Value.ToLower()));
          }
        }

        /// <summary>
        /// The index is 1-based to match FileDialog.FilterIndex, and any index outside 1 to count
        /// gives null.
        /// </summary>
        public FilterItem GetItem(int index)
        {
          if (index < 1 || index > _items.Count)
          {
            return null;
          }

          return _items[index - 1];
        }
      }


      public static bool ShowOpenFileDialog(string title, ref string filename, string filter, int filterIndex = 1)
      {
        string path = null;
        string clearFilepath = null;
        // A filename without an extension is taken as the directory to start in, with no file
        // name. Otherwise it is split, so data\a.txt starts in data with a.txt filled in.
        if (Path.GetExtension(filename) == "")
        {
          path = "";
          clearFilepath = filename;
        }
        else
        {
          path = Path.GetFileName(filename);
          clearFilepath = filename.Length == 0 ? "" : Path.GetDirectoryName(filename);
        }

        bool res = ShowOpenFileDialog(title, ref clearFilepath, ref path, filter, filterIndex);

        if (res)
        {
          // The result joins the chosen directory with the dialog's file name without path.
          filename = Path.Combine(clearFilepath, path);
        }

        return res;
      }

      /// <summary>
      /// Runs when the user confirms a save dialog. If the typed extension is not among the current
      /// filter's extensions and that filter is not an any-file one, the first extension is
      /// appended. For example, typing report under excel|*.xlsx gives report.xlsx. The new name is
      /// checked for overwriting here, and answering No sets Cancel, which keeps the dialog open.
      /// </summary>
      private static void dlg_FileOk(object sender, CancelEventArgs e)
      {
        var dlg = sender as System.Windows.Forms.SaveFileDialog;

        if (dlg == null)
        {
          return;
        }

        var fileInfo = new FileInfo(dlg.FileName);
        var extension = fileInfo.Extension.TrimStart(".".ToCharArray());

        if (dlg.Tag is Filter)
        {
          var filterItem = (dlg.Tag as Filter).GetItem(dlg.FilterIndex);

          if (filterItem == null)
          {
            return;
          }

          if (!filterItem.Extensions.Contains(extension.ToLower()) &&
            !filterItem.Extensions.Contains(extension.ToUpper()) &&
            filterItem.Extensions[0] != string.Empty)
          {
            var newFileName = dlg.FileName + "." + filterItem.Extensions[0];

            if (dlg.OverwritePrompt && File.Exists(newFileName) &&
              System.Windows.Forms.MessageBox.Show(newFileName + " already exists.\nDo you want to replace it?",
                dlg.Title, System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
            {
              e.Cancel = true;
              return;
            }

            dlg.FileName = newFileName;
          }
        }
      }

      public static bool ShowOpenFileDialog(string title, ref string path, ref string filename, string filter, int filterIndex = 1)
      {
        var dlg = new System.Windows.Forms.OpenFileDialog();
        dlg.InitialDirectory = path;
        if (title != null)
          dlg.Title = title;
        dlg.FileName = filename;
        dlg.Filter = filter;
        dlg.FilterIndex = filterIndex;
        dlg.RestoreDirectory = true;
        dlg.ValidateNames = true;

        var invoke = OwnerHwndTranslator.GetHwnd();
        var dlgResult = invoke ==null? dlg.ShowDialog(): dlg.ShowDialog(invoke);
        Dialog.ResetLocale();

        if (dlgResult == System.Windows.Forms.DialogResult.OK)
        {
          filename = dlg.SafeFileName;
          // SafeFileName holds the name without its directory, so the directory is taken from the
          // full FileName.
          path = dlg.FileName.Length == 0 ? "" : Path.GetDirectoryName(dlg.FileName);

          return true;
        }

        return false;

      }

      public static bool ShowOpenFileDialog(string title, ref string path, ref string filename, string filter, ref int filterIndex)
      {
        var dlg = new System.Windows.Forms.OpenFileDialog();
        dlg.InitialDirectory = path;
        if (title != null)
          dlg.Title = title;
        dlg.FileName = filename;
        dlg.Filter = filter;
        dlg.FilterIndex = filterIndex;
        dlg.RestoreDirectory = true;
        dlg.ValidateNames = true;

        var invoke = OwnerHwndTranslator.GetHwnd();
        var dlgResult = invoke == null ? dlg.ShowDialog() : dlg.ShowDialog(invoke);
        // The chosen filter index is copied back even when the dialog is cancelled.
        filterIndex = dlg.FilterIndex;

        Dialog.ResetLocale();

        if (dlgResult == System.Windows.Forms.DialogResult.OK)
        {
          filename = dlg.SafeFileName;
          path = dlg.FileName.Length == 0 ? "" : Path.GetDirectoryName(dlg.FileName);

          return true;
        }

        return false;
      }

      public static bool ShowOpenFilesDialog(string title, string initialPath, ref List<string> filenames,
        string filter, int filterIndex = 1)
      {
          string[] files = filenames.ToArray();
          if (ShowOpenFilesDialog(title, ref initialPath, ref files, filter, filterIndex))
          {
              filenames.Clear();

              foreach (var file in files)
              {
                  // Each name returned by the dialog is joined to the selected directory, so the
                  // list ends up holding full paths.
                  filenames.Add(Path.Combine(initialPath, file));
              }

              return true;
          }

        return false;
      }

      public static bool ShowOpenFilesDialog(string title, string initialPath, ref string[] files,
                string filter, int filterIndex = 1)
      {
          List<string> filenames = new List<string>();
          // Goes through the list overload, so on OK the array holds full paths, not the bare
          // names that the ref-path overload returns.
          foreach (var file in files)
          {
              filenames.Add(file);
          }
          if (ShowOpenFilesDialog(title, initialPath, ref filenames, filter, filterIndex))
          {
              files = filenames.ToArray();
              return true;
          }

          return false;
      }

      public static bool ShowOpenFilesDialog(string title, ref string path, ref string[] filenames, 
        string filter, int filterIndex = 1)
      {
        var dlg = new System.Windows.Forms.OpenFileDialog();

        dlg.InitialDirectory = path;
        if (title != null)
          dlg.Title = title;
        // Only the first given name is preselected, and the rest are not used.
        dlg.FileName = filenames != null && filenames.Length > 0 ? filenames[0] : null; // Default file name
        dlg.Multiselect = true;
        dlg.ValidateNames = true;
        dlg.RestoreDirectory = true;
        dlg.Filter = filter;       
        dlg.FilterIndex = filterIndex;

        var invoke = OwnerHwndTranslator.GetHwnd();
        var dlgResult = invoke == null ? dlg.ShowDialog() : dlg.ShowDialog(invoke);

        Dialog.ResetLocale();

        if (dlgResult == System.Windows.Forms.DialogResult.OK)
        {
          filenames = dlg.SafeFileNames;
          path = dlg.FileName.Length == 0?"":Path.GetDirectoryName(dlg.FileName);

          return true;
        }

        return false;
      }

      public static bool ShowSaveFileDialog(string filter, ref string filePath, bool overwritePrompt = true)
      {
        var filterIndex = 1;
        var res = ShowSaveFileDialog(filter, ref filterIndex, ref filePath, overwritePrompt);

        if (!res)
        {
          return res;
        }

        var fileInfo = new FileInfo(filePath);
        if (fileInfo.Extension == string.Empty) { return res; }

        // Spaces before the extension are removed, so "report .xlsx" becomes "report.xlsx".
        // FullName also makes a relative path absolute, but only when this trim happens.
        var totalLength = fileInfo.FullName.Length;
        var extLength = fileInfo.Extension.Length;
        if (extLength > 0 && fileInfo.FullName.Remove(totalLength - extLength).EndsWith(" "))
        {
          filePath = fileInfo.FullName.Remove(totalLength - extLength).TrimEnd() + fileInfo.Extension;
        }
        return res;
      }
     
      public static bool ShowSaveFileDialog(string filter, ref int filterIndex, ref string filePath, bool overwritePrompt = true)
      {
        var dlg = new System.Windows.Forms.SaveFileDialog();
        dlg.FileOk += new CancelEventHandler(dlg_FileOk);
        dlg.Filter = filter;
        dlg.FilterIndex = filterIndex;
        // When filePath has no extension, it is used as the starting directory with an empty name.
        // Otherwise it supplies both the directory and the suggested file name.
        dlg.DefaultExt = Path.GetExtension(filePath);
        if (dlg.DefaultExt == "")
        {
            dlg.FileName = "";
            dlg.InitialDirectory = filePath;
        }
        else
        {
            dlg.FileName = Path.GetFileName(filePath);
            dlg.InitialDirectory = filePath.Length == 0? "" : Path.GetDirectoryName(filePath);
        }
       
        dlg.OverwritePrompt = overwritePrompt;
        dlg.RestoreDirectory = true;
        dlg.ValidateNames = true;
        // dlg_FileOk reads this parsed filter back through the sender's Tag.
        dlg.Tag = new Filter(dlg.Filter);

        var invoke = OwnerHwndTranslator.GetHwnd();
        var dlgResult = invoke == null ? dlg.ShowDialog() : dlg.ShowDialog(invoke);

        Dialog.ResetLocale();
        // The handler is detached once the dialog has returned.
        dlg.FileOk -= new CancelEventHandler(dlg_FileOk);

        if (dlgResult == System.Windows.Forms.DialogResult.OK)
        {
          filePath = dlg.FileName;
          filterIndex = dlg.FilterIndex;
          var fileInfo = new FileInfo(filePath);

          if (fileInfo.Extension == string.Empty) { return true; }

          var totalLength = fileInfo.FullName.Length;
          var extLength = fileInfo.Extension.Length;
          if (extLength > 0 && fileInfo.FullName.Remove(totalLength - extLength).EndsWith(" "))
          {
            filePath = fileInfo.FullName.Remove(totalLength - extLength).TrimEnd() + fileInfo.Extension;
          }

          return true;
        }

        return false;
      }
    }
}
