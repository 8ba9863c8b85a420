/*
 * Rewrites the heating and cooling equipment of houseToChange to fixed reference types and
 * efficiencies. Each value is chosen from the equipment present in comparisonHouse, its fuel or
 * type code, and its output capacity. setHeatingSystems runs the Type 1 step, then the Type 2
 * step, then each supplementary heater in index order, and each step hands off to a routine for
 * one kind of equipment. The routines only read comparisonHouse and only write houseToChange,
 * reaching its components without null checks, so both houses need the same equipment layout going
 * in. ErsOptions steers only the Type 2 step, and codes that match no case leave the target's
 * efficiency as it was.
 */
using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{
    /// <summary>
    /// Has only static methods and no fields, so each call works on the two HouseFile objects
    /// passed in and carries no state from one house to the next.
    /// </summary>
    public class HeatingSystems
    {
        /// <summary>
        /// Each step is guarded only by a null check on comparisonHouse, so houseToChange must hold
        /// the matching Type1, Type2 and supplementary entries. Type 2 runs after Type 1, so
        /// anything SetType1OutputCapacity_For_Type2Systems writes into the target's Type 1
        /// equipment is not overwritten by the Type 1 routines.
        /// </summary>
        public static void setHeatingSystems(HouseFile houseToChange, HouseFile comparisonHouse, ErsOptions programOptions)
        {
            if (comparisonHouse.House.HeatingCooling.Type1 != null)
                HeatingSystems.setTypeOneHeatingSystems(houseToChange, comparisonHouse);

            // programOptions is passed only to the Type 2 step, because the Type 1 and
            // supplementary rules do not depend on any option.
            if (comparisonHouse.House.HeatingCooling.Type2 != null)
                setTypeTwoHeatingSystems(houseToChange, comparisonHouse, programOptions);

            if (comparisonHouse.House.HeatingCooling.SupplementaryHeating != null)
            {
                // The bound is comparisonHouse's count, but both routines also index
                // houseToChange's list, so the target needs at least as many entries. With three
                // heaters, index 0 goes to the first routine and indexes 1 and 2 go to the second.
                for (short SupplementaryIndex = 0; SupplementaryIndex < comparisonHouse.House.HeatingCooling.SupplementaryHeating.Count; SupplementaryIndex++)
                {
                    // The first heater has its own, larger rule set. Later heaters share a smaller
                    // one: for example, an oil heater past index 0 is never changed, while the
                    // first one can be.
                    if (SupplementaryIndex == 0)
                    {
                        setSupplementaryHeating12021(houseToChange, comparisonHouse);
                    }
                    else
                    {
                        setSupplementaryHeatingRemainding2021(houseToChange, comparisonHouse, SupplementaryIndex);
                    }
                }
            }
        }

        #region Type One Equipment
        /// <summary>
        /// Only the first non-null Type 1 component of comparisonHouse is rewritten, tested in the
        /// order baseboards, furnace, boiler, combo, P9; any further component is left alone.
        /// Baseboards need no fuel lookup and get a flat efficiency of 100.
        /// </summary>
        private static void setTypeOneHeatingSystems(HouseFile houseToChange, HouseFile comparisonHouse)
        {

            // houseOne is the target that gets written and houseTwo is only read. The same naming
            // holds in every routine below.
            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;

            if (houseTwo.Type1.Baseboards != null)
                houseOne.Type1.Baseboards.Specifications.Efficiency = 100;
            else if (houseTwo.Type1.Furnace != null)
                setTypeOneFurnace2021(houseToChange, comparisonHouse);
            else if (houseTwo.Type1.Boiler != null)
                setTypeOneBoiler2021(houseToChange, comparisonHouse);
            else if (houseTwo.Type1.ComboHeatDhw != null)
                setTypeOneNonP9Combo(houseToChange, comparisonHouse);
            else if (houseTwo.Type1.P9 != null)
                setTypeOneP9Combo(houseToChange, comparisonHouse);
        }

        /// <summary>
        /// Picks a reference furnace from comparisonHouse's energy-source code and, for gas,
        /// propane and oil, from its output capacity band, then writes type, efficiency,
        /// steady-state flag, flue diameter and pilot light into the target furnace.
        /// </summary>
        private static void setTypeOneFurnace2021(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;

            // The fan is set before the fuel switch, so it changes even when the energy source
            // matches no case and the rest of the furnace is left as it was.
            HelperFunctions.setHeatingFanToAutoPSC(houseOne);

            // Bands use comparisonHouse's OutputCapacity.Value. For gas and propane the edges are
            // 65.9 and 117.23, both inclusive on the lower band: 65.9 is condensing and 117.23 is
            // spark ignition. A reading of 90 falls in the middle band and gets 80.
            switch (houseTwo.Type1.Furnace.Equipment.EnergySource.Code)
            {
                // Electric     
                case "1":
                    // Electric furnaces are set entirely by the helper, so no efficiency or flue
                    // values are written here.
                    HelperFunctions.setType1ToElectricFurnace(houseOne);
                    break;
                // Natural Gas, Propane
                case "2":
                case "4":
                    // Condensing Furnace
                    if (houseTwo.Type1.Furnace.Specifications.OutputCapacity.Value <= 65.9m)
                    {
                        // All three gas bands zero flue diameter and pilot light, and only the
                        // condensing band is marked not steady state.
                        houseOne.Type1.Furnace.Equipment.EquipmentType = GasPropaneFurnaceTypes.Condensing;
                        houseOne.Type1.Furnace.Specifications.Efficiency = 95;
                        houseOne.Type1.Furnace.Specifications.IsSteadyState = false;
                        houseOne.Type1.Furnace.Specifications.FlueDiameter = 0;
                        houseOne.Type1.Furnace.Specifications.PilotLight = 0;
                    }
                    // Mid-Efficiency Gas Furnace - Spark Ignition (FSI)
                    else if (houseTwo.Type1.Furnace.Specifications.OutputCapacity.Value > 65.9m && houseTwo.Type1.Furnace.Specifications.OutputCapacity.Value <= 117.23m)
                    {
                        houseOne.Type1.Furnace.Equipment.EquipmentType = GasPropaneFurnaceTypes.FurnaceSparkIgnition;
                        houseOne.Type1.Furnace.Specifications.Efficiency = 80;
                        houseOne.Type1.Furnace.Specifications.IsSteadyState = true;
                        houseOne.Type1.Furnace.Specifications.FlueDiameter = 0;
                        houseOne.Type1.Furnace.Specifications.PilotLight = 0;
                    }
                    // Mid-Efficiency Gas Furnace - Induced Draft Fan (FID)
                    else if (houseTwo.Type1.Furnace.Specifications.OutputCapacity.Value > 117.23m)
                    {
                        houseOne.Type1.Furnace.Equipment.EquipmentType = GasPropaneFurnaceTypes.InducedDraftFanFurnace;
                        houseOne.Type1.Furnace.Specifications.Efficiency = 82;
                        houseOne.Type1.Furnace.Specifications.IsSteadyState = true;
                        houseOne.Type1.Furnace.Specifications.FlueDiameter = 0;
                        houseOne.Type1.Furnace.Specifications.PilotLight = 0;
                    }
                    break;
                // Oil
                case "3":
                    // Furnace, Mid-Efficiency, No Dilution Air
                    if (houseTwo.Type1.Furnace.Specifications.OutputCapacity.Value <= 66)
                    {
                        // Oil splits at 66 rather than 65.9. A reading of 66 gets the
                        // mid-efficiency type at 85, while 66.5 gets the flame-retention head at
                        // 82 and a flue diameter of 127, the only non-zero flue this routine
                        // writes.
                        houseOne.Type1.Furnace.Equipment.EquipmentType = OilFurnaceTypes.MidEffFurnaceNoDilAir;
                        houseOne.Type1.Furnace.Specifications.Efficiency = 85;
                        houseOne.Type1.Furnace.Specifications.IsSteadyState = false;
                        houseOne.Type1.Furnace.Specifications.FlueDiameter = 0;
                        houseOne.Type1.Furnace.Specifications.PilotLight = 0;
                    }
                    // Furnace, Flame Retention Head
                    else if (houseTwo.Type1.Furnace.Specifications.OutputCapacity.Value > 66)
                    {
                        houseOne.Type1.Furnace.Equipment.EquipmentType = OilFurnaceTypes.FurnaceFlameRetHead;
                        houseOne.Type1.Furnace.Specifications.Efficiency = 82;
                        houseOne.Type1.Furnace.Specifications.IsSteadyState = true;
                        houseOne.Type1.Furnace.Specifications.FlueDiameter = 127;
                        houseOne.Type1.Furnace.Specifications.PilotLight = 0;
                    }
                    break;
                // Wood - Cord, Wood - Pellet, Wood - Chips, Wood - Other Modern Appliances or Sawdust
                case "8":
                    //both have the same EEP values
                    houseOne.Type1.Furnace.Specifications.Efficiency = 78;
                    // Wood sets type, efficiency and steady state but leaves the flue diameter and
                    // pilot light as they were.
                    houseOne.Type1.Furnace.Equipment.EquipmentType = WoodFurnaceTypes.PelletStove;
                    houseOne.Type1.Furnace.Specifications.IsSteadyState = true;
                    break;
                //Electricity – Photovoltaics - Coal, Coal - Retail (only for non evapartative), Waste (shredded paper, residential garbage), Methanol, Other Solid Fuel
                case "5":
                case "6":
                case "7":

                    // For this group the target keeps its own EquipmentType, and only efficiency,
                    // steady state and pilot light change. They are chosen by comparisonHouse's
                    // equipment type code: "2" gives 72, the six codes listed next give 63, and
                    // any other code leaves the furnace unchanged.
                    if (houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "2")
                    {
                        houseOne.Type1.Furnace.Specifications.Efficiency = 72;
                        houseOne.Type1.Furnace.Specifications.IsSteadyState = true;
                        houseOne.Type1.Furnace.Specifications.PilotLight = 0;
                    }
                    else if (houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "1"
                        || houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "3"
                        || houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "5"
                        || houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "6"
                        || houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "7"
                        || houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "10")
                    {
                        houseOne.Type1.Furnace.Specifications.Efficiency = 63;
                        houseOne.Type1.Furnace.Specifications.IsSteadyState = true;
                        houseOne.Type1.Furnace.Specifications.PilotLight = 0;
                    }

                    break;

            }


        }
   
        /// <summary>
        /// Picks a reference boiler from comparisonHouse's energy-source code and, for gas, propane
        /// and oil, from its output capacity, then writes the result into the target boiler.
        /// </summary>
        public static void setTypeOneBoiler2021(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;
            
            // The fan and pump flags are written before the fuel switch, so every boiler gets
            // them, including one whose energy source matches no case.
            houseOne.Type1.FansAndPump.HasEnergyEfficientMotor = false;
            houseOne.Type1.FansAndPump.Power.IsCalculated = true;

            switch (houseTwo.Type1.Boiler.Equipment.EnergySource.Code)
            {
                //Electric     
                case "1":
                    houseOne.Type1.Boiler.Equipment.EquipmentType = ElectricBoilerTypes.ElectricBoiler;
                    houseOne.Type1.Boiler.Specifications.Efficiency = 100;
                    houseOne.Type1.Boiler.Specifications.IsSteadyState = true;
                    houseOne.Type1.Boiler.Specifications.FlueDiameter = 0;
                    houseOne.Type1.Boiler.Specifications.PilotLight = 0;
                    break;
                //Natural Gas,Propane
                case "2":
                case "4":
                    // Gas and propane split at 88. Below 88 the boiler is condensing at 90 and not
                    // steady state. At 88 or above, whichever of the two upper branches catches
                    // it, the result is an induced-draft boiler at 83. A reading of 120 takes the
                    // middle branch.
                    if (houseTwo.Type1.Boiler.Specifications.OutputCapacity.Value < 88)
                    {
                        houseOne.Type1.Boiler.Equipment.EquipmentType = GasPropaneBoilerTypes.Condensing;
                        houseOne.Type1.Boiler.Specifications.Efficiency = 90;
                        houseOne.Type1.Boiler.Specifications.IsSteadyState = false;
                        houseOne.Type1.Boiler.Specifications.FlueDiameter = 0;
                        houseOne.Type1.Boiler.Specifications.PilotLight = 0;
                    }
                    else if (houseTwo.Type1.Boiler.Specifications.OutputCapacity.Value >= 88 && houseTwo.Type1.Boiler.Specifications.OutputCapacity.Value < 733)
                    {
                        houseOne.Type1.Boiler.Equipment.EquipmentType = GasPropaneBoilerTypes.InducedDraftFanBoiler;
                        houseOne.Type1.Boiler.Specifications.Efficiency = 83;
                        houseOne.Type1.Boiler.Specifications.IsSteadyState = true;
                        houseOne.Type1.Boiler.Specifications.FlueDiameter = 0;
                        houseOne.Type1.Boiler.Specifications.PilotLight = 0;
                    }
                    else if (houseTwo.Type1.Boiler.Specifications.OutputCapacity.Value >= 733)
                    {
                        houseOne.Type1.Boiler.Equipment.EquipmentType = GasPropaneBoilerTypes.InducedDraftFanBoiler;
                        houseOne.Type1.Boiler.Specifications.Efficiency = 83;
                        houseOne.Type1.Boiler.Specifications.IsSteadyState = true;
                        houseOne.Type1.Boiler.Specifications.FlueDiameter = 0;
                        houseOne.Type1.Boiler.Specifications.PilotLight = 0;
                    }
                    break;
                // Both oil branches write identical values, so every oil boiler ends as
                // MidEffBoilerNoDilAir at 86, not steady state, with flue and pilot at 0.
                case "3": //Oil
                    //no condensing oil boilers in this model
                    if (houseTwo.Type1.Boiler.Specifications.OutputCapacity.Value < 88)
                    {
                        houseOne.Type1.Boiler.Equipment.EquipmentType = OilBoilerTypes.MidEffBoilerNoDilAir;
                        houseOne.Type1.Boiler.Specifications.Efficiency = 86;
                        houseOne.Type1.Boiler.Specifications.IsSteadyState = false;
                        houseOne.Type1.Boiler.Specifications.FlueDiameter = 0;
                        houseOne.Type1.Boiler.Specifications.PilotLight = 0;
                    }
                    else if (houseTwo.Type1.Boiler.Specifications.OutputCapacity.Value >= 88)
                    {
                        houseOne.Type1.Boiler.Equipment.EquipmentType = OilBoilerTypes.MidEffBoilerNoDilAir;
                        houseOne.Type1.Boiler.Specifications.Efficiency = 86;
                        houseOne.Type1.Boiler.Specifications.IsSteadyState = false;
                        houseOne.Type1.Boiler.Specifications.FlueDiameter = 0;
                        houseOne.Type1.Boiler.Specifications.PilotLight = 0;
                    }
                    break;
                //Wood - Cord, Wood - Pellet, Wood - Chips, Wood - Other Modern Appliances or Sawdust
                case "8":
                    //both have the same EEP values
                    houseOne.Type1.Boiler.Specifications.Efficiency = 78;
                    // Wood keeps the target's boiler type, flue diameter and pilot light, and
                    // changes only efficiency and the steady-state flag.
                    houseOne.Type1.Boiler.Specifications.IsSteadyState = true;
                    break;
                //Electricity – Photovoltaics - Coal, Coal - Retail (only for non evapartative), Waste (shredded paper, residential garbage), Methanol, Other Solid Fuel
                case "5":
                case "6":
                case "7":
                    // Unlike the furnace routine, this group does not look at the equipment type
                    // code: every boiler on these fuels gets 63.
                    houseOne.Type1.Boiler.Specifications.Efficiency = 63;
                    houseOne.Type1.Boiler.Specifications.IsSteadyState = true;
                    houseOne.Type1.Boiler.Specifications.PilotLight = 0;
                    break;
            }
        }
   
        /// <summary>
        /// Rewrites a non-P9 combination space and water heater. For gas, propane and oil it picks
        /// a capacity band, sets a 184 tank with an energy factor derived from that volume, and
        /// copies the capacity. It then may relocate the tank depending on comparisonHouse's
        /// foundations.
        /// </summary>
        private static void setTypeOneNonP9Combo(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;

            // Set before the fuel switch, so a combo on any other energy source only gets these
            // flags plus the tank-location step below.
            houseOne.Type1.FansAndPump.HasEnergyEfficientMotor = false;
            houseOne.Type1.FansAndPump.Power.IsCalculated = true;

            switch (houseTwo.Type1.ComboHeatDhw.Equipment.EnergySource.Code)
            {
                //Natural Gas, Propane
                case "2":
                case "4":
                    // Condensing
                    if (houseTwo.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value <= 88)
                    {
                        // Here 88 is included in the condensing band, whereas the boiler routine
                        // treats 88 as induced draft.
                        houseOne.Type1.ComboHeatDhw.Equipment.EquipmentType = GasPropaneComboHeatDhwTypes.CondensingHeater;
                        houseOne.Type1.ComboHeatDhw.Specifications.Efficiency = 90;
                        houseOne.Type1.ComboHeatDhw.Specifications.IsSteadyState = false;
                        houseOne.Type1.ComboHeatDhw.Specifications.FlueDiameter = 0;
                        houseOne.Type1.ComboHeatDhw.Specifications.PilotLight = 0;
                    }
                    // Mid-Efficiency Heater, Induced Draft Fan (> 88 kW)
                    else if (houseTwo.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value > 88)
                    {
                        houseOne.Type1.ComboHeatDhw.Equipment.EquipmentType = GasPropaneComboHeatDhwTypes.HeaterInducedDraftFan;
                        houseOne.Type1.ComboHeatDhw.Specifications.Efficiency = 83;
                        houseOne.Type1.ComboHeatDhw.Specifications.IsSteadyState = true;
                        houseOne.Type1.ComboHeatDhw.Specifications.FlueDiameter = 0;
                        houseOne.Type1.ComboHeatDhw.Specifications.PilotLight = 0;
                    }

                    // Line for gas-recent 
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity = DhwTankVolumes.UserSpecified;
                    // TankCapacity is switched to the user-specified option first and only then
                    // given 184, so the value lands on whatever object that assignment leaves in
                    // place. The energy-factor line below reads this 184 back, so moving it after
                    // that line would compute from the old volume.
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value = 184;

                    // Worked through: 0.675 − 0.00039 × 184 = 0.675 − 0.07176 = 0.60324, and
                    // rounding to two places stores 0.60.
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = Math.Round(0.675m - 
                                                                                                  0.00039m * houseOne.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value, 2);
                    // Copies comparisonHouse's capacity into the target as a Calculated value in
                    // kW, after the band above has already been chosen from that same value.
                    houseOne.Type1.ComboHeatDhw.Specifications.OutputCapacity.Set("2", "Calculated", "Calculated", houseTwo.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value, "kW");
                    // Upodate setting and pump power
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.UseDefaults = false;
                    // The energy-factor defaults flag is cleared only after the computed value has
                    // been written, and the circulation pump is set to a standard motor for every
                    // gas or propane combo.
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.CirculationPump.HasEnergyEfficientMotor = false;

                    break;
                case "3": // Oil
                    // Direct Vent, Non-condensing Heater
                    if (houseTwo.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value <= 88)
                    {
                        // Both oil branches write the same values, so every oil combo becomes a
                        // direct-vent non-condensing heater at 85, not steady state, whatever its
                        // capacity.
                        houseOne.Type1.ComboHeatDhw.Equipment.EquipmentType = OilComboHeatDhwTypes.DirectVentNonCondensingHeater;
                        houseOne.Type1.ComboHeatDhw.Specifications.Efficiency = 85;
                        houseOne.Type1.ComboHeatDhw.Specifications.IsSteadyState = false;
                        houseOne.Type1.ComboHeatDhw.Specifications.FlueDiameter = 0;
                        houseOne.Type1.ComboHeatDhw.Specifications.PilotLight = 0;
                    }
                    // Direct Vent, Non-condensing Heater (> 88 kW)
                    else if (houseTwo.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value > 88)
                    {
                        houseOne.Type1.ComboHeatDhw.Equipment.EquipmentType = OilComboHeatDhwTypes.DirectVentNonCondensingHeater;
                        houseOne.Type1.ComboHeatDhw.Specifications.Efficiency = 85;
                        houseOne.Type1.ComboHeatDhw.Specifications.IsSteadyState = false;
                        houseOne.Type1.ComboHeatDhw.Specifications.FlueDiameter = 0;
                        houseOne.Type1.ComboHeatDhw.Specifications.PilotLight = 0;
                    }

                    // The oil combo uses the same 184 tank as gas, set in the same order, but its
                    // energy-factor line has different coefficients.
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity = DhwTankVolumes.UserSpecified;
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value = 184;


                    // Worked through: 0.68 − 0.0005 × 184 = 0.68 − 0.092 = 0.588, which rounds to
                    // 0.59.
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = Math.Round(0.68m - 0.0005m * houseOne.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value, 2);
                    houseOne.Type1.ComboHeatDhw.Specifications.OutputCapacity.Set("2", "Calculated", "Calculated", houseTwo.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value, "kW");

                    // Update flags
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.UseDefaults = false;
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.CirculationPump.HasEnergyEfficientMotor = false;
                    break;
            }


            // Runs after the fuel switch for every energy source. When comparisonHouse's tank
            // location code is 3, 5, 6 or 7, the target's tank is moved to Basement or Main floor.
            // Any other location code leaves the target's location as it was.
            if (houseTwo.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "3" || houseTwo.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "5" || houseTwo.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "7" || houseTwo.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "6")
            {
                // Compares runtime types exactly, so a subclass of Basement or Walkout does not
                // count. A house with no foundation of either type, including one with no
                // foundations at all, gets a count of 0 and the Main floor location.
                if (comparisonHouse.GetComponentsByType<Foundation>().FindAll(Fnd => Fnd.GetType() == typeof(Basement) || Fnd.GetType() == typeof(Walkout)).Count > 0)
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Set("2", "Basement", "Basement");
                else
                    houseOne.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Set("1", "Main floor", "Main floor");
            }
        }

        /// <summary>
        /// Finds the space-heating efficiency at which the P9 combo's thermal performance factor
        /// crosses 0.65 by stepping the proposed efficiency 0.1 points at a time. Example with a
        /// capacity of 20000 and an efficiency of 90: dailyEnergyUse = 2000 × 20 + 4400 = 44400, and the
        /// divisor is 40000 / 0.90 + 6376.81 = 50821.25, so the factor is about 0.874. The
        /// efficiency is then lowered until the factor is 0.65 or less.
        /// </summary>
        private static void setTypeOneP9Combo(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // Only the target's P9 is written. houseTwoP9 supplies the starting efficiency,
            // capacity, burner input, stored factor and fuel code.
            P9 houseOneP9 = houseToChange.House.HeatingCooling.Type1.P9;
            P9 houseTwoP9 = comparisonHouse.House.HeatingCooling.Type1.P9;

            // The search starts from comparisonHouse's efficiency, not the target's, so whatever
            // the target held before is replaced whenever a search runs.
            decimal spaceHeatingEfficiency = houseTwoP9.SpaceHeatingEfficiency;
            // The capacity is divided by 1000 before it is scaled by 2000, so dailyEnergyUse grows by
            // 2000 for each 1000 of capacity, on top of a fixed 4400.
            decimal dailyEnergyUse = (2000 * (houseTwoP9.SpaceHeatingCapacity / 1000)) + 4400;

            // Fixed term added to the divisor on every step, 4400 / 0.69 ≈ 6376.81. It uses the
            // same 4400 that is added to dailyEnergyUse and the same 0.69 later stored as the
            // water heating factor.
            decimal offCycleLossesAdjustment = 4400m / 0.69m;

            // tpf only carries the value just computed inside the loops; its starting 0 is never
            // written to the target.
            decimal tpf = 0;
            // Set before the fuel switch, so a P9 on any energy source other than the three
            // handled below is still marked user specified, with nothing else changed.
            houseOneP9.IsUserSpecified = true;

            switch (houseTwoP9.TestData.EnergySource.Code)
            {
                //Natural Gas, Propane
                case "2":
                case "4":
                    // The direction comes from comparisonHouse's stored factor, but each loop
                    // tests the recomputed one, and a do-while always takes at least one 0.1 step
                    // first. If the stored factor is exactly 0.65, neither loop runs and the
                    // target's own ThermalPerformanceFactor is what gets rounded below.
                    if (houseTwoP9.ThermalPerformanceFactor > 0.65m)
                    {
                        do
                        {
                            // Worked with capacity 20000 and a start of 90: the divisor must reach
                            // 44400 / 0.65 ≈ 68307.69. At 64.6 the factor is still ≈ 0.65011, and
                            // at 64.5 it is ≈ 0.64920, so the loop stops after 255 steps with 64.5
                            // kept.
                            spaceHeatingEfficiency = spaceHeatingEfficiency - 0.1m;

                            tpf = dailyEnergyUse / ((2000 * (houseTwoP9.SpaceHeatingCapacity / 1000) / (spaceHeatingEfficiency / 100)) + offCycleLossesAdjustment);
                            houseOneP9.ThermalPerformanceFactor = tpf;


                        } while (houseOneP9.ThermalPerformanceFactor > 0.65m);
                    }
                    else if (houseTwoP9.ThermalPerformanceFactor < 0.65m)
                    {
                        do
                        {
                            // Raising efficiency shrinks the first divisor term, so the factor
                            // climbs. The loop stops at the first 0.1 step where it reaches 0.65
                            // or more, which can leave it slightly above 0.65.
                            spaceHeatingEfficiency = spaceHeatingEfficiency + 0.1m;

                            tpf = dailyEnergyUse / ((2000 * (houseTwoP9.SpaceHeatingCapacity / 1000)
                                / (spaceHeatingEfficiency / 100)) + offCycleLossesAdjustment);
                            houseOneP9.ThermalPerformanceFactor = tpf;



                        } while (houseOneP9.ThermalPerformanceFactor < 0.65m);
                    }
                    // Runs for both directions and also for the exactly-0.65 case. In that case
                    // comparisonHouse's efficiency is copied unchanged into the efficiency and all
                    // three load-performance points.
                    houseOneP9.SpaceHeatingEfficiency = spaceHeatingEfficiency;
                    houseOneP9.TestData.NetEfficiency.LoadPerformance100 = spaceHeatingEfficiency;
                    houseOneP9.TestData.NetEfficiency.LoadPerformance40 = spaceHeatingEfficiency;
                    houseOneP9.TestData.NetEfficiency.LoadPerformance15 = spaceHeatingEfficiency;

                    // The water heating factor is the same 0.69 used to build
                    // offCycleLossesAdjustment, so the stored value matches the one the search
                    // assumed.
                    houseOneP9.WaterHeatingPerformanceFactor = 0.69m;
                    // Rounding happens after the search, so the loop compares unrounded factors.
                    // The 0.64920 from the worked example is stored as 0.65.
                    houseOneP9.ThermalPerformanceFactor = Math.Round(houseOneP9.ThermalPerformanceFactor, 2);

                    // Runs after the rounding and replaces it with 0.8 whenever either comparison
                    // value is at or under its limit. With the 20000 example, 20000 ≤ 87900, so
                    // the searched factor is discarded while the searched efficiency of 64.5
                    // stays.
                    if (houseTwoP9.SpaceHeatingCapacity <= 87900 || houseTwoP9.BurnerInput <= 73200)
                    {
                        houseOneP9.ThermalPerformanceFactor = 0.8m;
                    }
                    break;
                //Oil
                case "3":
                    // Unlike the gas branch, the efficiency and water-factor writes sit inside
                    // each direction. A stored factor of exactly 0.65 therefore leaves the
                    // target's efficiencies and factor as they were, though the 0.8 override below
                    // still applies.
                    if (houseTwoP9.ThermalPerformanceFactor > 0.65m)
                    {
                        do
                        {
                            spaceHeatingEfficiency = spaceHeatingEfficiency - 0.1m;

                            tpf = dailyEnergyUse / ((2000 * (houseTwoP9.SpaceHeatingCapacity / 1000) / (spaceHeatingEfficiency / 100)) + offCycleLossesAdjustment);
                            houseOneP9.ThermalPerformanceFactor = tpf;


                        } while (houseOneP9.ThermalPerformanceFactor > 0.65m);
                        houseOneP9.SpaceHeatingEfficiency = spaceHeatingEfficiency;
                        houseOneP9.TestData.NetEfficiency.LoadPerformance100 = spaceHeatingEfficiency;
                        houseOneP9.TestData.NetEfficiency.LoadPerformance40 = spaceHeatingEfficiency;
                        houseOneP9.TestData.NetEfficiency.LoadPerformance15 = spaceHeatingEfficiency;

                        houseOneP9.WaterHeatingPerformanceFactor = 0.69m;
                        houseOneP9.ThermalPerformanceFactor = Math.Round(houseOneP9.ThermalPerformanceFactor, 2);
                    }
                    else if (houseTwoP9.ThermalPerformanceFactor < 0.65m)
                    {
                        do
                        {
                            spaceHeatingEfficiency = spaceHeatingEfficiency + 0.1m;

                            tpf = dailyEnergyUse / ((2000 * (houseTwoP9.SpaceHeatingCapacity / 1000)
                                / (spaceHeatingEfficiency / 100)) + offCycleLossesAdjustment);
                            houseOneP9.ThermalPerformanceFactor = tpf;



                        } while (houseOneP9.ThermalPerformanceFactor < 0.65m);
                        houseOneP9.SpaceHeatingEfficiency = spaceHeatingEfficiency;
                        houseOneP9.TestData.NetEfficiency.LoadPerformance100 = spaceHeatingEfficiency;
                        houseOneP9.TestData.NetEfficiency.LoadPerformance40 = spaceHeatingEfficiency;
                        houseOneP9.TestData.NetEfficiency.LoadPerformance15 = spaceHeatingEfficiency;

                        houseOneP9.WaterHeatingPerformanceFactor = 0.69m;
                        houseOneP9.ThermalPerformanceFactor = Math.Round(houseOneP9.ThermalPerformanceFactor, 2);
                    }

                    // Same limits and the same order as the gas branch: this runs last, so it
                    // overrides whatever factor the search left.
                    if (houseTwoP9.SpaceHeatingCapacity <= 87900 || houseTwoP9.BurnerInput <= 73200)
                    {
                        houseOneP9.ThermalPerformanceFactor = 0.8m;
                    }
                    break;
            }
        }

        #endregion /* Type One Equipment */

        #region Type Two Equipment
        /// <summary>
        /// Rewrites the target's Type 2 block, either replacing a heat pump with Type 1 heating
        /// plus an optional air conditioner, or keeping the heat pump at fixed standard-performance
        /// efficiencies. The choice depends on the two reference-house options.
        /// </summary>
        private static void setTypeTwoHeatingSystems(HouseFile houseToChange, HouseFile comparisonHouse, ErsOptions programOptions)
        {
            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;


            // HPLoadToType1 is tested first and wins if both options are set. With neither set, no
            // equipment routine runs, but the cleanup below still runs.
            if (programOptions.ReferenceHouse.HPLoadToType1) // heat load met with Type 1 equipment
            {
                // Only the first non-null of air heat pump, water heat pump, ground heat pump and
                // air conditioning is handled. Air conditioning alone is rewritten the same way
                // under either option.
                if (houseTwo.Type2.AirHeatPump != null)
                    setTypeTwoAirHeatPump_heatLoadMetWithTypeOne(houseToChange, comparisonHouse);
                else if (houseTwo.Type2.WaterHeatPump != null)
                    setTypeTwoWaterHeatPump_heatLoadMetWithTypeOne(houseToChange, comparisonHouse);
                else if (houseTwo.Type2.GroundHeatPump != null)
                    setTypeTwoGroundHeatPump_heatLoadMetWithTypeOne(houseToChange, comparisonHouse);
                else if (houseTwo.Type2.AirConditioning != null)
                    setTypeTwoAirConditioning(houseToChange, comparisonHouse);
            }
            else if (programOptions.ReferenceHouse.HPStandPerfLevel)
            {
                if (houseTwo.Type2.AirHeatPump != null)
                    setTypeTwoAirHeatPump_toStandardPerformance2021(houseToChange, comparisonHouse);
                else if (houseTwo.Type2.WaterHeatPump != null)
                    setTypeTwoWaterHeatPump_toStandardPerformance2021(houseToChange, comparisonHouse);
                else if (houseTwo.Type2.GroundHeatPump != null)
                    setTypeTwoGroundHeatPump_toStandardPerformance2021(houseToChange, comparisonHouse);
                else if (houseTwo.Type2.AirConditioning != null)
                    setTypeTwoAirConditioning(houseToChange, comparisonHouse);
            }

            // Runs after either branch. A heat pump removed without a replacement air conditioner
            // leaves all four slots empty, and then the whole Type2 block is dropped from the
            // target.
            if (houseOne.Type2.AirConditioning == null && houseOne.Type2.AirHeatPump == null && houseOne.Type2.GroundHeatPump == null && houseOne.Type2.WaterHeatPump == null)
                houseOne.Type2 = null;
        }

        /// <summary>
        /// Removes the target's air heat pump. When comparisonHouse's heat pump has function code
        /// "2", it is replaced with a new central air conditioner whose parameters are set from
        /// that heat pump's output capacity.
        /// </summary>
        public static void setTypeTwoAirHeatPump_heatLoadMetWithTypeOne(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;

            HeatPump hpOne = houseToChange.House.HeatingCooling.Type2.AirHeatPump;
            HeatPump hpTwo = comparisonHouse.House.HeatingCooling.Type2.AirHeatPump;

            // Called while the target still holds its heat pump, before the removal that follows.
            HelperFunctions.SetType1OutputCapacity_For_Type2Systems(houseOne, houseTwo);

            // After this, Type2 survives the cleanup in setTypeTwoHeatingSystems only if an air
            // conditioner is created below or was already present.
            houseOne.Type2.AirHeatPump = null;

            if (hpTwo.Equipment.Function.Code == "2")   // AirHeatPump Provides both heating and cooling
            {
                // Starts from a new AirConditioning object, so its type and efficiency are the
                // ones written next. setCoolingParametersAC then receives comparisonHouse's
                // heat-pump output capacity.
                houseToChange.House.HeatingCooling.Type2.AirConditioning = new AirConditioning();

                // Type code "2" gives a single-package air conditioner at 14.0, and every other
                // code gives a split system at 14.5.
                if (hpTwo.Equipment.Type.Code == "2")     // CentralPackage
                {
                    houseOne.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSinglePackageSystem;
                    houseOne.Type2.AirConditioning.Specifications.Efficiency.Value = 14.0m;
                }
                else
                {
                    houseOne.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSplitSystem;
                    houseOne.Type2.AirConditioning.Specifications.Efficiency.Value = 14.5m;
                }
                HelperFunctions.setCoolingParametersAC(houseOne.Type2.AirConditioning, hpTwo.Specifications.OutputCapacity.Value);
            }
        }

        /// <summary>
        /// Keeps the target's air heat pump and sets it to fixed standard-performance heating and,
        /// where it also cools, cooling efficiencies, with the capacity taken from comparisonHouse.
        /// </summary>
        public static void setTypeTwoAirHeatPump_toStandardPerformance2021(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            HeatPump hpOne = houseToChange.House.HeatingCooling.Type2.AirHeatPump;
            HeatPump hpTwo = comparisonHouse.House.HeatingCooling.Type2.AirHeatPump;

            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;

            // Unlike the water and ground standard-performance routines, the air routine also
            // calls this helper.
            HelperFunctions.SetType1OutputCapacity_For_Type2Systems(houseOne, houseTwo);

            // Copies comparisonHouse's capacity into the target as a Calculated value in kW. The
            // same comparison value drives the 19 threshold below.
            hpOne.Specifications.OutputCapacity.Set("2", "Calculated", "Calculated", hpTwo.Specifications.OutputCapacity.Value, "kW");

            // Standard performance efficiency numbers based on small size heat pumps based on available industry products tested to CSA C256 and the rated data reflects the typical C.O.P values instead of the minimum set by the standard. 

            hpOne.Specifications.HeatingEfficiency.IsCop = false;
            // IsCop is false and Unit is 1 for the 7.0 and 7.1 values below. The water and ground
            // routines use IsCop true and Unit 0 instead, with COP-style values.
            hpOne.Specifications.HeatingEfficiency.Unit = 1;
            if (hpTwo.Equipment.Type.Code == "2") // Central package
            {
                // For a package unit the edge is strict: 19 gives 7.0 and 19.5 gives 7.1. Every
                // other type code gets 7.1 regardless of capacity.
                if (hpTwo.Specifications.OutputCapacity.Value > 19)
                    hpOne.Specifications.HeatingEfficiency.Value = 7.1m;
                else
                    hpOne.Specifications.HeatingEfficiency.Value = 7.0m;
            }
            else
            {
                hpOne.Specifications.HeatingEfficiency.Value = 7.1m;
            }

            if (hpTwo.Equipment.Function.Code == "2")   // AirHeatPump Provides both heating and cooling
            {
                // Cooling is set up only for function code "2". setCoolingParametersHP runs first,
                // so the cooling efficiency written after it is the one left in place.
                HelperFunctions.setCoolingParametersHP(hpOne);

                if (hpTwo.Equipment.Type.Code == "2")     // CentralPackage
                {
                    // A package unit above 19 gets 14.5, the same as every other type; at 19 or
                    // below it gets 14.0.
                    if (hpTwo.Specifications.OutputCapacity.Value > 19)
                        hpOne.Specifications.CoolingEfficiency.Value = 14.5m;
                    else
                        hpOne.Specifications.CoolingEfficiency.Value = 14.0m;
                }
                else
                {
                    hpOne.Specifications.CoolingEfficiency.Value = 14.5m;
                }
            }
        }

        /// <summary>
        /// Works like the air heat-pump version: the heat pump is removed and, for function code
        /// "2", replaced with a new air conditioner. Here the replacement is always a split system
        /// at 14.5.
        /// </summary>
        public static void setTypeTwoWaterHeatPump_heatLoadMetWithTypeOne(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;

            HeatPump hpOne = houseToChange.House.HeatingCooling.Type2.WaterHeatPump;
            HeatPump hpTwo = comparisonHouse.House.HeatingCooling.Type2.WaterHeatPump;

            HelperFunctions.SetType1OutputCapacity_For_Type2Systems(houseOne, houseTwo);

            houseOne.Type2.WaterHeatPump = null;

            if (hpTwo.Equipment.Function.Code == "2")    // Provides both heating and cooling
            {
                houseToChange.House.HeatingCooling.Type2.AirConditioning = new AirConditioning();
                // A water-source unit always gets the split-system type, without looking at
                // comparisonHouse's equipment type code.
                houseOne.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSplitSystem;

                houseOne.Type2.AirConditioning.Specifications.Efficiency.Value = 14.5m;
                HelperFunctions.setCoolingParametersAC(houseOne.Type2.AirConditioning, hpTwo.Specifications.OutputCapacity.Value);
            }
        }

        /// <summary>
        /// Keeps the target's water heat pump with a fixed heating COP of 3.6 and, for function
        /// code "2", a cooling COP of 4.75, and copies comparisonHouse's capacity. No Type 1
        /// capacity helper is called here.
        /// </summary>
        public static void setTypeTwoWaterHeatPump_toStandardPerformance2021(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            HeatPump hpOne = houseToChange.House.HeatingCooling.Type2.WaterHeatPump;
            HeatPump hpTwo = comparisonHouse.House.HeatingCooling.Type2.WaterHeatPump;

            // IsCop is true with Unit 0, so 3.6 is written as a COP value, in contrast to the air
            // heat pump's IsCop false and Unit 1 settings.
            hpOne.Specifications.HeatingEfficiency.IsCop = true;
            hpOne.Specifications.HeatingEfficiency.Unit = 0;
            hpOne.Specifications.HeatingEfficiency.Value = 3.6m;

            hpOne.Specifications.OutputCapacity.Set("2", "Calculated", "Calculated", hpTwo.Specifications.OutputCapacity.Value, "kW");

            if (hpTwo.Equipment.Function.Code == "2")   // Water Source HP Provides both heating and cooling
            {
                // The helper runs before the cooling fields are written, so the COP flag, unit and
                // 4.75 set next are what remain.
                HelperFunctions.setCoolingParametersHP(hpOne);
                hpOne.Specifications.CoolingEfficiency.IsCop = true;
                hpOne.Specifications.CoolingEfficiency.Unit = 0;
                hpOne.Specifications.CoolingEfficiency.Value = 4.75m;
            }
        }

        /// <summary>
        /// Same pattern as the water heat-pump removal: the ground heat pump is dropped after the
        /// Type 1 capacity helper runs, and function code "2" adds a split-system air conditioner
        /// at 14.5.
        /// </summary>
        public static void setTypeTwoGroundHeatPump_heatLoadMetWithTypeOne(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;

            HeatPump hpOne = houseToChange.House.HeatingCooling.Type2.GroundHeatPump;
            HeatPump hpTwo = comparisonHouse.House.HeatingCooling.Type2.GroundHeatPump;

            HelperFunctions.SetType1OutputCapacity_For_Type2Systems(houseOne, houseTwo);

            houseOne.Type2.GroundHeatPump = null;
            if (hpTwo.Equipment.Function.Code == "2")   // Heat pump Provides both heating and cooling
            {
                houseToChange.House.HeatingCooling.Type2.AirConditioning = new AirConditioning();

                houseOne.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSplitSystem;

                houseOne.Type2.AirConditioning.Specifications.Efficiency.Value = 14.5m;
                HelperFunctions.setCoolingParametersAC(houseOne.Type2.AirConditioning, hpTwo.Specifications.OutputCapacity.Value);
            }
        }

        /// <summary>
        /// Keeps the target's ground heat pump with a heating COP of 3.1 and, when it also cools, a
        /// cooling COP of 3.93. The capacity is copied as a Calculated value in kW.
        /// </summary>
        public static void setTypeTwoGroundHeatPump_toStandardPerformance2021(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            HeatPump hpOne = houseToChange.House.HeatingCooling.Type2.GroundHeatPump;
            HeatPump hpTwo = comparisonHouse.House.HeatingCooling.Type2.GroundHeatPump;

            hpOne.Specifications.HeatingEfficiency.IsCop = true;
            hpOne.Specifications.HeatingEfficiency.Unit = 0;
            hpOne.Specifications.HeatingEfficiency.Value = 3.1m;

            hpOne.Specifications.OutputCapacity.Set("2", "Calculated", "Calculated", hpTwo.Specifications.OutputCapacity.Value, "kW");

            if (hpTwo.Equipment.Function.Code == "2")   // Heat pump Provides both heating and cooling
            {
                // As in the water routine, the cooling COP values are written after
                // setCoolingParametersHP so they are the ones left in place.
                HelperFunctions.setCoolingParametersHP(hpOne);
                hpOne.Specifications.CoolingEfficiency.IsCop = true;
                hpOne.Specifications.CoolingEfficiency.Unit = 0;
                hpOne.Specifications.CoolingEfficiency.Value = 3.93m;
            }
        }

        /// <summary>
        /// Sets the target's air conditioner to fixed reference values. Only the efficiency choice
        /// and the rated capacity depend on comparisonHouse, and the target's AirConditioning must
        /// already exist.
        /// </summary>
        public static void setTypeTwoAirConditioning(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            AirConditioning acOne = houseToChange.House.HeatingCooling.Type2.AirConditioning;
            AirConditioning acTwo = comparisonHouse.House.HeatingCooling.Type2.AirConditioning;

            // CentralType code "2" gives 14.0, and any other code gives 14.5.
            if (acTwo.Equipment.CentralType.Code == "2")      // Single-Package System
                acOne.Specifications.Efficiency.Value = 14.0m;
            else
                acOne.Specifications.Efficiency.Value = 14.5m;

            acOne.EquipmentInformation.EnergyStar = false;

            // These values do not depend on comparisonHouse: a crankcase heater of 60 and a sizing
            // factor of 1.
            acOne.Equipment.CrankcaseHeater = 60;
            acOne.Specifications.SizingFactor = 1;

            // Rated capacity is copied from comparisonHouse as a Calculated value in kW. It is not
            // derived from the sizing factor set above.
            acOne.Specifications.RatedCapacity.Set("2", "Calculated", "Calculated", acTwo.Specifications.RatedCapacity.Value, "kW");
            acOne.Specifications.Efficiency.IsCop = false;
            acOne.Specifications.Efficiency.Unit = 1;

            // Sensible heat ratio 0.76 and an openable window area of 0 are applied to every air
            // conditioner this routine touches.
            acOne.CoolingParameters.sensibleHeatRatio = 0.76m;
            acOne.CoolingParameters.openableWindowArea = 0;

            // The cooling fan is set to auto with calculated power, matching the calculated-power
            // setting the Type 1 boiler and combo routines use.
            acOne.CoolingParameters.FansAndPump.Mode = CoolingFanModes.Auto;
            acOne.CoolingParameters.FansAndPump.Power.IsCalculated = true;
        }
        #endregion /* Type Two Equipment */

        #region supplmentary heating
        /// <summary>
        /// Sets the first supplementary heater. The fuel switch reads the target's own energy
        /// source, while the nested type switches and capacity bands read comparisonHouse's entry
        /// at index 0, so both lists must have an entry there.
        /// </summary>
        private static void setSupplementaryHeating12021(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;

            switch (houseOne.SupplementaryHeating[0].Equipment.EnergySource.Code)
            {
                //Electric     
                case "1":
                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 100;
                    break;
                //Natural Gas,Propane
                case "2":
                case "4":
                    // Type code "8" takes its bands from whichever of a furnace or boiler
                    // comparisonHouse has as Type 1. With neither, the heater is left unchanged.
                    switch (houseTwo.SupplementaryHeating[0].Equipment.Type.Code)
                    {
                        case "8":
                            if (houseTwo.Type1.Furnace != null)
                            {
                                // Uses the same edges as the Type 1 gas furnace, 65.9 and 117.23.
                                // A reading of 50 gets 97.01, 100 gets 80, and 150 gets 82.
                                if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 65.9m)
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 97.01m;
                                    // resetFlueDimensions clears only one of diameter or area,
                                    // depending on whether a diameter is set.
                                    resetFlueDimensions(houseOne, 0);
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                                else if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 65.9m && houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 117.23m)
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 80;
                                    resetFlueDimensions(houseOne, 0);
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                                else if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 117.23m)
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 82;
                                    resetFlueDimensions(houseOne, 0);
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                            }
                            else if (houseTwo.Type1.Boiler != null)
                            {
                                // Below 88 the heater gets 91.84. From 88 upward both remaining
                                // branches give 83, so 88 and 800 end the same.
                                if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value < 88)
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 91.84m;
                                    resetFlueDimensions(houseOne, 0);
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                                else if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value >= 88 && houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value < 733)
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 83;
                                    resetFlueDimensions(houseOne, 0);
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                                else
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 83;
                                    resetFlueDimensions(houseOne, 0);
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                            }
                            break;

                        // Every gas or propane type other than "8" lands here. Codes outside 1, 2,
                        // 3, 6 and 7 leave the heater unchanged.
                        default:
                            //Gas Direct Vent Fireplace, Gas Vent-Free Fireplace
                            if (houseTwo.SupplementaryHeating[0].Equipment.Type.Code == "2"
                                || houseTwo.SupplementaryHeating[0].Equipment.Type.Code == "3"
                                || houseTwo.SupplementaryHeating[0].Equipment.Type.Code == "6"
                                || houseTwo.SupplementaryHeating[0].Equipment.Type.Code == "7")
                            {
                                // The fireplace codes only swap the equipment type and clear flue
                                // and pilot; efficiency stays as it was.
                                houseOne.SupplementaryHeating[0].Equipment.Type = GasPropaneSupplementaryHeatingTypes.FireplaceSparkIgnitionSealed;
                                resetFlueDimensions(houseOne, 0);
                                houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                            }
                            else if (houseTwo.SupplementaryHeating[0].Equipment.Type.Code == "1")
                            {
                                // For code "1", a boiler in comparisonHouse gives 93.00 below 88
                                // and 83 from 88 up to but not including 733, and 733 or more is
                                // left unchanged. Without a boiler, the furnace bands give 98.17,
                                // 80 or 82. These branches zero Flue.Diameter directly, so
                                // Flue.Area is never cleared here.
                                if (houseTwo.Type1.Boiler != null)
                                {
                                    if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value < 88)
                                    {
                                        houseOne.SupplementaryHeating[0].Specifications.Efficiency = 93.00m;
                                        houseOne.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                        houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    }
                                    else if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value >= 88 && houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value < 733)
                                    {
                                        houseOne.SupplementaryHeating[0].Specifications.Efficiency = 83;
                                        houseOne.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                        houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    }
                                }
                                else
                                {
                                    if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 65.9m)
                                    {
                                        houseOne.SupplementaryHeating[0].Specifications.Efficiency = 98.17m;
                                        houseOne.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                        houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    }
                                    else if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 65.9m && houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 117.23m)
                                    {
                                        houseOne.SupplementaryHeating[0].Specifications.Efficiency = 80;
                                        houseOne.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                        houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    }
                                    else if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 117.23m)
                                    {
                                        houseOne.SupplementaryHeating[0].Specifications.Efficiency = 82;
                                        houseOne.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                        houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                    }
                                }
                            }
                            break;
                    }
                    break;
                //Oil
                case "3":
                    // Oil codes "1" and "2" leave the heater unchanged, and so does any code
                    // outside 1, 2 and 8. Only code "8" changes anything.
                    switch (houseTwo.SupplementaryHeating[0].Equipment.Type.Code)
                    {
                        case "2": //Mid-Efficiency Oil Space Heater
                            break;
                        case "1": //Oil Boiler
                            break;
                        case "8":
                            // With a furnace in comparisonHouse, 65.9 or less gives 87.78 and
                            // anything above gives 82. With a boiler, both branches give 88.82, so
                            // capacity makes no difference there.
                            if (houseTwo.Type1.Furnace != null)
                            {
                                if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 65.9m)
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 87.78m;
                                    houseOne.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                                else if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 65.9m)
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 82;
                                    houseOne.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                            }
                            else if (houseTwo.Type1.Boiler != null)
                            {
                                if (houseTwo.SupplementaryHeating[0].Specifications.OutputCapacity.Value < 88)
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 88.82m;
                                    houseOne.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                                else
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 88.82m;
                                    houseOne.SupplementaryHeating[0].Specifications.Flue.Diameter = 0;
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                            }
                            break;
                    }
                    break;
                //Electricity – Photovoltaics - Coal, Coal - Retail (only for non evapartative), Waste (shredded paper, residential garbage), Methanol, Other Solid Fuel
                case "5":
                case "6":
                case "7":
                    // For this fuel group, type code "8" looks at comparisonHouse's Type 1
                    // furnace, and the other codes go by the supplementary heater's own type.
                    switch (houseTwo.SupplementaryHeating[0].Equipment.Type.Code)
                    {
                        case "8":
                            if (houseTwo.Type1.Furnace != null)
                            {
                                // Mirrors the Type 1 furnace rule for these fuels: furnace
                                // equipment code "2" gives 72, the six listed codes give 63, and
                                // any other code leaves efficiency unchanged. With no furnace at
                                // all, the heater gets 63.
                                if (houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "2")
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 72;
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                                else if (houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "1"
                                    || houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "3"
                                    || houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "5"
                                    || houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "6"
                                    || houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "7"
                                    || houseTwo.Type1.Furnace.Equipment.EquipmentType.Code == "10")
                                {
                                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 63;
                                    houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                                }
                            }
                            else
                            {
                                houseOne.SupplementaryHeating[0].Specifications.Efficiency = 63;
                                houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                            }
                            break;
                        default:
                            // Supplementary type codes 1, 3 and 5 give 63 and code 2 gives 72. Any
                            // other code, except "8" which is handled above, leaves the heater
                            // unchanged.
                            if (houseTwo.SupplementaryHeating[0].Equipment.Type.Code == "1"
                                || houseTwo.SupplementaryHeating[0].Equipment.Type.Code == "3"
                                || houseTwo.SupplementaryHeating[0].Equipment.Type.Code == "5")
                            {
                                houseOne.SupplementaryHeating[0].Specifications.Efficiency = 63;
                                houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                            }
                            else if (houseTwo.SupplementaryHeating[0].Equipment.Type.Code == "2")
                            {
                                houseOne.SupplementaryHeating[0].Specifications.Efficiency = 72;
                                houseOne.SupplementaryHeating[0].Specifications.PilotLight = 0;
                            }
                            break;
                    }
                    break;
                //Wood - Cord, Wood - Pellet, Wood - Chips, Wood - Other Modern Appliances or Sawdust
                case "8":
                    // Wood gets 78 for any equipment type, with flue and pilot left as they were.
                    houseOne.SupplementaryHeating[0].Specifications.Efficiency = 78;
                    break;
            }
        }

        /// <summary>
        /// Sets a supplementary heater after the first, at supplementaryIndex, splitting by fuel
        /// like the first routine: the fuel comes from the target and the types and capacities from
        /// comparisonHouse. Gas type "1" gets boiler or furnace bands, gas fireplaces get the
        /// sealed type, oil changes nothing, and the solid-fuel group sets 63 or 72.
        /// </summary>
        private static void setSupplementaryHeatingRemainding2021(HouseFile houseToChange, HouseFile comparisonHouse, short supplementaryIndex)
        {
            HeatingCooling houseOne = houseToChange.House.HeatingCooling;
            HeatingCooling houseTwo = comparisonHouse.House.HeatingCooling;

            switch (houseOne.SupplementaryHeating[supplementaryIndex].Equipment.EnergySource.Code)
            {
                //Electric     
                case "1":
                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 100;
                    break;
                //Natural Gas,Propane
                case "2":
                case "4":
                    switch (houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code)
                    {
                        case "1":
                            // With a boiler, below 88 gives 91.84 and 88 up to but not including
                            // 733 gives 83; 733 or more is left unchanged. These branches zero
                            // Flue.Diameter directly, unlike the furnace bands that follow.
                            if (houseTwo.Type1.Boiler != null)
                            {
                                if (houseTwo.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value < 88)
                                {
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 91.84m;
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Diameter = 0;
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                }
                                else if (houseTwo.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value >= 88 && houseTwo.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value < 733)
                                {
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 83;
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Diameter = 0;
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                }
                            }
                            else
                            {
                                // The furnace bands read the capacity from comparisonHouse.
                                if (houseTwo.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value <= 65.9m)
                                {
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 97.01m;
                                    resetFlueDimensions(houseOne, supplementaryIndex);
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                }
                                else if (houseTwo.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value > 65.9m && houseTwo.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value <= 117.23m)
                                {
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 80;
                                    resetFlueDimensions(houseOne, supplementaryIndex);
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                }
                                else if (houseTwo.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value > 117.23m)
                                {
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 82;
                                    resetFlueDimensions(houseOne, supplementaryIndex);
                                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                                }
                            }
                            break;

                        default:
                            //Gas Direct Vent Fireplace, Gas Vent-Free Fireplace
                            if (houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code == "2"
                                || houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code == "3"
                                || houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code == "6"
                                || houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code == "7")
                            {
                                // As for the first heater, these codes swap the equipment type,
                                // clear a flue dimension and zero the pilot light, without
                                // touching efficiency.
                                houseOne.SupplementaryHeating[supplementaryIndex].Equipment.Type = GasPropaneSupplementaryHeatingTypes.FireplaceSparkIgnitionSealed;
                                resetFlueDimensions(houseOne, supplementaryIndex);
                                houseOne.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                            }
                            break;
                    }
                    break;
                //Oil
                case "3":
                    // Every oil heater past index 0 is left unchanged; the two listed codes exit
                    // without any write.
                    switch (houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code)
                    {
                        //Mid-Efficiency Oil Space Heater
                        case "2":
                            break;
                        //Oil Boiler
                        case "1":
                            break;
                    }
                    break;
                //Electricity – Photovoltaics - Coal, Coal - Retail (only for non evapartative), Waste (shredded paper, residential garbage), Methanol, Other Solid Fuel
                case "5":
                case "6":
                case "7":
                    switch (houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code)
                    {
                        // Codes 4 and 6 leave the heater unchanged. That is the same outcome any
                        // code outside 1, 2, 3 and 5 gets from the default branch.
                        case "4":
                        case "6":
                            break;
                        default:
                            if (houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code == "1"
                                    || houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code == "5"
                                    || houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code == "3")
                            {
                                houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 63;
                                houseOne.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                            }
                            else if (houseTwo.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code == "2")
                            {
                                houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 72;
                                houseOne.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = 0;
                            }
                            break;
                    }
                    break;
                //Wood - Cord, Wood - Pellet, Wood - Chips, Wood - Other Modern Appliances or Sawdust
                case "8":
                    // Wood gets 78 regardless of type, the same rule as for the first heater.
                    houseOne.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 78;
                    break;
            }
        }

        /// <summary>
        /// Clears only one flue dimension per call. A positive diameter is zeroed and the area
        /// kept; a diameter of zero or less leaves the diameter alone and zeroes the area. For
        /// example, diameter 100 with area 50 becomes 0 and 50, while diameter 0 with area 50
        /// becomes 0 and 0.
        /// </summary>
        private static void resetFlueDimensions(HeatingCooling heatingChanged, short supplementaryIndex)
        {
            // The target entry at supplementaryIndex must exist, since it is indexed directly with
            // no bounds or null check.
            if (heatingChanged.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Diameter > 0)
            {
                heatingChanged.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Diameter = 0;
            }
            else
            {
                heatingChanged.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Area = 0;
            }
        }
        #endregion /* Supplementary Heating */
    }
}
