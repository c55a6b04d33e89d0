using Fensarex.DialogsBase;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using VisualHint.SmartPropertyGrid;
using Skybound.VisualTips;

namespace Fensarex.StrakonDialogs
{
  public partial class DummyDialog : Dialog
  {
    /// <summary>
    /// The designer sets zero opacity and no border, so this form is never seen.
    /// </summary>
    public DummyDialog ()
      : base ()
    {
      InitializeComponent ();

      // Dummy code to ensure that all referenced assemblies by this project
      // will get copied to the target directory.
      // The simple act of referencing an assembly will do that..
      Point p = new Point (0, 1); // System.Drawing
      LinkArea la = new LinkArea (0, 1); // System.Windows.Forms
      DataSet ds = new DataSet (); // System.Data
      XmlTextReader xr = new XmlTextReader ("bla"); // System.Xml
      string path = System.Environment.GetFolderPath (System.Environment.SpecialFolder.ApplicationData);
      VisualHint.SmartPropertyGrid.PropertyGrid grid = new VisualHint.SmartPropertyGrid.PropertyGrid ();   // qpg.net
      VisualTip tip = new VisualTip ();  // vt.net
    }

    /// <summary>
    /// Closes on first display, so showing it only runs the constructor.
    /// </summary>
    private void DummyDialog_Shown (object sender, EventArgs e)
    {
      Close ();
    }
  }
}
