/*
 * Builds a modal dialog with only an OK button that shows hotline text in a read-only rich text
 * box and up to four link labels. The constructor fills the text and labels first, then sizes and
 * lays out the splitter. SetLinkTextAndTarget styles each label and stores its target in a
 * matching field. That label's click handler later passes the target to Process.Start and skips
 * empty targets.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;


using static Fensarex.StrakonInterfaces.Services;

using Fensarex.StrakonUtil;

using Fensarex.DialogsBase;

namespace Fensarex.StrakonDialogs
{
  public partial class StrakonHotlineDialog : Dialog
  {
    public StrakonHotlineDialog()
    {
      InitializeComponent();
      ReadAndLoadHotlineData();

      _okButton.Click += new EventHandler(HandleOkButtonClick);

      // The splitter may not shrink below half the text box's width or below its full height; a
      // 400x300 text box gives a 200x300 minimum.
      _splitter.MinimumSize = new Size(_textBox.Width / 2,
                                       _textBox.Height);

      LayoutMainControl(_splitter);
    }

    /// <summary>
    /// DialogResult is set before Close so that ShowDialog returns OK.
    /// </summary>
    void HandleOkButtonClick(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Shows a new dialog modally and ignores its result.
    /// </summary>
    public static void ShowStrakonHotlineDialog()
    {
      StrakonHotlineDialog dlg = new StrakonHotlineDialog();
      dlg.ShowDialog();
    }

    /// <summary>
    /// Chooses one label and target pair; GetLinkLabel and SetLinkTarget map each value to its own
    /// label and field.
    /// </summary>
    enum LinkOrdinal { first = 0, second, third, fourth }
    private string _linkTarget1, _linkTarget2, _linkTarget3, _linkTarget4;

    /// <summary>
    /// Fills the text box and bolds the two headings. The first label gets the email action, the
    /// second the partner page, and the third and fourth are hidden.
    /// </summary>
    private void ReadAndLoadHotlineData()
    {
      string currentLan = Config.Language;

      var text = HotlineText(currentLan);

      _textBox.AppendText(text);

      _textBox.WordWrap = true;

      var f = _textBox.Font;
      // Find selects the first match of the heading, so the following SelectionFont bolds just
      // that span.
      _textBox.Find(StrakonHotlineDialogStrings.FensarexHotlineSupport);
      _textBox.SelectionFont = new Font(f, FontStyle.Bold);

      _textBox.Find(StrakonHotlineDialogStrings.SalesPartnerHotlineSupport);
      _textBox.SelectionFont = new Font(f, FontStyle.Bold);

      string mailto = "";
      // The label text comes back as the return value and the mailto target through the ref
      // argument.
      string outLine1 = HotlineEmail(currentLan, ref mailto);
      SetLinkTextAndTarget(LinkOrdinal.first, outLine1, mailto);

      string link = "";
      string outLine2 = PartnerLink(currentLan, ref link);
      SetLinkTextAndTarget(LinkOrdinal.second, outLine2, link);

      // Null text hides these labels and stores empty targets, so clicking them does nothing.
      SetLinkTextAndTarget(LinkOrdinal.third, null, null);
      SetLinkTextAndTarget(LinkOrdinal.fourth, null, null);
    }

    /// <summary>
    /// Text and target both non-empty give a bold, blue, clickable label. Text alone gives a
    /// regular black label with an empty target. No text hides the label. Null and empty strings
    /// are treated alike.
    /// </summary>
    private void SetLinkTextAndTarget(LinkOrdinal whichLink, string line, string target)
    {
      LinkLabel ctrl = GetLinkLabel(whichLink);

      if (line != null && target != null && line != "" && target != "")
      {
        ctrl.Text = line;
        ctrl.Visible = true;
        // The same color for active, normal and visited states keeps the link's look unchanged
        // after a click.
        ctrl.ActiveLinkColor = Color.FromArgb(34, 101, 162);
        ctrl.LinkColor = Color.FromArgb(34, 101, 162);
        ctrl.VisitedLinkColor = Color.FromArgb(34, 101, 162);
        var f = ctrl.Font;
        ctrl.Font = new Font(f, FontStyle.Bold);

        SetLinkTarget(whichLink, target);
      }
      else if (line != null && line != "")
      {
        ctrl.Text = line;
        ctrl.Visible = true;
        ctrl.ActiveLinkColor = Color.FromArgb(0, 0, 0);
        ctrl.LinkColor = Color.FromArgb(0, 0, 0);
        ctrl.VisitedLinkColor = Color.FromArgb(0, 0, 0);
        var f = ctrl.Font;
        ctrl.Font = new Font(f, FontStyle.Regular);

        SetLinkTarget(whichLink, "");
      }
      else
      {
        ctrl.Text = "";
        ctrl.Visible = false;
        SetLinkTarget(whichLink, "");
      }
      return;
    }

    private void SetLinkTarget(LinkOrdinal whichLink, string target)
    {
      switch (whichLink)
      {
        case LinkOrdinal.first:
          _linkTarget1 = target;
          break;
        case LinkOrdinal.second:
          _linkTarget2 = target;
          break;
        case LinkOrdinal.third:
          _linkTarget3 = target;
          break;
        case LinkOrdinal.fourth:
          _linkTarget4 = target;
          break;
        // Reached only for values cast outside the four named members.
        default:
          throw new ArgumentOutOfRangeException("Nur gültige LinkOrdinal-Werte erlaubt");
      }
      return;
    }

    /// <summary>
    /// Opens the link text the rich text box reports, such as the partner address added by
    /// HotlineText.
    /// </summary>
    void TextBox_LinkClicked(object sender, LinkClickedEventArgs e)
    {
      Process.Start(e.LinkText);
    }

    private LinkLabel GetLinkLabel(LinkOrdinal whichLink)
    {
      switch (whichLink)
      {
        case LinkOrdinal.first:
          return _linkLabel1;
        case LinkOrdinal.second:
          return _linkLabel2;
        case LinkOrdinal.third:
          return _linkLabel3;
        case LinkOrdinal.fourth:
          return _linkLabel4;
        default:
          throw new ArgumentOutOfRangeException("Nur gültige LinkOrdinal-Werte erlaubt");
      }
    }

    private void LinkLabe1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // An empty target marks a plain or hidden label, so the click is ignored.
      if (_linkTarget1 == "")
        return;

      Process.Start(_linkTarget1);
    }

    private void LinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (_linkTarget2 == "")
        return;

      Process.Start(_linkTarget2);
    }
    private void LinkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (_linkTarget3 == "")
        return;

      Process.Start(_linkTarget3);
    }

    private void LinkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      if (_linkTarget4 == "")
        return;

      Process.Start(_linkTarget4);
    }

    /// <summary>
    /// Starts with a newline, then the support block with blank separator lines. After two blank
    /// lines come the partner heading and, on its own line, the address that PartnerLink writes
    /// into link.
    /// </summary>
    private string HotlineText(string language)
    {
      var sb = new StringBuilder("\n");

      sb.AppendLine(StrakonHotlineDialogStrings.FensarexHotlineSupport);
      sb.AppendLine(StrakonHotlineDialogStrings.FensarexHotlineHoursMondayThursday);
      sb.AppendLine(StrakonHotlineDialogStrings.FensarexHotlineHoursFridays);
      sb.AppendLine(@"");
      sb.AppendLine(StrakonHotlineDialogStrings.FensarexHotlineTelephone);
      sb.AppendLine(StrakonHotlineDialogStrings.FensarexHotlineEmail);
      sb.AppendLine(@"");
      sb.AppendLine(StrakonHotlineDialogStrings.FensarexHotlineTerms);

      sb.AppendLine(@"");
      sb.AppendLine(@"");

      string link = "";
      sb.AppendLine(PartnerLink(language, ref link));
      sb.AppendLine(link);

      return sb.ToString();
    }

    private string HotlineEmail(string language, ref string mailto)
    {

      mailto = "mailto:hotline@vendor.example";

      return StrakonHotlineDialogStrings.SendEmail;
    }

    /// <summary>
    /// Picks the partner page by language code. "de" and "pl" have their own pages; every other
    /// code, null included, falls to default and gets the English page. The returned heading is the
    /// same for every language.
    /// </summary>
    private string PartnerLink(string language, ref string link)
    {
      switch (language)
      {
        case "de":
          link = "https://www.vendor.example/de/sales.html";
          break;
        case "en":
        case "fr":
        case "sp":
        default:
          link = "https://www.vendor.example/en/distribution-partners.html";
          break;
        case "pl":
          link = "https://www.vendor.example/pl/sales.html";
          break;
      }

      return StrakonHotlineDialogStrings.SalesPartnerHotlineSupport;
    }

  }
}
