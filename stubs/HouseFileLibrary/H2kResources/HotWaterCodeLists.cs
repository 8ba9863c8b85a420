// Stand-in for the host program's house model library (not available here): the code lists of
// domestic hot water (energy sources, tank types per fuel, volumes, locations, draw patterns and
// shower flow rates).

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    /// <summary>
    /// Energy source of a hot water system. The codes differ from the space heating ones from "6"
    /// up: "1" electricity, "2" natural gas, "3" oil, "4" propane, "5" mixed wood, "6" solar, "7"
    /// not applicable (no system), "8" hardwood, "9" softwood, "10" wood pellets.
    /// </summary>
    public class DhwEnergySources : ResourceList
    {
        public DhwEnergySources()
        {
        }

        private DhwEnergySources(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DhwEnergySources Electricity
        {
            get { return new DhwEnergySources("1", "Electricity", "Électricité"); }
        }

        public static DhwEnergySources NaturalGas
        {
            get { return new DhwEnergySources("2", "Natural gas", "Gaz naturel"); }
        }

        public static DhwEnergySources Oil
        {
            get { return new DhwEnergySources("3", "Oil", "Mazout"); }
        }

        public static DhwEnergySources Propane
        {
            get { return new DhwEnergySources("4", "Propane", "Propane"); }
        }

        public static DhwEnergySources MixedWood
        {
            get { return new DhwEnergySources("5", "Mixed wood", "Bois mélangé"); }
        }

        public static DhwEnergySources Solar
        {
            get { return new DhwEnergySources("6", "Solar", "Solaire"); }
        }

        public static DhwEnergySources NotApplicable
        {
            get { return new DhwEnergySources("7", "Not applicable", "Sans objet"); }
        }
    }

    /// <summary>
    /// Tank types of electric water heaters. A hot water system's TankType holds an entry of the
    /// list of its energy source, so callers check the energy source before casting to this class.
    /// </summary>
    public class DhwTankTypeElectric : ResourceList
    {
        public DhwTankTypeElectric()
        {
        }

        private DhwTankTypeElectric(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DhwTankTypeElectric ConventionalTank
        {
            get { return new DhwTankTypeElectric("1", "Conventional tank", "Réservoir classique"); }
        }

        public static DhwTankTypeElectric ConserverTank
        {
            get { return new DhwTankTypeElectric("2", "Conserver tank", "Réservoir économiseur"); }
        }

        public static DhwTankTypeElectric Instantaneous
        {
            get { return new DhwTankTypeElectric("3", "Instantaneous", "Instantané"); }
        }

        public static DhwTankTypeElectric TanklessHeatPump
        {
            get { return new DhwTankTypeElectric("4", "Tankless heat pump", "Thermopompe sans réservoir"); }
        }

        public static DhwTankTypeElectric HeatPump
        {
            get { return new DhwTankTypeElectric("5", "Heat pump", "Thermopompe"); }
        }

        public static DhwTankTypeElectric IntegratedHeatPump
        {
            get { return new DhwTankTypeElectric("6", "Integrated heat pump", "Thermopompe intégrée"); }
        }
    }

    /// <summary>Tank types of natural gas and propane water heaters.</summary>
    public class DhwTankTypeGasPropane : ResourceList
    {
        public DhwTankTypeGasPropane()
        {
        }

        private DhwTankTypeGasPropane(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DhwTankTypeGasPropane ConventionalTank
        {
            get { return new DhwTankTypeGasPropane("1", "Conventional tank", "Réservoir classique"); }
        }

        public static DhwTankTypeGasPropane ConventionalTankPilot
        {
            get { return new DhwTankTypeGasPropane("2", "Conventional tank (pilot)", "Réservoir classique (veilleuse)"); }
        }

        public static DhwTankTypeGasPropane TanklessCoil
        {
            get { return new DhwTankTypeGasPropane("3", "Tankless coil", "Serpentin sans réservoir"); }
        }

        public static DhwTankTypeGasPropane Instantaneous
        {
            get { return new DhwTankTypeGasPropane("4", "Instantaneous", "Instantané"); }
        }

        public static DhwTankTypeGasPropane InstantaneousCondensing
        {
            get { return new DhwTankTypeGasPropane("5", "Instantaneous (condensing)", "Instantané (à condensation)"); }
        }

        public static DhwTankTypeGasPropane InstantaneousPilot
        {
            get { return new DhwTankTypeGasPropane("6", "Instantaneous (pilot)", "Instantané (veilleuse)"); }
        }

        public static DhwTankTypeGasPropane InducedDraftFan
        {
            get { return new DhwTankTypeGasPropane("7", "Induced draft fan", "Ventilateur à tirage induit"); }
        }

        public static DhwTankTypeGasPropane InducedDraftFanPilot
        {
            get { return new DhwTankTypeGasPropane("8", "Induced draft fan (pilot)", "Ventilateur à tirage induit (veilleuse)"); }
        }

        public static DhwTankTypeGasPropane DirectVentSealed
        {
            get { return new DhwTankTypeGasPropane("9", "Direct vent (sealed)", "Évacuation directe (étanche)"); }
        }

        public static DhwTankTypeGasPropane DirectVentSealedPilot
        {
            get { return new DhwTankTypeGasPropane("10", "Direct vent (sealed, pilot)", "Évacuation directe (étanche, veilleuse)"); }
        }

        public static DhwTankTypeGasPropane Condensing
        {
            get { return new DhwTankTypeGasPropane("11", "Condensing", "À condensation"); }
        }
    }

    /// <summary>Tank types of oil water heaters.</summary>
    public class DhwTankTypeOil : ResourceList
    {
        public DhwTankTypeOil()
        {
        }

        private DhwTankTypeOil(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DhwTankTypeOil ConventionalTank
        {
            get { return new DhwTankTypeOil("1", "Conventional tank", "Réservoir classique"); }
        }

        public static DhwTankTypeOil TanklessCoil
        {
            get { return new DhwTankTypeOil("2", "Tankless coil", "Serpentin sans réservoir"); }
        }
    }

    /// <summary>Tank types of wood-fired water heating.</summary>
    public class DhwTankTypeWood : ResourceList
    {
        public DhwTankTypeWood()
        {
        }

        private DhwTankTypeWood(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DhwTankTypeWood NotApplicable
        {
            get { return new DhwTankTypeWood("0", "Not applicable", "Sans objet"); }
        }
    }

    /// <summary>Tank volume; the user-specified entry carries the volume (L) in Value.</summary>
    public class DhwTankVolumes : ResourceValueList
    {
        public DhwTankVolumes()
        {
        }

        private DhwTankVolumes(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DhwTankVolumes UserSpecified
        {
            get { return new DhwTankVolumes("1", "User specified", "Défini par l'utilisateur"); }
        }
    }

    /// <summary>
    /// Where the tank stands. Codes "1" main floor and "2" basement are inside the house, "4" is
    /// the crawl space, and "3" attic, "5" garage, "6" porch and "7" outside are unheated spaces.
    /// </summary>
    public class DhwTankLocations : ResourceList
    {
        public DhwTankLocations()
        {
        }

        private DhwTankLocations(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DhwTankLocations MainFloor
        {
            get { return new DhwTankLocations("1", "Main floor", "Étage principal"); }
        }

        public static DhwTankLocations Basement
        {
            get { return new DhwTankLocations("2", "Basement", "Sous-sol"); }
        }

        public static DhwTankLocations Attic
        {
            get { return new DhwTankLocations("3", "Attic", "Combles"); }
        }

        public static DhwTankLocations Garage
        {
            get { return new DhwTankLocations("5", "Garage", "Garage"); }
        }

        public static DhwTankLocations Porch
        {
            get { return new DhwTankLocations("6", "Porch", "Porche"); }
        }

        public static DhwTankLocations Outside
        {
            get { return new DhwTankLocations("7", "Outside", "Extérieur"); }
        }
    }

    /// <summary>Draw pattern of a water heater's uniform energy factor test (very small to high use).</summary>
    public class DhwDrawPatterns : ResourceList
    {
        public DhwDrawPatterns()
        {
        }

        private DhwDrawPatterns(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static DhwDrawPatterns VerySmall
        {
            get { return new DhwDrawPatterns("1", "Very small", "Très faible"); }
        }

        public static DhwDrawPatterns Low
        {
            get { return new DhwDrawPatterns("2", "Low", "Faible"); }
        }

        public static DhwDrawPatterns Medium
        {
            get { return new DhwDrawPatterns("3", "Medium", "Moyen"); }
        }

        public static DhwDrawPatterns High
        {
            get { return new DhwDrawPatterns("4", "High", "Élevé"); }
        }
    }

    /// <summary>Shower head of a drain water heat recovery unit: low flow (7.6 L/min or less) or standard.</summary>
    public class ShowerFlowRates : ResourceList
    {
        public ShowerFlowRates()
        {
        }

        private ShowerFlowRates(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static ShowerFlowRates LowFlow
        {
            get { return new ShowerFlowRates("1", "Low flow", "Débit réduit"); }
        }

        public static ShowerFlowRates Standard
        {
            get { return new ShowerFlowRates("2", "Standard", "Débit standard"); }
        }
    }

    /// <summary>Shower flow rate of the base loads (water usage of the occupants).</summary>
    public class BaseShowerFlowRates : ResourceList
    {
        public BaseShowerFlowRates()
        {
        }

        private BaseShowerFlowRates(string code, string english, string french)
            : base(code, english, french)
        {
        }

        public static BaseShowerFlowRates LowFlow
        {
            get { return new BaseShowerFlowRates("1", "Low flow", "Débit réduit"); }
        }
    }
}
