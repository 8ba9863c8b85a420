/*
 * Applies Ontario-specific domestic hot water upgrades to a house file, taking equipment data and
 * the foundation, storey and occupancy facts that steer each choice from a comparison house.
 * setDomesticHotWaterSystems is the entry point: it pairs each hot-water system of the changed
 * house with a comparison system and passes each pair to setNonSolarDHWSystemsOntario. That method
 * copies or looks up tank and energy-factor settings according to the table chosen by
 * HeatingSystemsOntario.getWhichTable, then adds drain water heat recovery when the comparison
 * house counts as multi-storey. The foundation predicates feed that multi-storey test and the
 * connected-unit count for whole multi-unit buildings.
 */
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using H2kResources = ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using FoundationComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using BaseLoadsComponents = ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;




namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Static helpers only; no state is kept between calls, and every method reads or writes the
    /// house files passed in.
    /// </summary>
    class DomesticHotWaterOntario
    {

        /// <summary>
        /// Both houses must hold at least one HotWater component, since the first one is read by
        /// index; the changed house is edited in place.
        /// </summary>
        public static void setDomesticHotWaterSystems(HouseFile houseToChange, HouseFile comparisonHouse, Constants.Zones Zone, short package, string TwoLetterISOLanguageName)
        {
            var houseToChange_DHW1 = houseToChange.GetComponentsByType<HotWater>()[0].Primary;
            var houseToChange_DHW2 = houseToChange.GetComponentsByType<HotWater>()[0].Secondary;


            var comparisonHouse_DHW2 = comparisonHouse.GetComponentsByType<HotWater>()[0].Secondary;
            var comparisonHouse_DHW1 = comparisonHouse.GetComponentsByType<HotWater>()[0].Primary;


            var hw_houseToChange = houseToChange.GetComponentsByType<HotWater>()[0];
            var hw = comparisonHouse.GetComponentsByType<HotWater>()[0];



            // A solar comparison primary is not carried over: the comparison secondary becomes the
            // source for the changed primary, and the changed secondary is removed.
            if (comparisonHouse_DHW1.EnergySource == H2kResources.DhwEnergySources.Solar)
            {
                setNonSolarDHWSystemsOntario(houseToChange_DHW1, comparisonHouse_DHW2, comparisonHouse, Zone, package, TwoLetterISOLanguageName); 
                houseToChange.GetComponentsByType<HotWater>()[0].Secondary = null;
                // The decimal here is 1.00, so after the secondary is dropped the primary carries
                // the whole load.
                hw_houseToChange.SetFractionOfPrimary(new decimal(100, 0, 0, false, 2));
            } 
            else
            {
                // Each system of the changed house is updated only when present, paired with the
                // comparison system in the same position.
                if (houseToChange.GetComponentsByType<HotWater>()[0].Primary != null)
                {
                    setNonSolarDHWSystemsOntario(houseToChange_DHW1, comparisonHouse_DHW1, comparisonHouse, Zone, package, TwoLetterISOLanguageName);
                }
                   
                if (houseToChange.GetComponentsByType<HotWater>()[0].Secondary != null)
                {
                    setNonSolarDHWSystemsOntario(houseToChange_DHW2, comparisonHouse_DHW2, comparisonHouse, Zone, package, TwoLetterISOLanguageName);
                }
                    
            }
            // The flow rate is set only when base-load components exist; shower counts are
            // recomputed afterwards from occupancy.
            BaseLoads houseToChange_bl = houseToChange.House.BaseLoads;
            if (houseToChange_bl.Components !=null)
                houseToChange_bl.WaterUsage.Shower.FlowRate = H2kResources.BaseShowerFlowRates.LowFlow;

            DomesticHotWater.SetNumberShowersRelativeToOccupancy(houseToChange);
        }

        #region DrainwaterHeatRecovery

        /// <summary>
        /// True when the comparison house has no basement, walkout or crawlspace, which includes a
        /// house with no foundations at all.
        /// </summary>
        public static bool pureSlabs(HouseFile comparisonHouse)
        {
            // GetType equality matches the exact foundation types only, so a subtype of one of
            // them would not be counted here.
            var Foundations = comparisonHouse.GetComponentsByType<FoundationComponents.Foundation>().FindAll(Fnd=>(Fnd.GetType() == typeof(FoundationComponents.Basement) || Fnd.GetType() == typeof(FoundationComponents.Walkout) || Fnd.GetType() == typeof(FoundationComponents.Crawlspace)));
            if (Foundations.Count > 0)
                return false;
            else
                return true;
        }
        /// <summary>
        /// True when at least one foundation is exactly a crawlspace.
        /// </summary>
        public static bool someCrawlspace(HouseFile comparisonHouse)
        {
            var Foundations = comparisonHouse.GetComponentsByType<FoundationComponents.Foundation>().FindAll(Fnd => Fnd.GetType() == typeof(FoundationComponents.Crawlspace));
            if (Foundations.Count > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// True when at least one foundation is exactly a basement or a walkout.
        /// </summary>
        public static bool someBaseWalk(HouseFile comparisonHouse)
        {
            var Foundations = comparisonHouse.GetComponentsByType<FoundationComponents.Foundation>().FindAll(Fnd => (Fnd.GetType() == typeof(FoundationComponents.Basement) || Fnd.GetType() == typeof(FoundationComponents.Walkout)));
            if (Foundations.Count > 0)
                return true;
            else
                return false;
        }
        #endregion
        /// <summary>
        /// Writes tank and energy-factor settings on houseToChange_DHW, then may replace its drain
        /// water heat recovery; comparisonHouse_DHW is only read.
        /// </summary>
        public static void setNonSolarDHWSystemsOntario(HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent houseToChange_DHW, HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent comparisonHouse_DHW, HouseFile comparisonHouse, ONrh.Constants.Zones Zone, short package, string TwoLetterISOLanguageName)
        {
            // The table is chosen from the comparison house as a whole, so both systems of one
            // house follow the same branch.
            short whichTable = HeatingSystemsOntario.getWhichTable(comparisonHouse);
            switch (whichTable)
            {
                // Electric houses keep the comparison tank, volume, energy-factor details and heat
                // pump coefficient unchanged.
                case (short)ConstantsOntario.Ontario_FileType.Electric:
                    houseToChange_DHW.TankType = comparisonHouse_DHW.TankType;
                    houseToChange_DHW.TankVolume = comparisonHouse_DHW.TankVolume;
                    houseToChange_DHW.TankVolume.Value = comparisonHouse_DHW.TankVolume.Value;
                    houseToChange_DHW.EnergyFactor.Code = comparisonHouse_DHW.EnergyFactor.Code;
                    houseToChange_DHW.EnergyFactor.StandbyHeatLossMode = comparisonHouse_DHW.EnergyFactor.StandbyHeatLossMode;
                    houseToChange_DHW.EnergyFactor.StandbyHeatLoss = comparisonHouse_DHW.EnergyFactor.StandbyHeatLoss;
                    houseToChange_DHW.EnergyFactor.InputCapacity = comparisonHouse_DHW.EnergyFactor.InputCapacity;
                    houseToChange_DHW.EnergyFactor.ThermalEfficiency = comparisonHouse_DHW.EnergyFactor.ThermalEfficiency;
                    houseToChange_DHW.EnergyFactor.Value = comparisonHouse_DHW.EnergyFactor.Value;
                    houseToChange_DHW.HeatPumpCoefficient = comparisonHouse_DHW.HeatPumpCoefficient; 
                    break;
                // Only the energy-factor code and value change; tank type and volume stay as they
                // were on the changed system.
                case (short)ConstantsOntario.Ontario_FileType.FuelGreater92:
                    houseToChange_DHW.EnergyFactor.Code = "2";
                    // The table is indexed by the fixed first index 13, the zone's numeric value
                    // and the package number, so package must lie within the table's third
                    // dimension.
                    houseToChange_DHW.EnergyFactor.Value = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[13, (byte)Zone, package];
                    break;
                case (short)ConstantsOntario.Ontario_FileType.FuelSmaller92:
                    // Package 5 in any zone, or package 3 in the zone whose value is 0, copies the
                    // comparison equipment; for example package 3 in zone 1 takes the table value
                    // instead.
                    if ((package == 5) || (package == 3 && (byte)Zone == 0))
                    {
                        {
                            houseToChange_DHW.TankType = comparisonHouse_DHW.TankType;
                            houseToChange_DHW.TankVolume = comparisonHouse_DHW.TankVolume;
                            houseToChange_DHW.TankVolume.Value = comparisonHouse_DHW.TankVolume.Value;
                            houseToChange_DHW.EnergyFactor.Code = comparisonHouse_DHW.EnergyFactor.Code;
                            houseToChange_DHW.EnergyFactor.StandbyHeatLossMode = comparisonHouse_DHW.EnergyFactor.StandbyHeatLossMode;
                            houseToChange_DHW.EnergyFactor.StandbyHeatLoss = comparisonHouse_DHW.EnergyFactor.StandbyHeatLoss;
                            houseToChange_DHW.EnergyFactor.InputCapacity = comparisonHouse_DHW.EnergyFactor.InputCapacity;
                            houseToChange_DHW.EnergyFactor.ThermalEfficiency = comparisonHouse_DHW.EnergyFactor.ThermalEfficiency;
                            houseToChange_DHW.EnergyFactor.Value = comparisonHouse_DHW.EnergyFactor.Value;
                            houseToChange_DHW.HeatPumpCoefficient = comparisonHouse_DHW.HeatPumpCoefficient;
                        }
                    }
                    else
                    {
                        houseToChange_DHW.EnergyFactor.Code = "2";
                        houseToChange_DHW.EnergyFactor.Value = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[13, (byte)Zone, package];
                    }
                    break;
                default:
                    break;
            }
            // Any storey type other than one storey counts as multi-storey; a one-storey house
            // counts too if it has a basement or walkout, or a heated crawlspace.
            bool isMultiStorey = false;
            if ((H2kResources.ResourceList)comparisonHouse.House.Specifications.Storeys != H2kResources.HouseStoreys.OneStorey)
            {
                isMultiStorey = true;
            }
            else
            {
                if (someBaseWalk(comparisonHouse) || (someCrawlspace(comparisonHouse) && comparisonHouse.House.Temperatures.Crawlspace.Heated))
                {
                    isMultiStorey = true;
                }
                // A detached house with a basement unit is set back to single-storey, but only
                // inside the one-storey branch.
                if (building_types.House == comparisonHouse.House.Specifications.BuildingType)
                    if (comparisonHouse.House.Temperatures.Basement.BasementUnit)
                        isMultiStorey = false;
            }
            if (isMultiStorey)  // Set DRHR to apply to multistorey
            {
                // A new recovery object replaces any existing one, so earlier recovery settings
                // are not kept.
                houseToChange_DHW.HasDrainWaterHeatRecovery = true;

                houseToChange_DHW.DrainWaterHeatRecovery = new DrainWaterHeatRecovery();
                houseToChange_DHW.DrainWaterHeatRecovery.PreheatShowerTank = false;
                houseToChange_DHW.DrainWaterHeatRecovery.EquipmentInformation = new EquipmentInformation();
                houseToChange_DHW.DrainWaterHeatRecovery.EquipmentInformation.Manufacturer = "Generic";
                houseToChange_DHW.DrainWaterHeatRecovery.EquipmentInformation.Model = "1-Low Efficiency";
                houseToChange_DHW.DrainWaterHeatRecovery.Efficiency.Code = "2";
                // Effectiveness is set to 41.5.
                houseToChange_DHW.DrainWaterHeatRecovery.Effectiveness = new decimal(415, 0, 0, false, 1);
                // whole multi-unit building: connect the units of the storeys served by the drain stack
                if (building_types.MultiUnitWholeBuilding == comparisonHouse.House.Specifications.BuildingType)
                {
                    // Starts at 1; a walkout-only building that is not pure slab keeps this value
                    // unless the comparison count is higher.
                    houseToChange_DHW.ConnectedUnitsDwhr = 1;
                    // Dwelling and non-residential units are both counted as units on the drain
                    // stack.
                    short totalUnits = (short)((short)comparisonHouse.House.Specifications.NumberOf.DwellingUnits + (short)comparisonHouse.House.Specifications.NumberOf.NonResUnits);
                    // storeyCount holds the storey count for the stack; 1.5 is the default when the
                    // storey code matches no case.
                    decimal storeyCount = new decimal(15, 0, 0, false, 1);
                    // Codes 1, 6 and 7 give 1.0 storey, codes 2 and 3 give 2.0, codes 4 and 5 give
                    // 3.0; any other code keeps 1.5.
                    switch (((H2kResources.ResourceList)comparisonHouse.House.Specifications.Storeys).Code)
                    {
                        case "1":
                            storeyCount = new decimal(10, 0, 0, false, 1);
                            break;
                        case "2":
                            storeyCount = new decimal(20, 0, 0, false, 1);
                            break;
                        case "3":
                            storeyCount = new decimal(20, 0, 0, false, 1);
                            break;
                        case "4":
                            storeyCount = new decimal(30, 0, 0, false, 1);
                            break;
                        case "5":
                            storeyCount = new decimal(30, 0, 0, false, 1);
                            break;
                        case "6":
                            storeyCount = new decimal(10, 0, 0, false, 1);
                            break;
                        case "7":
                            storeyCount = new decimal(10, 0, 0, false, 1);
                            break;
                    }

                    // Units on the ground storey are left out: 12 units over 3.0 storeys gives 12
                    // / 3 * 2 = 8, while 10 units gives 6.67, cut to 6 by the byte cast;
                    // storeyCount 1.0 gives 0 before the comparison check below.
                    if (pureSlabs(comparisonHouse)) 
                    {
                        // all slabs DHWR connected to only upper storeys
                        houseToChange_DHW.ConnectedUnitsDwhr = (byte)((decimal)totalUnits / storeyCount * (storeyCount - 1));
                    
                    }
                    else
                    {
                        // The basement check runs after this one, so a building with both a
                        // crawlspace and a basement ends with the basement result.
                        if (comparisonHouse.GetComponentsByType<FoundationComponents.Foundation>().FindAll(Fnd => Fnd.GetType() == typeof(FoundationComponents.Crawlspace)).Count > 0)  // vented crawlspace -> all connected
                        {
                            houseToChange_DHW.ConnectedUnitsDwhr = (byte)totalUnits;
                        }
                        // The basement rule applies only when temperature components exist;
                        // otherwise the crawlspace result or the initial 1 stands.
                        if (comparisonHouse.GetComponentsByType<FoundationComponents.Foundation>().FindAll(Fnd => Fnd.GetType() == typeof(FoundationComponents.Basement)).Count > 0 && comparisonHouse.House.Temperatures.Components != null)
                        {
                            if (comparisonHouse.House.Temperatures.Basement.BasementUnit)   // not connected to basement storey, only upper storeys
                            {
                                // The basement adds one storey beyond storeyCount; for 12 units with
                                // storeyCount 2 this gives 12 / 3 * 2 = 8.
                                houseToChange_DHW.ConnectedUnitsDwhr = (byte)((decimal)totalUnits / (storeyCount + 1) * storeyCount);
                            }
                            else   // Not basement unit, connected to all storeys
                            {
                                houseToChange_DHW.ConnectedUnitsDwhr = (byte)totalUnits;
                            }
                        }
                    
                    }
                    if(comparisonHouse_DHW.ConnectedUnitsDwhr > houseToChange_DHW.ConnectedUnitsDwhr)// bring  ConnectedUnitsDwhr back up to the comparison House level if that is more
                    {
                        houseToChange_DHW.ConnectedUnitsDwhr = comparisonHouse_DHW.ConnectedUnitsDwhr;
                    }
                }
                // Occupancy and shower habits come from the first base-loads component of the
                // comparison house.
                var baseLoads_Comparison = comparisonHouse.GetComponentsByType<BaseLoadsComponents.BaseLoads>();
                if (baseLoads_Comparison[0] != null)
                {
                    var bl_Comparison = baseLoads_Comparison[0];
                    // For 7 showers per person per week with 2 adults and 1 child, this gives 7 *
                    // 3 / 7 = 3 daily showers.
                    houseToChange_DHW.DrainWaterHeatRecovery.DailyShowers = bl_Comparison.WaterUsage.Shower.NumberPerOccupantPerWeek // weekly showers per person
                        * ((decimal)bl_Comparison.Occupancy.Adults.Occupants + (decimal)bl_Comparison.Occupancy.Children.Occupants) // times the number of ppl
                        / (new decimal(7, 0, 0, false, 0)); // daily showers
                    houseToChange_DHW.DrainWaterHeatRecovery.ShowerLength= bl_Comparison.WaterUsage.Shower.AverageDuration;
                    // The shower head is set to low flow no matter what the comparison house uses.
                    houseToChange_DHW.DrainWaterHeatRecovery.ShowerHead = H2kResources.ShowerFlowRates.LowFlow;
                }



            }

        }
    }
}
