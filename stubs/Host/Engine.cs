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
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.Host
{
    public static class Engine
    {
        // Energy prices (Ontario, dollars): per kWh, m³ of gas, litre of oil, litre of propane, GJ of wood.
        private const decimal ElectricityPrice = 0.14m, NaturalGasPrice = 0.45m, OilPrice = 1.60m, PropanePrice = 0.90m, WoodPrice = 16m;

        // The upgrade category of the components that always belong to one.
        private static readonly Dictionary<Type, UpgradeCategories> CategoryOfKind = new Dictionary<Type, UpgradeCategories>
        {
            { typeof(Wall), UpgradeCategories.Walls }, { typeof(Window), UpgradeCategories.Windows }, { typeof(Door), UpgradeCategories.Doors },
            { typeof(Floor), UpgradeCategories.ExposedFloors }, { typeof(NaturalAirInfiltration), UpgradeCategories.AirTightness },
            { typeof(HotWater), UpgradeCategories.HotWater }, { typeof(Ventilation), UpgradeCategories.Ventilation }, { typeof(Generation), UpgradeCategories.Generation }
        };

        /// <summary>
        /// Fills house.AllResults with one result set per case the house's simulation settings ask
        /// for: the base house, the house with all its upgrades, and the house with each upgrade
        /// category alone (an upgrade replaces the house component that has its Id).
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
                results.Add(Calculate(WithUpgrades(house, null), ResultsType.AllUpgrades, " - all upgrades", " - toutes les améliorations"));
            }
            if (settings.EachUpgrade)
            {
                foreach (UpgradeCategories category in Enum.GetValues(typeof(UpgradeCategories)))
                {
                    if (upgrades.Any(u => Categories(house, u).Contains(category)))
                    {
                        var set = Calculate(WithUpgrades(house, category), ResultsType.EachUpgrade, " - upgrade: " + category, " - amélioration : " + category);
                        set.UpgradeCategory = category;
                        results.Add(set);
                    }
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

        /// <summary>
        /// A deep copy of the house in which the upgrades (all, or those of one category) replace
        /// the components with their Ids. A heating and cooling upgrade gives the Heating category
        /// its heating systems and the Cooling category its air conditioner and cooling season
        /// (a heat pump goes with both).
        /// </summary>
        private static HouseFile WithUpgrades(HouseFile house, UpgradeCategories? category)
        {
            var copy = new HouseFile();
            copy.Load(house);
            foreach (var upgrade in copy.EnergyUpgrades.Components.Where(u => category == null || Categories(copy, u).Contains(category.Value)).ToList())
            {
                BaseComponent original = copy.GetComponentById(upgrade.Id);
                var systems = upgrade as HeatingCooling;
                if (original == null)
                {
                    continue;
                }
                if (systems != null && category != null)
                {
                    var target = (HeatingCooling)original;
                    target.Type2.AirHeatPump = systems.Type2.AirHeatPump;
                    target.Type2.WaterHeatPump = systems.Type2.WaterHeatPump;
                    target.Type2.GroundHeatPump = systems.Type2.GroundHeatPump;
                    if (category == UpgradeCategories.Heating)
                    {
                        target.Type1 = systems.Type1;
                        target.SupplementaryHeating = systems.SupplementaryHeating;
                    }
                    else
                    {
                        target.Type2.AirConditioning = systems.Type2.AirConditioning;
                        target.CoolingSeason = systems.CoolingSeason;
                    }
                    continue;
                }
                var siblings = original.Parent == null ? copy.House.Components : original.Parent.Components;
                siblings[siblings.IndexOf(original)] = upgrade;
                upgrade.Parent = original.Parent;
            }
            return copy;
        }

        /// <summary>The upgrade categories an upgrade component belongs to (none for base loads, temperatures, ...).</summary>
        private static IEnumerable<UpgradeCategories> Categories(HouseFile house, BaseComponent upgrade)
        {
            var ceiling = upgrade as Ceiling;
            if (ceiling != null)
            {
                var flat = ceiling.Construction.Type == CeilingTypes.Cathedral || ceiling.Construction.Type == CeilingTypes.Flat;
                return new[] { flat ? UpgradeCategories.CeilingsCathedralFlat : UpgradeCategories.Ceilings };
            }
            if (upgrade is FloorHeader)
            {
                var original = house.GetComponentById(upgrade.Id);
                return new[] { original != null && original.Parent is Foundation ? UpgradeCategories.Foundation : UpgradeCategories.Walls };
            }
            if (upgrade is HeatingCooling)
            {
                return new[] { UpgradeCategories.Heating, UpgradeCategories.Cooling };
            }
            UpgradeCategories kind;
            return upgrade is Foundation ? new[] { UpgradeCategories.Foundation }
                : CategoryOfKind.TryGetValue(upgrade.GetType(), out kind) ? new[] { kind } : new UpgradeCategories[0];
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
            electricity.LightsAndAppliances = energy.LightsAndAppliancesGJ;
            electricity.Other = energy.OtherElectricGJ;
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
            consumption.NaturalGas.SpaceHeating = energy.Heating[(int)Fuel.NaturalGas];
            consumption.Oil.SpaceHeating = energy.Heating[(int)Fuel.Oil];
            consumption.Propane.SpaceHeating = energy.Heating[(int)Fuel.Propane];
            consumption.Wood.SpaceHeating = energy.Heating[(int)Fuel.Wood];
            consumption.SpaceHeating.Total = energy.Heating.Sum();
            consumption.HotWater.Total = energy.HotWater.Sum();
            consumption.Total = electricity.TotalInGigaJoules + consumption.NaturalGas.TotalInGigaJoules + consumption.Oil.TotalInGigaJoules
                + consumption.Propane.TotalInGigaJoules + consumption.Wood.TotalInGigaJoules;

            var cost = result.Annual.FuelCost;
            cost.Electricity = electricity.TotalInKiloWattHours * ElectricityPrice;
            cost.NaturalGas = consumption.NaturalGas.TotalInCubicMetres * NaturalGasPrice;
            cost.Oil = consumption.Oil.TotalInLitres * OilPrice;
            cost.Propane = consumption.Propane.TotalInLitres * PropanePrice;
            cost.Wood = consumption.Wood.TotalInGigaJoules * WoodPrice;
            cost.Total = cost.Electricity + cost.NaturalGas + cost.Oil + cost.Propane + cost.Wood;
            result.Annual.PrimaryHeatingSystem.HeatSupplied = energy.PrimaryHeatSuppliedGJ;
            result.Annual.PrimaryHeatingSystem.EnergyConsumption = energy.PrimaryConsumptionGJ;

            var loss = result.Annual.HeatLoss;
            loss.Total = model.MonthlyLossMJ.Sum() / 1000;
            loss.Ceiling = model.AnnualLossGJ(model.CeilingUA);
            loss.MainWalls = model.AnnualLossGJ(model.WallUA);
            loss.Windows = model.AnnualLossGJ(model.WindowUA);
            loss.Doors = model.AnnualLossGJ(model.DoorUA);
            loss.ExposedFloors = model.AnnualLossGJ(model.FloorUA);
            loss.Foundation = model.AnnualLossGJ(model.FoundationUA);
            loss.AirLeakageAndNaturalVentilation = model.AnnualLossGJ(model.AirUA);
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
}
