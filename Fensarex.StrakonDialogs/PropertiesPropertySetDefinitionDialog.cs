/*
 * Shows a property set definition's editor control in a modal OK/Cancel dialog. The static
 * ShowDialog passes the registry and set through SetData, which titles the window and hands both
 * to the control, then reports whether OK was chosen. Settings load into the base dialog before
 * the control and save in reverse order.
 */
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.StrakonDialogs.Controls;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
  /// <summary>
  /// Dialog showing the properties of a PropertySetDefinition.
  /// </summary>
  public partial class PropertiesPropertySetDefinitionDialog : Dialog
  {
    public PropertiesPropertySetDefinitionDialog()
      : base()
    {
      InitializeComponent();
      LayoutMainControl(_mainPanel);
      // Giving the buttons a DialogResult makes a click close the modal form with that result,
      // which ShowDialog below tests.
      _okButton.DialogResult = DialogResult.OK;
      _cancelButton.DialogResult = DialogResult.Cancel;
    }

    private void SetData(DkPropApi.UserPropertyRegistry registry, DkPropApi.PropertySetDefinition propertySet)
    {
      string name = propertySet.displayName();
      // An empty name leaves just the title prefix; a name such as Wall becomes a space plus
      // "Wall" in quotes.
      if(!string.IsNullOrEmpty(name))
        name = " \"" + name + "\"";
      Text = PropertiesDefinitionStrings.PropertiesOfPropertySet + name;
      _propertySetDefinitionControl.SetData(registry, propertySet);
    }

    protected override void LoadSettings(Settings settings)
    {
      base.LoadSettings(settings);
      _propertySetDefinitionControl.LoadSettings(settings);
    }

    protected override void SaveSettings(Settings settings)
    {
      _propertySetDefinitionControl.SaveSettings(settings);
      base.SaveSettings(settings);
    }

    public static bool ShowDialog(DkPropApi.UserPropertyRegistry registry, DkPropApi.PropertySetDefinition propertySet)
    {
      var fm = new PropertiesPropertySetDefinitionDialog();
      fm.SetData(registry, propertySet);
      if(fm.ShowDialog() == DialogResult.OK)
        return true;
      return false;
    }
  }
}
