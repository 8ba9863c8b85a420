/*
 * Turns the house model's heating-system and ceiling components into display values and single
 * insulation ratings for output. GetType1HeatingSystem reads only the first heating/cooling entry
 * and fills a caller-supplied Type1HeatingSystemValues object, using GetSpaceHeatingFuel to turn
 * fuel codes into text. Type2SysValues fills a Type2SystemValues object from the first base entry,
 * then copies it into ErsRes.Tsv. GetCeilingInsulation combines every ceiling into one
 * area-weighted R-value through the shared CeilingBaseList, CeilingUpgradeList and
 * HouseFile.Errors. The foundation wrappers round what FoundationInsulation returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ONrh.Resources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;



namespace ca.pelleria.gc.VELVARIX.ONrh
{
    public partial class ErsTSV
    {
        /// <summary>
        /// Gets system 1 type heating system
        /// </summary>
        private void GetType1HeatingSystem(List<HeatingCooling> HeatingCoolingLST,
                                            Type1HeatingSystemValues Type1HeatingSysValues)
        {
            // An empty list leaves every field of Type1HeatingSysValues as the caller set it.
            // Otherwise only element 0 is read, and later entries are ignored.
            if (HeatingCoolingLST.Count > 0)
            {
                // The branches are tested in a fixed order: Baseboards, Furnace, Boiler,
                // ComboHeatDhw, P9. Only the first non-null component is used, so a baseboard
                // entry hides any furnace or boiler on the same entry. If all five are null,
                // nothing is written.
                if (HeatingCoolingLST[0].Type1.Baseboards != null)
                {
                    //electric baseboard or hydronic
                    Type1HeatingSysValues.FurnaceType = "Baseboard/Hydronic/Plenum(duct) htrs.";
                    Type1HeatingSysValues.Type1Fuel = "Electricity";
                    // The baseboard efficiency is copied unchanged. There is no steady-state or
                    // AFUE check here, and the fuel is fixed to electricity whatever the
                    // component's own data says.
                    Type1HeatingSysValues.FurSSEff = HeatingCoolingLST[0].Type1.Baseboards.Specifications.Efficiency;
                    Type1HeatingSysValues.HEATAFUE = 0.0M;
                }
                else if (HeatingCoolingLST[0].Type1.Furnace != null)
                {
                    //Check if eff is SS or not
                    if (HeatingCoolingLST[0].Type1.Furnace.Specifications.IsSteadyState.Equals(true))
                    {
                        // A steady-state rating is used directly and HEATAFUE is zeroed. HEATAFUE
                        // can therefore be nonzero only on the AFUE paths, unless the entered
                        // efficiency itself is zero.
                        Type1HeatingSysValues.FurSSEff = HeatingCoolingLST[0].Type1.Furnace.Specifications.Efficiency;
                        Type1HeatingSysValues.HEATAFUE= 0.0M;
                    }
                    else
                    {
                        //Convert to steady state value if its AFUE 
                        ushort energySrc = Convert.ToUInt16(HeatingCoolingLST[0].Type1.Furnace.Equipment.EnergySource.Code);
                        ushort equipType = Convert.ToUInt16(HeatingCoolingLST[0].Type1.Furnace.Equipment.EquipmentType.Code);
                        // The furnace path passes 0 as the AFUE type and the boiler path passes 1.
                        // The two codes above go through Convert.ToUInt16, so a non-numeric code
                        // string throws FormatException before any field is written.
                        ushort AFUEType = 0;
                        decimal afueValue = HeatingCoolingLST[0].Type1.Furnace.Specifications.Efficiency;

                        // FurSSEff gets the converted steady-state figure, and the next line keeps
                        // the entered AFUE in HEATAFUE. Both values describe the same equipment in
                        // two forms.
                        Type1HeatingSysValues.FurSSEff = Conversions.AnnualFuelUtilizationEfficiency2SteadyStateEfficiency(energySrc,
                                                                                                                            equipType, 
                                                                                                                            AFUEType, 
                                                                                                                            afueValue);
                        Type1HeatingSysValues.HEATAFUE = HeatingCoolingLST[0].Type1.Furnace.Specifications.Efficiency;

                    }
                    //General Information
                    //'* Fuel type of spaceheating system: 
                    Type1HeatingSysValues.Type1Fuel = GetSpaceHeatingFuel(HeatingCoolingLST[0].Type1.Furnace.Equipment.EnergySource.Code);

                    //'* Space Heater EPA/CSA star
                    if (HeatingCoolingLST[0].Type1.Furnace.EquipmentInformation.EpaCsa.Equals(true))
                    {
                        // EPACSA is set only when the flag is true. A false flag leaves whatever
                        // EPACSA already held, so callers reusing one values object across houses
                        // must reset it themselves.
                        Type1HeatingSysValues.EPACSA = "EPACSA";
                    }

                    // FurnaceType is picked from the pair (energy source code, equipment type
                    // code). For example, source "2" with equipment "5" gives "Condensing
                    // furnace". The match is an exact string comparison, so "02" is not found here
                    // even though Convert.ToUInt16 accepted it above. Any pair not listed leaves
                    // FurnaceType unchanged.
                    switch(HeatingCoolingLST[0].Type1.Furnace.Equipment.EnergySource.Code)
                    {
                        case "1":  //Electricity
                            // Electricity recognises only equipment code "2". Every other code
                            // leaves FurnaceType as it was.
                            switch(HeatingCoolingLST[0].Type1.Furnace.Equipment.EquipmentType.Code)
                            {
                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Electric furnace";
                                    break;
                                default:
                                    break;
                            }
                        break;
                        // Natural gas and propane share one label table, so the same equipment
                        // code gives the same text for either fuel.
                        case "2":   //Housefile code for Natural Gas
                        case "4":   //Housefile code for Propane
                            switch(HeatingCoolingLST[0].Type1.Furnace.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Furnace with continuous pilot";
                                      
                                break;
                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Furnace with spark ignition";
                                break;
                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Furnace with spark ignit.,vent dmpr";
                                break;
                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Induced draft fan furnace";
                                break;
                                case "5":   
                                    Type1HeatingSysValues.FurnaceType = "Condensing furnace";
                                break;
                                default:
                                break;
                            }
                       break;
                       case "3":   //Housefile code for Oil
                            switch(HeatingCoolingLST[0].Type1.Furnace.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Furnace";
                                break;
                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Furnace with flue vent damper";
                                break;
                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Furnace with flame retention head";
                                break;
                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Mid-efficiency furnace (no dil. air)";
                                break;
                                case "5":
                                    Type1HeatingSysValues.FurnaceType = "Condensing furnace (no chimney)";
                                break;
                                case "6":   
                                    Type1HeatingSysValues.FurnaceType = "Direct vent, non-condensing furnace";
                                break;
                                default:
                                break;
                            }
                        break;
                        // The four wood fuels share one table of ten equipment labels. For
                        // example, a Softwood source ("7") with equipment "6" gives "Pellet
                        // stove".
                        case "5":   //Housefile code for Mixed Wood
                        case "6":   //Housefile code for Hardwood
                        case "7":   //Housefile code for Softwood
                        case "8":   //Housefile code for Wood Pellets
                            switch(HeatingCoolingLST[0].Type1.Furnace.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Advanced airtight wood stove";
                                break;
                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Adv. airtight wood stove + cat. conv.";
                                break;
                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Conventional furnace";
                                break;
                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Conventional boiler";
                                break;
                                case "5":
                                    Type1HeatingSysValues.FurnaceType = "Conventional stove";
                                break;
                                case "6":
                                    Type1HeatingSysValues.FurnaceType = "Pellet stove";
                                break;
                                case "7":
                                    Type1HeatingSysValues.FurnaceType = "Masonry heater";
                                break;
                                case "8":
                                    Type1HeatingSysValues.FurnaceType = "Conventional fireplace";
                                break;
                                case "9":
                                    Type1HeatingSysValues.FurnaceType = "Fireplace";
                                break;
                                case "10":
                                    Type1HeatingSysValues.FurnaceType = "Fireplace insert (EPA/CSA)";
                                break;
                                default:
                                break;
                            }
                        break;
                        default:
                        break;
                    }
                }
                else if (HeatingCoolingLST[0].Type1.Boiler != null)
                {
                    //Check if eff is SS or not
                    if (HeatingCoolingLST[0].Type1.Boiler.Specifications.IsSteadyState.Equals(true))
                    {
                        Type1HeatingSysValues.FurSSEff = HeatingCoolingLST[0].Type1.Boiler.Specifications.Efficiency;
                        Type1HeatingSysValues.HEATAFUE = 0.0M;
                    }
                    else
                    {
                        //Convert to steady state value if its AFUE 
                        ushort energySrc = Convert.ToUInt16(HeatingCoolingLST[0].Type1.Boiler.Equipment.EnergySource.Code);
                        ushort equipType = Convert.ToUInt16(HeatingCoolingLST[0].Type1.Boiler.Equipment.EquipmentType.Code);
                        // Boilers pass AFUE type 1 to the conversion, whereas furnaces and combo
                        // systems pass 0. Apart from that, the steady-state/AFUE handling matches
                        // the furnace branch.
                        ushort AFUEType = 1;
                        decimal afueValue = HeatingCoolingLST[0].Type1.Boiler.Specifications.Efficiency;

                        Type1HeatingSysValues.FurSSEff = Conversions.AnnualFuelUtilizationEfficiency2SteadyStateEfficiency(energySrc, 
                                                                                                                            equipType, 
                                                                                                                            AFUEType, 
                                                                                                                            afueValue);
                        Type1HeatingSysValues.HEATAFUE = HeatingCoolingLST[0].Type1.Boiler.Specifications.Efficiency;
                    }
                    //General Information
                    //'* Fuel type of spaceheating system: 
                    Type1HeatingSysValues.Type1Fuel = GetSpaceHeatingFuel(HeatingCoolingLST[0].Type1.Boiler.Equipment.EnergySource.Code);

                    //'* Space Heater EPA/CSA star
                    if (HeatingCoolingLST[0].Type1.Boiler.EquipmentInformation.EpaCsa.Equals(true))
                    {
                        // As with furnaces, this is written only when the flag is true and
                        // otherwise keeps its earlier value.
                        Type1HeatingSysValues.EPACSA = "EPACSA";
                    }

                    // The boiler label tables use the same energy-source grouping as the furnace
                    // tables, with boiler wording for each equipment code.
                    switch(HeatingCoolingLST[0].Type1.Boiler.Equipment.EnergySource.Code)
                    {
                        case "1":   //Housefile code for Electricity
                            switch(HeatingCoolingLST[0].Type1.Boiler.Equipment.EquipmentType.Code)
                            {
                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Electric boiler";
                                    break;
                                default:
                                    break;
                            }
                        break;
                        case "2":   //Housefile code for Natural Gas
                        case "4":   //Housefile code for Propane
                            switch(HeatingCoolingLST[0].Type1.Boiler.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Boiler  with continuous pilot";
                                break;
                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Boiler  with spark ignition";
                                break;
                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Boiler  with spark ignit.,vent dmpr";
                                break;
                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Induced draft fan boiler";
                                break;
                                case "5":   
                                    Type1HeatingSysValues.FurnaceType = "Condensing boiler";
                                break;
                                default:
                                break;
                            }
                       break;
                       case "3":   //Housefile code for Oil
                            switch(HeatingCoolingLST[0].Type1.Boiler.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Boiler";
                                break;
                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Boiler  with flue vent damper";
                                break;
                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Boiler  with flame retention head";
                                break;
                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Mid-efficiency boiler  (no dil. air)";
                                break;
                                case "5":
                                    Type1HeatingSysValues.FurnaceType = "Condensing boiler  (no chimney)";
                                break;
                                case "6":   
                                    Type1HeatingSysValues.FurnaceType = "Direct vent, non-condensing boiler";
                                break;
                                default:
                                break;
                            }
                        break;
                        case "5":   //Housefile code for Mixed Wood
                        case "6":   //Housefile code for Hardwood
                        case "7":   //Housefile code for Softwood
                        case "8":   //Housefile code for Wood Pellets
                            // Wood-fuelled boilers recognise only equipment codes "4" and "11".
                            // Any other code leaves FurnaceType unchanged.
                            switch(HeatingCoolingLST[0].Type1.Boiler.Equipment.EquipmentType.Code)
                            {
                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Conventional boiler";
                                break;
                                case "11":
                                    Type1HeatingSysValues.FurnaceType = "Outdoor wood boiler";
                                break;
                                default:
                                break;
                            }
                        break;
                        default:
                        break;
                    }
                }
                else if (HeatingCoolingLST[0].Type1.ComboHeatDhw != null)
                {
                    //Check if eff is SS or not
                    if (HeatingCoolingLST[0].Type1.ComboHeatDhw.Specifications.IsSteadyState.Equals(true))
                    {
                        Type1HeatingSysValues.FurSSEff = HeatingCoolingLST[0].Type1.ComboHeatDhw.Specifications.Efficiency;
                        Type1HeatingSysValues.HEATAFUE = 0.0M;
                    }
                    else
                    {
                        //Convert to steady state value if its AFUE 
                        ushort energySrc = Convert.ToUInt16( HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EnergySource.Code);
                        ushort equipType = Convert.ToUInt16( HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EquipmentType.Code);
                        // Combo heating/hot-water systems use AFUE type 0, the same as furnaces.
                        ushort AFUEType = 0;
                        decimal afueValue = HeatingCoolingLST[0].Type1.ComboHeatDhw.Specifications.Efficiency;

                        Type1HeatingSysValues.FurSSEff = Conversions.AnnualFuelUtilizationEfficiency2SteadyStateEfficiency(energySrc, 
                                                                                                                            equipType, 
                                                                                                                            AFUEType, 
                                                                                                                            afueValue);
                        Type1HeatingSysValues.HEATAFUE = HeatingCoolingLST[0].Type1.ComboHeatDhw.Specifications.Efficiency;
                    }

                    //General Information
                    //'* Fuel type of spaceheating system: 
                    Type1HeatingSysValues.Type1Fuel = GetSpaceHeatingFuel(HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EnergySource.Code);

                    // There is no electricity or wood case and no EPA/CSA check in this branch.
                    // For those fuels FurnaceType keeps its earlier value, and EPACSA is never
                    // touched.
                    switch(HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EnergySource.Code)
                    {
                        case "2":   //Housefile code for Natural Gas
                        case "4":   //Housefile code for Propane
                            switch(HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ continuous pilot";
                                    break;
                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ spark ignition";
                                 break;
                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ spark ignition & vent. damper";
                                    break;
                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ Induced draft fan";
                                    break;
                                case "5":   
                                    Type1HeatingSysValues.FurnaceType = "Condensing heater";
                                break;

                                default:
                                break;
                            }
                        break;
                        case "3":   //Housefile code for Oil
                            // The oil codes here do not line up with the furnace oil table. Code
                            // "1" means a flue vent damper here, while in the furnace table that
                            // text belongs to code "2".
                            switch(HeatingCoolingLST[0].Type1.ComboHeatDhw.Equipment.EquipmentType.Code)
                            {
                                case "1":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ flue vent damper";
                                break;
                                case "2":
                                    Type1HeatingSysValues.FurnaceType = "Heater w/ flame ret. head";
                                break;
                                case "3":
                                    Type1HeatingSysValues.FurnaceType = "Mid-eff. heater (no dil. air)";
                                break;
                                case "4":
                                    Type1HeatingSysValues.FurnaceType = "Direct vent, non-condensing heater";
                                break;
                                case "5":   
                                    Type1HeatingSysValues.FurnaceType = "Condensing heater (no chimney)";
                                break;
                                default:
                                break;
                            }
                        break;
                        default:
                        break;
                    }
                }
                else if (HeatingCoolingLST[0].Type1.P9 != null)
                {
                    // Both efficiencies are forced to zero for this type. The fuel comes from
                    // TestData.EnergySource instead of an Equipment node.
                    Type1HeatingSysValues.FurnaceType = "P9 system Type";
                    Type1HeatingSysValues.FurSSEff = 0.0M;
                    Type1HeatingSysValues.HEATAFUE = 0.0M;
                    Type1HeatingSysValues.Type1Fuel = GetSpaceHeatingFuel(HeatingCoolingLST[0].Type1.P9.TestData.EnergySource.Code);
                }
            }
        }

        /// <summary>
        /// Gets spaceheat fuel based on the type code value from PrimarySpaceHeatEnergy xml node
        /// </summary>
        private string GetSpaceHeatingFuel(string Code)
        {
            // An unrecognised or null code falls to the default case and returns this empty
            // string, so callers get "" rather than an exception.
            string SpaceHeatFuel = "";

            // Codes "1" to "8" map to fuel names, and these are the same codes the Type1 switch
            // statements group on. For example, "4" returns "Propane".
            switch(Code)
            {
                case "1":
                    SpaceHeatFuel = "Electricity";
                break;
                case "2":
                    SpaceHeatFuel = "Natural Gas";
                break;
                case "3":
                    SpaceHeatFuel = "Oil";
                break;
                case "4":
                    SpaceHeatFuel = "Propane";
                break;
                case "5":
                    SpaceHeatFuel = "Mixed Wood";
                break;
                case "6":
                    SpaceHeatFuel = "Hardwood";
                break;
                case "7":
                    SpaceHeatFuel = "Softwood";
                break;
                case "8":
                    SpaceHeatFuel = "Wood Pellets";
                break;
                default:
                break;
            }
            return SpaceHeatFuel;
        }

        /// <summary>
        /// Gets DHWfuel based on the type code value from HotWaterCommon xml node
        /// </summary>
        private string GetDHWFuel(string Code)
        {
            // Like the space-heating lookup, an unknown code returns the empty string.
            string DhwFuel = "";
                        
            // This table differs from GetSpaceHeatingFuel from code "6" on: "6" is Solar here but
            // Hardwood there. The wood fuels move to "8" to "10", so the two lookups cannot be
            // swapped.
            switch(Code)
            {
                case "1":
                    DhwFuel = "Electricity";
                break;
                case "2":
                    DhwFuel = "Natural Gas";
                break;
                case "3":
                    DhwFuel = "Oil";
                break;
                case "4":
                    DhwFuel = "Propane";
                break;
                case "5":
                    DhwFuel = "Mixed Wood";
                break;
                case "6":
                    DhwFuel = "Solar";
                break;
                case "7":
                    DhwFuel = "Not Applicable";
                break;
                case "8":
                    DhwFuel = "Hardwood";
                break;
                case "9":
                    DhwFuel = "Softwood";
                break;
                case "10":
                    DhwFuel = "Wood Pellets";
                break;
                default:
                break;
            }
            return DhwFuel;
        }

        /// <summary>
        /// Gets Type2 system values for EOS output file 
        /// </summary>
        private void Type2SysValues()
        {
            // A fresh values object is made on each call, so nothing carries over from an earlier
            // house.
            Type2SystemValues Type2SysValues = new Type2SystemValues();

            // HeatingCoolingBaseList must hold at least one entry, because index 0 is read without
            // a count check. An empty list throws ArgumentOutOfRangeException.
            GetType2SysValues(HeatingCoolingBaseList[0], Type2SysValues);
            
            
            ErsRes.Tsv.AIRCONDTYPE.Value = Type2SysValues.AirConditionerType;
            ErsRes.Tsv.ACCENTESTAR.Value = Type2SysValues.AirConditionerEstar;
            ErsRes.Tsv.AIRCOP.Value = Type2SysValues.AirConditionerCop;
            ErsRes.Tsv.HPsource.Value = Type2SysValues.HPsourceStr;
            // Numeric outputs are rounded to three places with Math.Round's default banker's
            // rounding, so 2.0625 becomes 2.062. String fields are copied as they are.
            ErsRes.Tsv.COP.Value = Math.Round(Type2SysValues.COP,3);
            ErsRes.Tsv.HPEQUIPTYPE.Value = Type2SysValues.HPEquipType;
            ErsRes.Tsv.ASHPHSPF.Value = Math.Round(Type2SysValues.ASHPHSPF, 3);
            ErsRes.Tsv.ASHPHSPF2.Value = Math.Round(Type2SysValues.ASHPHSPF2, 3);
            ErsRes.Tsv.ASHPSEER.Value = Math.Round(Type2SysValues.ASHPSEER, 3);
            ErsRes.Tsv.ASHPSEER2.Value = Math.Round(Type2SysValues.ASHPSEER2, 3);
        }

        /// <summary>
        /// Gets Ceiling insulation
        /// </summary>
        private decimal CeilIns()
        {
            // The base rating uses each ceiling's own R-value. Passing false means the upgrade
            // list is never read.
            return GetCeilingInsulation(CeilingBaseList, false);
        }

        /// <summary>
        /// Gets UGR Base ceiling rating
        /// </summary>
        private decimal UGRCeilIns()
        {
            // The upgrade rating replaces the R-value of each base ceiling that has a matching Id
            // in CeilingUpgradeList. Ceilings without a match keep their base value.
            return GetCeilingInsulation(CeilingBaseList, true);
        }

        /// Calculation methodology          Used by
        ///Dual Area-Weighted  Effective R:  AUTO-ERS
        ///                   Rnet = total opaque area/sum((Area)i/Ri)
        ///                         where: a) U-values(not R) are the compaarable input entity
        ///                                b) R-values via U=1/R        i = individual component of total area
        ///                                For AUTO-ERS, additional computation steps are as follows:
        ///                                Area=gross ceiling area
        ///minus:
        ///d1) the area of all rough skylight openings in the opaque ceiling
        ///              
        private decimal GetCeilingInsulation(List<Ceiling> CeilingLST, bool modeUpgrade)
        {
            // The method returns the area-weighted effective R: total usable area divided by the
            // sum of area/R over all ceilings. TotArea and UsAreaSum accumulate across ceilings,
            // while WndArea, UsArea, UsAreaOverR and rval are recomputed for each one.
            decimal TotArea = 0, UsAreaOverR = 0, UsAreaSum = 0, UsArea = 0, WndArea = 0, rval = 0;
            int j = -1;
            if (CeilingLST.Count > 0)
            {
                for (int i = 0; i < CeilingLST.Count; i++)
                {
                    if (modeUpgrade)
                    {
                        //Search list with matching id if mode is upgrade
                        j = CeilingUpgradeList.FindIndex(x => x.Id == CeilingLST[i].Id);
                        // FindIndex returns -1 when no upgrade ceiling shares this Id, and then
                        // the base R-value is used.
                        if (j >= 0)
                        {
                            // Only the R-value comes from the upgrade entry. Area and window
                            // openings are still read from the base ceiling.
                            rval = CeilingUpgradeList[j].Construction.CeilingType.RValue;
                        }
                        else
                        {
                            rval = CeilingLST[i].Construction.CeilingType.RValue;
                        }
                    }
                    else
                    {
                        rval = CeilingLST[i].Construction.CeilingType.RValue;
                    }
                    // Windows are taken from this ceiling's own Components, so only openings
                    // nested in this ceiling reduce its area.
                    List<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents.Window> windowlst = GetComponentList<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents.Window>(CeilingLST[i].Components);
                    // The window area is reset for each ceiling so one ceiling's openings are not
                    // subtracted from the next.
                    WndArea = 0;
                    if (windowlst.Count > 0)
                    {
                        for(int k = 0; k < windowlst.Count; k++)
                        {
                            // Each window area is divided by 1,000,000 before being summed. For
                            // example, two windows of 500,000 each give a WndArea of 1.
                            WndArea = WndArea + (windowlst[k].Measurements.Area / 1000000 );
                        }
                    }
                    // The usable (opaque) area is the gross ceiling area minus the window
                    // openings, and this is what both the numerator and the denominator are
                    // weighted by.
                    UsArea = CeilingLST[i].Measurements.Area - WndArea;
                    TotArea = TotArea + UsArea; // sum of Area

                    if (rval != 0)
                    {
                       // UsAreaOverR holds only this ceiling's term, U times area, and is not a
                       // running total. For example, R 5 over 40 m² gives 8.
                       UsAreaOverR = (1 / rval) * UsArea;
                    
                    }
                    else
                    {
                        // A zero R-value anywhere logs an InvalidRValue error and returns 0 at
                        // once, discarding the sums already built for earlier ceilings.
                        HouseFile.Errors.Add(new HouseFileError(ErrorMessages.InvalidRValue, ErrorMessages.InvalidRValue));
                        return (0);
                    }
                    // This is the running denominator of the weighted average, built from the
                    // per-ceiling terms.
                    UsAreaSum = UsAreaSum + UsAreaOverR; //sum of ((Area)i/Ri)
                }
                // Example: 40 at R 5 and 60 at R 10 give terms 8 and 6, so 100 / 14 = 7.142857,
                // which rounds to 7.14. Low-R areas pull the result down more than a plain average
                // would, since (5 + 10) / 2 = 7.5.
                return Math.Round((TotArea / UsAreaSum),2);

            }
            else
            {
                // With no ceilings the rating is 0 and no error is recorded, unlike the zero-R
                // case.
                return (0);
            }
            
        }

        /// <summary>
        /// Gets Foundation base wall RValue
        /// </summary>
        private decimal FndWallIns()
        {
            // This is the base foundation rating (upgrade flag false), rounded to two places with
            // banker's rounding.
            return Math.Round((FoundationInsulation(FoundationBaseList, false)), 2);
        }

        /// <summary>
        /// Gets UGR Foundation base wall RValue 
        /// </summary>
        private decimal UGRFndIns()
        {
            // This is the same calculation in upgrade mode, rounded to two places in the same way.
            return Math.Round( (FoundationInsulation(FoundationBaseList, true)), 2);
        }
    }
}
