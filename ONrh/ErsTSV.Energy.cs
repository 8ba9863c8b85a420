using System;
using System.Collections.Generic;

using ca.pelleria.gc.VELVARIX.AlraZo;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using static ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Energy, heat loss, cost and rating fields. EGH is the rated (as-is) house, UGR the same house
    /// with all its upgrades (the as-is figure when there is no upgrade run), ERS and Ref the
    /// reference house. Heat losses and end-use energy are in MJ, the results in GJ.
    /// </summary>
    public partial class ErsTSV
    {
        #region Energy by source and ratings

        /// <summary>
        /// Consumption by energy source of the as-is house, in the units each source is bought in,
        /// with its rating, energy intensity, greenhouse gas emissions and renewable production.
        /// </summary>
        private void EnergyConsumptionFuel()
        {
            SourcesOfEnergy SOE;
            GetEnergyConsumptionFuel(HotWaterBaseList, socResultBase, out SOE, socHouse);
            ErsRes.Tsv.EGHFconElec.Value = Math.Round(SOE.Electricity.EquivalentUnits, 1);
            ErsRes.Tsv.EGHFconNGas.Value = Math.Round(SOE.NaturalGas.EquivalentUnits, 1);
            ErsRes.Tsv.EGHFconOil.Value = Math.Round(SOE.Oil.EquivalentUnits, 1);
            ErsRes.Tsv.EGHFconProp.Value = Math.Round(SOE.Propane.EquivalentUnits, 1);
            ErsRes.Tsv.EGHFconWood.Value = Math.Round(SOE.Wood.EquivalentUnits, 3);
            ErsRes.Tsv.EGHFconWoodGJ.Value = Math.Round(SOE.Wood.MegaJoules / 1000, 2);
            ErsRes.Tsv.EGHFconTotal.Value = Math.Round(SOE.TotalEnergyConsumptionMJ, 1);
            ErsRes.Tsv.ERSRating.Value = Math.Round(SOE.Rating, 0);
            ErsRes.Tsv.ERSEnergyIntensity.Value = Math.Round(SOE.EnergyIntensity, 2);
            ErsRes.Tsv.ERSGHG.Value = Math.Round(SOE.GHG, 2);
            ErsRes.Tsv.ERSRenewableElec.Value = Math.Round(SOE.RenewableElectricity.MegaJoules, 1);
            ErsRes.Tsv.ERSRenewableSolar.Value = Math.Round(SOE.SolarWaterHeating.MegaJoules, 1);
            ErsRes.Tsv.ERSRenewableProd.Value = Math.Round(SOE.RenewableProduction.MegaJoules, 1);
        }

        /// <summary>
        /// The same figures for the house with all its upgrades; the as-is house stands in when there
        /// is no upgrade run.
        /// </summary>
        private void UGREnergyConsumptionFuel()
        {
            SourcesOfEnergy SOE;
            if (socResultUpgrade.HouseCode != null)
            {
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultUpgrade, out SOE, socUpgradeHouse);
            }
            else
            {
                GetEnergyConsumptionFuel(HotWaterBaseList, socResultBase, out SOE, socHouse);
            }
            ErsRes.Tsv.UGRFconElec.Value = Math.Round(SOE.Electricity.EquivalentUnits, 1);
            ErsRes.Tsv.UGRFconNGas.Value = Math.Round(SOE.NaturalGas.EquivalentUnits, 1);
            ErsRes.Tsv.UGRFconOil.Value = Math.Round(SOE.Oil.EquivalentUnits, 1);
            ErsRes.Tsv.UGRFconProp.Value = Math.Round(SOE.Propane.EquivalentUnits, 1);
            ErsRes.Tsv.UGRFconWood.Value = Math.Round(SOE.Wood.EquivalentUnits, 3);
            ErsRes.Tsv.UGRFconTotal.Value = Math.Round(SOE.TotalEnergyConsumptionMJ, 1);
            ErsRes.Tsv.UGRERSRating.Value = Math.Round(SOE.Rating, 0);
            ErsRes.Tsv.UGRERSEnergyIntensity.Value = Math.Round(SOE.EnergyIntensity, 2);
            ErsRes.Tsv.UGRERSGHG.Value = Math.Round(SOE.GHG, 2);
            ErsRes.Ers.UGRERSRenewableElec.Value = Math.Round(SOE.RenewableElectricity.MegaJoules, 1);
            ErsRes.Ers.UGRERSRenewableSolar.Value = Math.Round(SOE.SolarWaterHeating.MegaJoules, 1);
            ErsRes.Ers.UGRERSRenewableProd.Value = Math.Round(SOE.RenewableProduction.MegaJoules, 1);
        }

        /// <summary>
        /// Breaks a result set down by energy source. The results hold the energy bought; the gross
        /// consumption adds what the house drew from its photovoltaic system and the heat of its solar
        /// hot water system, counted as fuel of the secondary system that backs the solar one up. The
        /// rating (GJ/year) is the gross consumption less all renewable production (photovoltaic,
        /// the wind credit entered in the house, solar hot water), never below 0. The hot water
        /// systems are those of hotWaterList, or the house's own when the list is empty (an upgrade
        /// list without a hot water upgrade).
        /// </summary>
        private void GetEnergyConsumptionFuel(List<HotWater> hotWaterList, Results results, out SourcesOfEnergy SOE, HouseFile house)
        {
            SOE = new SourcesOfEnergy();
            AnnualConsumption consumption = results.Annual.Consumption;
            List<HotWater> hotWaters = hotWaterList.Count > 0 ? hotWaterList : house.GetComponentsByType<HotWater>();

            // Renewable energy, GJ.
            decimal photovoltaicAvailable = results.Monthly.Load.PhotoVoltaicAvailable.Annual;
            decimal photovoltaicUtilized = results.Monthly.Load.PhotoVoltaicUtilized.Annual;
            decimal wind = KiloWattHoursToGigaJoules(getWindCredit(house.GetComponentsByType<Generation>()));
            decimal solarHotWater = results.Monthly.SolarHotWaterEnergyContribution.Annual;

            // Gross consumption by source, GJ (wood also in tonnes).
            decimal electricity = consumption.Electrical.TotalInGigaJoules + photovoltaicUtilized;
            decimal naturalGas = consumption.NaturalGas.TotalInGigaJoules;
            decimal oil = consumption.Oil.TotalInGigaJoules;
            decimal propane = consumption.Propane.TotalInGigaJoules;
            decimal wood = consumption.Wood.TotalInGigaJoules;
            decimal woodBurnt = GetWoodTonnage(hotWaters, results, house);
            decimal woodTonnes = woodBurnt;
            string solarBackupSource = hotWaters.Count > 0 && hotWaters[0].Secondary != null ? hotWaters[0].Secondary.EnergySource.Code : null;
            switch (solarBackupSource)
            {
                case "1":
                    electricity += solarHotWater;
                    break;
                case "2":
                    naturalGas += solarHotWater;
                    break;
                case "3":
                    oil += solarHotWater;
                    break;
                case "4":
                    propane += solarHotWater;
                    break;
                case "5":
                case "8":
                case "9":
                case "10":
                    wood += solarHotWater;
                    woodTonnes += (decimal)GigaJoulesToTonneOfWood((double)solarHotWater, Convert.ToInt16(solarBackupSource));
                    break;
            }

            SOE.Electricity.EquivalentUnits = GigaJoulesToKiloWattHours(electricity);
            SOE.Electricity.MegaJoules = GigaJoulesToMegaJoules(electricity);
            SOE.NaturalGas.EquivalentUnits = (decimal)GigaJoulesToCubicMetersOfNaturalGas((double)naturalGas);
            SOE.NaturalGas.MegaJoules = GigaJoulesToMegaJoules(naturalGas);
            SOE.Oil.EquivalentUnits = (decimal)GigaJoulesToLitresOfOil((double)oil);
            SOE.Oil.MegaJoules = GigaJoulesToMegaJoules(oil);
            SOE.Propane.EquivalentUnits = (decimal)GigaJoulesToLitresOfPropane((double)propane);
            SOE.Propane.MegaJoules = GigaJoulesToMegaJoules(propane);
            SOE.Wood.EquivalentUnits = woodTonnes;
            SOE.Wood.MegaJoules = GigaJoulesToMegaJoules(wood);

            SOE.PhotoVoltaicAvailable.EquivalentUnits = GigaJoulesToKiloWattHours(photovoltaicAvailable);
            SOE.PhotoVoltaicAvailable.MegaJoules = GigaJoulesToMegaJoules(photovoltaicAvailable);
            SOE.PhotoVoltaicUtilized.EquivalentUnits = GigaJoulesToKiloWattHours(photovoltaicUtilized);
            SOE.PhotoVoltaicUtilized.MegaJoules = GigaJoulesToMegaJoules(photovoltaicUtilized);
            SOE.Wind.EquivalentUnits = GigaJoulesToKiloWattHours(wind);
            SOE.Wind.MegaJoules = GigaJoulesToMegaJoules(wind);
            SOE.SolarWaterHeating.MegaJoules = GigaJoulesToMegaJoules(solarHotWater);
            SOE.RenewableElectricity.EquivalentUnits = GigaJoulesToKiloWattHours(photovoltaicAvailable + wind);
            SOE.RenewableElectricity.MegaJoules = GigaJoulesToMegaJoules(photovoltaicAvailable + wind);
            SOE.RenewableProduction.MegaJoules = SOE.RenewableElectricity.MegaJoules + SOE.SolarWaterHeating.MegaJoules;

            decimal grossConsumption = consumption.Total + photovoltaicUtilized + solarHotWater;
            SOE.TotalEnergyConsumptionMJ = GigaJoulesToMegaJoules(grossConsumption);
            SOE.Rating = Math.Max(0, grossConsumption - photovoltaicAvailable - wind - solarHotWater);
            decimal floorArea = house.House.Specifications.HeatedFloorArea.AboveGrade + house.House.Specifications.HeatedFloorArea.BelowGrade;
            SOE.EnergyIntensity = floorArea > 0 ? SOE.Rating / floorArea : 0;

            // Emissions of the energy bought, tonnes CO2e per year.
            GreenHouseGas greenHouseGas = new GreenHouseGas();
            ProvinceOrTerritory province = ProvinceOrTerritory.GetByName(house.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory);
            string provinceCode = province == null ? null : province.Code;
            SOE.GHG = GigaJoulesToKiloWattHours(consumption.Electrical.TotalInGigaJoules) * greenHouseGas.GetGHGFactorElectricity(provinceCode)
                + (decimal)GigaJoulesToCubicMetersOfNaturalGas((double)consumption.NaturalGas.TotalInGigaJoules) * greenHouseGas.GetGHGFactorNaturalGas(provinceCode)
                + (decimal)GigaJoulesToLitresOfOil((double)consumption.Oil.TotalInGigaJoules) * greenHouseGas.GetGHGFactorOilPropaneWood("oil")
                + (decimal)GigaJoulesToLitresOfPropane((double)consumption.Propane.TotalInGigaJoules) * greenHouseGas.GetGHGFactorOilPropaneWood("propane")
                + woodBurnt * 1000 * greenHouseGas.GetGHGFactorOilPropaneWood("wood");
        }

        /// <summary>
        /// Tonnes of wood burnt in the year: the space heating share at the wood of the house's
        /// heating system, the rest (hot water) at the wood of its hot water system.
        /// </summary>
        private decimal GetWoodTonnage(List<HotWater> hotWaterList, Results results, HouseFile house)
        {
            WoodConsumption wood = results.Annual.Consumption.Wood;
            // Mixed wood when no hot water system says which wood it burns.
            short hotWaterWood = 5;
            foreach (HotWater hotWater in hotWaterList)
            {
                if (hotWater.Primary.HasWoodEnergySource)
                {
                    hotWaterWood = Convert.ToInt16(hotWater.Primary.EnergySource.Code);
                    break;
                }
                if (hotWater.Secondary != null && hotWater.Secondary.HasWoodEnergySource)
                {
                    hotWaterWood = Convert.ToInt16(hotWater.Secondary.EnergySource.Code);
                    break;
                }
            }
            double tonnes = GigaJoulesToTonneOfWood((double)wood.SpaceHeating, GetSpaceHeatingWood(house))
                + GigaJoulesToTonneOfWood((double)(wood.TotalInGigaJoules - wood.SpaceHeating), hotWaterWood);
            return (decimal)tonnes;
        }

        /// <summary>
        /// The wood the house heats with, as a hot water energy source code (the codes
        /// GigaJoulesToTonneOfWood reads): the first wood-burning main or supplementary heater,
        /// mixed wood when none says.
        /// </summary>
        private short GetSpaceHeatingWood(HouseFile house)
        {
            foreach (HeatingCooling heatingCooling in house.GetComponentsByType<HeatingCooling>())
            {
                List<string> sources = new List<string>();
                Type1Heater heater = (Type1Heater)heatingCooling.Type1.Furnace ?? (Type1Heater)heatingCooling.Type1.Boiler ?? heatingCooling.Type1.ComboHeatDhw;
                if (heater != null)
                {
                    sources.Add(heater.Equipment.EnergySource.Code);
                }
                foreach (var supplementary in heatingCooling.SupplementaryHeating)
                {
                    sources.Add(supplementary.Equipment.EnergySource.Code);
                }
                foreach (string source in sources)
                {
                    // Heating codes: 5 mixed wood, 6 hardwood, 7 softwood, 8 wood pellets; hot
                    // water codes: 5, 8, 9 and 10.
                    switch (source)
                    {
                        case "5":
                            return 5;
                        case "6":
                            return 8;
                        case "7":
                            return 9;
                        case "8":
                            return 10;
                    }
                }
            }
            return 5;
        }

        /// <summary>Rating (GJ/year, whole) of the house with household operating conditions; "" when they are not applied.</summary>
        private string HOCERSRating()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterBaseList, hocResultBase, out SOE, socHouse);
                return getRating(SOE.Rating);
            }
            return "";
        }

        /// <summary>
        /// The same with all the upgrades; the as-is household rating when there is no upgrade run.
        /// </summary>
        private string HOCUGRERSRating()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null)
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultUpgrade, out SOE, socUpgradeHouse ?? socHouse);
                return getRating(SOE.Rating);
            }
            return HOCERSRating();
        }

        /// <summary>Rating (GJ/year, whole) of the ERS reference house.</summary>
        private decimal ERSRefHouseRating()
        {
            SourcesOfEnergy SOE;
            GetEnergyConsumptionFuel(HotWaterReferenceList, refResultBase, out SOE, Reference);
            return Math.Round(SOE.Rating, 0);
        }

        /// <summary>
        /// Rating of one upgrade category. The results are in GJ whatever units the user sees, so
        /// the conversion factor is 1.
        /// </summary>
        private string getRatingByCategory(Results categoryResults)
        {
            return getRatingByCategory(categoryResults, 1);
        }

        #endregion

        #region Fuel costs

        // Annual cost of each fuel in dollars, from a result set.
        private decimal EGHFcostElec(Results results)
        {
            return Math.Round(results.Annual.FuelCost.Electricity, 2);
        }

        private decimal EGHFcostNGas(Results results)
        {
            return Math.Round(results.Annual.FuelCost.NaturalGas, 2);
        }

        private decimal EGHFcostOil(Results results)
        {
            return Math.Round(results.Annual.FuelCost.Oil, 2);
        }

        private decimal EGHFcostProp(Results results)
        {
            return Math.Round(results.Annual.FuelCost.Propane, 2);
        }

        private decimal EGHFcostWood(Results results)
        {
            return Math.Round(results.Annual.FuelCost.Wood, 2);
        }

        private decimal EGHFcostTotal(Results results)
        {
            return Math.Round(results.Annual.FuelCost.Total, 2);
        }

        #endregion

        #region Heat loss

        /// <summary>The all-upgrades results, or the as-is results when there is no upgrade run.</summary>
        private Results UpgradeResults()
        {
            return socResultUpgrade.HouseCode != null ? socResultUpgrade : socResultBase;
        }

        // Annual heat loss of one part of the envelope (or by air leakage), MJ.
        private decimal AirHeatLoss(Results results)
        {
            return ToMegaJoules(results.Annual.HeatLoss.AirLeakageAndNaturalVentilation);
        }

        private decimal FoundationHeatLoss(Results results)
        {
            return ToMegaJoules(results.Annual.HeatLoss.Foundation);
        }

        private decimal CeilingHeatLoss(Results results)
        {
            return ToMegaJoules(results.Annual.HeatLoss.Ceiling);
        }

        private decimal WallsHeatLoss(Results results)
        {
            return ToMegaJoules(results.Annual.HeatLoss.MainWalls);
        }

        private decimal WindowHeatLoss(Results results)
        {
            return ToMegaJoules(results.Annual.HeatLoss.Windows);
        }

        private decimal DoorHeatLoss(Results results)
        {
            return ToMegaJoules(results.Annual.HeatLoss.Doors);
        }

        private decimal WindowDoorHeatLoss(Results results)
        {
            return ToMegaJoules(results.Annual.HeatLoss.Windows + results.Annual.HeatLoss.Doors);
        }

        private decimal ExposedFloorHeatLoss(Results results)
        {
            return ToMegaJoules(results.Annual.HeatLoss.ExposedFloors);
        }

        private decimal EGHHLAir()
        {
            return AirHeatLoss(socResultBase);
        }

        private decimal EGHHLFound()
        {
            return FoundationHeatLoss(socResultBase);
        }

        private decimal EGHHLCeiling()
        {
            return CeilingHeatLoss(socResultBase);
        }

        private decimal EGHHLWalls()
        {
            return WallsHeatLoss(socResultBase);
        }

        private decimal EGHHLWinDoor()
        {
            return WindowDoorHeatLoss(socResultBase);
        }

        private decimal EGHHLExposedFlr()
        {
            return ExposedFloorHeatLoss(socResultBase);
        }

        private decimal ERSHLWindow()
        {
            return WindowHeatLoss(socResultBase);
        }

        private decimal ERSHLDoor()
        {
            return DoorHeatLoss(socResultBase);
        }

        private decimal UGRHLAir()
        {
            return AirHeatLoss(UpgradeResults());
        }

        private decimal UGRHLFound()
        {
            return FoundationHeatLoss(UpgradeResults());
        }

        private decimal UGRHLCeiling()
        {
            return CeilingHeatLoss(UpgradeResults());
        }

        private decimal UGRHLWalls()
        {
            return WallsHeatLoss(UpgradeResults());
        }

        private decimal UGRHLWinDoor()
        {
            return WindowDoorHeatLoss(UpgradeResults());
        }

        private decimal UGRHLExposedFlr()
        {
            return ExposedFloorHeatLoss(UpgradeResults());
        }

        private decimal UGRERSHLWindow()
        {
            return WindowHeatLoss(UpgradeResults());
        }

        private decimal UGRERSHLDoor()
        {
            return DoorHeatLoss(UpgradeResults());
        }

        /// <summary>Heat loss rate (W) at the heating design temperature.</summary>
        private decimal EGHDesHtLoss()
        {
            return Math.Round(socResultBase.Other.DesignHeatLossRate, 1);
        }

        private decimal UGRDesHtLoss()
        {
            return Math.Round(UpgradeResults().Other.DesignHeatLossRate, 1);
        }

        /// <summary>Area-weighted RSI of the exposed floors of the as-is house.</summary>
        private decimal EGHInExposedFlr()
        {
            return GetExposedFloorInsulation(socHouse.GetComponentsByType<Floor>());
        }

        /// <summary>The same for the upgraded house (the as-is floors without upgrades).</summary>
        private decimal UGRInExposedFlr()
        {
            return GetExposedFloorInsulation((socUpgradeHouse ?? socHouse).GetComponentsByType<Floor>());
        }

        /// <summary>
        /// Total area over the summed area/RSI of the floors, rounded to 2 places: 30 m² at RSI 5 and
        /// 10 m² at RSI 2.5 give 40 / (6 + 4) = 4.00. 0 without floors; a floor without an RSI logs
        /// an error and gives 0, as for the walls.
        /// </summary>
        private decimal GetExposedFloorInsulation(List<Floor> floors)
        {
            decimal totalArea = 0;
            decimal totalConductance = 0;
            foreach (Floor floor in floors)
            {
                if (floor.Construction.Type.RValue == 0)
                {
                    HouseFile.Errors.Add(new HouseFileError(Resources.ErrorMessages.InvalidRValue, Resources.ErrorMessages.InvalidRValue));
                    return decimal.Zero;
                }
                totalArea += floor.Measurements.Area;
                totalConductance += floor.Measurements.Area / floor.Construction.Type.RValue;
            }
            return totalConductance == 0 ? decimal.Zero : Math.Round(totalArea / totalConductance, 2);
        }

        #endregion

        #region Energy by end use

        /// <summary>GJ of the results as MJ, rounded to 0.1.</summary>
        private static decimal ToMegaJoules(decimal gigaJoules)
        {
            return Math.Round(GigaJoulesToMegaJoules(gigaJoules), 1);
        }

        // Annual energy of one end use, MJ.
        private decimal SpaceHeatingMJ(Results results)
        {
            return ToMegaJoules(results.Annual.Consumption.SpaceHeating.Total);
        }

        private decimal SpaceCoolingMJ(Results results)
        {
            return ToMegaJoules(results.Annual.Consumption.Electrical.SpaceCooling);
        }

        private decimal WaterHeatingMJ(Results results)
        {
            return ToMegaJoules(results.Annual.Consumption.HotWater.Total);
        }

        private decimal VentilationMJ(Results results)
        {
            return ToMegaJoules(results.Annual.Consumption.Electrical.Ventilation);
        }

        private decimal LightsAppliancesMJ(Results results)
        {
            return ToMegaJoules(results.Annual.Consumption.Electrical.LightsAndAppliances);
        }

        private decimal OtherElectricalMJ(Results results)
        {
            return ToMegaJoules(results.Annual.Consumption.Electrical.Other);
        }

        private decimal EGHSpaceEnergy()
        {
            return SpaceHeatingMJ(socResultBase);
        }

        private decimal ERSSpaceCoolEnergy()
        {
            return SpaceCoolingMJ(socResultBase);
        }

        private decimal ERSWaterHeatingEnergy()
        {
            return WaterHeatingMJ(socResultBase);
        }

        private decimal ERSVentilationEnergy()
        {
            return VentilationMJ(socResultBase);
        }

        private decimal ERSLightApplianceEnergy()
        {
            return LightsAppliancesMJ(socResultBase);
        }

        private decimal ERSOtherElecEnergy()
        {
            return OtherElectricalMJ(socResultBase);
        }

        private decimal UGRSpaceEnergy()
        {
            return SpaceHeatingMJ(UpgradeResults());
        }

        private decimal UGRERSSpaceCoolEnergy()
        {
            return SpaceCoolingMJ(UpgradeResults());
        }

        private decimal UGRERSWaterHeatingEnergy()
        {
            return WaterHeatingMJ(UpgradeResults());
        }

        private decimal UGRERSVentilationEnergy()
        {
            return VentilationMJ(UpgradeResults());
        }

        private decimal UGRERSLightApplianceEnergy()
        {
            return LightsAppliancesMJ(UpgradeResults());
        }

        private decimal UGRERSOtherElecEnergy()
        {
            return OtherElectricalMJ(UpgradeResults());
        }

        #endregion

        #region Space heating system

        /// <summary>Energy (MJ) the main heating system consumed in the year.</summary>
        private decimal EGHFurnaceAEC()
        {
            return ToMegaJoules(socResultBase.Annual.PrimaryHeatingSystem.EnergyConsumption);
        }

        private decimal UGRFurnaceAEC()
        {
            return ToMegaJoules(UpgradeResults().Annual.PrimaryHeatingSystem.EnergyConsumption);
        }

        /// <summary>Seasonal efficiency (%) of the main heating system: heat supplied over energy consumed.</summary>
        private decimal EGHFurSeasEff()
        {
            return GetSeasonalEfficiency(socResultBase);
        }

        private decimal UGRFurSeasEff()
        {
            return GetSeasonalEfficiency(UpgradeResults());
        }

        /// <summary>
        /// Example: 81 GJ supplied for 90 GJ consumed gives 90.0. A system that consumed nothing
        /// gives 0.
        /// </summary>
        private decimal GetSeasonalEfficiency(Results results)
        {
            HeatingSystemPerformance system = results.Annual.PrimaryHeatingSystem;
            return system.EnergyConsumption == 0 ? 0 : Math.Round(system.HeatSupplied / system.EnergyConsumption * 100, 1);
        }

        // Space heating consumption of each fuel, in the unit it is bought in: kWh of electricity,
        // m³ of natural gas, litres of oil and propane, tonnes of wood.
        private decimal EGHHEATFconsE()
        {
            return GetHeatingElectricity(socResultBase);
        }

        private decimal EGHHEATFconsG()
        {
            return GetHeatingNaturalGas(socResultBase);
        }

        private decimal EGHHEATFconsO()
        {
            return GetHeatingOil(socResultBase);
        }

        private decimal EGHHEATFconsP()
        {
            return GetHeatingPropane(socResultBase);
        }

        private decimal EGHHEATFconsW()
        {
            return GetHeatingWood(socResultBase, socHouse);
        }

        private decimal UGRHEATFconsE()
        {
            return GetHeatingElectricity(UpgradeResults());
        }

        private decimal UGRHEATFconsG()
        {
            return GetHeatingNaturalGas(UpgradeResults());
        }

        private decimal UGRHEATFconsO()
        {
            return GetHeatingOil(UpgradeResults());
        }

        private decimal UGRHEATFconsP()
        {
            return GetHeatingPropane(UpgradeResults());
        }

        private decimal UGRHEATFconsW()
        {
            return GetHeatingWood(UpgradeResults(), socResultUpgrade.HouseCode != null && socUpgradeHouse != null ? socUpgradeHouse : socHouse);
        }

        private decimal GetHeatingElectricity(Results results)
        {
            return Math.Round(GigaJoulesToKiloWattHours(results.Annual.Consumption.Electrical.SpaceHeating), 1);
        }

        private decimal GetHeatingNaturalGas(Results results)
        {
            return Math.Round((decimal)GigaJoulesToCubicMetersOfNaturalGas((double)results.Annual.Consumption.NaturalGas.SpaceHeating), 1);
        }

        private decimal GetHeatingOil(Results results)
        {
            return Math.Round((decimal)GigaJoulesToLitresOfOil((double)results.Annual.Consumption.Oil.SpaceHeating), 1);
        }

        private decimal GetHeatingPropane(Results results)
        {
            return Math.Round((decimal)GigaJoulesToLitresOfPropane((double)results.Annual.Consumption.Propane.SpaceHeating), 1);
        }

        private decimal GetHeatingWood(Results results, HouseFile house)
        {
            return Math.Round((decimal)GigaJoulesToTonneOfWood((double)results.Annual.Consumption.Wood.SpaceHeating, GetSpaceHeatingWood(house)), 3);
        }

        #endregion

        #region Air quality

        /// <summary>Natural air change rate (ACH) and total air flow (L/s) of the critical month of the as-is house.</summary>
        private void AirQualityFields()
        {
            AirQuality AQ;
            GetAirQuality(NaturalAirInfiltrationBaseList[0].Specifications.House.Volume, socHouse.ProgramInformation.Weather.HeatingDegreeDay, socResultBase, out AQ);
            ErsRes.Tsv.EGHCritNatACH.Value = Math.Round(AQ.criticalMonthNatural, 3);
            ErsRes.Tsv.Qtot.Value = Math.Round(AQ.Qtot, 2);
        }

        /// <summary>
        /// The same for the upgraded house; its total air flow goes in upgradeCriticalMonthTotal,
        /// which the upgrade tab shows beside the as-is Qtot.
        /// </summary>
        private void UGRAirQualityFields()
        {
            List<NaturalAirInfiltration> infiltration = NaturalAirInfiltrationUpgradeList.Count > 0 ? NaturalAirInfiltrationUpgradeList : NaturalAirInfiltrationBaseList;
            AirQuality AQ;
            GetAirQuality(infiltration[0].Specifications.House.Volume, socHouse.ProgramInformation.Weather.HeatingDegreeDay, UpgradeResults(), out AQ);
            ErsRes.Tsv.UGRCritNatACH.Value = Math.Round(AQ.criticalMonthNatural, 3);
            ErsRes.Tsv.upgradeCriticalMonthTotal = Math.Round(AQ.Qtot, 2);
        }

        #endregion
    }
}
