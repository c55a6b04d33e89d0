/*
 * Numeric codes for the IFC building element subtypes, from proxy as 1 to tendon anchor as 24.
 */
namespace Fensarex.Editor {
    public enum IfcBuildingElementSubClass {
        /// <summary>
        /// Minus one lies outside the subtype range and is distinct from zero.
        /// </summary>
        ExcludeFromExport = -1,
        NoIfcElement = 0,
        /// <summary>
        /// Alias of NoIfcElement, so both have the value 0.
        /// </summary>
        None = NoIfcElement,
        IfcBuildingElementProxy = 1,
        IfcCovering = 2,
        IfcBeam = 3,
        IfcColumn = 4,
        IfcCurtainWall = 5,
        IfcDoor = 6,
        IfcMember = 7,
        IfcRailing = 8,
        IfcRamp = 9,
        IfcRampFlight = 10,
        IfcWall = 11,
        IfcSlab = 12,
        IfcStairFlight = 13,
        IfcWindow = 14,
        IfcStair = 15,
        IfcRoof = 16,
        IfcPile = 17,
        IfcFooting = 18,
        IfcBuildingElementPart = 19,
        IfcPlate = 20,
        IfcDiscreteAccessory = 21,
        IfcFastener = 22,
        IfcMechanicalFastener = 23,
        IfcTendonAnchor = 24,
    }
}
