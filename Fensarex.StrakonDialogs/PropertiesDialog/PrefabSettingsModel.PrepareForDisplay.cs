/*
 * Reads stored settings through StrasysVor lookups and turns them into the integer choice values
 * the properties dialog shows. Each reinforcement method reads a rebar, a mesh and a designed-mesh
 * flag for one wall type. It combines them with GetReinforcementType and writes the result into
 * one field of _model.ElementplanReinforcement. The double, solid and thermo wall methods pass
 * _takeRebar, _takeMesh and _takedesignedMesh to their lookups, and
 * GetCurrentReinforcementSettings fills those fields, so it has to run before them; otherwise they
 * use whatever the fields hold at that moment. PrepareBendIronInExtironForDisplay folds two flags
 * into one of three choice values.
 */
using Fensarex.DialogsBase.PropertiesDialog;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
  public partial class PrefabSettingsModel : StrakonPropertiesModel
  {
    public partial class PrefabSettingsValueMapper : StrakonValueMapper
    {
      private void PrepareElementplanReinforcementForDisplay()
      {
        bool designedMesh;
        bool mesh;
        bool rebar;
        // One holder is reused for all three reads, so each flag is copied into its local right
        // after GetValue, before the next mapping runs.
        ValueHolder<bool> valueHolder = new ValueHolder<bool>(true);
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew", "1"), BoolTo10).GetValue();
        rebar = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat", "0"), BoolTo10).GetValue();
        mesh = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma", "0"), BoolTo10).GetValue();
        designedMesh = valueHolder.Value;
        // The enum is cast to int because the dialog field holds the choice as a number.
        _model.ElementplanReinforcement.Reinforcement.Value = (int)GetReinforcementType(rebar, mesh, designedMesh);
      }

      private void PrepareElementplanReinforcementThermowall3rdForDisplay()
      {
        bool designedMesh;
        bool mesh;
        bool rebar;
        ValueHolder<bool> valueHolder = new ValueHolder<bool>(true);
        // These are the same three lookups with the _TW3 key suffix and fixed literal arguments,
        // and the result goes to the third-layer field.
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew_TW3", "1"), BoolTo10).GetValue();
        rebar = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat_TW3", "0"), BoolTo10).GetValue();
        mesh = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma_TW3", "0"), BoolTo10).GetValue();
        designedMesh = valueHolder.Value;
        _model.ElementplanReinforcement.ReinforcementThermowall3rdLayer.Value = (int)GetReinforcementType(rebar, mesh, designedMesh);
      }

      private void PrepareElementplanReinforcementDoubleWallForDisplay()
      {
        bool designedMesh;
        bool mesh;
        bool rebar;
        ValueHolder<bool> valueHolder = new ValueHolder<bool>(true);
        // The third argument is the raw general Auto_Bew value read by
        // GetCurrentReinforcementSettings, not a literal as in the general and third-layer
        // methods.
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew_DW", _takeRebar), BoolTo10).GetValue();
        rebar = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat_DW", _takeMesh), BoolTo10).GetValue();
        mesh = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma_DW", _takedesignedMesh), BoolTo10).GetValue();
        designedMesh = valueHolder.Value;
        _model.ElementplanReinforcement.ReinforcementDoubleWalls.Value = (int)GetReinforcementType(rebar, mesh, designedMesh);
      }

      private void PrepareElementplanReinforcementSolidWallForDisplay()
      {
        bool designedMesh;
        bool mesh;
        bool rebar;
        ValueHolder<bool> valueHolder = new ValueHolder<bool>(true);
        // Same as the double wall method, with _SW keys and the solid wall field.
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew_SW", _takeRebar), BoolTo10).GetValue();
        rebar = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat_SW", _takeMesh), BoolTo10).GetValue();
        mesh = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma_SW", _takedesignedMesh), BoolTo10).GetValue();
        designedMesh = valueHolder.Value;
        _model.ElementplanReinforcement.ReinforcementSolidWalls.Value = (int)GetReinforcementType(rebar, mesh, designedMesh);
      }

      private void PrepareElementplanReinforcementThermoWallForDisplay()
      {
        bool designedMesh;
        bool mesh;
        bool rebar;
        ValueHolder<bool> valueHolder = new ValueHolder<bool>(true);
        // Same again, with _TW keys and the thermo wall field.
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew_TW", _takeRebar), BoolTo10).GetValue();
        rebar = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat_TW", _takeMesh), BoolTo10).GetValue();
        mesh = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma_TW", _takedesignedMesh), BoolTo10).GetValue();
        designedMesh = valueHolder.Value;
        _model.ElementplanReinforcement.ReinforcementThermoWalls.Value = (int)GetReinforcementType(rebar, mesh, designedMesh);
      }

      private void GetCurrentReinforcementSettings()
      {
        // Reads the same three general keys as PrepareElementplanReinforcementForDisplay but
        // passes no converter, so the fields keep the raw string values.
        ValueHolder<string> valueHolder = new ValueHolder<string>(null);
        Mapping(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Bew", "1"), null).GetValue();
        _takeRebar = valueHolder.Value;
        Mapping(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Mat", "0"), null).GetValue();
        _takeMesh = valueHolder.Value;
        Mapping(valueHolder, StrasysVor("L____VAL", _pkap + "Auto_Zma", "0"), null).GetValue();
        _takedesignedMesh = valueHolder.Value;
      }

      /// <summary>
      /// Turns the three flags into one Reinforcement value, checking the five named combinations
      /// in turn.
      /// </summary>
      private Reinforcement GetReinforcementType(bool rebar, bool mesh, bool designedMesh)
      {
        // Combinations that match no branch keep this value, so designedMesh together with rebar
        // or mesh returns None. For example, rebar true, mesh false and designedMesh true gives
        // None.
        Reinforcement result = Reinforcement.None;
        if (!rebar && !mesh && !designedMesh)
        {
          result = Reinforcement.None;
        }
        else if (rebar && !mesh && !designedMesh)
        {
          result = Reinforcement.Rebar;
        }
        else if (!rebar && mesh && !designedMesh)
        {
          result = Reinforcement.Mesh;
        }
        else if (rebar && mesh && !designedMesh)
        {
          // Example: rebar true, mesh true and designedMesh false gives RebarAndMesh.
          result = Reinforcement.RebarAndMesh;
        }
        else if (!rebar && !mesh && designedMesh)
        {
          // DesignedMesh is chosen only when it is the sole flag that is set.
          result = Reinforcement.DesignedMesh;
        }
        return result;
      }

      private void PrepareBendIronInExtironForDisplay()
      {
        bool nonStandardBendShape;
        bool bentBars;
        ValueHolder<bool> valueHolder = new ValueHolder<bool>(true);
        // These keys have no _pkap prefix, so the setting does not depend on it.
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", "Unitechnik_Gebogene_Eisen_nach_Extiron", "0"), BoolTo10).GetValue();
        bentBars = valueHolder.Value;
        Mapping<bool>(valueHolder, StrasysVor("L____VAL", "Unitechnik_NoStd_Biegeform_nach_Extiron", "0"), BoolTo10).GetValue();
        nonStandardBendShape = valueHolder.Value;
        // All four flag combinations are covered, so the field is always assigned. Neither flag
        // gives 1, only the non-standard shape gives 2, and bentBars gives 3 whatever the other
        // flag is.
        if (!bentBars && !nonStandardBendShape)
        {
          _model.Extiron.BendIronInExtiron.Value = 1;
        }
        else if (!bentBars && nonStandardBendShape)
        {
          _model.Extiron.BendIronInExtiron.Value = 2;
        }
        else if (bentBars && !nonStandardBendShape)
        {
          _model.Extiron.BendIronInExtiron.Value = 3;
        }
        else if (bentBars && nonStandardBendShape)
        {
          _model.Extiron.BendIronInExtiron.Value = 3;
        }
      }
    }
  }
}
