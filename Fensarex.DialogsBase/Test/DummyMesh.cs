/*
 * Provides an in-memory IMesh that serves a fixed catalogue instead of reading or writing any
 * store. The constructor builds one MeshAdministrationData holding four standard meshes, one
 * special mesh, one design mesh and two supporters, and GetAllMeshAdministrationData returns that
 * object. Every method returning bool returns true; the save methods and the single-mesh getter
 * leave their arguments untouched, and the steel grades and supporter groups are fixed lists. The
 * private builders fill sections of a mesh or supporter, and the design-mesh builder also
 * generates bar geometry by stepping across the mesh dimensions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fensarex.StrakonInterfaces.MeshAdmin;
using Fensarex.StrakonInterfaces;
using Fensarex.StrakonInterfaces.Mesh;

namespace Fensarex.DialogsBase.Test
{
	public class DummyMesh : IMesh 
	{
		/// <summary>
		/// Created once in the constructor and never replaced afterwards, so every caller of
		/// GetAllMeshAdministrationData works on this same object.
		/// </summary>
		private MeshAdministrationData _adminData;

		public DummyMesh()
		{
			_adminData = new MeshAdministrationData();
			_adminData.AllMeshes = new System.Collections.Generic.List<MeshData>();

			// The unit is stored as the integer value of the enum, because the property holds an
			// int.
			_adminData.MeasurementUnit = (int)MeasurementUnits.TIMES_TEN_MILLIMETER;

			// The entries are added to a copied list, which is then assigned back to AllMeshes.
			List<MeshData> allMeshes = _adminData.AllMeshes.ToList();
			// Length goes to General.MainDimension and width to General.AuxDimension, and the
			// order of these Add calls is the order callers see in AllMeshes.
			allMeshes.Add(GetUniformStandardMesh("Q131", "01.01.99", 400.0, 500.0));
			allMeshes.Add(GetUniformStandardMesh("Q377", "11.11.88", 600.0, 500.0));
			allMeshes.Add(GetUniformStandardMesh("Q131a", "01.01.08", 400.0, 400.0));
			allMeshes.Add(GetUniformStandardMesh("Q131b", "02.02.08", 700.0, 300.0));
			// A new MeshData is created before each builder, because the builders only assign
			// sections into the object they are handed and never create it.
			MeshData dataMesh = new MeshData();
			GetUniformSpecialMesh(ref dataMesh);
			allMeshes.Add(dataMesh);
			dataMesh = new MeshData();
			GetUniformDesignMesh(ref dataMesh);
			allMeshes.Add(dataMesh);

			_adminData.AllMeshes = allMeshes;

			// Supporters are collected in a fresh list and assigned directly, without the
			// copy-and-reassign step used for the meshes.
			List<SupporterData> allSupporter = new List<SupporterData>();
			SupporterData dataSupp = new SupporterData();
			GetUniformSupporter(ref dataSupp);
			allSupporter.Add(dataSupp);
			dataSupp = new SupporterData();
			GetUniformSupporterB(ref dataSupp);
			allSupporter.Add(dataSupp);

			_adminData.AllSupporter = allSupporter;
		}

		/// <summary>
		/// Hands out the same instance on every call, so changes a caller makes show up in later
		/// calls; directoryPath is ignored.
		/// </summary>
		public bool GetAllMeshAdministrationData(string directoryPath, ref MeshAdministrationData adminData)
		{
			adminData = _adminData;
			return true;
		}

		/// <summary>
		/// Reports success without storing anything.
		/// </summary>
		public bool SaveAllMeshAdministrationData(string directoryPath, ref MeshAdministrationData meshAdministrationData)
		{
		    return true;
		}

		/// <summary>
		/// Leaves meshData exactly as the caller passed it and still reports success.
		/// </summary>
		public bool GetMeshDataFromAdministration(string directoryPath, ref MeshData meshData)
		{
			return true;
		}

		/// <summary>
		/// Nothing is stored, so a later GetAllMeshAdministrationData call does not include this
		/// mesh.
		/// </summary>
		public bool SaveMeshDataToAdministration(string directoryPath, ref MeshData meshData)
		{
			return true;
		}

		/// <summary>
		/// Nothing is stored, so the supporter never appears in AllSupporter.
		/// </summary>
		public bool SaveSupporterDataToAdministration(string directoryPath, ref SupporterData supporter)
		{
		    return true;
		}

		/// <summary>
		/// The order of the returned grades is the order the lists are built in.
		/// </summary>
		public bool GetSteelGrades(out string[] steelGrades)
		{
		    List<string> steelGradesList = new List<string>();
		    // The first grade is the one assigned to the standard meshes; the second is used by
		    // the special and design meshes.
		    steelGradesList.Add("BSt 500 M(A)");
            steelGradesList.Add("BSt 500 M(B)");
		    steelGrades = steelGradesList.ToArray();

		    return true;
		}

		public bool GetSupporterGroups(out string[] supporterGroups)
		{
		    List<string> supporterGroupsList = new List<string>();
		    // These names match the GroupName values given to the two built-in supporters.
		    supporterGroupsList.Add("APSTA");
            supporterGroupsList.Add("SCHLANGE");
		    supporterGroups = supporterGroupsList.ToArray();

		    return true;
		}


		/// <summary>
		/// Every standard mesh shares the same diameters, spacings and weights; only the name, date
		/// and the two dimensions vary.
		/// </summary>
		private MeshData GetUniformStandardMesh(string name, string date, double length, double width)
		{
			MeshData meshData = new MeshData();
			// Each nested section is created before its fields are assigned, because it is only
			// ever set here.
			meshData.Identifier = new Identifier();
			meshData.Identifier.Name = name;
			meshData.Identifier.MeshType = "M";
			meshData.Identifier.SteelGrade ="BSt 500 M(A)";
			meshData.General = new GenericSpecification();
			// Both directions use diameter 6 and a wire spacing of 15, and the lap lengths and
			// reinforce values match as well.
			meshData.General.MainDiameter =6 ;
			meshData.General.MainDimension = length;
			meshData.General.MainReinforceValue= 1.88;
			meshData.General.MainLapLengthBearing = 29 ;
			meshData.General.MainLapLengthSpace = 0;
			meshData.General.AuxDiameter =6;
			meshData.General.AuxDimension = width;
			meshData.General.AuxLapLength = 29 ;
			meshData.General.AuxReinforceValue= 1.88;
			meshData.General.Calculation = false;
			meshData.General.Date = date;
			meshData.General.DescriptionText = "Lagermatte";
			meshData.General.Set = " ";
			meshData.General.WeightM = 3.01 ;
			meshData.General.Weight = 32.4;
			meshData.MainDirection = new MainDirectionSpecification();
			meshData.MainDirection.BeginShortBars = 0;
			meshData.MainDirection.DiameterFrame= 0;
			meshData.MainDirection.DiameterInside = 6;
			meshData.MainDirection.KindOfDiameterFrame = 0;
			meshData.MainDirection.KindOfDiameterInside = 0;
			meshData.MainDirection.LengthShortBars = 0;
			meshData.MainDirection.NumberOfFrameBarsLeft = 0;
			meshData.MainDirection.NumberOfFrameBarsRight = 0;
			meshData.MainDirection.OverhangFirstBar= 2.5;
			meshData.MainDirection.OverhangLastBar= 2.5;
			meshData.MainDirection.WireSpacing= 15;
			meshData.AuxDirection = new AuxDirectionSpecification();
			meshData.AuxDirection.DiameterFrame= 0;
			meshData.AuxDirection.DiameterInside = 6;
			meshData.AuxDirection.KindOfDiameterFrame = 0;
			meshData.AuxDirection.KindOfDiameterInside = 0;
			meshData.AuxDirection.NumberOfFrameBarsLeft = 0;
			meshData.AuxDirection.NumberOfFrameBarsRight = 0;
			meshData.AuxDirection.OverhangFirstBar= 10;
			meshData.AuxDirection.OverhangLastBar= 10;
			meshData.AuxDirection.WireSpacing= 15;
			return meshData;
		}
		private void GetUniformSpecialMesh(ref MeshData mesh)
		{
			// Replaces Identifier, General and both direction sections on the passed mesh, so
			// anything set in them beforehand is lost.
			mesh.Identifier = new Identifier();
			mesh.Identifier.Name = "LiMa B";
			mesh.Identifier.MeshType = "L";
			mesh.Identifier.SteelGrade = "BSt 500 M(B)";
			mesh.General = new GenericSpecification();
			mesh.General.MainDiameter = 10.0;
			mesh.General.MainDimension = 610.0;
			mesh.General.MainReinforceValue = 6.28;
			mesh.General.MainLapLengthBearing = 42;
			mesh.General.MainLapLengthSpace = 35.0;
			mesh.General.AuxDiameter = 6.0;
			mesh.General.AuxDimension = 250.0;
			mesh.General.AuxLapLength = 23.0;
			mesh.General.AuxReinforceValue = 2.51;
			mesh.General.Calculation = false;
			// The date is built from Day, Month and Year without padding, so a single-digit day or
			// month appears as one digit.
			mesh.General.Date = System.DateTime.Now.Day.ToString() + "."+ System.DateTime.Now.Month.ToString()+ "."+ System.DateTime.Now.Year.ToString();
			// Unlike the standard meshes, this mesh has frame bars, three on each side in the main
			// direction, and uses different kinds for frame and inside diameters.
			mesh.General.DescriptionText= "Vorratsmatte";
			mesh.General.Set = " ";
			mesh.General.WeightM = 5.11;
			mesh.General.Weight = 49.3;
			mesh.MainDirection = new MainDirectionSpecification();
			mesh.MainDirection.BeginShortBars = 100.0;
			mesh.MainDirection.DiameterFrame = 8.0;
			mesh.MainDirection.DiameterInside = 10.0;
			mesh.MainDirection.KindOfDiameterFrame = 1;
			mesh.MainDirection.KindOfDiameterInside = 1;
			mesh.MainDirection.LengthShortBars = 300.0;
			mesh.MainDirection.NumberOfFrameBarsLeft = 3;
			mesh.MainDirection.NumberOfFrameBarsRight = 3;
			mesh.MainDirection.OverhangFirstBar = 7.5;
			mesh.MainDirection.OverhangLastBar = 5.0;
			mesh.MainDirection.WireSpacing  = 12.5;
			mesh.AuxDirection = new AuxDirectionSpecification();
			mesh.AuxDirection.DiameterFrame =0.0;
			mesh.AuxDirection.DiameterInside= 8.0;
			mesh.AuxDirection.KindOfDiameterFrame = 0;
			mesh.AuxDirection.KindOfDiameterInside = 2;
			mesh.AuxDirection.NumberOfFrameBarsLeft = 0;
			mesh.AuxDirection.NumberOfFrameBarsRight= 0;
			mesh.AuxDirection.OverhangFirstBar= 5.0;
			mesh.AuxDirection.OverhangLastBar = 5.0;
			mesh.AuxDirection.WireSpacing = 20.0;
		}
		private void GetUniformDesignMesh(ref MeshData mesh)
		{
			// Only this builder sets DesignMeshConstruction, so the other meshes keep whatever
			// default MeshData gives that property.
			mesh.Identifier = new Identifier();
			mesh.Identifier.Name = "ZM123";
			mesh.Identifier.MeshType = "Z";
			mesh.Identifier.SteelGrade = "BSt 500 M(B)";
			mesh.General = new GenericSpecification();
			mesh.General.MainDiameter = 8.0;
			mesh.General.MainDimension = 700.0;
			mesh.General.MainReinforceValue= 5.92;
			mesh.General.MainLapLengthBearing = 40;
			mesh.General.MainLapLengthSpace = 33;
			mesh.General.AuxDiameter = 6.0;
			mesh.General.AuxDimension = 300.0;
			mesh.General.AuxLapLength = 33.0;
			mesh.General.AuxReinforceValue= 2.82;
			// Calculation is true only for this mesh, and Set is "fra" instead of a single space.
			mesh.General.Calculation = true;
			mesh.General.Date = System.DateTime.Now.Day.ToString() + "."+ System.DateTime.Now.Month.ToString()+ "."+ System.DateTime.Now.Year.ToString();
			mesh.General.DescriptionText = "Zeichnungsmatte";
			mesh.General.Set= "fra";
			mesh.General.WeightM= 6.67;
			mesh.General.Weight= 55.8;
			mesh.MainDirection = new MainDirectionSpecification();
			mesh.MainDirection.BeginShortBars = 100.0;
			mesh.MainDirection.DiameterFrame = 0.0;
			mesh.MainDirection.DiameterInside= 8.0;
			mesh.MainDirection.KindOfDiameterFrame = 0;
			mesh.MainDirection.KindOfDiameterInside = 3;
			mesh.MainDirection.LengthShortBars= 500.0;
			mesh.MainDirection.NumberOfFrameBarsLeft = 0;
			mesh.MainDirection.NumberOfFrameBarsRight = 0;
			mesh.MainDirection.OverhangFirstBar= 1.5;
			mesh.MainDirection.OverhangLastBar= 1.5;
			mesh.MainDirection.WireSpacing= 170.0;
			mesh.AuxDirection = new AuxDirectionSpecification();
			mesh.AuxDirection.DiameterFrame= 5.5;
			mesh.AuxDirection.DiameterInside= 6.0;
			mesh.AuxDirection.KindOfDiameterFrame= 2;
			mesh.AuxDirection.KindOfDiameterInside= 2;
			mesh.AuxDirection.NumberOfFrameBarsLeft = 2;
			mesh.AuxDirection.NumberOfFrameBarsRight= 2;
			mesh.AuxDirection.OverhangFirstBar= 10.0;
			mesh.AuxDirection.OverhangLastBar= 10.0;
			mesh.AuxDirection.WireSpacing= 200.0;
			mesh.DesignMeshConstruction = new DesignMeshBars();
			// Main-direction bars start at the main overhang and are stepped across AuxDimension
			// by the main wire spacing.
			double posY =mesh.MainDirection.OverhangFirstBar;
			// Copies the MainBars collection created by DesignMeshBars, so that collection must
			// not be null here.
			List<Bar> bars = mesh.DesignMeshConstruction.MainBars.ToList();
			// Starting at 1.5 with a spacing of 170 below 300, main bars are placed at 1.5 and
			// 171.5, which gives two bars.
			while (posY < mesh.General.AuxDimension)
			{
				Bar bar = new Bar();
				// These fixed values repeat MainDirection's DiameterInside, KindOfDiameterInside,
				// LengthShortBars and BeginShortBars, so changing those fields alone does not
				// change the generated bars.
				bar.Diameter = 8.0;
				bar.KindOfBar= 3;
				bar.LengthShortBar = 500.0;
				bar.StartShortBar = 100.0;
				// Each main bar spans the full MainDimension, from x 0 to 700, at a constant y, so
				// YStartBar and YEndBar are equal.
				bar.XEndBar= mesh.General.MainDimension;
				bar.XStartBar = 0.0;
				bar.YEndBar = posY;
				bar.YStartBar = posY;
				bars.Add(bar);
				posY +=mesh.MainDirection.WireSpacing;
			}
			// AuxBars is set to an empty list, and the bars from the next loop are appended to the
			// main list instead.
			mesh.DesignMeshConstruction.AuxBars = new System.Collections.Generic.List<Bar>();

			// The position restarts at the aux overhang for the second set of bars.
			posY =mesh.AuxDirection.OverhangFirstBar;
			// Starting at 10 with a spacing of 200 below 700, aux-direction bars are placed at 10,
			// 210, 410 and 610, which gives four bars.
			while (posY < mesh.General.MainDimension)
			{
				Bar bar = new Bar();
				bar.Diameter = mesh.General.AuxDiameter;
				// Unlike the first loop, these values come from the mesh itself: diameter 6 from
				// General.AuxDiameter and kind 2 from the aux inside kind.
				bar.KindOfBar = mesh.AuxDirection.KindOfDiameterInside;
				// These bars run from x 0 to AuxDimension, 300, at the current y, with y stepping
				// along MainDimension.
				bar.XEndBar= mesh.General.AuxDimension;
				bar.XStartBar = 0.0;
				bar.YEndBar = posY;
				bar.YStartBar = posY;
				bars.Add(bar);

				posY +=mesh.AuxDirection.WireSpacing;
			}
			// Assigned only after both loops, so MainBars ends up holding all six bars.
			mesh.DesignMeshConstruction.MainBars = bars;
		}
		/// <summary>
		/// Fills the passed supporter in place; the date uses the same unpadded day.month.year
		/// format as the special and design meshes.
		/// </summary>
		private void GetUniformSupporter(ref SupporterData supporter)
		{
			supporter.Date = System.DateTime.Now.Day.ToString() + "."+ System.DateTime.Now.Month.ToString()+ "."+ System.DateTime.Now.Year.ToString();
			supporter.DescriptionText = " ";
			supporter.Length = 200;
			supporter.Name = "DK 100";
			supporter.Type = "A";
		    supporter.Weight = 1.235;
			supporter.Height = 23;
		    supporter.GroupName = "APSTA";
		}

        /// <summary>
        /// Differs from the first supporter only in name, weight, height and group, so both share
        /// length 200 and type A.
        /// </summary>
        private void GetUniformSupporterB(ref SupporterData supporter)
		{
			supporter.Date = System.DateTime.Now.Day.ToString() + "."+ System.DateTime.Now.Month.ToString()+ "."+ System.DateTime.Now.Year.ToString();
			supporter.DescriptionText = " ";
			supporter.Length = 200;
			supporter.Name = "DS 100";
			supporter.Type = "A";
			supporter.Weight = 1.234;
			supporter.Height = 10;
		    supporter.GroupName = "SCHLANGE";
		}

		/// <summary>
		/// Returns 100 for every mesh name.
		/// </summary>
		public int GetMeshKindOfItem(string meshName)
		{
			return 100;
		}
	}
}
