/*
 * Defines the int settings that the cube view properties dialog shows as combo boxes, grouped by
 * category and placed by each field's OrderNo. Each property's PropertiesModelOptions attribute
 * names a static method in this class that builds its choices. Most of these methods pair a
 * localized string with an enum value cast to int, so the property holds that enum's integer. The
 * annotation list is built when it is asked for, from the template names the Strakon service
 * returns, and each choice's value is its position in that list.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using Fensarex.DialogsBase.PropertiesDialog;
using static Fensarex.StrakonInterfaces.Services;

namespace Fensarex.StrakonDialogs.PropertiesDialog
{
	public partial class CubeViewSettingsModel : StrakonPropertiesModel
	{
		#region Properties

		/// <summary>
		/// The string in PropertiesModelOptions matches the name of the option method below, so
		/// renaming either one means changing the other as well.
		/// </summary>
		[PropertiesModelField(OrderNo = 2000), PropertiesModelOptions(typeof(int), "GetFlexComponentsAutoSyncOptions")]
		[PropertiesModelControlSpec(ControlType = PMControlType.ComboBox)]
		[Category("Flex Components")]
		[DisplayName("Flex Components Auto-sync mode")]
		[Description("Automatically update flex components according to modifier layers.")]
		public int FlexComponentsAutoSync { get; set; }

		/// <summary>
		/// Each entry takes display text, a null second argument and a stored value; for example,
		/// choosing the PcbToolsBound text stores (int)FlexComponentsAutoSync.PcbToolsBound in
		/// FlexComponentsAutoSync.
		/// </summary>
		private static ListFieldOptions<int> GetFlexComponentsAutoSyncOptions()
		{
			return new ListFieldOptions<int>
			{
				{CubeViewSettingsStrings.FlexComponentsAutoSync0, null, (int) CubeViewSettingsModuleOptions.FlexComponentsAutoSync.Disabled},
				{CubeViewSettingsStrings.FlexComponentsAutoSync1, null, (int) CubeViewSettingsModuleOptions.FlexComponentsAutoSync.PcbToolsBound},
				{CubeViewSettingsStrings.FlexComponentsAutoSync2, null, (int) CubeViewSettingsModuleOptions.FlexComponentsAutoSync.NotPcbToolsBound},
			};
		}

		/// <summary>
		/// OrderNo 3100 sorts this field after the flex components field at 2000 and before the
		/// annotation fields from 4000 on.
		/// </summary>
		[PropertiesModelField(OrderNo = 3100), PropertiesModelOptions(typeof(int), "GetSectionDefinitionModeOptions")]
		[PropertiesModelControlSpec(ControlType = PMControlType.ComboBox)]
		[Category("Sections")]
		[DisplayName("Section depth definition mode")]
		[Description("How to specify the search depth of the section layers.")]
		public int SectionDefinitionMode { get; set; }

		/// <summary>
		/// Choices are Distance, Layers or ModifierGroups from
		/// CubeViewSettingsModuleOptions.SectionDefinitionMode, stored as their int values.
		/// </summary>
		private static ListFieldOptions<int> GetSectionDefinitionModeOptions()
		{
			return new ListFieldOptions<int>
			{
				{CubeViewSettingsStrings.SectionDefinitionMode0, null, (int) CubeViewSettingsModuleOptions.SectionDefinitionMode.Distance},
				{CubeViewSettingsStrings.SectionDefinitionMode1, null, (int) CubeViewSettingsModuleOptions.SectionDefinitionMode.Layers},
				{CubeViewSettingsStrings.SectionDefinitionMode2, null, (int) CubeViewSettingsModuleOptions.SectionDefinitionMode.ModifierGroups}
			};
		}

		[PropertiesModelField(OrderNo = 4000), PropertiesModelOptions(typeof(int), "GetAnnotationFileOptions")]
		[PropertiesModelControlSpec(ControlType = PMControlType.ComboBox)]
		[Category("Annotation")]
		[DisplayName("Annotation")]
		[Description("The annotation to use for the cube view.")]
		public int AnnotationFile { get; set; }

		/// <summary>
		/// Unlike the fixed lists, this one depends on the template names available at the moment
		/// it is built.
		/// </summary>
		private static ListFieldOptions<int> GetAnnotationFileOptions()
		{
			string[] names;
			// The service fills names through an out parameter; an empty array gives an empty list
			// and so a combo box with no choices.
			Fensarex.StrakonInterfaces.Services.Strakon.GetAnnotationTemplateNames(out names);

			ListFieldOptions<int> options = new ListFieldOptions<int>();
			// The value stored in AnnotationFile is the template's index in names, not its name,
			// so the saved setting picks a different template if the order of names changes.
			int i = 0;
			foreach (string file in names)
			{
				// Only the bare name is shown: "templates/Basic.xml" becomes "Basic".
				string name = Path.GetFileNameWithoutExtension(file);
				options.Add(name, null, i );
				i++;
			}

			return options;
		}

		[PropertiesModelField(OrderNo = 4001), PropertiesModelOptions(typeof(int), "GetAnnotationBorderTypeOptions")]
		[PropertiesModelControlSpec(ControlType = PMControlType.ComboBox)]
		[Category("Annotation")]
		[DisplayName("Annotation Border Type")]
		[Description("The border of the annotation.")]
		public int AnnotationBorderType { get; set; }
		/// <summary>
		/// Maps the eight AnnotationPainter.BorderType members to their display strings; the circle
		/// entry uses the CubeViewSettingsStrings.Circle text.
		/// </summary>
		private static ListFieldOptions<int> GetAnnotationBorderTypeOptions()
		{
			return new ListFieldOptions<int>
			{
				{CubeViewSettingsStrings.AnnotationBorderEmpty, null, (int) AnnotationPainter.BorderType.Empty},
				{CubeViewSettingsStrings.AnnotationBorderRectangle, null, (int) AnnotationPainter.BorderType.Rectangle},
				{CubeViewSettingsStrings.AnnotationBorderHexagon, null, (int) AnnotationPainter.BorderType.RegularHexagon},
				{CubeViewSettingsStrings.AnnotationBorderRhombus, null, (int) AnnotationPainter.BorderType.Rhombus},
				{CubeViewSettingsStrings.AnnotationBorderTriangleUp, null, (int) AnnotationPainter.BorderType.TriangleUp},
				{CubeViewSettingsStrings.AnnotationBorderTriangleDown, null, (int) AnnotationPainter.BorderType.TriangleDown},
				{CubeViewSettingsStrings.Circle, null, (int) AnnotationPainter.BorderType.Circle},
				{CubeViewSettingsStrings.AnnotationBorderArc, null, (int) AnnotationPainter.BorderType.Arc},
			};
		}

		/// <summary>
		/// Browsable(false) keeps this field out of the browsable property list, although its
		/// options and attributes stay defined.
		/// </summary>
		[PropertiesModelField(OrderNo = 4100), PropertiesModelOptions(typeof(int), "GetObjectRepresentationOptions")]
		[PropertiesModelControlSpec(ControlType = PMControlType.ComboBox)]
		[Browsable(false)]
		[Category("Representation")]
		[DisplayName("Object Representation")]
		[Description("How to represent objects more complex than a simple element.")]
		public int ObjectRepresentation { get; set; }
		/// <summary>
		/// Values come from SectionRepresenterLayer2.Representation and run from Original through
		/// None.
		/// </summary>
		private static ListFieldOptions<int> GetObjectRepresentationOptions()
		{
			return new ListFieldOptions<int>
			{
				{CubeViewSettingsStrings.Original, null, (int) SectionRepresenterLayer2.Representation.Original},
				{CubeViewSettingsStrings.BoundingBoxGlobal, null, (int) SectionRepresenterLayer2.Representation.BoundingBoxGlobal},
				{CubeViewSettingsStrings.BoundingBoxObjects, null, (int) SectionRepresenterLayer2.Representation.BoundingBoxObjects},
				{CubeViewSettingsStrings.Outline, null, (int) SectionRepresenterLayer2.Representation.Outline},
				{CubeViewSettingsStrings.Replacement, null, (int) SectionRepresenterLayer2.Representation.Replacement},
				{CubeViewSettingsStrings.BuiltInPartsRepresentation, null, (int) SectionRepresenterLayer2.Representation.BuiltInPartsRepresentation},
				{CubeViewSettingsStrings.None, null, (int) SectionRepresenterLayer2.Representation.None}
			};
		}


		/// <summary>
		/// Hidden in the same way as ObjectRepresentation.
		/// </summary>
		[PropertiesModelField(OrderNo = 4200), PropertiesModelOptions(typeof(int), "GetRepresentationSizeOptions")]
		[PropertiesModelControlSpec(ControlType = PMControlType.ComboBox)]
		[Browsable(false)]
		[Category("Representation")]
		[DisplayName("Representation Size")]
		[Description("Draw representations inside hull or use size.")]
		public int RepresentationSize { get; set; }
		private static ListFieldOptions<int> GetRepresentationSizeOptions()
		{
			// Builds explicit ListFieldOption<int> objects rather than the three-value entries
			// used above; each still holds display text, null and the cast value of a
			// SectionLayerControl.RepresentationSize member.
			ListFieldOptions<int> options = new ListFieldOptions<int>
			{
				new ListFieldOption<int>(CubeViewSettingsStrings.InHull, null, (int) SectionLayerControl.RepresentationSize.InHull),
				new ListFieldOption<int>(CubeViewSettingsStrings.InHullMin, null, (int) SectionLayerControl.RepresentationSize.InHullMin),
				new ListFieldOption<int>(CubeViewSettingsStrings.Size, null, (int) SectionLayerControl.RepresentationSize.Size)
			};
			return options;
		}
		#endregion

	}
}
