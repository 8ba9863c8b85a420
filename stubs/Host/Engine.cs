// Stand-in for the host program's simulation engine (not available here): a small degree-day
// heat-loss model. It fills AllResults of a house from that house's own components (envelope,
// air leakage, ventilation, heating, cooling, hot water, base loads, photovoltaics), so results
// differ when houses differ. It is no energy simulation: each figure is one short formula.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;

namespace ca.pelleria.gc.VELVARIX.Host
{
    public static class Engine
    {
        /// <summary>
        /// Fills house.AllResults with one result set per case the house's simulation settings ask
        /// for: the base house, the house with all its upgrades, and the house with each upgrade
        /// alone (an upgrade replaces the house component that has its Id).
        /// </summary>
        public static void Simulate(HouseFile house)
        {
            var settings = house.Application.SimulationSettings;
            var upgrades = house.EnergyUpgrades.Components;
            var results = new List<Results>();
            if (settings.Base)
            {
                results.Add(Calculate(house, ResultsType.Base, string.Empty, string.Empty));
            }
            if (settings.AllUpgrades && upgrades.Count > 0)
            {
                results.Add(Calculate(WithUpgrades(house, Enumerable.Range(0, upgrades.Count)), ResultsType.AllUpgrades,
                    " - all upgrades", " - toutes les améliorations"));
            }
            if (settings.EachUpgrade)
            {
                for (var i = 0; i < upgrades.Count; i++)
                {
                    var name = string.IsNullOrEmpty(upgrades[i].Label) ? upgrades[i].GetType().Name : upgrades[i].Label;
                    results.Add(Calculate(WithUpgrades(house, new[] { i }), ResultsType.EachUpgrade,
                        " - upgrade: " + name, " - amélioration : " + name));
                }
            }
            house.AllResults = results;
        }

        /// <summary>One line of the key results, for headless runs.</summary>
        public static string Describe(Results result)
        {
            return string.Format(CultureInfo.InvariantCulture,
                "total {0:0.00} GJ, space heating {1:0.00} GJ, heat loss {2:0.00} GJ, PV {3:0.00} GJ, design heat loss {4:0} W  [{5}]",
                result.Annual.Consumption.Total, result.Annual.Consumption.SpaceHeating.Total, result.Annual.HeatLoss.Total,
                result.Monthly.Load.PhotoVoltaicAvailable.Annual, result.Other.DesignHeatLossRate, result.Labels.English);
        }

        /// <summary>A deep copy of the house in which the upgrades at these indexes replace the components with their Ids.</summary>
        private static HouseFile WithUpgrades(HouseFile house, IEnumerable<int> upgradeIndexes)
        {
            var copy = new HouseFile();
            copy.Load(house);
            foreach (var index in upgradeIndexes)
            {
                BaseComponent upgrade = copy.EnergyUpgrades.Components[index];
                BaseComponent original = copy.GetComponentById(upgrade.Id);
                if (original == null)
                {
                    continue;
                }
                var siblings = original.Parent == null ? copy.House.Components : original.Parent.Components;
                siblings[siblings.IndexOf(original)] = upgrade;
                upgrade.Parent = original.Parent;
            }
            return copy;
        }

        private static Results Calculate(HouseFile house, ResultsType type, string englishSuffix, string frenchSuffix)
        {
            var result = new Results
            {
                HouseCode = house.House.Code,
                Type = type,
                Labels = new Labels { English = house.House.Labels.English + englishSuffix, French = house.House.Labels.French + frenchSuffix }
            };
            var model = new HouseModel(house);
            var energy = new EnergyUse(house, model);
            Fill(result, model, energy);
            return result;
        }

        /// <summary>Copies the model's figures into the result set, in the units its comments give.</summary>
        private static void Fill(Results result, HouseModel model, EnergyUse energy)
        {
            var consumption = result.Annual.Consumption;
            var electricity = consumption.Electrical;
            electricity.Baseload = energy.BaseloadGJ;
            electricity.SpaceHeating = energy.Heating[(int)Fuel.Electricity];
            electricity.SpaceCooling = energy.CoolingGJ;
            electricity.Ventilation = energy.VentilationGJ;
            electricity.HotWater.Dhw = energy.HotWater[(int)Fuel.Electricity];
            // The house buys the electricity its end uses need less the PV it uses itself.
            electricity.TotalInGigaJoules = energy.ElectricityGJ - energy.PhotovoltaicUtilized.Annual;
            electricity.TotalInKiloWattHours = Conversions.GigaJoulesToKiloWattHours(electricity.TotalInGigaJoules);
            consumption.NaturalGas.TotalInGigaJoules = energy.FuelGJ(Fuel.NaturalGas);
            consumption.NaturalGas.TotalInCubicMetres = (decimal)Conversions.GigaJoulesToCubicMetersOfNaturalGas((double)consumption.NaturalGas.TotalInGigaJoules);
            consumption.Oil.TotalInGigaJoules = energy.FuelGJ(Fuel.Oil);
            consumption.Oil.TotalInLitres = (decimal)Conversions.GigaJoulesToLitresOfOil((double)consumption.Oil.TotalInGigaJoules);
            consumption.Propane.TotalInGigaJoules = energy.FuelGJ(Fuel.Propane);
            consumption.Propane.TotalInLitres = (decimal)Conversions.GigaJoulesToLitresOfPropane((double)consumption.Propane.TotalInGigaJoules);
            consumption.Wood.TotalInGigaJoules = energy.FuelGJ(Fuel.Wood);
            consumption.SpaceHeating.Total = energy.Heating.Sum();
            consumption.HotWater.Total = energy.HotWater.Sum();
            consumption.Total = electricity.TotalInGigaJoules + consumption.NaturalGas.TotalInGigaJoules + consumption.Oil.TotalInGigaJoules
                + consumption.Propane.TotalInGigaJoules + consumption.Wood.TotalInGigaJoules;

            result.Annual.HeatLoss.Total = model.MonthlyLossMJ.Sum() / 1000;
            result.Annual.Load.AuxiliaryEnergy = model.MonthlyLoadMJ.Sum();
            result.Annual.UtilizedSolarGains = model.UtilizedSolarMJ / 1000;

            result.Monthly.Load.PhotoVoltaicAvailable = energy.PhotovoltaicAvailable;
            result.Monthly.Load.PhotoVoltaicUtilized = energy.PhotovoltaicUtilized;
            result.Monthly.SolarHotWaterEnergyContribution = energy.SolarHotWater;
            for (var m = 0; m < 12; m++)
            {
                // Stack-driven leakage grows with the indoor-outdoor difference: the month's
                // factor runs from 0.5 (no heating degree days) and averages 1 over the year.
                result.Monthly.AirChangeRate.Natural[m] = model.NaturalAch * (0.5m + 6 * Climate.HeatingShare[m]);
                result.Monthly.AirChangeRate.Total[m] = result.Monthly.AirChangeRate.Natural[m] + model.MechanicalAch;
            }

            var gross = result.Other.GrossArea;
            gross.MainFloors.MainWalls = model.MainWallsGrossArea;
            gross.Basement.FloorHeader = model.BasementHeaderArea;
            gross.Crawlspace.FloorHeader = model.CrawlspaceHeaderArea;
            gross.BuildingSurfaceArea = model.BuildingSurfaceArea;
            result.Other.DesignHeatLossRate = model.DesignHeatLossW;
            result.Other.DesignCoolLossRate = model.DesignHeatGainW;
        }
    }

    internal enum Fuel
    {
        Electricity,
        NaturalGas,
        Oil,
        Propane,
        Wood,
        None
    }

    /// <summary>Climate figures derived from the heating degree days (°C·day below 18 °C) of the weather station.</summary>
    internal static class Climate
    {
        /// <summary>Share of the annual heating degree days in each month, January to December (an Ontario pattern).</summary>
        public static readonly decimal[] HeatingShare = { 0.18m, 0.16m, 0.14m, 0.085m, 0.04m, 0.01m, 0m, 0.005m, 0.025m, 0.07m, 0.115m, 0.17m };

        /// <summary>Share of the annual cooling degree days in each month.</summary>
        public static readonly decimal[] CoolingShare = { 0m, 0m, 0m, 0m, 0.05m, 0.2m, 0.4m, 0.3m, 0.05m, 0m, 0m, 0m };

        /// <summary>Share of the annual solar energy in each month (for PV and solar hot water).</summary>
        public static readonly decimal[] SolarShare = { 0.04m, 0.06m, 0.09m, 0.1m, 0.12m, 0.12m, 0.13m, 0.11m, 0.09m, 0.07m, 0.04m, 0.03m };

        /// <summary>Heating design temperature, °C: about -19 °C at 3500 and -28 °C at 5000 degree days.</summary>
        public static decimal HeatingDesign(decimal hdd)
        {
            return 2 - 0.006m * hdd;
        }

        /// <summary>Cooling design temperature, °C: about 30.5 °C at 3500 and 28 °C at 6000 degree days.</summary>
        public static decimal CoolingDesign(decimal hdd)
        {
            return 34 - 0.001m * hdd;
        }

        /// <summary>Cooling degree days above 18 °C: colder places have fewer (350 at 3500 HDD, 120 at 5800 HDD).</summary>
        public static decimal CoolingDegreeDays(decimal hdd)
        {
            return Math.Max(0, 700 - 0.1m * hdd);
        }
    }
}
