/*
 * Edits mesh settings by combining three sub-models, one for each of the HA, NA and MA sections of
 * an AllSettings object. Every step (creating fields, adding checkboxes, loading values and
 * reading values back) is passed only to the sections that are non-null, so a partly filled
 * AllSettings gives a dialog with fewer parts. The constructor does the setup in a fixed order: it
 * creates fields through a builder bound to this model, then optionally adds checkboxes, then
 * loads the current values. ShowDialog wraps the whole cycle and writes edited values back into
 * the same AllSettings instance only when the dialog ends with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.StrakonInterfaces.MeshSetting;
using Fensarex.StrakonInterfaces.DrawingData;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
 public class MeshModificationModel: StrakonPropertiesModel
  {
    MeshHASettingsModel _HAModel;
    MeshNASettingsModel _NAModel;
    MeshMASettingsModel _MAModel;
    /// <summary>
    /// Fields are created through the shared builder before checkboxes are added and values are
    /// loaded. The later steps therefore act on fields that already exist. When withCheckBoxes is
    /// false, InitCheckBoxes is never called.
    /// </summary>
    public MeshModificationModel(AllSettings allAttributes, bool withCheckBoxes)
        : base()
    {
      _HAModel = new MeshHASettingsModel();
      _NAModel = new MeshNASettingsModel();
      _MAModel = new MeshMASettingsModel();

      StrakonPropertiesModelBuilder builder = new StrakonPropertiesModelBuilder(this);
      InitFields(builder, allAttributes);
      if (withCheckBoxes)
        InitCheckBoxes(allAttributes);
      SetAttributes(allAttributes);
    }

    /// <summary>
    /// A null section is skipped, so its sub-model keeps whatever it held before, and no exception
    /// is raised for a missing section.
    /// </summary>
    public void SetAttributes(AllSettings allAttributes)
    {
      if (allAttributes.HA != null)
        _HAModel.SetAttributes(allAttributes.HA);
      if (allAttributes.NA != null)
        _NAModel.SetAttributes(allAttributes.NA);
      if (allAttributes.MA != null)
        _MAModel.SetAttributes(allAttributes.MA);
    }

    /// <summary>
    /// This writes into the objects the caller passed, so it changes the caller's AllSettings in
    /// place instead of returning new data. A null section stays null.
    /// </summary>
    public void GetFieldValues(AllSettings allAttributes)
    {
      if (allAttributes.HA != null)
        _HAModel.GetFieldValues(allAttributes.HA);
      if (allAttributes.NA != null)
        _NAModel.GetFieldValues(allAttributes.NA);
      if (allAttributes.MA != null)
        _MAModel.GetFieldValues(allAttributes.MA);
    }

    /// <summary>
    /// Only the sections present here get fields, so each later call that includes a section also
    /// needs that section non-null.
    /// </summary>
    public void InitFields(StrakonPropertiesModelBuilder builder, AllSettings allAttributes)
    {
      if (allAttributes.HA != null)
        _HAModel.InitFields(builder, allAttributes.HA);
      if (allAttributes.NA != null)
        _NAModel.InitFields(builder, allAttributes.NA);
      if (allAttributes.MA != null)
        _MAModel.InitFields(builder, allAttributes.MA);
    }

    public void InitCheckBoxes(AllSettings allAttributes)
    {
      if (allAttributes.HA != null)
        _HAModel.InitCheckBoxes(allAttributes.HA);
      if (allAttributes.NA != null)
        _NAModel.InitCheckBoxes(allAttributes.NA);
      if (allAttributes.MA != null)
        _MAModel.InitCheckBoxes(allAttributes.MA);
    }

    /// <summary>
    /// This returns true only for DialogResult.OK, after copying the edited values into
    /// allAttributes. For any other result it returns false without calling GetFieldValues, so this
    /// method leaves the input as it was.
    /// </summary>
    public static bool ShowDialog(AllSettings allAttributes, bool withCheckboxes)
    {
      MeshModificationModel model=new MeshModificationModel(allAttributes, withCheckboxes);
      DialogResult result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure,
        model, Strings.MeshSettings, "MeshCvModificationDialog", false);
      if (result == DialogResult.OK)
      {
        model.GetFieldValues(allAttributes);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Fills all three sections with sample values, including nested text and line attributes, and
    /// shows the dialog without checkboxes. On OK the edited values are written back into the local
    /// settings object.
    /// </summary>
    public static void Test()
    {
      AllSettings allAttributes = new AllSettings();
      HAAttributes ha = new HAAttributes();
      ha.Item = new Item();
      ha.Item.PenPosMark = 2;
      ha.Item.HeightPosMark = 3.4;
      ha.Item.ItemText = new TextAttrib();
      ha.Item.ItemText.Pen = 3; ha.Item.ItemText.Height = 2.1; ha.Item.ItemText.FontIndex = 21;
      ha.Text = new TextAttrib();
      ha.Text.Height = 4.4; ha.Text.Pen = 6; ha.Text.FontIndex = 33;
      ha.Repr = new LineAttrib();
      ha.Repr.Pen = 1; ha.Repr.Linetype = 5;
      ha.ReprDashed = true;
      allAttributes.HA = ha;
      NAAttributes na = new NAAttributes();
      na.Item = new Item();
      na.Item.PenPosMark = 1;
      na.Item.HeightPosMark = 2.5;
      na.Item.ItemText = new TextAttrib();
      na.Item.ItemText.Pen = 2; na.Item.ItemText.Height = 2.0; na.Item.ItemText.FontIndex = 1;
      na.Text = new PosmarkText();
      na.Text.Type = new TextAttrib();
      na.Text.Type.Pen = 3; na.Text.Type.Height = 1.9; na.Text.Type.FontIndex = 3;
      na.Text.Measurement = new TextAttrib();
      na.Text.Measurement.Pen = 4; na.Text.Measurement.Height = 1.9; na.Text.Measurement.FontIndex = 2;
      na.MeshDisplay = new MeshRepresentation();
      na.MeshDisplay.Border = new LineAttrib(); na.MeshDisplay.Border.Pen = 2; na.MeshDisplay.Border.Linetype = 1;
      na.MeshDisplay.Diagonal = new LineAttrib(); na.MeshDisplay.Diagonal.Pen = 3; na.MeshDisplay.Diagonal.Linetype = 1;
      na.Other = new Other();
      na.Other.LayingRepresent = 1;
      allAttributes.NA = na;
      MAAttributes ma = new MAAttributes();
      ma.Item = new Item();
      ma.Item.PenPosMark =- 2;
      ma.Item.HeightPosMark = 4.0;
      ma.Item.ItemText = new TextAttrib();
      ma.Item.ItemText.FontIndex = 12;
      ma.Item.ItemText.Height = 2.2;
      ma.Item.ItemText.Pen = 7;
      ma.Text = new TextAttrib();
      ma.Text.Height = 3.6; ma.Text.Pen = 6; ma.Text.FontIndex = 27;
      ma.Repr = new LineAttrib();
      ma.Repr.Pen = 4; ma.Repr.Linetype = 1;
      ma.BarRepresentationKind = 1;
      ma.AddRepresentationKind = 2;
      allAttributes.MA = ma;
      bool withCheckboxes = false;
      MeshModificationModel model = new MeshModificationModel(allAttributes, withCheckboxes);
      DialogResult result = StrakonPropertiesDialog.ShowDialog(PropertiesDialogStyle.Pure,
        model, "Test", "MeshModificationDialog", false);
      if (result == DialogResult.OK)
        model.GetFieldValues(allAttributes);
    }
  }
}
