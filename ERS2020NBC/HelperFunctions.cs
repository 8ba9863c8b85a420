using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{
    /// <summary>
    /// Settings the reference house rules share: the reference furnace fan, the electric furnace,
    /// the Type 1 capacity when a heat pump is reset or removed, the cooling parameters of air
    /// conditioners and heat pumps, and the energy factor of an electric water heater.
    /// </summary>
    public static class HelperFunctions
    {
        /// <summary>
        /// An electric furnace: 100 % steady state, with no flue and no pilot.
        /// </summary>
        public static void setType1ToElectricFurnace(HeatingCooling heatingCooling)
        {
            var furnace = heatingCooling.Type1.Furnace;

            furnace.Equipment.EnergySource = new ResourceList("1", "Electricity", "Électricité");
            furnace.Equipment.EquipmentType = new ResourceList("2", "Electric furnace", "Générateur d'air chaud électrique");
            furnace.Specifications.Efficiency = 100;
            furnace.Specifications.IsSteadyState = true;
            furnace.Specifications.FlueDiameter = 0;
            furnace.Specifications.PilotLight = 0;
        }

        /// <summary>
        /// The reference circulation fan runs on demand (auto) with a permanent split capacitor
        /// motor, that is no energy efficient motor, and its power is calculated.
        /// </summary>
        public static void setHeatingFanToAutoPSC(HeatingCooling heatingCooling)
        {
            heatingCooling.Type1.FansAndPump.Mode = CoolingFanModes.Auto;
            heatingCooling.Type1.FansAndPump.HasEnergyEfficientMotor = false;
            heatingCooling.Type1.FansAndPump.Power.IsCalculated = true;
        }

        /// <summary>
        /// Once the heat pump is reset or removed, the Type 1 system of houseToChange must be able to
        /// carry the whole heating load: its capacity becomes calculated, at the larger of the
        /// comparison Type 1 capacity and the comparison heat pump output (kW). A P9 combination
        /// keeps its rated capacity.
        /// </summary>
        public static void SetType1OutputCapacity_For_Type2Systems(HeatingCooling houseToChange, HeatingCooling comparisonHouse)
        {
            decimal capacity = 0;
            CapacityValue comparisonCapacity = getType1OutputCapacity(comparisonHouse);
            if (comparisonCapacity != null)
            {
                capacity = comparisonCapacity.Value;
            }

            if (comparisonHouse.Type2 != null)
            {
                HeatPump heatPump = comparisonHouse.Type2.AirHeatPump ?? comparisonHouse.Type2.WaterHeatPump ?? comparisonHouse.Type2.GroundHeatPump;
                if (heatPump != null)
                {
                    capacity = Math.Max(capacity, heatPump.Specifications.OutputCapacity.Value);
                }
            }

            CapacityValue changedCapacity = getType1OutputCapacity(houseToChange);
            if (changedCapacity != null)
            {
                changedCapacity.Set("2", "Calculated", "Calculated", capacity, "kW");
            }
        }

        /// <summary>
        /// Rates a reference air conditioner of the given capacity (kW), as a calculated capacity. The
        /// caller sets the efficiency value (SEER); only its kind is set here.
        /// </summary>
        public static void setCoolingParametersAC(AirConditioning airConditioning, decimal capacity)
        {
            airConditioning.EquipmentInformation.EnergyStar = false;
            airConditioning.Equipment.CrankcaseHeater = 60;
            airConditioning.Specifications.SizingFactor = 1;
            airConditioning.Specifications.RatedCapacity.Set("2", "Calculated", "Calculated", capacity, "kW");
            airConditioning.Specifications.Efficiency.IsCop = false;
            airConditioning.Specifications.Efficiency.Unit = CoolingEfficiencyUnits.Seer;

            setCoolingParameters(airConditioning.CoolingParameters);
        }

        /// <summary>
        /// The cooling side of a reference heat pump: a SEER rating, whose value the caller sets (the
        /// water and ground source callers turn it into a COP afterwards).
        /// </summary>
        public static void setCoolingParametersHP(HeatPump heatPump)
        {
            heatPump.Specifications.CoolingEfficiency.IsCop = false;
            heatPump.Specifications.CoolingEfficiency.Unit = CoolingEfficiencyUnits.Seer;

            setCoolingParameters(heatPump.CoolingParameters);
        }

        /// <summary>
        /// Energy factor of a storage water heater from its thermal efficiency (a ratio, 0.98 rather
        /// than 98), standby heat loss (W) and input capacity (W): the equation of
        /// DomesticHotWater.getEnergyFactor. Returns 0 when the equation is undefined.
        /// </summary>
        public static decimal EnergyFactorValue(decimal thermalEfficiency, decimal standbyHeatLoss, decimal inputCapacity)
        {
            if (thermalEfficiency == 0 || inputCapacity == 0)
            {
                return 0;
            }

            decimal denominator = 43.3m / thermalEfficiency + standbyHeatLoss * (0.0864m - 43.3m / (thermalEfficiency * inputCapacity));
            if (denominator == 0)
            {
                return 0;
            }

            return 43.3m / denominator;
        }

        /// <summary>
        /// The reference sensible heat ratio, no window opening for cooling, and an auto fan with
        /// calculated power.
        /// </summary>
        private static void setCoolingParameters(HeatPumpCoolingType coolingParameters)
        {
            coolingParameters.sensibleHeatRatio = 0.76m;
            coolingParameters.openableWindowArea = 0;
            coolingParameters.FansAndPump.Mode = CoolingFanModes.Auto;
            coolingParameters.FansAndPump.Power.IsCalculated = true;
        }

        /// <summary>
        /// The output capacity of the Type 1 system, or null when it has none that can be sized.
        /// </summary>
        private static CapacityValue getType1OutputCapacity(HeatingCooling heatingCooling)
        {
            if (heatingCooling.Type1 == null)
            {
                return null;
            }

            if (heatingCooling.Type1.Baseboards != null)
            {
                return heatingCooling.Type1.Baseboards.Specifications.OutputCapacity;
            }
            if (heatingCooling.Type1.Furnace != null)
            {
                return heatingCooling.Type1.Furnace.Specifications.OutputCapacity;
            }
            if (heatingCooling.Type1.Boiler != null)
            {
                return heatingCooling.Type1.Boiler.Specifications.OutputCapacity;
            }
            if (heatingCooling.Type1.ComboHeatDhw != null)
            {
                return heatingCooling.Type1.ComboHeatDhw.Specifications.OutputCapacity;
            }

            return null;
        }
    }
}
