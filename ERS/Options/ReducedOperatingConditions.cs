using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
    /// <summary>
    /// The reduced operating conditions tab: lighting, appliance consumptions, low-flow hot water
    /// fixtures and the ENERGY STAR for New Homes choice.
    /// </summary>
    [Serializable]
    public class ReducedOperatingConditions
    {
        /// <summary>
        /// Set by hand by the options screen, not bound: Code is the index in the lighting list,
        /// the texts are the chosen item and Value is the interior lighting consumption in kWh/day
        /// that goes with it. The default is the first item of the standard list.
        /// </summary>
        public CodeTextAndValue Lighting { get; set; } = new CodeTextAndValue("0", "Less than 25% CFL or LED", "Moins de 25 % LFC ou DEL", 2.4M);

        public ApplianceConsumption ApplianceConsumption { get; set; } = new ApplianceConsumption();

        public HotWaterFixtures HotWater { get; set; } = new HotWaterFixtures();

        /// <summary>
        /// ENERGY STAR for New Homes: the options screen then fixes the range at 565 kWh/yr and
        /// offers the ENERGY STAR lighting list.
        /// </summary>
        public bool IsEnergyStar { get; set; }
    }

    /// <summary>
    /// Annual appliance consumptions in kWh/yr, each inside the range the options screen accepts,
    /// and whether each appliance is ENERGY STAR.
    /// </summary>
    [Serializable]
    public class ApplianceConsumption
    {
        public decimal ClothesDryer { get; set; } = 900.0M;
        public decimal ClothesWasher { get; set; } = 200.0M;
        public decimal DishWasher { get; set; } = 300.0M;
        public decimal Refrigerator { get; set; } = 600.0M;
        public decimal Range { get; set; } = 565.0M;

        public bool IsClothesWasherEnergyStar { get; set; }
        public bool IsDishWasherEnergyStar { get; set; }
        public bool IsClothesDryerEnergyStar { get; set; }
        public bool IsRefrigeratorEnergyStar { get; set; }
    }

    /// <summary>
    /// Low-flow hot water fixtures: reduced-rate faucets and shower heads.
    /// </summary>
    [Serializable]
    public class HotWaterFixtures
    {
        public bool AreFaucetsReducedRate { get; set; }
        public bool AreShowerHeadsReducedRate { get; set; }
    }
}
