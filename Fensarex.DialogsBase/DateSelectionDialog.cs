/*
 * Lets the user pick one day from a calendar and hands it back as text in the dd.MM.yyyy form. The
 * static ShowDialog builds the dialog from the caller's text. The Load handler turns that text
 * into the calendar's selection. Picking a date sets the result to OK, and only then is the
 * selection written back into the caller's string.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces; using Fensarex.Util;

using System.Globalization;

namespace Fensarex.DialogsBase
{
  public class DateSelectionDialog : Dialog
  {
      public const string DateFormat = "dd.MM.yyyy";

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel _mainPanel;
      private System.Windows.Forms.MonthCalendar _calendar;
      private string _startDate = "";


    public DateSelectionDialog(string date)
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Mono's calendar leaves out each day name and number whose text line is taller than its cell, one font height high: at 9.5 pt they fit.
      if (Type.GetType("Mono.Runtime") != null)
        _calendar.Font = new System.Drawing.Font(_calendar.Font.FontFamily, 9.5f);
      LayoutMainControl(_mainPanel);

      AutoFocusControl = _calendar;
      _startDate = date;
    }

    private void DateSelectionDialog_Load(object sender, EventArgs e)
    {
      DateTime date;

        // Parsing is exact and does not depend on the culture: a two-digit day and month and a
        // four-digit year, joined by dots. Empty or other text, including a one-digit day, falls
        // back to today.
        if (!DateTime.TryParseExact(_startDate, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None,
            out date))
        {
            date = DateTime.Today;
        }

      _calendar.SelectionStart = date;
      _calendar.SelectionEnd = date;
      _calendar.TodayDate = DateTime.Today;
      _calendar.Update();
    }

    private void _calendar_DateSelected(object sender, DateRangeEventArgs e)
    {
      _calendar.SelectionStart = e.Start;
      _calendar.SelectionEnd = e.End;
      // Setting DialogResult on a modal form closes it, so a single pick ends the dialog.
      DialogResult = DialogResult.OK;
    }

    public static bool ShowDialog(ref string date)
      {
          DateSelectionDialog dlg = new DateSelectionDialog(date);
          
          if (dlg.ShowDialog() == DialogResult.OK)
          {
              // MaxSelectionCount is 1, so SelectionStart is the picked day. A cancelled dialog
              // leaves the caller's date unchanged.
              date = dlg._calendar.SelectionStart.ToString(DateFormat);
              return true;
          }

          return false;
      }
    
    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
            components.Dispose();
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateSelectionDialog));
        this._mainPanel = new System.Windows.Forms.Panel();
        this._calendar = new System.Windows.Forms.MonthCalendar();
        this._mainPanel.SuspendLayout();
        this.SuspendLayout();
        //
        // _mainPanel
        //
        this._mainPanel.Controls.Add(this._calendar);
        resources.ApplyResources(this._mainPanel, "_mainPanel");
        this._mainPanel.Name = "_mainPanel";
        //
        // _calendar
        //
        resources.ApplyResources(this._calendar, "_calendar");
        this._calendar.MaxSelectionCount = 1;
        this._calendar.Name = "_calendar";
        this._calendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this._calendar_DateSelected);
        //
        // DateSelectionDialog
        //
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        resources.ApplyResources(this, "$this");
        this.Controls.Add(this._mainPanel);
        this.DoActivation = false;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Name = "DateSelectionDialog";
        this.Load += new System.EventHandler(this.DateSelectionDialog_Load);
        this.Controls.SetChildIndex(this._mainPanel, 0);
        this._mainPanel.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
  }
}
