/*
 * Adjusts the heating and cooling equipment of one house file to fixed reference values, chosen by
 * the equipment found in a second, comparison house file. setHeatingSystems is the entry point. It
 * sends Type1 systems, Type2 heat pumps or air conditioners, and each supplementary heater to its
 * own routine, and each section runs only when the comparison house has it. The routines read
 * energy-source codes, equipment-type codes, function codes and output capacities, mostly from the
 * comparison house. They write efficiencies, equipment types, steady-state flags, flue,
 * pilot-light and cooling values into the matching element of the house being changed. The program
 * options reach only the Type2 routine, where they choose between two treatments of heat pumps.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using System;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;

namespace ca.pelleria.gc.VELVARIX.AlraZo
{
    /// <summary>
    /// Holds only static methods and no fields. All state lives in the two HouseFile objects passed
    /// in, and the house being changed is modified in place, so a caller that needs the original
    /// must keep its own copy. Nothing is returned, and no routine checks that the house being
    /// changed has the element it writes to.
    /// </summary>
    public class HeatingSystems
    {
        /// <summary>
        /// Every choice is read from comparisonHouse and every write goes to houseToChange, so both
        /// must hold matching equipment elements. Each section runs only when the comparison house
        /// has it.
        /// </summary>
        public static void setHeatingSystems(HouseFile houseToChange, HouseFile comparisonHouse,ErsOptions programOptions)
        {
            //type1 heating systems
            if (comparisonHouse.House.HeatingCooling.Type1 != null)
            {
                // Type1 is handled first. The Type2 heat-pump routines later call a helper that
                // sets Type1 output capacity on the house being changed, so that call comes after
                // the Type1 efficiencies and types chosen here.
                setTypeOneHeatingSystems(houseToChange, comparisonHouse);
            }//type2 heating systems
            if (comparisonHouse.House.HeatingCooling.Type2 != null)
            {
                // Only this section receives programOptions. Its ReferenceHouse flags decide
                // whether a heat pump is removed or kept at a standard performance level.
                setTypeTwoHeatingSystems(houseToChange, comparisonHouse, programOptions);
            }//supplementary heatings
            if (comparisonHouse.House.HeatingCooling.SupplementaryHeating != null)
            {
                // Index 0 goes through its own routine, and every later entry goes through the
                // shared one. Each index is read from both houses, so both lists must be at least
                // as long as the comparison list.
                for (short supplementaryIndex = 0; supplementaryIndex < comparisonHouse.House.HeatingCooling.SupplementaryHeating.Count; supplementaryIndex++)
                {
                    if (supplementaryIndex == 0)
                    {
                        // The first entry gets the fuller routine. Only that routine handles type
                        // code "8" and oil, and those cases look at the comparison house's Type1
                        // furnace or boiler to pick efficiency bands.
                        setSupplementaryHeating1(houseToChange, comparisonHouse);
                    }
                    else
                    {
                        // The loop counter is a short, so it is passed unchanged to the shared
                        // routine and from there to resetFlueDimensions, which also takes a short
                        // index.
                        setSupplementaryHeatingRemainding(houseToChange, comparisonHouse, supplementaryIndex);
                    }
                }
            }
        }
        
        /// <summary>
        /// Chooses one Type1 routine from the first Type1 element found in the comparison house.
        /// The routine then writes to the same kind of element in the house being changed without
        /// checking that it exists there.
        /// </summary>
        private static void setTypeOneHeatingSystems(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            //Get HeatingCooling element from both house files
            HeatingCooling hcHouse = houseToChange.House.HeatingCooling;
            HeatingCooling hcComp = comparisonHouse.House.HeatingCooling;
            // Only the first non-null Type1 element, in this order, is adjusted.
            if (hcComp.Type1.Baseboards != null)
            {
                // Baseboards are always set to 100% efficiency.
                hcHouse.Type1.Baseboards.Specifications.Efficiency = 100m;
            }
            else if (hcComp.Type1.Furnace != null)
            {
                // The furnace routine sets the heating fan first and then works by fuel, so a
                // furnace with an unlisted fuel code still gets the fan change.
                setTypeOneFurnace(houseToChange, comparisonHouse);
            }
            else if (hcComp.Type1.Boiler != null)
            {
                // The boiler routine resets the fans-and-pump motor and power flags before
                // choosing boiler values, just as the non-P9 combo routine does.
                setTypeOneBoiler(houseToChange, comparisonHouse);
            }
            else if (hcComp.Type1.ComboHeatDhw != null)
            {
                // ComboHeatDhw is tested before P9, so a comparison house that held both would be
                // handled only as a non-P9 combo unit.
                setTypeOneNonP9Combo(houseToChange, comparisonHouse);
            }
            else if (hcComp.Type1.P9 != null)
            {
                // The P9 routine changes only the P9 element. It leaves the fans-and-pump settings
                // that the boiler and combo routines reset.
                setTypeOneP9Combo(houseToChange, comparisonHouse);
            }
        }

        /// <summary>
        /// Picks reference furnace values from the comparison furnace's energy source code. Gas,
        /// propane and oil also use its output capacity, and the other sources use its equipment
        /// type. Most branches write the equipment type, efficiency and steady-state flag, then
        /// clear or set flue diameter and pilot light on the furnace of the house being changed.
        /// </summary>
        private static void setTypeOneFurnace(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            //Get HeatingCooling element from both house files
            var hcHouse = houseToChange.House.HeatingCooling;
            var hcComp = comparisonHouse.House.HeatingCooling;
            // The fan is set to auto/PSC before the energy-source switch, so it applies to every
            // furnace fuel, including unmatched codes.
            HelperFunctions.setHeatingFanToAutoPSC(hcHouse);
            // The codes are compared as strings. Any code not listed, including one with extra
            // spaces, goes to default, and the furnace keeps everything except the fan change made
            // above.
            switch (hcComp.Type1.Furnace.Equipment.EnergySource.Code)
            {
                case "1":
                    // Electric furnaces are handed to a helper that takes the whole HeatingCooling
                    // element instead of having fields set here.
                    HelperFunctions.setType1ToElectricFurnace(hcHouse);
                    break;
                case "2":
                case "4":
                    // The gas/propane bands are: capacity ≤ 65.9, above 65.9 up to 117.23, and
                    // above 117.23. Only the lowest band is set to condensing and not steady
                    // state.
                    if (hcComp.Type1.Furnace.Specifications.OutputCapacity.Value <= 65.9M)
                    {
                        // For example, a comparison capacity of 40 meets the first test (40 ≤
                        // 65.9), so the furnace becomes condensing at 92% with steady state off.
                        hcHouse.Type1.Furnace.Equipment.EquipmentType = GasPropaneFurnaceTypes.Condensing;
                        hcHouse.Type1.Furnace.Specifications.Efficiency = 92m;
                        hcHouse.Type1.Furnace.Specifications.IsSteadyState = false;
                        // Writing default(decimal) stores 0, which clears both the flue diameter
                        // and the pilot light value.
                        hcHouse.Type1.Furnace.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.Furnace.Specifications.PilotLight = default(decimal);
                    }
                    else if (hcComp.Type1.Furnace.Specifications.OutputCapacity.Value > 65.9M & hcComp.Type1.Furnace.Specifications.OutputCapacity.Value <= 117.23M)
                    {
                        // The single & evaluates both comparisons, and with bool operands the
                        // result matches &&. For example, a capacity of 80 fails the first test
                        // (80 > 65.9) but passes this one (80 ≤ 117.23), giving an induced-draft
                        // furnace at 78.5%.
                        hcHouse.Type1.Furnace.Equipment.EquipmentType = GasPropaneFurnaceTypes.InducedDraftFanFurnace;
                        hcHouse.Type1.Furnace.Specifications.Efficiency = 78.5M;
                        hcHouse.Type1.Furnace.Specifications.IsSteadyState = true;
                        hcHouse.Type1.Furnace.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.Furnace.Specifications.PilotLight = default(decimal);
                    }
                    else if (hcComp.Type1.Furnace.Specifications.OutputCapacity.Value > 117.23M)
                    {
                        // For example, a capacity of 130 is above 117.23 and lands here. The
                        // induced-draft type stays, and efficiency rises to 82.0 with steady state
                        // on.
                        hcHouse.Type1.Furnace.Equipment.EquipmentType = GasPropaneFurnaceTypes.InducedDraftFanFurnace;
                        hcHouse.Type1.Furnace.Specifications.Efficiency = 82.0M;
                        hcHouse.Type1.Furnace.Specifications.IsSteadyState = true;
                        hcHouse.Type1.Furnace.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.Furnace.Specifications.PilotLight = default(decimal);
                    }

                    break;
                case "3":
                    // Oil has a single split at 66.0. Above it, the flue diameter is set to 127.0
                    // instead of being cleared.
                    if (hcComp.Type1.Furnace.Specifications.OutputCapacity.Value <= 66.0M)
                    {
                        // For example, a comparison capacity of 50 is at most 66.0, so the oil
                        // furnace becomes the mid-efficiency type without dilution air, at 85% and
                        // not steady state.
                        hcHouse.Type1.Furnace.Equipment.EquipmentType = OilFurnaceTypes.MidEffFurnaceNoDilAir;
                        hcHouse.Type1.Furnace.Specifications.Efficiency = 85.0M;
                        hcHouse.Type1.Furnace.Specifications.IsSteadyState = false;
                        hcHouse.Type1.Furnace.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.Furnace.Specifications.PilotLight = default(decimal);
                    }
                    else if (hcComp.Type1.Furnace.Specifications.OutputCapacity.Value > 66.0M)
                    {
                        // A capacity of 70 is above 66.0, so it gets the flame-retention-head type
                        // at 80% with steady state on.
                        hcHouse.Type1.Furnace.Equipment.EquipmentType = OilFurnaceTypes.FurnaceFlameRetHead;
                        hcHouse.Type1.Furnace.Specifications.Efficiency = 80.0M;
                        hcHouse.Type1.Furnace.Specifications.IsSteadyState = true;
                        hcHouse.Type1.Furnace.Specifications.FlueDiameter = 127.0M;
                        hcHouse.Type1.Furnace.Specifications.PilotLight = default(decimal);
                    }

                    break;
                case "8":
                    // Source "8" becomes a pellet stove at 78% and steady state. This branch
                    // leaves the flue diameter and pilot light untouched.
                    hcHouse.Type1.Furnace.Specifications.Efficiency = 78m;
                    hcHouse.Type1.Furnace.Equipment.EquipmentType = WoodFurnaceTypes.PelletStove;
                    hcHouse.Type1.Furnace.Specifications.IsSteadyState = true;
                    break;
                case "5":
                case "6":
                case "7":
                    // For these sources, only equipment type "2" gets 72%. The listed types get
                    // 63%. Any other type is left unchanged.
                    if (hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "2")
                    {
                        // Only a comparison type code of "2" reaches 72%. The pilot light is
                        // cleared but the flue diameter is not.
                        hcHouse.Type1.Furnace.Specifications.Efficiency = 72.00M;
                        hcHouse.Type1.Furnace.Specifications.IsSteadyState = true;
                        hcHouse.Type1.Furnace.Specifications.PilotLight = default(decimal);
                    }
                    else if (hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "1" || hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "3" || hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "5" || hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "6" || hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "7" || hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "10")
                    {
                        // For example, a comparison furnace with type code "10" fails the "2" test
                        // and matches the listed codes, so it gets 63%. A type code of "4" matches
                        // neither and leaves efficiency as it was.
                        hcHouse.Type1.Furnace.Specifications.Efficiency = 63.00M;
                        hcHouse.Type1.Furnace.Specifications.IsSteadyState = true;
                        hcHouse.Type1.Furnace.Specifications.PilotLight = default(decimal);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Picks reference boiler values from the comparison boiler's energy source code and output
        /// capacity, after the fans-and-pump motor is set to standard and its power to calculated.
        /// Those two flags change even when the energy source code matches no case.
        /// </summary>
        public static void setTypeOneBoiler(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            //Get HeatingCooling element from both house files
            var hcHouse = houseToChange.House.HeatingCooling;
            var hcComp = comparisonHouse.House.HeatingCooling;
            // The fan motor is forced to standard efficiency, and its power is left to be
            // calculated.
            hcHouse.Type1.FansAndPump.HasEnergyEfficientMotor = false;
            hcHouse.Type1.FansAndPump.Power.IsCalculated = true;
            switch (hcComp.Type1.Boiler.Equipment.EnergySource.Code)
            {
                case "1":
                    // Electric boilers become the electric boiler type at 100%, steady state, with
                    // flue diameter and pilot light cleared.
                    hcHouse.Type1.Boiler.Equipment.EquipmentType = ElectricBoilerTypes.ElectricBoiler;
                    hcHouse.Type1.Boiler.Specifications.Efficiency = 100m;
                    hcHouse.Type1.Boiler.Specifications.IsSteadyState = true;
                    hcHouse.Type1.Boiler.Specifications.FlueDiameter = default(decimal);
                    hcHouse.Type1.Boiler.Specifications.PilotLight = default(decimal);
                    break;
                case "2":
                case "4":
                    // The two bands above 88.0 set identical values, so only the 88.0 split
                    // changes the result.
                    if (hcComp.Type1.Boiler.Specifications.OutputCapacity.Value <= 88.0M)
                    {
                        // The test uses ≤, so a capacity of exactly 88.0 falls here and becomes a
                        // condensing boiler at 90%, not steady state. A capacity of 88.1 moves to
                        // the induced-draft band at 83%.
                        hcHouse.Type1.Boiler.Equipment.EquipmentType = GasPropaneBoilerTypes.Condensing;
                        hcHouse.Type1.Boiler.Specifications.Efficiency = 90.0M;
                        hcHouse.Type1.Boiler.Specifications.IsSteadyState = false;
                        hcHouse.Type1.Boiler.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.Boiler.Specifications.PilotLight = default(decimal);
                    }
                    else if (hcComp.Type1.Boiler.Specifications.OutputCapacity.Value > 88.0M & hcComp.Type1.Boiler.Specifications.OutputCapacity.Value <= 117.23M)
                    {
                        hcHouse.Type1.Boiler.Equipment.EquipmentType = GasPropaneBoilerTypes.InducedDraftFanBoiler;
                        hcHouse.Type1.Boiler.Specifications.Efficiency = 83.0M;
                        hcHouse.Type1.Boiler.Specifications.IsSteadyState = true;
                        hcHouse.Type1.Boiler.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.Boiler.Specifications.PilotLight = default(decimal);
                    }
                    else if (hcComp.Type1.Boiler.Specifications.OutputCapacity.Value > 117.23M)
                    {
                        hcHouse.Type1.Boiler.Equipment.EquipmentType = GasPropaneBoilerTypes.InducedDraftFanBoiler;
                        hcHouse.Type1.Boiler.Specifications.Efficiency = 83.0M;
                        hcHouse.Type1.Boiler.Specifications.IsSteadyState = true;
                        hcHouse.Type1.Boiler.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.Boiler.Specifications.PilotLight = default(decimal);
                    }
                    break;
                case "3":
                    // Both oil capacity bands set the same type and 85% efficiency.
                    if (hcComp.Type1.Boiler.Specifications.OutputCapacity.Value <= 88.0M)
                    {
                        // An oil boiler of any capacity ends as the mid-efficiency type without
                        // dilution air, at 85%, with steady state off and flue and pilot light
                        // cleared.
                        hcHouse.Type1.Boiler.Equipment.EquipmentType = OilBoilerTypes.MidEffBoilerNoDilAir;
                        hcHouse.Type1.Boiler.Specifications.Efficiency = 85.0M;
                        hcHouse.Type1.Boiler.Specifications.IsSteadyState = false;
                        hcHouse.Type1.Boiler.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.Boiler.Specifications.PilotLight = default(decimal);
                    }
                    else if (hcComp.Type1.Boiler.Specifications.OutputCapacity.Value > 88.0M)
                    {
                        hcHouse.Type1.Boiler.Equipment.EquipmentType = OilBoilerTypes.MidEffBoilerNoDilAir;
                        hcHouse.Type1.Boiler.Specifications.Efficiency = 85.0M;
                        hcHouse.Type1.Boiler.Specifications.IsSteadyState = false;
                        hcHouse.Type1.Boiler.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.Boiler.Specifications.PilotLight = default(decimal);
                    }
                    break;
                case "8":
                    // Source "8" changes only efficiency and the steady-state flag. Equipment
                    // type, flue diameter and pilot light stay as they were in the house being
                    // changed.
                    hcHouse.Type1.Boiler.Specifications.Efficiency = 78.0M;
                    hcHouse.Type1.Boiler.Specifications.IsSteadyState = true;
                    break;
                case "5":
                case "6":
                case "7":
                    // Sources "5" to "7" all get 63% whatever the boiler's equipment type, unlike
                    // the furnace routine, which splits these sources by type code.
                    hcHouse.Type1.Boiler.Specifications.Efficiency = 63.00M;
                    hcHouse.Type1.Boiler.Specifications.IsSteadyState = true;
                    hcHouse.Type1.Boiler.Specifications.PilotLight = default(decimal);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets a non-P9 combined space and water heating unit. The fan motor flags are reset
        /// first, then the heater and tank values are chosen by energy source and capacity, and
        /// then the tank location is set from the comparison house's foundations.
        /// </summary>
        private static void setTypeOneNonP9Combo(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            //Get HeatingCooling element from both house files
            var hcHouse = houseToChange.House.HeatingCooling;
            var hcComp = comparisonHouse.House.HeatingCooling;
            // These two flags are set before the switch, so they change for every energy source,
            // including ones with no case.
            hcHouse.Type1.FansAndPump.HasEnergyEfficientMotor = false;
            hcHouse.Type1.FansAndPump.Power.IsCalculated = true;

            // Electric and other energy sources fall through unchanged here. The tank location
            // step below still runs.
            switch (hcComp.Type1.ComboHeatDhw.Equipment.EnergySource.Code)
            {
                case "2":
                case "4":
                    // Gas and propane split only at 88.0. The else branch catches every larger
                    // capacity, so for example 100 becomes an induced-draft heater at 83% and
                    // steady state.
                    if (hcComp.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value <= 88.0M)
                    {
                        hcHouse.Type1.ComboHeatDhw.Equipment.EquipmentType = GasPropaneComboHeatDhwTypes.CondensingHeater;
                        hcHouse.Type1.ComboHeatDhw.Specifications.Efficiency = 90.0M;
                        hcHouse.Type1.ComboHeatDhw.Specifications.IsSteadyState = false;
                        hcHouse.Type1.ComboHeatDhw.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.ComboHeatDhw.Specifications.PilotLight = default(decimal);
                    }
                    else
                    {
                        hcHouse.Type1.ComboHeatDhw.Equipment.EquipmentType = GasPropaneComboHeatDhwTypes.HeaterInducedDraftFan;
                        hcHouse.Type1.ComboHeatDhw.Specifications.Efficiency = 83.0M;
                        hcHouse.Type1.ComboHeatDhw.Specifications.IsSteadyState = true;
                        hcHouse.Type1.ComboHeatDhw.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.ComboHeatDhw.Specifications.PilotLight = default(decimal);
                    }
                    // TankCapacity is replaced by the user-specified entry before its Value is
                    // set. Setting Value first would be lost with the replaced entry.
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity = DhwTankVolumes.UserSpecified;
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value = 184.00M;
                    // The energy factor depends on the tank volume just set. For example, 0.67 -
                    // 0.0005 * 184 = 0.578, which rounds to 0.58.
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = Math.Round(0.67M - 0.0005M * hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value, 2);
                    // UseDefaults is turned off after the energy factor value is written, so the
                    // factor is stored as an entered value and not a default.
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.UseDefaults = false;
                    // The circulation pump is set to a standard motor here, but only in the
                    // gas/propane and oil cases. Other sources leave it unchanged.
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.CirculationPump.HasEnergyEfficientMotor = false;
                    break;
                case "3":
                    if (hcComp.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value <= 88.0M)
                    {
                        // Oil units of any capacity become a direct-vent non-condensing heater at
                        // 85% with steady state off.
                        hcHouse.Type1.ComboHeatDhw.Equipment.EquipmentType = OilComboHeatDhwTypes.DirectVentNonCondensingHeater;
                        hcHouse.Type1.ComboHeatDhw.Specifications.Efficiency = 85.0M;
                        hcHouse.Type1.ComboHeatDhw.Specifications.IsSteadyState = false;
                        hcHouse.Type1.ComboHeatDhw.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.ComboHeatDhw.Specifications.PilotLight = default(decimal);
                    }
                    else if (hcComp.Type1.ComboHeatDhw.Specifications.OutputCapacity.Value > 88.0M)
                    {
                        hcHouse.Type1.ComboHeatDhw.Equipment.EquipmentType = OilComboHeatDhwTypes.DirectVentNonCondensingHeater;
                        hcHouse.Type1.ComboHeatDhw.Specifications.Efficiency = 85.0M;
                        hcHouse.Type1.ComboHeatDhw.Specifications.IsSteadyState = false;
                        hcHouse.Type1.ComboHeatDhw.Specifications.FlueDiameter = default(decimal);
                        hcHouse.Type1.ComboHeatDhw.Specifications.PilotLight = default(decimal);
                    }
                    // The oil path uses the same 184 tank volume, and the replace-then-set order
                    // matters here for the same reason as in the gas path.
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity = DhwTankVolumes.UserSpecified;
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value = 184.00M;
                    // Same form as the other energy source but with a 0.59 base. For example, 0.59
                    // - 0.0005 * 184 = 0.498, which rounds to 0.50.
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = Math.Round(0.59M - 0.0005M * hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value, 2);
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.UseDefaults = false;
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.CirculationPump.HasEnergyEfficientMotor = false;
                    break;
                default:
                    break;
            }
            // Only these tank location codes are moved. Any other location is kept as it was in
            // the house being changed.
            if (hcComp.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "3" || hcComp.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "5" || hcComp.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "7" || hcComp.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Code == "6")
            {
                // A Basement or Walkout foundation in the comparison house puts the tank in the
                // basement. Otherwise it goes on the main floor.
                if (comparisonHouse.GetComponentsByType<Foundation>().FindAll(Fnd => Fnd.GetType() == typeof(Basement) | Fnd.GetType() == typeof(Walkout)).Count > 0)
                {
                    // The foundation test compares exact runtime types, so a class derived from
                    // Basement or Walkout would not count. A single matching foundation is enough
                    // to choose the basement. Set is given a code and the same label twice, in the
                    // same form as the main-floor case.
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Set("2", "Basement", "Basement");
                }
                else
                {
                    hcHouse.Type1.ComboHeatDhw.ComboTankAndPump.TankLocation.Set("1", "Main floor", "Main floor");
                }
            }
        }

        /// <summary>
        /// Moves a P9 combo unit's thermal performance factor across 0.65 by stepping the
        /// comparison unit's space heating efficiency in 0.1 steps. It then copies the resulting
        /// efficiency into the space heating and net efficiency fields of the house being changed.
        /// Energy source codes other than "2", "3" and "4" match no case and leave only
        /// IsUserSpecified changed.
        /// </summary>
        private static void setTypeOneP9Combo(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            //Get P9 element from both house files
            var p9Change = houseToChange.House.HeatingCooling.Type1.P9;
            var p9Compare = comparisonHouse.House.HeatingCooling.Type1.P9;
            // This local copy is the value that is stepped. The comparison unit's own efficiency
            // field is not changed by the loops.
            var spaceHeatingEfficiency = p9Compare.SpaceHeatingEfficiency;
            // Daily energy use grows linearly with the comparison unit's space heating capacity,
            // taken per thousand. For example, a capacity of 20000 gives 2000 * 20 + 4400 = 44400.
            var dailyEnergyUse = 2000.0M * (p9Compare.SpaceHeatingCapacity / 1000.0M) + 4400.0M;
            // A fixed term that is added to the divisor on every pass of the thermal performance
            // factor formula. It does not depend on either house.
            var offCycleLossesAdjustment = 6376.8115942028985507246376812M;
            // Marks the P9 values as user specified, so the values set below are the ones used.
            p9Change.IsUserSpecified = true;
            switch (p9Compare.TestData.EnergySource.Code)
            {
                case "2":
                case "4":
                    {
                        // A factor of exactly 0.65 matches neither branch. The efficiency then
                        // stays at its original value, and the thermal performance factor is only
                        // rounded.
                        if (p9Compare.ThermalPerformanceFactor > 0.65M)
                        {
                            // A do-while runs at least once. Worked example with capacity 20000
                            // starting at 90%: at 64.6% the divisor is 40000 / 0.646 + 6376.81 =
                            // 68296.31, giving 44400 / 68296.31 ≈ 0.6501, which is still above
                            // 0.65. At 64.5% the divisor is 68392.31, giving ≈ 0.6492, so the loop
                            // stops with efficiency 64.5, after 255 passes.
                            do
                            {
                                {
                                    // The efficiency is stepped before the factor is computed, so
                                    // even the first factor already uses the lowered value.
                                    spaceHeatingEfficiency -= 0.1M;
                                    // Each pass lowers the efficiency by 0.1 and recomputes the
                                    // thermal performance factor as daily use divided by (capacity
                                    // term / efficiency fraction + off-cycle losses). Lower
                                    // efficiency raises the divisor, so the factor falls. For
                                    // example, with capacity 20000 at 90%: 40000 / 0.90 + 6376.81
                                    // = 50821.26, and 44400 / 50821.26 ≈ 0.874.
                                    p9Change.ThermalPerformanceFactor = dailyEnergyUse / (2000.0M * (p9Compare.SpaceHeatingCapacity / 1000.0M) / (spaceHeatingEfficiency / 100.0M) + offCycleLossesAdjustment);                                }
                            }
                            while (!(p9Change.ThermalPerformanceFactor <= 0.65M));
                        }
                        else if (p9Compare.ThermalPerformanceFactor < 0.65M)
                        {
                            // Because the body runs before the test, a factor just under 0.65
                            // still raises the efficiency by at least 0.1. The loop stops at the
                            // first step whose factor reaches 0.65 or more.
                            do
                            {
                                {
                                    spaceHeatingEfficiency += 0.1M;
                                    // Raising the efficiency shrinks the divisor, so the factor
                                    // climbs toward 0.65 from below.
                                    p9Change.ThermalPerformanceFactor = dailyEnergyUse / (2000.0M * (p9Compare.SpaceHeatingCapacity / 1000.0M) / (spaceHeatingEfficiency / 100.0M) + offCycleLossesAdjustment);                                }
                            }
                            while (!(p9Change.ThermalPerformanceFactor >= 0.65M));
                        }
                        // The one adjusted efficiency is copied to the space heating efficiency
                        // and to all three load-performance points, so they stay equal.
                        p9Change.SpaceHeatingEfficiency = spaceHeatingEfficiency;
                        p9Change.TestData.NetEfficiency.LoadPerformance100 = spaceHeatingEfficiency;
                        p9Change.TestData.NetEfficiency.LoadPerformance40 = spaceHeatingEfficiency;
                        p9Change.TestData.NetEfficiency.LoadPerformance15 = spaceHeatingEfficiency;
                        // The water heating performance factor is set to a fixed 0.69, whatever
                        // the comparison unit's value.
                        p9Change.WaterHeatingPerformanceFactor = 0.69M;
                        // Rounding happens only after the loop, so the comparison against 0.65
                        // uses the unrounded factor.
                        p9Change.ThermalPerformanceFactor = Math.Round(p9Change.ThermalPerformanceFactor, 2);
                        break;
                    }

                case "3":
                    {
                        // For this energy source, the fields are written only inside each branch.
                        // A factor of exactly 0.65 therefore leaves the P9 element untouched,
                        // apart from IsUserSpecified.
                        if (p9Compare.ThermalPerformanceFactor > 0.65M)
                        {
                            // This loop and the rising one below use the same formula and stopping
                            // tests as the gas/propane case. They differ only in where the results
                            // are written.
                            do
                            {
                                {
                                    spaceHeatingEfficiency -= 0.1M;
                                    p9Change.ThermalPerformanceFactor = dailyEnergyUse / (2000.0M * (p9Compare.SpaceHeatingCapacity / 1000.0M) / (spaceHeatingEfficiency / 100.0M) + offCycleLossesAdjustment);                                }
                            }
                            while (!(p9Change.ThermalPerformanceFactor <= 0.65M));
                            p9Change.SpaceHeatingEfficiency = spaceHeatingEfficiency;
                            p9Change.TestData.NetEfficiency.LoadPerformance100 = spaceHeatingEfficiency;
                            p9Change.TestData.NetEfficiency.LoadPerformance40 = spaceHeatingEfficiency;
                            p9Change.TestData.NetEfficiency.LoadPerformance15 = spaceHeatingEfficiency;
                            p9Change.WaterHeatingPerformanceFactor = 0.69M;
                            p9Change.ThermalPerformanceFactor = Math.Round(p9Change.ThermalPerformanceFactor, 2);
                        }
                        else if (p9Compare.ThermalPerformanceFactor < 0.65M)
                        {
                            do
                            {
                                {
                                    spaceHeatingEfficiency += 0.1M;
                                    p9Change.ThermalPerformanceFactor = dailyEnergyUse / (2000.0M * (p9Compare.SpaceHeatingCapacity / 1000.0M) / (spaceHeatingEfficiency / 100.0M) + offCycleLossesAdjustment);                                }
                            }
                            while (!(p9Change.ThermalPerformanceFactor >= 0.65M));
                            p9Change.SpaceHeatingEfficiency = spaceHeatingEfficiency;
                            p9Change.TestData.NetEfficiency.LoadPerformance100 = spaceHeatingEfficiency;
                            p9Change.TestData.NetEfficiency.LoadPerformance40 = spaceHeatingEfficiency;
                            p9Change.TestData.NetEfficiency.LoadPerformance15 = spaceHeatingEfficiency;
                            p9Change.WaterHeatingPerformanceFactor = 0.69M;
                            p9Change.ThermalPerformanceFactor = Math.Round(p9Change.ThermalPerformanceFactor, 2);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles the Type2 section under one of two program options. One removes the heat pump
        /// and may add an air conditioner in its place. The other keeps the heat pump and resets it
        /// to standard efficiencies. An air conditioner on its own gets the same treatment under
        /// either option.
        /// </summary>
        private static void setTypeTwoHeatingSystems(HouseFile houseToChange, HouseFile comparisonHouse, ErsOptions programOptions)
        {
            //Get HeatingCooling element from both house files
            var hcHouse = houseToChange.House.HeatingCooling;
            var hcComp = comparisonHouse.House.HeatingCooling;
            // HPLoadToType1 is checked first. When both options are set, the standard-performance
            // path never runs. When neither is set, Type2 is left as is, apart from the
            // empty-block cleanup below.
            if (programOptions.ReferenceHouse.HPLoadToType1)
            {
                // Within each option, only the first Type2 element present in the comparison house
                // is handled, tested in the order air, water, ground, then air conditioning.
                if (hcComp.Type2.AirHeatPump != null)
                {
                    // The removal helpers call a capacity helper for Type1 before dropping the
                    // heat pump, so the Type1 system of the house being changed must exist when
                    // this path runs.
                    setTypeTwoAirHeatPump_heatLoadMetWithTypeOne(houseToChange, comparisonHouse);
                }
                else if (hcComp.Type2.WaterHeatPump != null)
                {
                    setTypeTwoWaterHeatPump_heatLoadMetWithTypeOne(houseToChange, comparisonHouse);
                }
                else if (hcComp.Type2.GroundHeatPump != null)
                {
                    setTypeTwoGroundHeatPump_heatLoadMetWithTypeOne(houseToChange, comparisonHouse);
                }
                else if (hcComp.Type2.AirConditioning != null)
                {
                    setTypeTwoAirConditioning(houseToChange, comparisonHouse);
                }
            }
            else if (programOptions.ReferenceHouse.HPStandPerfLevel)
            {
                if (hcComp.Type2.AirHeatPump != null)
                {
                    setTypeTwoAirHeatPump_toStandardPerformance(houseToChange, comparisonHouse);
                }
                else if (hcComp.Type2.WaterHeatPump != null)
                {
                    setTypeTwoWaterHeatPump_toStandardPerformance(houseToChange, comparisonHouse);
                }
                else if (hcComp.Type2.GroundHeatPump != null)
                {
                    setTypeTwoGroundHeatPump_toStandardPerformance(houseToChange, comparisonHouse);
                }
                else if (hcComp.Type2.AirConditioning != null)
                {
                    setTypeTwoAirConditioning(houseToChange, comparisonHouse);
                }
            }
            // After the helpers run, a Type2 block with no air conditioner and no heat pump of any
            // kind is removed entirely rather than left empty.
            if (hcHouse.Type2.AirConditioning == null & hcHouse.Type2.AirHeatPump == null & hcHouse.Type2.GroundHeatPump == null & hcHouse.Type2.WaterHeatPump == null)
            {
                // This can happen when a heat pump was removed and its function did not call for
                // cooling, so no air conditioner replaced it.
                hcHouse.Type2 = null;
            }

        }

        /// <summary>
        /// Removes the air-source heat pump from the house being changed after a helper sets Type1
        /// output capacity from both houses. When the comparison heat pump's function code is "2",
        /// it adds a new central air conditioner sized from that heat pump's output capacity.
        /// </summary>
        public static void setTypeTwoAirHeatPump_heatLoadMetWithTypeOne(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            //Get HeatingCooling element from both house files
            var hcHouse = houseToChange.House.HeatingCooling;
            var hcComp = comparisonHouse.House.HeatingCooling;
            var hpChange = houseToChange.House.HeatingCooling.Type2.AirHeatPump;
            var hpComp = comparisonHouse.House.HeatingCooling.Type2.AirHeatPump;
            // Type1 output capacity is adjusted from the heat pump systems before the air-source
            // heat pump is removed from the house being changed.
            HelperFunctions.SetType1OutputCapacity_For_Type2Systems(hcHouse, hcComp);

            //'Remove the ASHP
            hcHouse.Type2.AirHeatPump = null;
            // Only a heat pump with function code "2" is replaced by an air conditioner. Any other
            // function leaves no Type2 equipment.
            if (hpComp.Equipment.Function.Code == "2")
            {
                // A new AirConditioning object replaces any that was there. The lines below reach
                // it through hcHouse, which was read from the same house.
                houseToChange.House.HeatingCooling.Type2.AirConditioning = new AirConditioning();
                // For example, a comparison heat pump with type code "2" gives a single-package
                // air conditioner at 14.0. Any other type code gives a split system at 14.5.
                if (hpComp.Equipment.Type.Code == "2")
                {
                    hcHouse.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSinglePackageSystem;
                    hcHouse.Type2.AirConditioning.Specifications.Efficiency.Value = 14.0M;
                }
                else
                {
                    hcHouse.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSplitSystem;
                    hcHouse.Type2.AirConditioning.Specifications.Efficiency.Value = 14.5M;
                }
                // The new air conditioner is sized from the comparison heat pump's output
                // capacity.
                HelperFunctions.setCoolingParametersAC(hcHouse.Type2.AirConditioning, hpComp.Specifications.OutputCapacity.Value);
            }
        }

        /// <summary>
        /// Keeps the air-source heat pump and resets one efficiency, chosen by the comparison
        /// unit's function code: cooling efficiency for "2", heating efficiency for any other code.
        /// The equipment type code "2" picks the lower of each pair of values.
        /// </summary>
        public static void setTypeTwoAirHeatPump_toStandardPerformance(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            var hpChange = houseToChange.House.HeatingCooling.Type2.AirHeatPump;
            var hpComp = comparisonHouse.House.HeatingCooling.Type2.AirHeatPump;
            // Function code "2" sets only the cooling efficiency. Any other function switches
            // heating efficiency to HSPF and sets a value by equipment type.
            if (hpComp.Equipment.Function.Code == "2")
            {
                // The cooling helper runs first, and the cooling efficiency value is written after
                // it, so the value set below follows whatever the helper did.
                HelperFunctions.setCoolingParametersHP(hpChange);
                if (hpComp.Equipment.Type.Code == "2")
                {
                    hpChange.Specifications.CoolingEfficiency.Value = 14.0M;
                }
                else
                {
                    hpChange.Specifications.CoolingEfficiency.Value = 14.5M;
                }
            }
            else
            {
                // IsCop and Unit are both set, so the flag and the unit agree before the HSPF
                // value is stored.
                hpChange.Specifications.HeatingEfficiency.IsCop = false;
                // The unit switches to HSPF to match the non-COP flag, so the 7.00 or 7.10 below
                // is stored as an HSPF figure.
                hpChange.Specifications.HeatingEfficiency.Unit =
                                                            HeatingEfficiencyUnits.Hspf;
                if (hpComp.Equipment.Type.Code == "2")
                {
                    // Type code "2" gets an HSPF of 7.00. Every other type gets 7.10.
                    hpChange.Specifications.HeatingEfficiency.Value = 7.00M;
                }
                else
                {
                    hpChange.Specifications.HeatingEfficiency.Value = 7.10M;
                }
            }
        }

        /// <summary>
        /// Does the same as the air-source removal routine, but for a water-source heat pump. There
        /// is no split by equipment type, so any added air conditioner is a split system at 14.5.
        /// </summary>
        public static void setTypeTwoWaterHeatPump_heatLoadMetWithTypeOne(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            //Get HeatingCooling element from both house files
            var hcHouse = houseToChange.House.HeatingCooling;
            var hcComp = comparisonHouse.House.HeatingCooling;
            var hpChange = houseToChange.House.HeatingCooling.Type2.WaterHeatPump;
            var hpComp = comparisonHouse.House.HeatingCooling.Type2.WaterHeatPump;
            HelperFunctions.SetType1OutputCapacity_For_Type2Systems(hcHouse, hcComp);

            // The water heat pump is dropped. Cooling, when called for, moves to a new central
            // split air conditioner.
            hcHouse.Type2.WaterHeatPump = null;
            if (hpComp.Equipment.Function.Code == "2")
            {
                houseToChange.House.HeatingCooling.Type2.AirConditioning = new AirConditioning();
                hcHouse.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSplitSystem;
                hcHouse.Type2.AirConditioning.Specifications.Efficiency.Value = 14.5M;
                // The new air conditioner is sized from the comparison water heat pump's output
                // capacity, read before the element of the house being changed was removed.
                HelperFunctions.setCoolingParametersAC(hcHouse.Type2.AirConditioning, hpComp.Specifications.OutputCapacity.Value);
            }
        }

        /// <summary>
        /// Keeps the water-source heat pump at standard values. Heating is always written as a COP,
        /// and cooling is written as a COP only for function code "2".
        /// </summary>
        public static void setTypeTwoWaterHeatPump_toStandardPerformance(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            var hpChange = houseToChange.House.HeatingCooling.Type2.WaterHeatPump;
            var hpComp = comparisonHouse.House.HeatingCooling.Type2.WaterHeatPump;
            // Heating efficiency is always reset to a COP of 3.6, whatever the function. Cooling
            // is added only for function code "2".
            hpChange.Specifications.HeatingEfficiency.IsCop = true;
            hpChange.Specifications.HeatingEfficiency.Unit = HeatingEfficiencyUnits.Cop;
            hpChange.Specifications.HeatingEfficiency.Value = 3.6M;
            if (hpComp.Equipment.Function.Code == "2")
            {
                HelperFunctions.setCoolingParametersHP(hpChange);
                // Cooling efficiency is given the COP flag and unit before its 4.75 value, so all
                // three fields agree.
                hpChange.Specifications.CoolingEfficiency.IsCop = true;
                hpChange.Specifications.CoolingEfficiency.Unit = HeatingEfficiencyUnits.Cop;
                hpChange.Specifications.CoolingEfficiency.Value = 4.75M;
            }
        }

        /// <summary>
        /// Does the same as the water-source removal routine, but for a ground-source heat pump.
        /// Type1 capacity is set first, then the heat pump is dropped, and an air conditioner is
        /// added only for function code "2".
        /// </summary>
        public static void setTypeTwoGroundHeatPump_heatLoadMetWithTypeOne(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            //Get HeatingCooling element from both house files
            var hcHouse = houseToChange.House.HeatingCooling;
            var hcComp = comparisonHouse.House.HeatingCooling;
            var hpChange = houseToChange.House.HeatingCooling.Type2.GroundHeatPump;
            var hpComp = comparisonHouse.House.HeatingCooling.Type2.GroundHeatPump;
            HelperFunctions.SetType1OutputCapacity_For_Type2Systems(hcHouse, hcComp);
            // The ground heat pump is dropped. Cooling, when called for, moves to a new central
            // split air conditioner.
            hcHouse.Type2.GroundHeatPump = null;
            if (hpComp.Equipment.Function.Code == "2")
            {
                houseToChange.House.HeatingCooling.Type2.AirConditioning = new AirConditioning();
                hcHouse.Type2.AirConditioning.Equipment.CentralType = CentralEquipmentTypes.CentralSplitSystem;
                hcHouse.Type2.AirConditioning.Specifications.Efficiency.Value = 14.5M;
                HelperFunctions.setCoolingParametersAC(hcHouse.Type2.AirConditioning, hpComp.Specifications.OutputCapacity.Value);
            }
        }

        /// <summary>
        /// Keeps the ground-source heat pump at standard values: a heating COP of 3.10, plus a
        /// cooling COP of 3.93 when the function code is "2".
        /// </summary>
        public static void setTypeTwoGroundHeatPump_toStandardPerformance(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            var hpChange = houseToChange.House.HeatingCooling.Type2.GroundHeatPump;
            var hpComp = comparisonHouse.House.HeatingCooling.Type2.GroundHeatPump;
            // Heating efficiency is always reset to a COP of 3.10. Cooling is set only for
            // function code "2".
            hpChange.Specifications.HeatingEfficiency.IsCop = true;
            hpChange.Specifications.HeatingEfficiency.Unit = HeatingEfficiencyUnits.Cop;
            hpChange.Specifications.HeatingEfficiency.Value = 3.10M;
            if (hpComp.Equipment.Function.Code == "2")
            {
                HelperFunctions.setCoolingParametersHP(hpChange);
                hpChange.Specifications.CoolingEfficiency.IsCop = true;
                hpChange.Specifications.CoolingEfficiency.Unit = HeatingEfficiencyUnits.Cop;
                hpChange.Specifications.CoolingEfficiency.Value = 3.93M;
            }
        }

        /// <summary>
        /// Sets the air conditioner of the house being changed to reference values. Only the SEER
        /// and the rated capacity depend on the comparison unit. Every other field gets a fixed
        /// value.
        /// </summary>
        public static void setTypeTwoAirConditioning(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            var acChange = houseToChange.House.HeatingCooling.Type2.AirConditioning;
            var acComp = comparisonHouse.House.HeatingCooling.Type2.AirConditioning;
            // Central type code "2" gets a SEER of 14.0. Every other type gets 14.5.
            if (acComp.Equipment.CentralType.Code == "2")
            {
                acChange.Specifications.Efficiency.Value = 14.0M;
            }
            else
            {
                acChange.Specifications.Efficiency.Value = 14.5M;
            }
            // Energy Star is turned off and the crankcase heater is set to 60.0, whatever the
            // comparison unit had.
            acChange.EquipmentInformation.EnergyStar = false;
            acChange.Equipment.CrankcaseHeater = 60.0M;
            // A sizing factor of 1 means no oversizing.
            acChange.Specifications.SizingFactor = 1M;
            // Rated capacity is marked as calculated but keeps the comparison unit's value in kW.
            acChange.Specifications.RatedCapacity.Set("2", "Calculated", "Calculated", acComp.Specifications.RatedCapacity.Value, "kW");
            // The non-COP flag and the SEER unit are set after the value, so the 14.0 or 14.5
            // written above is read as a SEER.
            acChange.Specifications.Efficiency.IsCop = false;
            acChange.Specifications.Efficiency.Unit = CoolingEfficiencyUnits.Seer;
            // The sensible heat ratio is fixed at 0.76, and the openable window area is cleared to
            // 0.
            acChange.CoolingParameters.sensibleHeatRatio = 0.76M;
            acChange.CoolingParameters.openableWindowArea = default(decimal); //0.0
            // The cooling fan runs in auto mode and its power is left to be calculated.
            acChange.CoolingParameters.FansAndPump.Mode = CoolingFanModes.Auto;
            acChange.CoolingParameters.FansAndPump.Power.IsCalculated = true;
        }

        /// <summary>
        /// Sets the first supplementary heater of the house being changed. The choice comes from
        /// its own energy source, the comparison entry's equipment type and, for type "8", the
        /// comparison house's Type1 furnace or boiler. Energy source or type codes with no case
        /// leave the entry unchanged.
        /// </summary>
        private static void setSupplementaryHeating1(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            //Get HeatingCooling element from both house files
            var hcHouse = houseToChange.House.HeatingCooling;
            var hcComp = comparisonHouse.House.HeatingCooling;
            // The energy source is read from the house being changed, while the equipment type and
            // most capacities are read from the comparison house.
            switch (hcHouse.SupplementaryHeating[0].Equipment.EnergySource.Code)
            {
                case "1":
                    // Electric supplementary heaters are set to 100% and nothing else changes.
                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 100.0M;
                    break;
                case "2":
                case "4":
                    // Type code "8" takes its efficiency bands from whichever Type1 system the
                    // comparison house has: the furnace bands first, otherwise the boiler bands.
                    switch (hcComp.SupplementaryHeating[0].Equipment.Type.Code)
                    {
                        // Type "1" uses the same three gas furnace bands as setTypeOneFurnace, at
                        // 94.31, 78.5 and 82.0.
                        case "1":
                            if (hcHouse.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 65.9M)
                            {
                                hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 94.31M;
                                // This branch clears the diameter directly instead of calling
                                // resetFlueDimensions, so the flue area stays as it was.
                                hcHouse.SupplementaryHeating[0].Specifications.Flue.Diameter = default(decimal);
                                hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                            }
                            else if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 65.9M & hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 117.23M)
                            {
                                // For example, a capacity of 100 falls in the middle band (above
                                // 65.9, at most 117.23) and gets 78.5%.
                                hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 78.5M;
                                hcHouse.SupplementaryHeating[0].Specifications.Flue.Diameter = default(decimal);
                                hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                            }
                            else if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 117.23M)
                            {
                                hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 82.0M;
                                hcHouse.SupplementaryHeating[0].Specifications.Flue.Diameter = default(decimal);
                                hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                            }
                            break;
                        case "2":
                        case "3":
                        case "6":
                        case "7":
                            // These types are all turned into a sealed spark-ignition fireplace
                            // and lose their pilot light.
                            hcHouse.SupplementaryHeating[0].Equipment.Type = GasPropaneSupplementaryHeatingTypes.FireplaceSparkIgnitionSealed;
                            // resetFlueDimensions clears the diameter if it is above zero, and
                            // otherwise clears the area.
                            resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: 0);
                            hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                            break;
                        case "8":
                            // The furnace is tested before the boiler. With neither present in the
                            // comparison house, a type "8" entry is left unchanged.
                            if (hcComp.Type1.Furnace != null)
                            {
                                if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 65.9M)
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 94.31M;
                                    resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: 0);
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                                else if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 65.9M & hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 117.23M)
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 78.5M;
                                    resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: 0);
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                                else if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 117.23M)
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 82.0M;
                                    resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: 0);
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                            }
                            else if (hcComp.Type1.Boiler != null)
                            {
                                // The boiler bands mirror setTypeOneBoiler: 90% up to 88.0 and 83%
                                // above it. The two upper bands give the same value.
                                if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 88.0M)
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 90.0M;
                                    resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: 0);
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                                else if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 88.0M & hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 117.23M)
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 83.0M;
                                    resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: 0);
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                                else if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 117.23M)
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 83.0M;
                                    resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: 0);
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                            }
                            break;
                    }

                    break;
                case "3":
                    switch (hcComp.SupplementaryHeating[0].Equipment.Type.Code)
                    {
                        // These oil types are intentionally left as they are.
                        case "2":
                        case "1":
                            break;
                        // Do nothing
                        case "8":
                            // Oil type "8" follows the Type1 split: a furnace gives 85% up to 66.0
                            // and 80% above it, while a boiler gives 85% at any capacity.
                            if (hcComp.Type1.Furnace != null)
                            {
                                if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 66.0M)
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 85.0M;
                                    // As in the gas type "1" branch, the diameter is cleared
                                    // directly here, so the flue area is not reset.
                                    hcHouse.SupplementaryHeating[0].Specifications.Flue.Diameter = default(decimal);
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                                else if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 66.0M)
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 80.0M;
                                    hcHouse.SupplementaryHeating[0].Specifications.Flue.Diameter = default(decimal);
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                            }
                            else if (hcComp.Type1.Boiler != null)
                            {
                                if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value <= 88.0M)
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 85.0M;
                                    hcHouse.SupplementaryHeating[0].Specifications.Flue.Diameter = default(decimal);
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                                else if (hcComp.SupplementaryHeating[0].Specifications.OutputCapacity.Value > 88.0M)
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 85.0M;
                                    hcHouse.SupplementaryHeating[0].Specifications.Flue.Diameter = default(decimal);
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                            }
                            break;
                    }

                    break;
                case "8":
                    // Source "8" sets only efficiency, and does so before any type check, so every
                    // equipment type gets 78%.
                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 78.0M;
                    break;
                case "5":
                case "6":
                case "7":
                    // Types "1", "3" and "5" get 63%, and type "2" gets 72%. Other types, apart
                    // from "8", are left unchanged.
                    switch (hcComp.SupplementaryHeating[0].Equipment.Type.Code)
                    {
                        case "1":
                        case "3":
                        case "5":
                            hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 63.00M;
                            hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                            break;
                        case "2":
                            hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 72.00M;
                            hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                            break;
                        case "8":
                            // Type "8" reuses the furnace rule from setTypeOneFurnace: furnace
                            // type code "2" gives 72%, and the listed codes give 63%. A boiler
                            // gives 63% whatever its type.
                            if (hcComp.Type1.Furnace != null)
                            {
                                if (hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "2")
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 72.00M;
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                                else if (hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "1" || hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "3" || hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "5" || hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "6" || hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "7" || hcComp.Type1.Furnace.Equipment.EquipmentType.Code == "10")
                                {
                                    hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 63.00M;
                                    hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                                }
                            }
                            else if (hcComp.Type1.Boiler != null)
                            {
                                hcHouse.SupplementaryHeating[0].Specifications.Efficiency = 63.00M;
                                hcHouse.SupplementaryHeating[0].Specifications.PilotLight = default(decimal);
                            }
                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Sets a supplementary heater after the first one, using the same index in both houses.
        /// Electric, gas/propane, sources "5" to "7" and source "8" are handled as for the first
        /// entry, minus the type "8" cases that depend on Type1.
        /// </summary>
        private static void setSupplementaryHeatingRemainding(HouseFile houseToChange, HouseFile comparisonHouse, short supplementaryIndex)
        {
            //Get HeatingCooling element from both house files
            var hcHouse = houseToChange.House.HeatingCooling;
            var hcComp = comparisonHouse.House.HeatingCooling;
            // Unlike index 0, later entries have no type "8" handling and no oil handling, so
            // those keep their values.
            switch (hcHouse.SupplementaryHeating[supplementaryIndex].Equipment.EnergySource.Code)
            {
                case "1":
                    hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 100.0M;
                    break;
                case "2":
                case "4":
                    // Gas or propane types outside "1", "2", "3", "6" and "7" match no case, so
                    // their efficiency, flue and pilot light keep their values.
                    switch (hcComp.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code)
                    {
                        case "1":
                            if (hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value <= 65.9M)
                            {
                                hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 94.31M;
                                // Unlike the first entry's type "1" branch, this one clears the
                                // flue through resetFlueDimensions, so it clears either the
                                // diameter or the area depending on the current diameter.
                                resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: supplementaryIndex);
                                hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = default(decimal);
                            }
                            else if (hcComp.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value > 65.9M & hcComp.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value <= 117.23M)
                            {
                                hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 78.5M;
                                resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: supplementaryIndex);
                                hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = default(decimal);
                            }
                            else if (hcComp.SupplementaryHeating[supplementaryIndex].Specifications.OutputCapacity.Value > 117.23M)
                            {
                                hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 82.0M;
                                resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: supplementaryIndex);
                                hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = default(decimal);
                            }
                            break;
                        case "2":
                        case "3":
                        case "6":
                        case "7":
                            // These types become a sealed spark-ignition fireplace, as in the
                            // first entry's routine, and lose their pilot light.
                            hcHouse.SupplementaryHeating[supplementaryIndex].Equipment.Type = GasPropaneSupplementaryHeatingTypes.FireplaceSparkIgnitionSealed;
                            resetFlueDimensions(heatingChanged: hcHouse, supplementaryIndex: supplementaryIndex);
                            hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = default(decimal);
                            break;
                    }
                    break;
                case "3":
                    // Oil entries after the first are left exactly as they are.
                    break;
                case "5":
                case "6":
                case "7":
                    switch (hcComp.SupplementaryHeating[supplementaryIndex].Equipment.Type.Code)
                    {
                        case "1":
                        case "5":
                        case "3":
                            hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 63.00M;
                            hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = default(decimal);
                            break;
                        case "2":
                            hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 72.00M;
                            hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.PilotLight = default(decimal);
                            break;
                    }
                    break;
                case "8":
                    // Source "8" gets 78% for every equipment type, the same as the first entry.
                    hcHouse.SupplementaryHeating[supplementaryIndex].Specifications.Efficiency = 78.0M;
                    break;
            }
        }

        /// <summary>
        /// Clears the flue diameter when one is set. Otherwise it clears the flue area, so only one
        /// flue dimension is reset per call.
        /// </summary>
        public static void resetFlueDimensions(HeatingCooling heatingChanged, short supplementaryIndex)
        {
            // A diameter of 0 or less goes to the else branch. For example, a diameter of 0.15
            // becomes 0 and the area stays. A diameter of 0 leaves the diameter alone and clears
            // the area.
            if (heatingChanged.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Diameter > decimal.Zero)
            {
                heatingChanged.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Diameter = default(decimal);
            }
            else
            {
                heatingChanged.SupplementaryHeating[supplementaryIndex].Specifications.Flue.Area = default(decimal);
            }
        }
    }
}
