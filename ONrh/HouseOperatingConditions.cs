using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using System;
using System.Globalization;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// The household operating conditions: how the household that lives in the house actually runs
    /// it (thermostat, occupants, cooling season, energy-saving lighting and appliances). They are
    /// applied on top of the standard operating conditions; what the household options do not
    /// cover keeps its standard value.
    /// </summary>
    public class HouseOperatingConditions
    {
        // More than half the bulbs are CFL or LED, which use a quarter of the power: the lighting
        // load drops by at least half of three quarters.
        private const decimal EnergySaverLightingFactor = 1.0M - 0.5M * 0.75M;

        // Appliances less than 5 years old use about a fifth less than the older stock the
        // standard appliance load stands for.
        private const decimal EnergySaverAppliancesFactor = 0.8M;

        // The standard hot water load serves the standard household of 4 occupants.
        private const int StandardOccupants = StandardOperatingConditions.Adults + StandardOperatingConditions.Children;

        public static void SetHouseOperatingConditions(HouseFile houseToChange, HouseFile houseWithNoRules, ErsOptions options)
        {
            var conditions = options.HouseholdOperatingConditions;
            uint units = StandardOperatingConditions.GetDwellingUnits(houseWithNoRules);

            var temperatures = houseToChange.House.Temperatures;
            temperatures.MainFloors.DaytimeHeatingSetPoint = conditions.Thermostat.HeatingDaytime;
            temperatures.MainFloors.NighttimeHeatingSetPoint = conditions.Thermostat.HeatingNighttime;
            temperatures.MainFloors.CoolingSetPoint = conditions.Thermostat.Cooling;

            // The first two occupants count as adults and the others as children, so the default
            // household of 4 is the standard one.
            int occupants = Math.Max(conditions.NumberOfOccupants, 0);
            int adults = Math.Min(occupants, StandardOperatingConditions.Adults);
            var baseLoads = houseToChange.House.BaseLoads;
            baseLoads.Occupancy.Adults.Occupants = (int)(adults * units);
            baseLoads.Occupancy.Children.Occupants = (int)((occupants - adults) * units);
            baseLoads.Occupancy.Infants.Occupants = 0;

            decimal hotWaterLoad = StandardOperatingConditions.HotWaterLoad * occupants / StandardOccupants;
            if (conditions.IsClothesWasherEnergySaver)
            {
                hotWaterLoad -= StandardOperatingConditions.HotWaterLoad * StandardOperatingConditions.EnergySaverClothesWasherSaving * occupants / StandardOccupants;
            }
            baseLoads.Summary.HotWaterLoad = hotWaterLoad * units;

            baseLoads.Summary.Lighting = StandardOperatingConditions.Lighting * units;
            if (conditions.IsLightingEnergySaver)
            {
                baseLoads.Summary.Lighting *= EnergySaverLightingFactor;
            }
            baseLoads.Summary.ElectricalAppliances = StandardOperatingConditions.ElectricalAppliances * units;
            if (conditions.AreAppliancesEnergySaver)
            {
                baseLoads.Summary.ElectricalAppliances *= EnergySaverAppliancesFactor;
            }

            SetCoolingSeasonMonths(houseToChange.House.HeatingCooling.CoolingSeason, conditions.CoolingSeasonMonths);

            StandardOperatingConditions.SetDailyShowers(houseToChange);
        }

        /// <summary>
        /// Gives the cooling season the household's number of months around the user's design month
        /// (July when it has none). The season is read back as |start - end| + 1 months, so it stays
        /// within one calendar year and lasts at least one month.
        /// </summary>
        private static void SetCoolingSeasonMonths(CoolingSeason season, int months)
        {
            months = Math.Max(1, Math.Min(12, months));

            int design;
            if (!int.TryParse(season.Design.Code, out design) || design < 1 || design > 12)
            {
                design = 7;
                season.Design = Month(design);
            }

            int start = Math.Max(1, Math.Min(design - (months - 1) / 2, 13 - months));
            season.Start = Month(start);
            season.End = Month(start + months - 1);
        }

        private static ResourceList Month(int month)
        {
            return new ResourceList(month.ToString(),
                CultureInfo.GetCultureInfo("en-CA").DateTimeFormat.GetMonthName(month),
                CultureInfo.GetCultureInfo("fr-CA").DateTimeFormat.GetMonthName(month));
        }
    }
}
