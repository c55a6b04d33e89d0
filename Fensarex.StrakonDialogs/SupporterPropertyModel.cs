/*
 * Describes the editable properties of a supporter record for a property dialog and copies values
 * between those properties and a SupporterData object. The constructor passes one builder through
 * four field groups in a fixed order: a root category, then a sub-category per group, with fields
 * registered in the order declared. Each group keeps its own fields and has a pair of copy
 * methods. The two overrides call these groups in the same order. The group list options are read
 * from the mesh admin data once, at construction.
 */
using Fensarex.DialogsBase.PropertiesDialog;
using Fensarex.StrakonDialogs.PropertiesDialog;
using Fensarex.StrakonInterfaces.Core;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.Util;

namespace Fensarex.StrakonDialogs
{
	public class SupporterPropertyModel : BasicMeshPropertyModel
	{
		public GeneralFields General;
		public MeasurementsFields SupporterMeasurements;
		public WeightsFields Weights;
		public CostFields Cost;

		public SupporterPropertyModel(MeshAdminData meshAdminData)
		{
			InitFields(meshAdminData);
		}

		/// <summary>
		/// The builder is stateful. Each sub-category call starts the section that the following
		/// fields join, so swapping these constructions reorders the dialog.
		/// </summary>
		void InitFields(MeshAdminData meshAdminData)
		{
			var builder = new StrakonPropertiesModelBuilder(this);

			builder.RootCategory(Strings.Supporter, Strings.Supporter);
			General = new GeneralFields(builder, meshAdminData);
			SupporterMeasurements = new MeasurementsFields(builder, meshAdminData);
			Weights = new WeightsFields(builder, meshAdminData);
			Cost = new CostFields(builder, meshAdminData);
		}

		/// <summary>
		/// A null object is ignored. Any object that is not SupporterData throws
		/// InvalidCastException at the cast.
		/// </summary>
		public override void FromModelToObject(Object coreObject)
		{
			if (coreObject == null)
			{
				return;
			}
			SupporterData dataObject = (SupporterData)coreObject;

			General.FromModelToObject(dataObject);
			SupporterMeasurements.FromModelToObject(dataObject);
			Weights.FromModelToObject(dataObject);
			Cost.FromModelToObject(dataObject);
		}
		public override void FromObjectToModel(Object coreObject)
		{
			if (coreObject == null)
			{
				return;
			}
			SupporterData dataObject = (SupporterData)coreObject;

			General.FromObjectToModel(dataObject);
			SupporterMeasurements.FromObjectToModel(dataObject);
			Weights.FromObjectToModel(dataObject);
			Cost.FromObjectToModel(dataObject);
		}

		#region mapping fields

		public class GeneralFields
		{
			MeshAdminData _meshAdminData;

			public TextField Name;
			public ListField<string> SupporterGroup;
			public TextField Text;
			public TextField Date;

			public GeneralFields(StrakonPropertiesModelBuilder builder, MeshAdminData meshAdminData)
			{
				_meshAdminData = meshAdminData;
				builder.SubCategory(Strings.General, Strings.General);
				// Name and Date are shown disabled, but FromModelToObject still copies them back,
				// which writes the values loaded by FromObjectToModel.
				builder.TextField(out Name, Strings.Name, Strings.NameOfSupporter).WithEnabled(false);
				builder.ListField(out SupporterGroup, Strings.Group, Strings.SupporterGroup, GetSupporterGroupOptions());
				builder.TextField(out Text, Strings.DescriptionText, Strings.SupporterDescription);
				builder.TextField(out Date, Strings.Date, Strings.SupporterCreationDate).WithEnabled(false);
			}
			public void FromModelToObject(SupporterData dataObject)
			{
				dataObject.Name = Name.Value;
				dataObject.DescriptionText = Text.Value;
				dataObject.GroupName = SupporterGroup.Value;
				dataObject.Date = Date.Value;
			}
			public void FromObjectToModel(SupporterData dataObject)
			{
				Name.Value = dataObject.Name;
				Text.Value = dataObject.DescriptionText;
				SupporterGroup.Value = dataObject.GroupName;
				Date.Value = dataObject.Date;
			}

			/// <summary>
			/// Builds one option per group name, in the order GetAllSupporterGroups returns them.
			/// Groups added later do not appear unless the model is rebuilt.
			/// </summary>
			protected ListFieldOptions<string> GetSupporterGroupOptions()
			{
				string[] allNames;
				_meshAdminData.GetAllSupporterGroups(out allNames);
				ListFieldOptions<string> options = new ListFieldOptions<string>();
				foreach (var name in allNames)
				{
					options.Add(new ListFieldOption<string>(name, null, name));
				}
				return options;
			}

		}

		public class MeasurementsFields
		{
			public NumberField Length;
			public NumberField Height;

			public MeasurementsFields(StrakonPropertiesModelBuilder builder, MeshAdminData meshAdminData)
			{
				builder.SubCategory(Strings.SupporterMeasurements, Strings.SupporterMeasurements);

				// Values are held in centimetres but displayed in the mesh admin data's unit,
				// rounded to three decimal places. The range is 0 to 999.9.
				builder.NumberField(out Length, Strings.Length, Strings.SupporterLength).WithDecimalPlaces(3).WithUnit(Unit.Centimeter).WithDisplayedUnit(meshAdminData.Unit).WithRange(0L, 999.9);
				builder.NumberField(out Height, Strings.Height, Strings.SupporterHeight).WithDecimalPlaces(3).WithUnit(Unit.Centimeter).WithDisplayedUnit(meshAdminData.Unit).WithRange(0L, 999.9);
			}
			public void FromModelToObject(SupporterData dataObject)
			{
				dataObject.Length = Length.Value;
				dataObject.Height = Height.Value;
			}
			public void FromObjectToModel(SupporterData dataObject)
			{
				Length.Value = dataObject.Length;
				Height.Value = dataObject.Height;
			}
		}

		public class WeightsFields
		{
			public NumberField PerSupporter;

			public WeightsFields(StrakonPropertiesModelBuilder builder, MeshAdminData meshAdminData)
			{
				builder.SubCategory(Strings.Weights, Strings.Weights);
				// Weight has no displayed-unit conversion, so it is shown in kilograms.
				builder.NumberField(out PerSupporter, Strings.PerSupporter, Strings.SupporterWeight).WithDecimalPlaces(3).WithUnit(Unit.Kilogramm).WithRange(0L, 999.9);
			}
			public void FromModelToObject(SupporterData dataObject)
			{
				dataObject.Weight = PerSupporter.Value;
			}
			public void FromObjectToModel(SupporterData dataObject)
			{
				PerSupporter.Value = dataObject.Weight;
			}
		}

		public class CostFields
		{
			public NumberField SupporterCost;
			public NumberField SupporterLayingCost;

			public CostFields(StrakonPropertiesModelBuilder builder, MeshAdminData meshAdminData)
			{
				builder.SubCategory(Strings.Cost, Strings.Cost);
				// Each cost is limited to 0 to 100000 with two decimal places.
				builder.NumberField(out SupporterCost, Strings.SupporterCost, Strings.SupporterCost).WithDecimalPlaces(2).WithUnit(Unit.EuroPerItem).WithRange(0L, 100000.0);
				builder.NumberField(out SupporterLayingCost, Strings.SupporterLayingCost, Strings.SupporterLayingCost).WithDecimalPlaces(2).WithUnit(Unit.EuroPerKilogramm).WithRange(0L, 100000.0);
			}
			public void FromModelToObject(SupporterData dataObject)
			{
				// SupporterCost, which is set up with a per-item unit, is stored in
				// CostPerKilogramm.
				dataObject.CostPerKilogramm = SupporterCost.Value;
				dataObject.LayingCostPerKilogramm = SupporterLayingCost.Value;
			}
			public void FromObjectToModel(SupporterData dataObject)
			{
				SupporterCost.Value = dataObject.CostPerKilogramm;
				SupporterLayingCost.Value = dataObject.LayingCostPerKilogramm;
			}
		}
		#endregion;
	}
}
