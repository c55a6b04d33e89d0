/*
 * Builds the choice lists and creates the fields for the output-data, extiron and extended
 * sections of the prefab settings model. Each list method returns a new ListFieldOptions, and
 * every entry pairs a display label, a null second argument and the stored value. The Init methods
 * call the builder once per setting, and each call hands the new field back through an out
 * parameter into a member of OutPutData, Extiron or Extended. Those members stay unset until the
 * matching Init method has run. Supporters and AreaSettings are the exceptions: they are
 * constructed directly against the passed category instead of through the builder.
 */
using System.Collections.Generic;
using System.Drawing;
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public partial class PrefabSettingsModel : StrakonPropertiesModel
	{
		/// <summary>
		/// A two-entry boolean list: the label "3" stores true and the label "4" stores false.
		/// </summary>
		private ListFieldOptions<bool> GetElementViews()
		{
			return new ListFieldOptions<bool>
			{
				{ "3", null, true },
				{ "4", null, false }
			};
		}

		/// <summary>
		/// The Division choice stores 1 and the Length choice stores 2.
		/// </summary>
		private ListFieldOptions<int> GetDistancesFromOuterEdge()
		{
			return new ListFieldOptions<int>
			{
				{
					PrefabSettingsStrings.Division,
					null,
					1
				},
				{
					PrefabSettingsStrings.Length,
					null,
					2
				}
			};
		}

		/// <summary>
		/// The wall-connection variant keeps the same stored values as GetDistancesFromOuterEdge
		/// (Division 1, second choice 2) and changes only the second label to Distance. A stored 2
		/// therefore reads back the same under either list.
		/// </summary>
		private ListFieldOptions<int> GetDistancesFromOuterEdgeInWallConnection()
		{
			return new ListFieldOptions<int>
			{
				{
					PrefabSettingsStrings.Division,
					null,
					1
				},
				{
					PrefabSettingsStrings.Distance,
					null,
					2
				}
			};
		}

		/// <summary>
		/// The stored values run 0, 1, 2 in the order the choices are listed. A saved value outside
		/// that range matches none of the entries.
		/// </summary>
		private ListFieldOptions<int> GetHeightModes()
		{
			return new ListFieldOptions<int>
			{
				{
					PrefabSettingsStrings.FromWallBase,
					null,
					0
				},
				{
					PrefabSettingsStrings.OnDatumLevel,
					null,
					1
				},
				{
					PrefabSettingsStrings.InPercentOfElementHeight,
					null,
					2
				}
			};
		}

		/// <summary>
		/// The labels are the textual forms of the stored angles, so "90" stores 90.0.
		/// </summary>
		private ListFieldOptions<double> GetLatticeGirderAngles()
		{
			return new ListFieldOptions<double>
			{
				{ "0", null, 0.0 },
				{ "90", null, 90.0 }
			};
		}

		/// <summary>
		/// The stored codes do not follow the listing order. The lu, lo, ro, ru labels store 1, 3,
		/// 2, 0.
		/// </summary>
		private ListFieldOptions<int> GetTextPlacement()
		{
			return new ListFieldOptions<int>
			{
				{
					PrefabSettingsStrings.TextPlacement_lu,
					null,
					1
				},
				{
					PrefabSettingsStrings.TextPlacement_lo,
					null,
					3
				},
				{
					PrefabSettingsStrings.TextPlacement_ro,
					null,
					2
				},
				{
					PrefabSettingsStrings.TextPlacement_ru,
					null,
					0
				}
			};
		}

		/// <summary>
		/// It uses the same four labels as GetTextPlacement but numbers them 1 to 4 in listing
		/// order. For example, lo stores 3 for text but 2 for lists, so values from one list must
		/// not be fed to the other.
		/// </summary>
		private ListFieldOptions<int> GetListPlacement()
		{
			return new ListFieldOptions<int>
			{
				{
					PrefabSettingsStrings.TextPlacement_lu,
					null,
					1
				},
				{
					PrefabSettingsStrings.TextPlacement_lo,
					null,
					2
				},
				{
					PrefabSettingsStrings.TextPlacement_ro,
					null,
					3
				},
				{
					PrefabSettingsStrings.TextPlacement_ru,
					null,
					4
				}
			};
		}

		/// <summary>
		/// Public and static, so the list can be obtained without a model instance. Most sizes
		/// appear twice, as an L and a P entry whose stored values have the same magnitude and
		/// opposite signs; A0 has only an L entry (0). The OtherFormat choice stores -9, which lies
		/// outside that pairing.
		/// </summary>
		public static ListFieldOptions<int> GetPaperFormat()
		{
			return new ListFieldOptions<int>
			{
				{
					PrefabSettingsStrings.DinA0L,
					null,
					0
				},
				{
					PrefabSettingsStrings.DinA1L,
					null,
					1
				},
				{
					PrefabSettingsStrings.DinA1P,
					null,
					-1
				},
				{
					PrefabSettingsStrings.DinA2L,
					null,
					2
				},
				{
					PrefabSettingsStrings.DinA2P,
					null,
					-2
				},
				{
					PrefabSettingsStrings.DinA3L,
					null,
					3
				},
				{
					PrefabSettingsStrings.DinA3P,
					null,
					-3
				},
				{
					PrefabSettingsStrings.DinA4L,
					null,
					-4
				},
				{
					PrefabSettingsStrings.DinA4P,
					null,
					4
				},
				{
					PrefabSettingsStrings.OtherFormat,
					null,
					-9
				}
			};
		}

		/// <summary>
		/// The category is needed only for the two fields built without the builder. lengthUnit and
		/// decimalPlaces set how every centimetre-based number field is displayed.
		/// </summary>
		private void InitOutPutDataFields(StrakonPropertiesModelBuilder builder, PropertiesCategory category, Unit lengthUnit, int decimalPlaces)
		{
			// The favourites offered in this text field come from
			// CadCamSettings.GetUnitechnikVersions(). The action array has one slot, left at its
			// default value.
			builder.TextWithFavoritesAndActionsField(out OutPutData.UnitechnikRelease, PrefabSettingsStrings.UnitechnikRelease, PrefabSettingsStrings.UnitechnikReleaseHelp, new ActionDescriptor[1], CadCamSettings.GetUnitechnikVersions());
			builder.SynonymField(out OutPutData.LinkName, PrefabSettingsStrings.LinkName, PrefabSettingsStrings.LinkNameHelp, "unitech_autom");
			builder.TextField(out OutPutData.FileName, PrefabSettingsStrings.FileName, PrefabSettingsStrings.FileNameHelp);
			builder.BoolField(out OutPutData.HpglFiles, PrefabSettingsStrings.HpglFiles, PrefabSettingsStrings.HpglFilesHelp);
			// The Elementplan and Lists device fields are indented beneath the preceding HPGL
			// toggle.
			builder.StrakonOutputDeviceField(out OutPutData.Elementplan, PrefabSettingsStrings.Elementplan, PrefabSettingsStrings.ElementplanHelp, (StrakonUtil.StrakonOutputDevice)54).WithIndentation(value: true);
			builder.StrakonOutputDeviceField(out OutPutData.Lists, PrefabSettingsStrings.List, PrefabSettingsStrings.ListHelp, (StrakonUtil.StrakonOutputDevice)55).WithIndentation(value: true);
			builder.BoolField(out OutPutData.Pdf, PrefabSettingsStrings.Pdf, PrefabSettingsStrings.PdfHelp);
			builder.BoolField(out OutPutData.Color, PrefabSettingsStrings.Color, PrefabSettingsStrings.ColorHelp).WithIndentation(value: true);
			// Palette dimensions are declared in centimetres but shown in lengthUnit with the
			// caller's decimal places. The width's upper bound, 999.99, is lower than the 99999.9
			// used for length and the offsets.
			builder.NumberField(out OutPutData.PaletteWidth, PrefabSettingsStrings.PaletteWidth, PrefabSettingsStrings.PaletteWidthHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces)
				.WithRange(0.0, 999.99);
			builder.NumberField(out OutPutData.PaletteLength, PrefabSettingsStrings.PaletteLength, PrefabSettingsStrings.PaletteLengthHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces)
				.WithRange(0.0, 99999.9);
			builder.NumberField(out OutPutData.PaletteStartOffset, PrefabSettingsStrings.PaletteStartOffset, PrefabSettingsStrings.PaletteStartOffsetHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces)
				.WithRange(0.0, 99999.9);
			builder.NumberField(out OutPutData.PaletteElementOffset, PrefabSettingsStrings.PaletteElementOffset, PrefabSettingsStrings.PaletteElementOffsetHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces)
				.WithRange(0.0, 99999.9);
			builder.BoolField(out OutPutData.PaletteOriginLO, PrefabSettingsStrings.PaletteOriginLO, PrefabSettingsStrings.PaletteOriginLOHelp);
			// Created directly with the category rather than through the builder, unlike the
			// fields around it.
			OutPutData.Supporters = new ApstaTypeField(category, PrefabSettingsStrings.Supporters, PrefabSettingsStrings.SupportersHelp);
			builder.BoolField(out OutPutData.PlotterJoint, PrefabSettingsStrings.PlotterJoint, PrefabSettingsStrings.PlotterJointHelp);
			builder.BoolField(out OutPutData.CeilingSupportsAsEbt, PrefabSettingsStrings.CeilingSupportsAsEbt, PrefabSettingsStrings.CeilingSupportsAsEbtHelp);
			// Limited to whole numbers from 0 to 999 and carrying no unit. This field and the Name
			// below it are indented beneath the CeilingSupportsAsEbt toggle.
			builder.NumberField(out OutPutData.Identifier, PrefabSettingsStrings.Identifier, PrefabSettingsStrings.IdentifierHelp).WithRange(0.0, 999.0).WithDecimalPlaces(0)
				.WithIndentation(value: true);
			builder.TextField(out OutPutData.Name, PrefabSettingsStrings.Name, PrefabSettingsStrings.NameHelp).WithIndentation(value: true);
			builder.BoolField(out OutPutData.InsulationSupportsAsEbt, PrefabSettingsStrings.InsulationSupportsAsEbt, PrefabSettingsStrings.InsulationSupportsAsEbtHelp);
			// Reuses the Identifier and Name labels and help texts. The insulation pair is told
			// apart from the ceiling pair only by its position under InsulationSupportsAsEbt, and
			// it is stored in separate members.
			builder.NumberField(out OutPutData.InsulationIdentifier, PrefabSettingsStrings.Identifier, PrefabSettingsStrings.IdentifierHelp).WithRange(0.0, 999.0).WithDecimalPlaces(0)
				.WithIndentation(value: true);
			builder.TextField(out OutPutData.InsulationName, PrefabSettingsStrings.Name, PrefabSettingsStrings.NameHelp).WithIndentation(value: true);
			builder.BoolField(out OutPutData.FirstFabricationFoldedOpen, PrefabSettingsStrings.FirstFabricationFoldedOpen, PrefabSettingsStrings.FirstFabricationFoldedOpenHelp);
			builder.BoolField(out OutPutData.DoubleWallWithoutPerpendJoint, PrefabSettingsStrings.DoubleWallWithoutPerpendJoint, PrefabSettingsStrings.DoubleWallWithoutPerpendJointHelp);
			builder.NumberField(out OutPutData.IncreasePerpendJoint, PrefabSettingsStrings.IncreasePerpendJoint, PrefabSettingsStrings.IncreasePerpendJointHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces)
				.WithRange(0.0, 99.9);
			builder.BoolField(out OutPutData.DyOffsetEqualsNull, PrefabSettingsStrings.DyOffsetEqualsNull, PrefabSettingsStrings.DyOffsetEqualsNullHelp);
			// Unlike the other length fields, both fabrication offsets accept negative values,
			// from -999.9 to 999.9.
			builder.NumberField(out OutPutData.DyOffsetFirstFabrication, PrefabSettingsStrings.DyOffsetFirstFabrication, PrefabSettingsStrings.DyOffsetFirstFabricationHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces)
				.WithRange(-999.9, 999.9);
			builder.NumberField(out OutPutData.DyOffsetSecondFabrication, PrefabSettingsStrings.DyOffsetSecondFabrication, PrefabSettingsStrings.DyOffsetSecondFabricationHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces)
				.WithRange(-999.9, 999.9);
			// Like Supporters, this field is constructed against the category directly instead of
			// through the builder.
			OutPutData.AreaSettings = new AreaSettingsField(category, PrefabSettingsStrings.AreaSettings, PrefabSettingsStrings.AreaSettingsHelp);
			builder.BoolField(out OutPutData.EnablePreRodstockBlockInReforcem, PrefabSettingsStrings.EnablePreRodstockBlockInReforcem, PrefabSettingsStrings.EnablePreRodstockBlockInReforcemHelp);
		}

		private void InitExtironFields(StrakonPropertiesModelBuilder builder)
		{
			// Opens a subcategory, so the fields created afterwards belong to the Extiron group.
			builder.SubCategory(PrefabSettingsStrings.Extiron);
			builder.BoolField(out Extiron.DeliverExtironData, PrefabSettingsStrings.DeliverExtironData, PrefabSettingsStrings.DeliverExtironDataHelp);
			// Uses the diameter list from GetExtironDiameters, which starts at 0.0.
			builder.ListField(out Extiron.ExtironFromDiameter, PrefabSettingsStrings.ExtironFromDiameter, PrefabSettingsStrings.ExtironFromDiameterHelp, GetExtironDiameters());
			builder.ListField(out Extiron.BendIronInExtiron, PrefabSettingsStrings.BendIronInExtiron, PrefabSettingsStrings.BendIronInExtironHelp, GetBendIronType());
			// Sets the default selection to 1, which is the BendIronType_None entry in
			// GetBendIronType. This line must follow the ListField call, because the out parameter
			// is what assigns the field being set here.
			Extiron.BendIronInExtiron.Value = 1;
		}

		/// <summary>
		/// Takes no category, since every field here goes through the builder. Which fields exist
		/// also depends on the model's _mode.
		/// </summary>
		private void InitExtendedFields(StrakonPropertiesModelBuilder builder, Unit lengthUnit, int decimalPlaces)
		{
			builder.SubCategory(PrefabSettingsStrings.Extended);
			builder.BoolField(out Extended.CheckExistingFile, PrefabSettingsStrings.CheckExistingFile, PrefabSettingsStrings.CheckExistingFileHelp);
			builder.BoolField(out Extended.CheckHostFile, PrefabSettingsStrings.CheckHostFile, PrefabSettingsStrings.CheckHostFileHelp);
			builder.BoolField(out Extended.ControlStackNumber, PrefabSettingsStrings.ControlStackNumber, PrefabSettingsStrings.ControlStackNumberHelp);
			builder.BoolField(out Extended.WeldingPointDelivery, PrefabSettingsStrings.WeldingPointDelivery, PrefabSettingsStrings.WeldingPointDeliveryHelp);
			builder.BoolField(out Extended.AlternateCircleRepresentation, PrefabSettingsStrings.AlternateCircleRepresentation, PrefabSettingsStrings.AlternateCircleRepresentationHelp);
			builder.BoolField(out Extended.BuiltInPartsDelivery, PrefabSettingsStrings.BuiltInPartsDelivery, PrefabSettingsStrings.BuiltInPartsDeliveryHelp);
			// The only number field in this section: centimetres shown in lengthUnit, with a range
			// of 0 to 99.9.
			builder.NumberField(out Extended.BuiltInPartLinesMax, PrefabSettingsStrings.BuiltInPartLinesMax, PrefabSettingsStrings.BuiltInPartLinesMaxHelp).WithUnit(Unit.Centimeter).WithDisplayedUnit(lengthUnit).WithDecimalPlaces(decimalPlaces)
				.WithRange(0.0, 99.9);
			builder.BoolField(out Extended.FilterBuiltInParts, PrefabSettingsStrings.FilterBuiltInParts, PrefabSettingsStrings.FilterBuiltInPartsHelp);
			builder.BoolField(out Extended.CrossBarOnMainBar, PrefabSettingsStrings.CrossBarOnMainBar, PrefabSettingsStrings.CrossBarOnMainBarHelp);
			builder.BoolField(out Extended.LayPosition1InPosition3, PrefabSettingsStrings.LayPosition1InPosition3, PrefabSettingsStrings.LayPosition1InPosition3Help);
			builder.BoolField(out Extended.DeliverSteelGrade, PrefabSettingsStrings.DeliverSteelGrade, PrefabSettingsStrings.DeliverSteelGradeHelp);
			builder.BoolField(out Extended.DeliverProjectCoordinates, PrefabSettingsStrings.DeliverProjectCoordinates, PrefabSettingsStrings.DeliverProjectCoordinatesHelp);
			builder.BoolField(out Extended.ProjectCoordinatesZOffset, PrefabSettingsStrings.ProjectCoordinatesZOffset, PrefabSettingsStrings.ProjectCoordinatesZOffsetHelp);
			// The slab-rotation toggle is created only in PreFabSlab mode. In any other mode this
			// method leaves Extended.RotatePreFabSlabsForProduction unassigned, so code that reads
			// it must handle that case.
			if (_mode == Mode.PreFabSlab)
			{
				builder.BoolField(out Extended.RotatePreFabSlabsForProduction, PrefabSettingsStrings.RotatePreFabSlabsForProduction, PrefabSettingsStrings.RotatePreFabSlabsForProductionHelp);
			}
			builder.BoolField(out Extended.WriteArticleNumberInUnitechnikFile, PrefabSettingsStrings.WriteArticleNumberInUnitechnikFile, PrefabSettingsStrings.WriteArticleNumberInUnitechnikFileHelp);
			builder.BoolField(out Extended.WriteArticleNumberAsLatticeGirderName, PrefabSettingsStrings.WriteArticleNumberAsLatticeGirderName, PrefabSettingsStrings.WriteArticleNumberAsLatticeGirderNameHelp);
			builder.BoolField(out Extended.WriteMounpartItemNo, PrefabSettingsStrings.WriteMounpartItemNo, PrefabSettingsStrings.WriteMounpartItemNoHelp);
			builder.BoolField(out Extended.WriteMounpartPosNumber, PrefabSettingsStrings.WriteMounpartPosNumber, PrefabSettingsStrings.WriteMounpartPosNumberHelp);
			builder.BoolField(out Extended.WriteMounpartLB, PrefabSettingsStrings.WriteMounpartLB, PrefabSettingsStrings.WriteMounpartLBHelp);
			builder.BoolField(out Extended.CheckBarLength, PrefabSettingsStrings.CheckBarLength, PrefabSettingsStrings.CheckBarLengthHelp);
			// Each line-attribute field calls GetLineAttribs separately, so every field receives
			// its own new options instance rather than a shared one.
			builder.ListField(out Extended.CutoutLineAttrib, PrefabSettingsStrings.CutoutLineAttrib, PrefabSettingsStrings.CutoutLineAttribHelp, GetLineAttribs());
			builder.ListField(out Extended.ContourLineAttrib, PrefabSettingsStrings.ContourLineAttrib, PrefabSettingsStrings.ContourLineAttribHelp, GetLineAttribs());
			// This toggle is the only field in the section created with a null help text.
			builder.BoolField(out Extended.WriteBauBITDataFile, PrefabSettingsStrings.WriteBauBITDataFile, null);
			builder.TextField(out Extended.ProjectFactoryBauBIT, PrefabSettingsStrings.ProjectFactoryBauBIT, PrefabSettingsStrings.ProjectFactoryBauBITHelp);
			builder.BoolField(out Extended.MounpartCheckContur, PrefabSettingsStrings.MounpartCheckContur, PrefabSettingsStrings.MounpartCheckConturHelp);
			// The contour line attribute is indented beneath the MounpartCheckContur toggle. The
			// special line attribute after it is not indented.
			builder.ListField(out Extended.MounpartConturLineattrib, PrefabSettingsStrings.MounpartConturLineattrib, PrefabSettingsStrings.MounpartConturLineattribHelp, GetLineAttribs()).WithIndentation(value: true);
			builder.ListField(out Extended.MounpartLineattribSpecial, PrefabSettingsStrings.MounpartLineattribSpecial, PrefabSettingsStrings.MounpartLineattribSpecialHelp, GetLineAttribs());
		}

		/// <summary>
		/// There are thirteen diameters, each stored as a double equal to its label. The list
		/// starts at 0.0 and then runs from 6.0 to 50.0.
		/// </summary>
		private ListFieldOptions<double> GetExtironDiameters()
		{
			return new ListFieldOptions<double>
			{
				{ "0.0", null, 0.0 },
				{ "6.0", null, 6.0 },
				{ "8.0", null, 8.0 },
				{ "10.0", null, 10.0 },
				{ "12.0", null, 12.0 },
				{ "14.0", null, 14.0 },
				{ "16.0", null, 16.0 },
				{ "20.0", null, 20.0 },
				{ "25.0", null, 25.0 },
				{ "28.0", null, 28.0 },
				{ "32.0", null, 32.0 },
				{ "40.0", null, 40.0 },
				{ "50.0", null, 50.0 }
			};
		}

		/// <summary>
		/// Stored values start at 1, not 0. InitExtironFields relies on this when it sets 1 to
		/// select the None entry.
		/// </summary>
		private ListFieldOptions<int> GetBendIronType()
		{
			return new ListFieldOptions<int>
			{
				{
					PrefabSettingsStrings.BendIronType_None,
					null,
					1
				},
				{
					PrefabSettingsStrings.BendIronType_NoStandardBendingMold,
					null,
					2
				},
				{
					PrefabSettingsStrings.BendIronType_All,
					null,
					3
				}
			};
		}

		/// <summary>
		/// The entries are not in numeric order. LineAttrib_No stores -1, and each other label
		/// stores the number in its name, for example LineAttrib_9 stores 9. Only the values 0, 1,
		/// 2, 4, 8 and 9 are offered.
		/// </summary>
		private ListFieldOptions<int> GetLineAttribs()
		{
			return new ListFieldOptions<int>
			{
				{
					PrefabSettingsStrings.LineAttrib_No,
					null,
					-1
				},
				{
					PrefabSettingsStrings.LineAttrib_9,
					null,
					9
				},
				{
					PrefabSettingsStrings.LineAttrib_0,
					null,
					0
				},
				{
					PrefabSettingsStrings.LineAttrib_8,
					null,
					8
				},
				{
					PrefabSettingsStrings.LineAttrib_1,
					null,
					1
				},
				{
					PrefabSettingsStrings.LineAttrib_4,
					null,
					4
				},
				{
					PrefabSettingsStrings.LineAttrib_2,
					null,
					2
				}
			};
		}
	}
}
