// Stand-in for the host program's simulation engine (not available here): the energy part of the
// degree-day model (heating and cooling systems, hot water, base loads, ventilation fans, PV).
using System;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.Host
{
    /// <summary>Energy bought per fuel and end use, GJ, and the monthly PV and solar hot water figures, GJ.</summary>
    internal class EnergyUse
    {
        // PV yield in Ontario, kWh per kW installed per year.
        private const decimal PhotovoltaicKWhPerKW = 1150;
        // Mains water temperature, °C, and heat of water, MJ per L·K.
        private const decimal MainsTemperature = 10, WaterMJPerLK = 0.004186m;

        public readonly decimal[] Heating = new decimal[5], HotWater = new decimal[5];
        public decimal BaseloadGJ, CoolingGJ, VentilationGJ;
        public readonly MonthlyData PhotovoltaicAvailable = new MonthlyData(), PhotovoltaicUtilized = new MonthlyData(), SolarHotWater = new MonthlyData();
        private readonly decimal[] monthlyElectricity = new decimal[12];

        public EnergyUse(HouseFile house, HouseModel model)
        {
            var baseLoads = house.House.BaseLoads;
            if (baseLoads != null)
            {
                var summary = baseLoads.Summary;
                // Base loads, GJ = kWh/day × 365.
                BaseloadGJ = Conversions.KiloWattHoursToGigaJoules((summary.ElectricalAppliances + summary.Lighting + summary.OtherElectric
                    + baseLoads.CommonSpaceElectricalConsumption) * 365);
            }
            VentilationGJ = Conversions.KiloWattHoursToGigaJoules(model.VentilationFanKWh);
            var heatingElectricity = AddHeating(house, model);
            AddCooling(house, model);
            AddHotWater(house);
            for (var m = 0; m < 12; m++)
            {
                monthlyElectricity[m] += (BaseloadGJ + VentilationGJ + HotWater[(int)Fuel.Electricity]) / 12
                    + (model.MonthlyLoadMJ.Sum() > 0 ? heatingElectricity * model.MonthlyLoadMJ[m] / model.MonthlyLoadMJ.Sum() : 0);
            }
            AddPhotovoltaics(house);
        }

        public decimal ElectricityGJ
        {
            get { return BaseloadGJ + CoolingGJ + VentilationGJ + Heating[(int)Fuel.Electricity] + HotWater[(int)Fuel.Electricity]; }
        }

        public decimal FuelGJ(Fuel fuel)
        {
            return Heating[(int)fuel] + HotWater[(int)fuel];
        }

        /// <summary>
        /// Splits the annual heating load between the heat pump, the supplementary heaters and the
        /// main (type 1) system, each by its efficiency and fuel. Returns the space heating electricity, GJ.
        /// </summary>
        private decimal AddHeating(HouseFile house, HouseModel model)
        {
            var loadGJ = model.MonthlyLoadMJ.Sum() / 1000;
            var systems = house.House.HeatingCooling;
            if (systems == null)
            {
                Add(Heating, Fuel.Electricity, loadGJ);
                return Heating[(int)Fuel.Electricity];
            }
            var left = loadGJ;
            var heatPump = FindHeatPump(systems.Type2);
            if (heatPump != null)
            {
                // With a load proportional to the temperature difference, a heat pump sized to r
                // times the design load meets 1 - (1 - r)² of the annual load.
                var capacity = heatPump.Specifications.OutputCapacity;
                var r = capacity.Code == "2" || model.DesignHeatLossW <= 0 ? 1 : Math.Min(1, capacity.Value * 1000 / model.DesignHeatLossW);
                var share = loadGJ * (1 - (1 - r) * (1 - r));
                var efficiency = heatPump.Specifications.HeatingEfficiency;
                var cop = efficiency.IsCop ? efficiency.Value : Conversions.HeatingSeasonalPerformanceFactor2CoefficientOfPerformanceWithUnit(efficiency.Unit, efficiency.Value);
                Add(Heating, Fuel.Electricity, share / Math.Max(cop, 1));
                left -= share;
            }
            foreach (var heater in systems.SupplementaryHeating)
            {
                // A supplementary heater runs about a quarter of the time at its capacity.
                var specifications = heater.Specifications;
                var share = model.DesignHeatLossW > 0 ? Math.Min(left, loadGJ * 0.25m * specifications.OutputCapacity.Value * 1000 / model.DesignHeatLossW) : 0;
                var fuel = HeatingFuel(heater.Equipment.EnergySource.Code);
                Add(Heating, fuel, share / Efficiency(specifications.Efficiency) + Pilot(specifications.PilotLight));
                left -= share;
            }
            var type1 = systems.Type1;
            if (type1.Baseboards != null)
            {
                Add(Heating, Fuel.Electricity, left / Efficiency(type1.Baseboards.Specifications.Efficiency));
            }
            else if (type1.P9 != null)
            {
                Add(Heating, HeatingFuel(type1.P9.TestData.EnergySource.Code), left / Efficiency(type1.P9.SpaceHeatingEfficiency));
            }
            else
            {
                var heater = (Type1Heater)type1.Furnace ?? (Type1Heater)type1.Boiler ?? type1.ComboHeatDhw;
                if (heater == null)
                {
                    Add(Heating, Fuel.Electricity, left);
                }
                else
                {
                    Add(Heating, HeatingFuel(heater.Equipment.EnergySource.Code), left / Efficiency(heater.Specifications.Efficiency) + Pilot(heater.Specifications.PilotLight));
                    if (!(heater is Boiler))
                    {
                        // The blower of an air system uses about 2 % of the heat it moves (1 % with an efficient motor).
                        Add(Heating, Fuel.Electricity, left * (type1.FansAndPump.HasEnergyEfficientMotor ? 0.01m : 0.02m));
                    }
                }
            }
            return Heating[(int)Fuel.Electricity];
        }

        /// <summary>Cooling load of the cooling-season months over the COP of the air conditioner or heat pump.</summary>
        private void AddCooling(HouseFile house, HouseModel model)
        {
            var systems = house.House.HeatingCooling;
            if (systems == null)
            {
                return;
            }
            var heatPump = FindHeatPump(systems.Type2);
            CopSeerValue rating = systems.Type2.AirConditioning != null ? systems.Type2.AirConditioning.Specifications.Efficiency
                : heatPump != null && heatPump.Equipment.Function.Code == "2" ? heatPump.Specifications.CoolingEfficiency : null;
            if (rating == null)
            {
                return;
            }
            var cop = rating.IsCop ? rating.Value : Conversions.SeasonalEnergyEfficiencyRatio2CoefficentOfPerformanceWithUnit(rating.Unit, rating.Value);
            var cdd = Climate.CoolingDegreeDays(house.ProgramInformation.Weather.HeatingDegreeDay);
            int start, end;
            var season = systems.CoolingSeason;
            var hasSeason = int.TryParse(season.Start.Code, out start) & int.TryParse(season.End.Code, out end);
            for (var m = 0; m < 12; m++)
            {
                var month = m + 1;
                var inSeason = !hasSeason || (start <= end ? month >= start && month <= end : month >= start || month <= end);
                if (!inSeason || Climate.CoolingShare[m] == 0)
                {
                    continue;
                }
                // Cooling load, MJ = UA × the month's cooling degree days × 0.0864 + half the month's
                // gains (the rest leaves through open windows at night).
                var loadMJ = model.TotalUA * cdd * Climate.CoolingShare[m] * 0.0864m + model.MonthlyGainsMJ[m] / 2;
                var electricity = loadMJ / 1000 / Math.Max(cop, 1);
                CoolingGJ += electricity;
                monthlyElectricity[m] += electricity;
            }
        }

        /// <summary>Hot water: the daily draw heated from the mains, shared between the primary and secondary systems.</summary>
        private void AddHotWater(HouseFile house)
        {
            var hotWater = house.GetComponentsByType<HotWater>().FirstOrDefault();
            var baseLoads = house.House.BaseLoads;
            if (hotWater == null || baseLoads == null)
            {
                return;
            }
            var litresPerDay = baseLoads.Summary.HotWaterLoad;
            var temperature = baseLoads.WaterUsage.Temperature > 0 ? baseLoads.WaterUsage.Temperature : 55;
            // Load, GJ = L/day × 365 × 0.004186 MJ/L·K × (delivery - mains temperature) / 1000.
            var loadGJ = litresPerDay * 365 * WaterMJPerLK * (temperature - MainsTemperature) / 1000;
            foreach (var system in new[] { hotWater.Primary, hotWater.Secondary }.Where(s => s != null))
            {
                var share = loadGJ * system.Fraction;
                if (system.HasDrainWaterHeatRecovery && system.DrainWaterHeatRecovery != null)
                {
                    // Showers are about 40 % of the hot water; the unit recovers its effectiveness of that.
                    share *= 1 - 0.4m * system.DrainWaterHeatRecovery.Effectiveness / 100;
                }
                if (system.EnergySource.Code == "6")
                {
                    for (var m = 0; m < 12; m++)
                    {
                        SolarHotWater[m] += share * Climate.SolarShare[m];
                    }
                    continue;
                }
                var fuel = HotWaterFuel(system.EnergySource.Code);
                if (fuel == Fuel.None)
                {
                    continue;
                }
                var rating = system.EnergyFactor;
                decimal consumption;
                var heatPumpTank = fuel == Fuel.Electricity && (system.TankType.Code == "4" || system.TankType.Code == "5" || system.TankType.Code == "6");
                if (heatPumpTank && system.HeatPumpCoefficient > 0)
                {
                    consumption = share / system.HeatPumpCoefficient;
                }
                else if (rating.Code == "3")
                {
                    // Thermal efficiency (%) plus the standby loss: W × 8760 h, or %/h of the stored heat.
                    var storedGJ = system.TankVolume.Value * WaterMJPerLK * (temperature - MainsTemperature) / 1000;
                    var standbyGJ = rating.StandbyHeatLossMode == 0 ? Conversions.KiloWattHoursToGigaJoules(rating.StandbyHeatLoss * 8760 / 1000)
                        : storedGJ * rating.StandbyHeatLoss / 100 * 8760;
                    consumption = share / Efficiency(rating.ThermalEfficiency) + standbyGJ;
                }
                else
                {
                    // Energy factor: the share of the energy bought that reaches the tap.
                    var factor = rating.Value > 0 ? rating.Value : fuel == Fuel.Electricity ? 0.9m : 0.6m;
                    consumption = share / factor;
                }
                Add(HotWater, fuel, consumption + Pilot(system.PilotEnergy));
            }
        }

        /// <summary>PV available from the installed capacity, and the part the house uses each month.</summary>
        private void AddPhotovoltaics(HouseFile house)
        {
            var generation = house.House.Components.OfType<Generation>().FirstOrDefault();
            var capacity = generation != null && generation.PhotovoltaicCapacity.HasValue ? generation.PhotovoltaicCapacity.Value : 0;
            for (var m = 0; m < 12; m++)
            {
                // PV, GJ = kW × 1150 kWh/kW per year × the month's share.
                PhotovoltaicAvailable[m] = Conversions.KiloWattHoursToGigaJoules(capacity * PhotovoltaicKWhPerKW * Climate.SolarShare[m]);
                PhotovoltaicUtilized[m] = Math.Min(PhotovoltaicAvailable[m], monthlyElectricity[m]);
            }
        }

        private static HeatPump FindHeatPump(Type2Systems type2)
        {
            return type2.AirHeatPump ?? type2.WaterHeatPump ?? type2.GroundHeatPump;
        }

        private static void Add(decimal[] use, Fuel fuel, decimal gigaJoules)
        {
            if (fuel != Fuel.None)
            {
                use[(int)fuel] += gigaJoules;
            }
        }

        /// <summary>An efficiency in percent as a fraction; 100 % when none is given.</summary>
        private static decimal Efficiency(decimal percent)
        {
            return percent > 0 ? percent / 100 : 1;
        }

        /// <summary>Pilot light, GJ per year = MJ/day × 365 / 1000.</summary>
        private static decimal Pilot(decimal megaJoulesPerDay)
        {
            return megaJoulesPerDay * 365 / 1000;
        }

        /// <summary>Heating energy source codes: "1" electricity, "2" natural gas, "3" oil, "4" propane, "5" to "8" wood.</summary>
        private static Fuel HeatingFuel(string code)
        {
            switch (code)
            {
                case "1": return Fuel.Electricity;
                case "2": return Fuel.NaturalGas;
                case "3": return Fuel.Oil;
                case "4": return Fuel.Propane;
                case "5": case "6": case "7": case "8": return Fuel.Wood;
                default: return Fuel.Electricity;
            }
        }

        /// <summary>Hot water energy source codes (<see cref="DhwEnergySources"/>): as heating up to "5", then "6" solar, "7" none, "8" to "10" wood.</summary>
        private static Fuel HotWaterFuel(string code)
        {
            switch (code)
            {
                case "1": return Fuel.Electricity;
                case "2": return Fuel.NaturalGas;
                case "3": return Fuel.Oil;
                case "4": return Fuel.Propane;
                case "5": case "8": case "9": case "10": return Fuel.Wood;
                default: return Fuel.None;
            }
        }
    }
}
