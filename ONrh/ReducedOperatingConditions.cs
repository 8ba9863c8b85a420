using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// The reduced operating conditions: the standard operating conditions with the lighting, the
    /// major appliances and the hot water fixtures the house really has. Only the base loads and
    /// water use change; the ventilation, whole-house upgrade included, keeps its standard
    /// operation.
    /// </summary>
    public class ReducedOperatingConditions
    {
        private const decimal DaysPerYear = 365.0M;

        public static void SetReducedOperatingConditions(HouseFile houseToChange, HouseFile houseWithNoRules, ErsOptions options)
        {
            var conditions = options.ReducedOperatingConditions;
            var appliances = conditions.ApplianceConsumption;
            uint units = StandardOperatingConditions.GetDwellingUnits(houseWithNoRules);
            var baseLoads = houseToChange.House.BaseLoads;

            // Interior lighting as chosen (kWh/day) and the rated consumptions (kWh/yr) of the
            // dryer, washer, dishwasher, refrigerator and range as the appliance load. The rated
            // consumptions already carry the ENERGY STAR savings in electricity.
            baseLoads.Summary.Lighting = conditions.Lighting.Value * units;
            baseLoads.Summary.ElectricalAppliances = (appliances.ClothesDryer + appliances.ClothesWasher + appliances.DishWasher
                + appliances.Refrigerator + appliances.Range) / DaysPerYear * units;

            // Water-saving fixtures and appliances draw less of the standard hot water.
            decimal hotWaterShare = 1.0M;
            if (conditions.HotWater.AreShowerHeadsReducedRate)
            {
                hotWaterShare -= StandardOperatingConditions.ReducedRateShowerHeadsSaving;
                setLowFlowShowerHeads(houseToChange);
            }
            if (conditions.HotWater.AreFaucetsReducedRate)
            {
                hotWaterShare -= StandardOperatingConditions.ReducedRateFaucetsSaving;
            }
            if (appliances.IsClothesWasherEnergyStar)
            {
                hotWaterShare -= StandardOperatingConditions.EnergySaverClothesWasherSaving;
            }
            if (appliances.IsDishWasherEnergyStar)
            {
                hotWaterShare -= StandardOperatingConditions.EnergyStarDishWasherSaving;
            }
            baseLoads.Summary.HotWaterLoad = StandardOperatingConditions.HotWaterLoad * hotWaterShare * units;
        }

        /// <summary>
        /// The occupants' showers and the showers through drain water heat recovery use low-flow
        /// heads.
        /// </summary>
        private static void setLowFlowShowerHeads(HouseFile houseToChange)
        {
            houseToChange.House.BaseLoads.WaterUsage.Shower.FlowRate = BaseShowerFlowRates.LowFlow;
            foreach (var hotWater in houseToChange.GetComponentsByType<HotWater>())
            {
                foreach (var system in new[] { hotWater.Primary, hotWater.Secondary })
                {
                    if (system != null && system.DrainWaterHeatRecovery != null)
                    {
                        system.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.LowFlow;
                    }
                }
            }
        }
    }
}
