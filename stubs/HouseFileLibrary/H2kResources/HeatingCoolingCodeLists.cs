// Stand-in for the host program's house model library (not available here): the code lists of
// heating and cooling equipment. Equipment type codes only mean something within their energy
// source (heating energy sources: "1" electricity, "2" natural gas, "3" oil, "4" propane, "5"
// mixed wood, "6" hardwood, "7" softwood, "8" wood pellets), and furnaces, boilers and
// combination heaters of one fuel share the numbering of their burner types.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    /// <summary>
    /// Natural gas and propane furnaces: "1" continuous pilot, "2" spark ignition, "3" spark
    /// ignition with vent damper, "4" induced draft fan, "5" condensing.
    /// </summary>
    public class GasPropaneFurnaceTypes : ResourceList
    {
        public GasPropaneFurnaceTypes()
        {
        }

        private GasPropaneFurnaceTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static GasPropaneFurnaceTypes FurnaceSparkIgnition
        {
            get { return new GasPropaneFurnaceTypes("2", "Furnace with spark ignition", "Générateur d'air chaud à allumage électronique"); }
        }

        public static GasPropaneFurnaceTypes InducedDraftFanFurnace
        {
            get { return new GasPropaneFurnaceTypes("4", "Induced draft fan furnace", "Générateur d'air chaud à ventilateur de tirage induit"); }
        }

        public static GasPropaneFurnaceTypes Condensing
        {
            get { return new GasPropaneFurnaceTypes("5", "Condensing furnace", "Générateur d'air chaud à condensation"); }
        }
    }

    /// <summary>
    /// Oil furnaces: "1" conventional, "2" flue vent damper, "3" flame retention head, "4"
    /// mid-efficiency (no dilution air), "5" condensing, "6" direct vent non-condensing.
    /// </summary>
    public class OilFurnaceTypes : ResourceList
    {
        public OilFurnaceTypes()
        {
        }

        private OilFurnaceTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static OilFurnaceTypes FurnaceFlameRetHead
        {
            get { return new OilFurnaceTypes("3", "Furnace with flame retention head", "Générateur d'air chaud à brûleur à tête de rétention de flamme"); }
        }

        public static OilFurnaceTypes MidEffFurnaceNoDilAir
        {
            get { return new OilFurnaceTypes("4", "Mid-efficiency furnace (no dilution air)", "Générateur d'air chaud à efficacité moyenne (sans air de dilution)"); }
        }
    }

    /// <summary>
    /// Wood heating appliances: "1" advanced airtight wood stove, "2" the same with catalytic
    /// converter, "3" conventional furnace, "4" conventional boiler, "5" conventional stove, "6"
    /// pellet stove, "7" masonry heater, "8" conventional fireplace, "9" fireplace, "10" fireplace
    /// insert.
    /// </summary>
    public class WoodFurnaceTypes : ResourceList
    {
        public WoodFurnaceTypes()
        {
        }

        private WoodFurnaceTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static WoodFurnaceTypes FirstOptionWithCatalyticConverter
        {
            get { return new WoodFurnaceTypes("2", "Advanced airtight wood stove with catalytic converter", "Poêle à bois étanche évolué avec convertisseur catalytique"); }
        }

        public static WoodFurnaceTypes PelletStove
        {
            get { return new WoodFurnaceTypes("6", "Pellet stove", "Poêle à granules"); }
        }

        public static WoodFurnaceTypes FireplaceInsert
        {
            get { return new WoodFurnaceTypes("10", "Fireplace insert (EPA/CSA)", "Foyer encastrable (EPA/CSA)"); }
        }
    }

    /// <summary>Electric boilers; "2" as for the electric furnace of the furnace list.</summary>
    public class ElectricBoilerTypes : ResourceList
    {
        public ElectricBoilerTypes()
        {
        }

        private ElectricBoilerTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static ElectricBoilerTypes ElectricBoiler
        {
            get { return new ElectricBoilerTypes("2", "Electric boiler", "Chaudière électrique"); }
        }
    }

    /// <summary>
    /// Natural gas and propane boilers: "1" continuous pilot, "2" spark ignition, "3" spark
    /// ignition with vent damper, "4" induced draft fan, "5" condensing.
    /// </summary>
    public class GasPropaneBoilerTypes : ResourceList
    {
        public GasPropaneBoilerTypes()
        {
        }

        private GasPropaneBoilerTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static GasPropaneBoilerTypes InducedDraftFanBoiler
        {
            get { return new GasPropaneBoilerTypes("4", "Induced draft fan boiler", "Chaudière à ventilateur de tirage induit"); }
        }

        public static GasPropaneBoilerTypes Condensing
        {
            get { return new GasPropaneBoilerTypes("5", "Condensing boiler", "Chaudière à condensation"); }
        }
    }

    /// <summary>
    /// Oil boilers: "1" conventional, "2" flue vent damper, "3" flame retention head, "4"
    /// mid-efficiency (no dilution air), "5" condensing, "6" direct vent non-condensing.
    /// </summary>
    public class OilBoilerTypes : ResourceList
    {
        public OilBoilerTypes()
        {
        }

        private OilBoilerTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static OilBoilerTypes MidEffBoilerNoDilAir
        {
            get { return new OilBoilerTypes("4", "Mid-efficiency boiler (no dilution air)", "Chaudière à efficacité moyenne (sans air de dilution)"); }
        }
    }

    /// <summary>
    /// Natural gas and propane combination space and water heaters: "1" continuous pilot, "2"
    /// spark ignition, "3" spark ignition with vent damper, "4" induced draft fan, "5" condensing.
    /// </summary>
    public class GasPropaneComboHeatDhwTypes : ResourceList
    {
        public GasPropaneComboHeatDhwTypes()
        {
        }

        private GasPropaneComboHeatDhwTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static GasPropaneComboHeatDhwTypes HeaterInducedDraftFan
        {
            get { return new GasPropaneComboHeatDhwTypes("4", "Heater with induced draft fan", "Appareil à ventilateur de tirage induit"); }
        }

        public static GasPropaneComboHeatDhwTypes CondensingHeater
        {
            get { return new GasPropaneComboHeatDhwTypes("5", "Condensing heater", "Appareil à condensation"); }
        }
    }

    /// <summary>
    /// Oil combination space and water heaters: "1" flue vent damper, "2" flame retention head,
    /// "3" mid-efficiency (no dilution air), "4" direct vent non-condensing, "5" condensing.
    /// </summary>
    public class OilComboHeatDhwTypes : ResourceList
    {
        public OilComboHeatDhwTypes()
        {
        }

        private OilComboHeatDhwTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static OilComboHeatDhwTypes DirectVentNonCondensingHeater
        {
            get { return new OilComboHeatDhwTypes("4", "Direct vent, non-condensing heater", "Appareil à évacuation directe, sans condensation"); }
        }
    }

    /// <summary>
    /// Natural gas and propane supplementary heaters. Codes "2", "3", "6" and "7" are vented and
    /// vent-free fireplaces with a pilot, "1" a space heater rated like a furnace or boiler and
    /// "8" a heater that follows the main system.
    /// </summary>
    public class GasPropaneSupplementaryHeatingTypes : ResourceList
    {
        public GasPropaneSupplementaryHeatingTypes()
        {
        }

        private GasPropaneSupplementaryHeatingTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static GasPropaneSupplementaryHeatingTypes FireplaceSparkIgnitionSealed
        {
            get { return new GasPropaneSupplementaryHeatingTypes("4", "Fireplace, spark ignition, sealed", "Foyer étanche à allumage électronique"); }
        }
    }

    /// <summary>Central air conditioners and air-source heat pumps: "1" split system, "2" single package.</summary>
    public class CentralEquipmentTypes : ResourceList
    {
        public CentralEquipmentTypes()
        {
        }

        private CentralEquipmentTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static CentralEquipmentTypes CentralSplitSystem
        {
            get { return new CentralEquipmentTypes("1", "Central split system", "Système central bibloc"); }
        }

        public static CentralEquipmentTypes CentralSinglePackageSystem
        {
            get { return new CentralEquipmentTypes("2", "Central single package system", "Système central monobloc"); }
        }
    }

    /// <summary>Operating mode of the air conditioner's circulation fan.</summary>
    public class CoolingFanModes : ResourceList
    {
        public CoolingFanModes()
        {
        }

        private CoolingFanModes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static CoolingFanModes Auto
        {
            get { return new CoolingFanModes("1", "Auto", "Automatique"); }
        }
    }

    /// <summary>What a heat pump provides: "1" heating only, "2" heating and cooling.</summary>
    public class HeatPumpFunctions : ResourceList
    {
        public HeatPumpFunctions()
        {
        }

        private HeatPumpFunctions(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static HeatPumpFunctions Heating
        {
            get { return new HeatPumpFunctions("1", "Heating", "Chauffage"); }
        }

        public static HeatPumpFunctions HeatingCooling
        {
            get { return new HeatPumpFunctions("2", "Heating/Cooling", "Chauffage/Climatisation"); }
        }
    }

    /// <summary>
    /// When an air-source heat pump stops heating; Value holds the cut-off outdoor temperature
    /// (°C) for the types that have one. At the balance point the pump stops when it can no
    /// longer meet the load, so no temperature is set.
    /// </summary>
    public class HeatPumpCutoffTypes : ResourceValueList
    {
        public HeatPumpCutoffTypes()
        {
        }

        private HeatPumpCutoffTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static HeatPumpCutoffTypes BalancePoint
        {
            get { return new HeatPumpCutoffTypes("1", "Balance point", "Point d'équilibre"); }
        }
    }

    /// <summary>Outdoor temperature (°C, in Value) at which the heat pump's capacity and COP are rated.</summary>
    public class HeatPumpRatingTypes : ResourceValueList
    {
        public HeatPumpRatingTypes()
        {
        }

        private HeatPumpRatingTypes(string code, string english, string french, decimal temperature)
            : base(code, english, french, temperature)
        {
        }

        /// <summary>The standard high-temperature rating point, 8.3 °C (47 °F).</summary>
        public static HeatPumpRatingTypes EightDegreesCelcius
        {
            get { return new HeatPumpRatingTypes("1", "8.3 °C", "8,3 °C", 8.3m); }
        }
    }

    /// <summary>How the efficiency of a heating system of a multi-unit building is given.</summary>
    public class MultipleSystemsEfficiencyTypes : ResourceList
    {
        public MultipleSystemsEfficiencyTypes()
        {
        }

        private MultipleSystemsEfficiencyTypes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static MultipleSystemsEfficiencyTypes Percent
        {
            get { return new MultipleSystemsEfficiencyTypes("1", "Percent", "Pourcentage"); }
        }

        public static MultipleSystemsEfficiencyTypes SteadyState
        {
            get { return new MultipleSystemsEfficiencyTypes("2", "Steady state", "Régime permanent"); }
        }

        public static MultipleSystemsEfficiencyTypes Afue
        {
            get { return new MultipleSystemsEfficiencyTypes("3", "AFUE", "AFUE"); }
        }
    }

    /// <summary>
    /// Unit of a heat pump's heating efficiency (the Unit number of an efficiency rating): 0 COP,
    /// 1 HSPF, 2 HSPF2.
    /// </summary>
    public static class HeatingEfficiencyUnits
    {
        public const int Cop = 0;
        public const int Hspf = 1;
    }

    /// <summary>
    /// Unit of a cooling efficiency (the Unit number of an efficiency rating): 0 COP, 1 SEER,
    /// 2 SEER2.
    /// </summary>
    public static class CoolingEfficiencyUnits
    {
        public const int Seer = 1;
    }
}
