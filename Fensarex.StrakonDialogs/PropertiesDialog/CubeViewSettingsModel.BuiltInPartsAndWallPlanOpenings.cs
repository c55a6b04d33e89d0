/*
 * Copies view settings between the properties dialog's fields and the drawing data, in both
 * directions. FromBuiltInParts writes the built-in-part fields into a GraphicRepresentation and
 * CubeViewData, and ToBuiltInParts fills the fields back from them.
 * SetOpeningsInWallPlanViewsValues reads a model view's additional view info and the part type
 * list through Services.Strakon into the openings fields. GetOpeningsInWallPlanViews rebuilds that
 * info from the fields and writes it to the view. Both openings methods return at once when
 * _openingsInWallPlanViewsAllowed is false.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using System;
using static Fensarex.StrakonInterfaces.Services;
using Fensarex.StrakonInterfaces.Commands;
using Fensarex.StrakonInterfaces.DrawingData;
using System.Collections.Generic;
using System.Drawing;
using Fensarex.StrakonInterfaces;
using System.Linq;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
 public partial class CubeViewSettingsModel : StrakonPropertiesModel
  {
   static void FromBuiltInParts(BuiltInPartsFields bip, GraphicRepresentation gr, CubeViewData cb)
   {
    gr.ObjectRepresentation = bip.ObjectRepresentation.Value;
    // With representation 4, size, representation size and extra details are not written, so gr
    // keeps its earlier values for them.
    if (bip.ObjectRepresentation.Value != 4)
    {
     gr.RepresentationSize = bip.RepresentationSize.Value;
     gr.Size = bip.Size.Value;
     ExtraDetails ed = ExtraDetails.NoExtra;
     // A single checkbox stands for both axes, so it sets HorizontalAxis and VerticalAxis
     // together.
     if (bip.ExtraDetails.Value)
      {
      ed |= ExtraDetails.HorizontalAxis;
      ed |= ExtraDetails.VerticalAxis;
      }
     if (bip.FitCircleToEnvelope.Value)
       ed |= ExtraDetails.Circle;
     if (bip.CrossDiagonal.Value)
       ed |= ExtraDetails.CrossDiagonal;
     if (bip.Square.Value)
       ed |= ExtraDetails.Square;
     if (bip.Rhombus.Value)
       ed |= ExtraDetails.Rhombus;
     // For example, with ExtraDetails and Square checked, the result is HorizontalAxis |
     // VerticalAxis | Square, stored as an int.
     gr.ExtraDetails = (int)ed;
    }
    gr.WithDetailObjects = bip.WithDetailObjects.Value;
    cb.AxisOverlap = bip.AxisOverlap.Value;
    cb.AxisPen = bip.AxisPen.Value;
    cb.AxisLineType = bip.AxisLineType.Value;
    cb.AxisLayer = bip.AxisLayer.Value;
   }

 static void ToBuiltInParts(BuiltInPartsFields bip, GraphicRepresentation gr, CubeViewData cb)
 {
  if (gr.HasPath)
   {
    // The extra option with value 7 is inserted at index 5 before Value is assigned, so that a
    // stored value of 7 matches an option in the list.
    bip.ObjectRepresentation.GetOptions().Insert(5, new ListFieldOption<int>(CubeViewSettingsStrings.Path, null, 7));
   }
  bip.ObjectRepresentation.Value = gr.ObjectRepresentation;
        if (bip.ObjectRepresentation.Value != 4)
    {
        bip.RepresentationSize.Value = gr.RepresentationSize;
        bip.Size.Value = gr.Size;
        ExtraDetails ed = (ExtraDetails)gr.ExtraDetails;
        // The checkbox is ticked only when both axis flags are set. A single axis flag reads as
        // unticked, and FromBuiltInParts would then clear it on the way back.
        bip.ExtraDetails.Value = ed.HasFlag(ExtraDetails.HorizontalAxis) && (ed.HasFlag(ExtraDetails.VerticalAxis));
        bip.FitCircleToEnvelope.Value = ed.HasFlag(ExtraDetails.Circle);
        bip.CrossDiagonal.Value = ed.HasFlag(ExtraDetails.CrossDiagonal);
        bip.Square.Value = ed.HasFlag(ExtraDetails.Square);
        bip.Rhombus.Value = ed.HasFlag(ExtraDetails.Rhombus);
    }
        bip.WithDetailObjects.Value = gr.WithDetailObjects;
    bip.AxisOverlap.Value = cb.AxisOverlap;
    bip.AxisPen.Value = cb.AxisPen;
    bip.AxisLineType.Value = cb.AxisLineType;
    bip.AxisLayer.Value = cb.AxisLayer;
   }

   void SetOpeningsInWallPlanViewsValues(ref ModelView mv)
   {
    if (!_openingsInWallPlanViewsAllowed)
     return;
    var avi = new AdditionalViewInfo();
    Services.Strakon.GetAdditionalViewInfo(ref mv, out avi);
    OpeningsInWallPlanViews.RepresentationDefinedByPartTypes.Value = avi.IsPartTypeView;
    PartTypeList ptl;
    Services.Strakon.GetPartTypeList(out ptl);
    // Maps ids to entries in input order and takes each description from ptl. Ids with no matching
    // part type are dropped without notice.
    Func<IList<PartTypeId>, PrefabSettingsModel.MultiPartTypeAdministrationField.PartTypeAdministrationFieldEntry[]> fillField = (IList<PartTypeId> ids) =>
    {
     var retval = new List<PrefabSettingsModel.MultiPartTypeAdministrationField.PartTypeAdministrationFieldEntry>();
     foreach (var id in ids)
     {
      var pt = ptl.Items.FirstOrDefault((v) => { return v.Id == id.Id; });
      if(pt!=null)
       retval.Add(new PrefabSettingsModel.MultiPartTypeAdministrationField.PartTypeAdministrationFieldEntry(pt.Id, pt.Description));
     }
     return retval.ToArray();
    };
    OpeningsInWallPlanViews.DisplayCut.Value = fillField(avi.CutBySection.ToList());
    OpeningsInWallPlanViews.DisplayHidden.Value = fillField(avi.ObscuredInViewDir.ToList());
    OpeningsInWallPlanViews.DisplayHiddenBehindCuttingPlane.Value = fillField(avi.ObscuredBehind.ToList());
   }

   void GetOpeningsInWallPlanViews(ref ModelView mv)
   {
    if (!_openingsInWallPlanViewsAllowed)
     return;
    var avi = new AdditionalViewInfo();
    // Only the part type Ids are written back. The descriptions are used only for display in the
    // fields.
    avi.IsPartTypeView=OpeningsInWallPlanViews.RepresentationDefinedByPartTypes.Value;
    var l = new List<PartTypeId>();
    foreach (var et in OpeningsInWallPlanViews.DisplayCut.Value)
     {
     l.Add(new PartTypeId() { Id = et.Id });
     }
    avi.CutBySection = l;
    var l2 = new List<PartTypeId>();
    foreach (var et in OpeningsInWallPlanViews.DisplayHidden.Value)
     {
     l2.Add(new PartTypeId() { Id = et.Id });
     }
    avi.ObscuredInViewDir=l2;
    var l3 = new List<PartTypeId>();
    foreach (var et in OpeningsInWallPlanViews.DisplayHiddenBehindCuttingPlane.Value)
     {
     l3.Add(new PartTypeId() { Id = et.Id });
     }
    avi.ObscuredBehind = l3;
    Services.Strakon.SetAdditionalViewInfo(ref mv,ref avi);
   }
  }
}
