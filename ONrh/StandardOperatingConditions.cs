using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using System.Linq;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// The standard operating conditions of the EnerGuide Rating System: the same thermostat,
    /// household, hot water use, electrical base loads and ventilation operation for every house,
    /// so that ratings compare houses and not households. The cooling season and the ventilation
    /// equipment stay as the user defined them. The upgrades are fixed the same way by OnProgram
    /// (FixWholeHouseVentilationUpgrades, FixOccupantsUpgrades).
    /// </summary>
    public class StandardOperatingConditions
    {
        // Thermostat (°C): no night setback on the main floors.
        internal const decimal MainFloorsHeatingSetPoint = 21.0M;
        internal const decimal BasementHeatingSetPoint = 19.0M;
        internal const decimal CoolingSetPoint = 25.0M;

        // Household of each dwelling unit: 2 adults and 2 children, each at home half the time.
        internal const int Adults = 2;
        internal const int Children = 2;
        internal const decimal AtHome = 50.0M;

        // Hot water: 225 L/day delivered at 55 °C.
        internal const decimal HotWaterLoad = 225.0M;
        internal const decimal HotWaterTemperature = 55.0M;

        // Electrical base loads (kWh/day): 24 in all, nothing outside.
        internal const decimal ElectricalAppliances = 14.0M;
        internal const decimal Lighting = 3.0M;
        internal const decimal OtherElectric = 7.0M;
        internal const decimal ExteriorUse = 0.0M;

        // Shares of the standard hot water load saved by water-saving fixtures and appliances.
        // Showers draw about 40 % of it and a 7.6 L/min head instead of 9.5 saves a fifth of that;
        // faucets draw about 25 % and 5.7 L/min instead of 8.3 saves 30 %; the clothes washer
        // draws about 15 % and a front load or ENERGY STAR washer uses a third less water; the
        // dishwasher draws about 5 % and an ENERGY STAR one uses 30 % less.
        internal const decimal ReducedRateShowerHeadsSaving = 0.08M;
        internal const decimal ReducedRateFaucetsSaving = 0.075M;
        internal const decimal EnergySaverClothesWasherSaving = 0.05M;
        internal const decimal EnergyStarDishWasherSaving = 0.015M;

        // Ventilation operation. The dryer runs 56.53 min/day at 38 L/s per unit. The other
        // supplemental fans run 72 min/day. A whole-house system with the dryer as its only
        // supplemental fan runs 480 min/day at 1.225 times its flows (85 % of the time at the
        // rated flow and 15 % at 2.5 times it); with other supplemental fans it runs 408 min/day.
        private const decimal DryerMinutesPerDay = 56.53M;
        private const uint DryerExhaustPerUnit = 38;
        private const decimal WholeHouseFlowFactor = 0.85M + 0.15M * 2.5M;
        private const decimal MixedSystemMinutesPerDay = 408.0M;

        /// <summary>
        /// Applies the standard operating conditions to houseToChange. Values kept as the user
        /// defined them (cooling season, whole-house ventilator flows) are read from
        /// houseWithNoRules, so applying the conditions again to a house that already has them
        /// changes nothing.
        /// </summary>
        public static void SetStandardOperatingConditions(HouseFile houseToChange, HouseFile houseWithNoRules)
        {
            uint units = GetDwellingUnits(houseWithNoRules);

            var temperatures = houseToChange.House.Temperatures;
            temperatures.MainFloors.DaytimeHeatingSetPoint = MainFloorsHeatingSetPoint;
            temperatures.MainFloors.NighttimeHeatingSetPoint = MainFloorsHeatingSetPoint;
            temperatures.MainFloors.CoolingSetPoint = CoolingSetPoint;
            // The crawlspace keeps the user's choice of being heated or not.
            temperatures.Basement.HeatingSetPoint = BasementHeatingSetPoint;

            var baseLoads = houseToChange.House.BaseLoads;
            baseLoads.Occupancy.Adults.Occupants = (int)(Adults * units);
            baseLoads.Occupancy.Adults.AtHome = AtHome;
            baseLoads.Occupancy.Children.Occupants = (int)(Children * units);
            baseLoads.Occupancy.Children.AtHome = AtHome;
            baseLoads.Occupancy.Infants.Occupants = 0;
            baseLoads.WaterUsage.Temperature = HotWaterTemperature;
            baseLoads.Summary.HotWaterLoad = HotWaterLoad * units;
            baseLoads.Summary.ElectricalAppliances = ElectricalAppliances * units;
            baseLoads.Summary.Lighting = Lighting * units;
            baseLoads.Summary.OtherElectric = OtherElectric * units;
            baseLoads.Summary.ExteriorUse = ExteriorUse;

            // keep the cooling season as defined by user
            var season = houseToChange.House.HeatingCooling.CoolingSeason;
            var userSeason = houseWithNoRules.House.HeatingCooling.CoolingSeason;
            season.Start = new ResourceList(userSeason.Start.Code, userSeason.Start.English, userSeason.Start.French);
            season.Design = new ResourceList(userSeason.Design.Code, userSeason.Design.English, userSeason.Design.French);
            season.End = new ResourceList(userSeason.End.Code, userSeason.End.English, userSeason.End.French);

            SetVentilationOperation(houseToChange.House.Ventilation, houseWithNoRules.House.Ventilation, units);

            // The drain water heat recovery sees the showers of the standard household.
            SetDailyShowers(houseToChange);
        }

        /// <summary>
        /// The house with continuous schedule ventilation: its whole-house ventilation runs 24 h a
        /// day and its supplemental fans other than the dryer 72 min/day, as FixVentilationUpgrades
        /// sets its upgrades. It is applied on top of the standard conditions, whose flows it keeps,
        /// so nothing is read from houseWithNoRules.
        /// </summary>
        public static void SetVentilationContinuous(HouseFile houseToChange, HouseFile houseWithNoRules)
        {
            var ventilation = houseToChange.House.Ventilation;
            ventilation.SupplyAndExhaust.OperationSchedule = OperationSchedules.Continuous;
            foreach (var ventilator in ventilation.SupplementalVentilatorList.Where(v => v.VentilatorType != VentilatorTypes.Dryer))
            {
                ventilator.OperationSchedule = OperationSchedules.SeventyTwoMinsPerDay;
            }
        }

        /// <summary>
        /// The conditions are set per dwelling unit: a multi-unit building counts its dwelling and
        /// non-residential units, every other building one unit.
        /// </summary>
        internal static uint GetDwellingUnits(HouseFile house)
        {
            if (house.House.Specifications.BuildingType == building_types.MURB)
            {
                uint units = house.House.Specifications.NumberOf.DwellingUnits + house.House.Specifications.NumberOf.NonResUnits;
                return units > 0 ? units : 1;
            }
            return 1;
        }

        /// <summary>
        /// Daily showers through the drain water heat recovery: the weekly showers per occupant times
        /// the adults and children, shared between the primary and secondary systems like
        /// FixOccupantsUpgrades shares them in the upgrades.
        /// </summary>
        internal static void SetDailyShowers(HouseFile house)
        {
            var baseLoads = house.House.BaseLoads;
            var hotWater = house.GetComponentsByType<HotWater>().FirstOrDefault();
            if (baseLoads == null || hotWater == null)
            {
                return;
            }

            decimal showers = baseLoads.WaterUsage.Shower.NumberPerOccupantPerWeek * (baseLoads.Occupancy.Adults.Occupants + baseLoads.Occupancy.Children.Occupants) / 7;
            bool twoSystems = hotWater.Secondary != null && hotWater.Secondary.EnergySource != DhwEnergySources.NotApplicable;
            decimal fraction = (hotWater.Secondary != null && hotWater.Primary.Fraction > 0) ? hotWater.Primary.Fraction : 1.0M;

            SetDailyShowers(house, hotWater.Primary, twoSystems ? showers * fraction : showers);
            if (hotWater.Secondary != null)
            {
                // Behind a solar primary the secondary heats all the showers.
                SetDailyShowers(house, hotWater.Secondary, (twoSystems && hotWater.Primary.EnergySource != DhwEnergySources.Solar) ? showers * (1 - fraction) : showers);
            }
        }

        private static void SetDailyShowers(HouseFile house, HotWaterComponent system, decimal showers)
        {
            if (system == null || !system.HasDrainWaterHeatRecovery || system.DrainWaterHeatRecovery == null)
            {
                return;
            }

            // In a multi-unit building only the showers of the connected units reach the unit.
            uint units = GetDwellingUnits(house);
            if (house.House.Specifications.BuildingType == building_types.MURB && system.ConnectedUnitsDwhr > 0)
            {
                showers = showers * system.ConnectedUnitsDwhr / units;
            }
            system.DrainWaterHeatRecovery.DailyShowers = showers;
        }

        private static void SetVentilationOperation(Ventilation ventilation, Ventilation userVentilation, uint units)
        {
            ventilation.Requirements.Use = VentilationUses.NotApplicable;

            bool dryerFound = false;
            foreach (var ventilator in ventilation.SupplementalVentilatorList)
            {
                if (ventilator.VentilatorType == VentilatorTypes.Dryer)
                {
                    dryerFound = true;
                    ventilator.OperationSchedule = OperationSchedules.UserSpecified;
                    ((ResourceValueList)ventilator.OperationSchedule).Value = DryerMinutesPerDay;
                    ventilator.ExhaustFlowrate = DryerExhaustPerUnit * units;
                    ventilator.SupplyFlowrate = 0;
                    var dryer = ventilator as Dryer;
                    if (dryer != null)
                    {
                        dryer.Exhaust = ExhaustLocationOptions.Outdoors;
                    }
                }
                else
                {
                    ventilator.OperationSchedule = OperationSchedules.SeventyTwoMinsPerDay;
                }
            }

            if (ventilation.WholeHouseVentilatorList.Count > 0 && ventilation.SupplementalVentilatorList.Count == 1 && dryerFound)
            {
                // The flows are scaled from the user's ventilators, matched by position, so the
                // factor is never applied twice.
                bool userListMatches = userVentilation != null && userVentilation.WholeHouseVentilatorList.Count == ventilation.WholeHouseVentilatorList.Count;
                for (var i = 0; i < ventilation.WholeHouseVentilatorList.Count; i++)
                {
                    var user = userListMatches ? userVentilation.WholeHouseVentilatorList[i] : ventilation.WholeHouseVentilatorList[i];
                    ventilation.WholeHouseVentilatorList[i].ExhaustFlowrate = WholeHouseFlowFactor * user.ExhaustFlowrate;
                    ventilation.WholeHouseVentilatorList[i].SupplyFlowrate = WholeHouseFlowFactor * user.SupplyFlowrate;
                }
                ventilation.SupplyAndExhaust.OperationSchedule = OperationSchedules.FourHundredEightyMinsPerDay;
            }
            else if (ventilation.WholeHouseVentilatorList.Count > 0 && ventilation.SupplementalVentilatorList.Count > 1 && dryerFound)
            {
                ventilation.SupplyAndExhaust.OperationSchedule = OperationSchedules.UserSpecified;
                ((ResourceValueList)ventilation.SupplyAndExhaust.OperationSchedule).Value = MixedSystemMinutesPerDay;
            }
        }
    }
}
