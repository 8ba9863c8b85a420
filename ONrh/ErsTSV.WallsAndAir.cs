/*
 * Derives summary insulation and air-tightness figures for a house, either from its base
 * components or, when an upgrade flag is set, from upgrade components matched to base ones by Id,
 * falling back to the base component when no match exists. Foundation and main-wall RSI are both
 * found as total area divided by total conductance (the sum of area over RSI), so components
 * combine as parallel heat paths. The foundation routine first walks basements and walkouts above
 * grade, gathering floor headers from each component it visits. It then walks them below grade,
 * then ventilated crawlspaces, and last the gathered floor headers. Air change rate, occupant
 * count, program name and ventilation fields are read straight from the house data the class
 * holds.
 */
using System;
using System.Collections.Generic;

// User defined
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using ca.pelleria.gc.VELVARIX.AlraZo;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    public partial class ErsTSV
    {
        /// <summary>
        /// Computes an average RSI value for all foundation types.
        /// </summary>
        /// <param name="FoundationLST">List of Foundations.</param>
        /// <returns>Average RSI for foundation.</returns>
        private decimal FoundationInsulation(List<Foundation> FoundationLST, bool modeUpgrade)
        {
            // The RSI, area and effective-RSI locals are overwritten for each component. Only the
            // running totals (totalNetAreaAboveGrade, totalArea, totalConductance, the two
            // weighted sums and totalAreaBelowGrade) carry values from one loop to the next.
            decimal foundationRsiAboveGrade = 0;
            decimal foundationRsiBelowGrade = 0;

            decimal totalExteriorAreaAboveGrade = 0;
            decimal totalExteriorAreaBelowGrade = 0;

            decimal totalNetAreaAboveGrade = 0;
            decimal totalArea = 0;
            decimal foundationEffectiveRsiValue = 0;
            decimal foundationRsiValue = 0;
            // Despite their names, the above- and below-grade weighted values accumulate
            // conductance (area divided by RSI), not RSI. Both are added to totalConductance at
            // the end.
            decimal foundationEffectiveRsiValue_weighted_above_grade = 0;
            decimal foundationEffectiveRsiValue_weighted_below_grade = 0;
            decimal foundationEffectiveRsiValue_weighted = 0;
            // Holds the current component's gross above-grade wall area, before windows and doors
            // are removed. It serves as the total area in the pony-wall weighting.
            decimal WallAreaIncludingWindowsAndDoors = 0; //#247

            decimal pony_rsi = 0;
            decimal pony_area = 0;
           
            decimal totalConductance = 0;
            decimal totalAreaBelowGrade = 0;

            // Set by each FindIndex call just before it is read. A value of -1 means no upgrade
            // component has the same Id.
            int itemNumUpg = -1; //#233

            // These are the upgrade versions of each foundation type. They are searched by Id, so
            // an upgraded component replaces the base one only in upgrade mode.
            List<Basement> UpgradeBasement = GetComponentList<Basement>(FoundationUpgradeList); //#233
            List<Walkout> UpgradeWalkout = GetComponentList<Walkout>(FoundationUpgradeList); //#233
            List<Crawlspace> UpgradeCrawlspace = GetComponentList<Crawlspace>(FoundationUpgradeList); //#233

            List<Basement> BasementFoundationLst = GetComponentList<Basement>(FoundationLST);
            List<Walkout> WalkoutFoundationLst = GetComponentList<Walkout>(FoundationLST);
            List<Crawlspace> CrawlSpaceFoundationLst = GetComponentList<Crawlspace>(FoundationLST);
            List<Slab> SlabFoundationLst = GetComponentList<Slab>(FoundationLST); // not currently used in calculations, if that changes then check #247

            List<Window> windowLst;
            List<Door> doorLst;
            // Floor headers are gathered only in the above-grade basement and walkout loops and in
            // the crawlspace loop, not in the below-grade loops. The floor-header loop must
            // therefore run after all of those loops.
            List<FloorHeader> FloorHdrLst = new List<FloorHeader>();
            List<PonyWall> PonyWallLst = new List<PonyWall>(); //#220

            foreach (Basement basement in BasementFoundationLst)
            {
                // In upgrade mode, the upgrade basement's interior RSI and exterior added
                // insulation are used when one shares this basement's Id; otherwise the base
                // basement's values are used. The exterior insulation's effective RSI is given the
                // interior core RSI as its argument.
                if (modeUpgrade)
                {
                    if ((itemNumUpg = UpgradeBasement.FindIndex(x => x.Id == basement.Id)) >= 0)
                    {
                        foundationRsiAboveGrade = UpgradeBasement[itemNumUpg].InteriorWallEffectiveRsiValue + UpgradeBasement[itemNumUpg].Wall.Construction.ExteriorAddedInsulation
                            .EffectiveRsiValue(UpgradeBasement[itemNumUpg].InteriorWallCoreRsiValue);
                    }
                    else
                    {
                        foundationRsiAboveGrade = basement.InteriorWallEffectiveRsiValue + basement.Wall.Construction.ExteriorAddedInsulation
                            .EffectiveRsiValue(basement.InteriorWallCoreRsiValue);
                    }
                }
                else
                {
                    foundationRsiAboveGrade = basement.InteriorWallEffectiveRsiValue + basement.Wall.Construction.ExteriorAddedInsulation
                           .EffectiveRsiValue(basement.InteriorWallCoreRsiValue);
                }                

                // In this case the insulation at the bandjoist, slab-on-grade, and ceiling are insignificant and
                // are considered to have no impact on the energy performance of the dwelling.
                foundationRsiAboveGrade += basement.InteriorWallCoreRsiValue;
                // UpdateSummary is called once for each property read. The wall area counted here
                // is the exterior plus the interior above-ground area.
                totalExteriorAreaAboveGrade = basement.UpdateSummary().ExteriorAboveGroundArea + basement.UpdateSummary().InteriorAboveGroundArea;
                // Windows and doors are taken from this basement's own component list, and their
                // areas are subtracted below.
                windowLst = GetComponentList<Window>(basement.Components);
                doorLst = GetComponentList<Door>(basement.Components);
                FloorHdrLst.AddRange(GetComponentList<FloorHeader>(basement.Components));

                // Reset for each basement so that a pony wall from an earlier basement does not
                // carry over. If an upgrade basement exists but has no pony wall, the base
                // basement's pony wall is still checked in the else branch.
                pony_rsi = 0;
                if (modeUpgrade && (itemNumUpg = UpgradeBasement.FindIndex(x => x.Id == basement.Id)) >= 0 && UpgradeBasement[itemNumUpg].Wall.HasPonyWall) //#233
                {
                    PonyWallLst.Add(new PonyWall(GetBasementPonyWallArea(UpgradeBasement[itemNumUpg]), UpgradeBasement[itemNumUpg].Wall.Construction.PonyWallType.EffectiveRsiValue(decimal.Zero)));
                    pony_rsi = UpgradeBasement[itemNumUpg].Wall.Construction.PonyWallType.EffectiveRsiValue(decimal.Zero);
                }
                else if (basement.Wall.HasPonyWall)
                {
                    PonyWallLst.Add(new PonyWall(GetBasementPonyWallArea(basement), basement.Wall.Construction.PonyWallType.EffectiveRsiValue(decimal.Zero)));
                    pony_rsi = basement.Wall.Construction.PonyWallType.EffectiveRsiValue(decimal.Zero);
                }
                
                WallAreaIncludingWindowsAndDoors = totalExteriorAreaAboveGrade;
                // Net area is the gross area minus this basement's window and door areas. For
                // example, 60 m² with 4 m² of windows and 2 m² of doors leaves 54 m².
                totalExteriorAreaAboveGrade = totalExteriorAreaAboveGrade - GetWindowsArea(windowLst) - GetDoorsArea(doorLst);
                totalNetAreaAboveGrade += totalExteriorAreaAboveGrade;

                foundationEffectiveRsiValue = 0;
                if (foundationRsiAboveGrade != 0)
                {
                    // The pony area is taken from the base basement even in upgrade mode. It only
                    // affects the result when pony_rsi is positive.
                    pony_area = GetBasementPonyWallArea(basement);

                    if (pony_rsi > 0)
                    {
                        // Combines the main wall and pony wall as parallel paths over the gross
                        // area. With 20 m² gross, 5 m² of pony wall, main RSI 2 and pony RSI 1: 20
                        // / (15/2 + 5/1) = 20 / 12.5 = 1.6.
                        foundationEffectiveRsiValue_weighted = (WallAreaIncludingWindowsAndDoors / ((WallAreaIncludingWindowsAndDoors - pony_area) / foundationRsiAboveGrade + pony_area / pony_rsi));
                    }
                    else
                    {
                        foundationEffectiveRsiValue_weighted = foundationRsiAboveGrade;  //no pony walls
                    }

                    // Converts to conductance using the net area rather than the gross area. For
                    // example, 54 m² / 1.6 = 33.75.
                    foundationEffectiveRsiValue = totalExteriorAreaAboveGrade / foundationEffectiveRsiValue_weighted;
                }

                // A zero foundationRsiAboveGrade adds no conductance.
                foundationEffectiveRsiValue_weighted_above_grade += foundationEffectiveRsiValue;
            }

            // Walkouts follow the same above-grade steps as basements, but use the walkout
            // pony-wall area. Their conductance goes into the same above-grade sum.
            foreach (Walkout walkout in WalkoutFoundationLst)
            {
                if (modeUpgrade)
                {
                    if ((itemNumUpg = UpgradeWalkout.FindIndex(x => x.Id == walkout.Id)) >= 0)
                    {
                        foundationRsiAboveGrade = UpgradeWalkout[itemNumUpg].InteriorWallEffectiveRsiValue + UpgradeWalkout[itemNumUpg].Wall.Construction.ExteriorAddedInsulation
                           .EffectiveRsiValue(UpgradeWalkout[itemNumUpg].InteriorWallCoreRsiValue);
                    }
                    else
                    {
                        foundationRsiAboveGrade = walkout.InteriorWallEffectiveRsiValue + walkout.Wall.Construction.ExteriorAddedInsulation
                            .EffectiveRsiValue(walkout.InteriorWallCoreRsiValue);
                    }

                }
                else
                {
                    foundationRsiAboveGrade = walkout.InteriorWallEffectiveRsiValue + walkout.Wall.Construction.ExteriorAddedInsulation
                           .EffectiveRsiValue(walkout.InteriorWallCoreRsiValue);
                }

                // In this case the insulation at the bandjoist, slab-on-grade, and ceiling are insignificant and
                // are considered to have no impact on the energy performance of the dwelling.
                foundationRsiAboveGrade += walkout.InteriorWallCoreRsiValue;
                totalExteriorAreaAboveGrade = walkout.UpdateSummary().ExteriorAboveGroundArea + walkout.UpdateSummary().InteriorAboveGroundArea;
                windowLst = GetComponentList<Window>(walkout.Components);
                doorLst = GetComponentList<Door>(walkout.Components);
                FloorHdrLst.AddRange(GetComponentList<FloorHeader>(walkout.Components));

                pony_rsi = 0;
                if (modeUpgrade && (itemNumUpg = UpgradeWalkout.FindIndex(x => x.Id == walkout.Id)) >= 0 && UpgradeWalkout[itemNumUpg].Wall.HasPonyWall) //#233
                {
                    PonyWallLst.Add(new PonyWall(GetWalkoutPonyWallArea(UpgradeWalkout[itemNumUpg]), UpgradeWalkout[itemNumUpg].Wall.Construction.PonyWallType.EffectiveRsiValue(decimal.Zero)));
                    pony_rsi = UpgradeWalkout[itemNumUpg].Wall.Construction.PonyWallType.EffectiveRsiValue(decimal.Zero);
                }
                else if (walkout.Wall.HasPonyWall)
                {
                    PonyWallLst.Add(new PonyWall(GetWalkoutPonyWallArea(walkout), walkout.Wall.Construction.PonyWallType.EffectiveRsiValue(decimal.Zero)));
                    pony_rsi = walkout.Wall.Construction.PonyWallType.EffectiveRsiValue(decimal.Zero);
                }
                   
                WallAreaIncludingWindowsAndDoors = totalExteriorAreaAboveGrade;
                totalExteriorAreaAboveGrade = totalExteriorAreaAboveGrade - GetWindowsArea(windowLst) - GetDoorsArea(doorLst);
                totalNetAreaAboveGrade += totalExteriorAreaAboveGrade;

                foundationEffectiveRsiValue = 0;
                if (foundationRsiAboveGrade != 0)
                {
                    pony_area = GetWalkoutPonyWallArea(walkout);

                    if (pony_rsi > 0)
                    {
                        foundationEffectiveRsiValue_weighted = (WallAreaIncludingWindowsAndDoors / ((WallAreaIncludingWindowsAndDoors - pony_area) / foundationRsiAboveGrade + pony_area / pony_rsi));
                    }
                    else
                    {
                        foundationEffectiveRsiValue_weighted = foundationRsiAboveGrade;  //no pony walls
                    }

                    foundationEffectiveRsiValue = totalExteriorAreaAboveGrade / foundationEffectiveRsiValue_weighted;
                }

                foundationEffectiveRsiValue_weighted_above_grade += foundationEffectiveRsiValue;
            }

            // A second pass over basements handles the below-grade portion. The same RSI sum is
            // rebuilt, but no windows, doors or pony walls are taken off, and no floor headers are
            // collected.
            foreach (Basement basement in BasementFoundationLst)
            {
                if (modeUpgrade)
                {
                    if ((itemNumUpg = UpgradeBasement.FindIndex(x => x.Id == basement.Id)) >= 0)
                    {
                        foundationRsiBelowGrade = UpgradeBasement[itemNumUpg].InteriorWallEffectiveRsiValue + UpgradeBasement[itemNumUpg].Wall.Construction.ExteriorAddedInsulation
                            .EffectiveRsiValue(UpgradeBasement[itemNumUpg].InteriorWallCoreRsiValue);
                    }
                    else
                    {
                        foundationRsiBelowGrade = basement.InteriorWallEffectiveRsiValue + basement.Wall.Construction.ExteriorAddedInsulation
                            .EffectiveRsiValue(basement.InteriorWallCoreRsiValue);
                    }
                }
                else
                {
                    foundationRsiBelowGrade = basement.InteriorWallEffectiveRsiValue + basement.Wall.Construction.ExteriorAddedInsulation
                           .EffectiveRsiValue(basement.InteriorWallCoreRsiValue);
                }

                // In this case the insulation at the bandjoist, slab-on-grade, and ceiling are insignificant and
                // are considered to have no impact on the energy performance of the dwelling.
                foundationRsiBelowGrade += basement.InteriorWallCoreRsiValue;  
                // Below-grade area is the exterior plus the interior below-ground area. It is
                // added to totalAreaBelowGrade even when the RSI is zero.
                totalExteriorAreaBelowGrade = basement.UpdateSummary().ExteriorBelowGroundArea + basement.UpdateSummary().InteriorBelowGroundArea;
                foundationEffectiveRsiValue = 0;
                if (foundationRsiBelowGrade != 0)
                {                    
                    // For example, 40 m² at RSI 2.5 gives a conductance of 16.
                    foundationEffectiveRsiValue = totalExteriorAreaBelowGrade / foundationRsiBelowGrade;
                }
                // As above grade, a zero RSI adds no conductance.
                foundationEffectiveRsiValue_weighted_below_grade += foundationEffectiveRsiValue;
                totalAreaBelowGrade += totalExteriorAreaBelowGrade;
            }

            // Walkouts below grade repeat the basement below-grade steps and add to the same area
            // and conductance totals.
            foreach (Walkout walkout in WalkoutFoundationLst)
            {
                if (modeUpgrade)
                {
                    if ((itemNumUpg = UpgradeWalkout.FindIndex(x => x.Id == walkout.Id)) >= 0)
                    {
                        foundationRsiBelowGrade = UpgradeWalkout[itemNumUpg].InteriorWallEffectiveRsiValue + UpgradeWalkout[itemNumUpg].Wall.Construction.ExteriorAddedInsulation
                            .EffectiveRsiValue(UpgradeWalkout[itemNumUpg].InteriorWallCoreRsiValue);
                    }
                    else
                    {
                        foundationRsiBelowGrade = walkout.InteriorWallEffectiveRsiValue + walkout.Wall.Construction.ExteriorAddedInsulation
                            .EffectiveRsiValue(walkout.InteriorWallCoreRsiValue);
                    }
                }
                else
                {
                    foundationRsiBelowGrade = walkout.InteriorWallEffectiveRsiValue + walkout.Wall.Construction.ExteriorAddedInsulation
                           .EffectiveRsiValue(walkout.InteriorWallCoreRsiValue);
                }


                // In this case the insulation at the bandjoist, slab-on-grade, and ceiling are insignificant and
                // are considered to have no impact on the energy performance of the dwelling.
                foundationRsiBelowGrade += walkout.InteriorWallCoreRsiValue;
                totalExteriorAreaBelowGrade = walkout.UpdateSummary().ExteriorBelowGroundArea + walkout.UpdateSummary().InteriorBelowGroundArea;
                foundationEffectiveRsiValue = 0;
                if (foundationRsiBelowGrade != 0)
                {                   
                    foundationEffectiveRsiValue = totalExteriorAreaBelowGrade / foundationRsiBelowGrade;
                }
                foundationEffectiveRsiValue_weighted_below_grade += foundationEffectiveRsiValue;
                totalAreaBelowGrade += totalExteriorAreaBelowGrade;
            }

            // Only crawlspaces whose chosen ventilation type is not Open contribute. Open ones add
            // neither area nor conductance, though their floor headers are still collected.
            foreach (Crawlspace crawlspace in CrawlSpaceFoundationLst)
            {
                // Set to 1 when the chosen crawlspace (upgrade or base) is not Open. It is
                // declared inside the loop, so it starts at 0 for each crawlspace.
                int Ventilation = 0;

                if (modeUpgrade)
                {
                    if ((itemNumUpg = UpgradeCrawlspace.FindIndex(x => x.Id == crawlspace.Id)) >= 0)
                    {
                        // Crawlspace wall RSI comes from the wall construction type alone, with
                        // zero passed in. Unlike basements and walkouts, no interior or exterior
                        // added insulation is summed in.
                        foundationRsiAboveGrade = UpgradeCrawlspace[itemNumUpg].Wall.Construction.Type.EffectiveRsiValue(decimal.Zero);

                        if (UpgradeCrawlspace[itemNumUpg].VentilationType != VentilationTypes.Open)
                        {
                            Ventilation = 1;
                        }
                    }
                    else
                    {
                        foundationRsiAboveGrade = crawlspace.Wall.Construction.Type.EffectiveRsiValue(decimal.Zero);

                        if (crawlspace.VentilationType != VentilationTypes.Open)
                        {
                            Ventilation = 1;
                        }
                    }
                }
                else
                {
                    foundationRsiAboveGrade = crawlspace.Wall.Construction.Type.EffectiveRsiValue(decimal.Zero);

                    if (crawlspace.VentilationType != VentilationTypes.Open)
                    {
                        Ventilation = 1;
                    }
                }

                // The variable is reused here for the whole crawlspace wall, covering both the
                // below- and above-ground parts. Window and door areas are then removed from it.
                totalExteriorAreaAboveGrade = crawlspace.UpdateSummary().ExteriorBelowGroundArea + crawlspace.UpdateSummary().InteriorBelowGroundArea;
                totalExteriorAreaAboveGrade = totalExteriorAreaAboveGrade + crawlspace.UpdateSummary().ExteriorAboveGroundArea + crawlspace.UpdateSummary().InteriorAboveGroundArea;
                windowLst = GetComponentList<Window>(crawlspace.Components);
                doorLst = GetComponentList<Door>(crawlspace.Components);
                FloorHdrLst.AddRange(GetComponentList<FloorHeader>(crawlspace.Components));
                totalExteriorAreaAboveGrade = totalExteriorAreaAboveGrade - GetWindowsArea(windowLst) - GetDoorsArea(doorLst);
                

                if (Ventilation == 1)
                {
                    // Area is added before the RSI is checked, so a zero-RSI crawlspace wall still
                    // counts in totalArea.
                    totalArea = totalArea + totalExteriorAreaAboveGrade;
                    // As for basements, a zero wall RSI adds no conductance.
                    if (foundationRsiAboveGrade != 0)
                    {
                        totalConductance = totalConductance + (totalExteriorAreaAboveGrade / foundationRsiAboveGrade);
                    }
                }
            }

            // Floor-header upgrades are fetched from the house's upgrade set and matched to the
            // gathered headers by Id.
            List<FloorHeader> FloorHdrLst_upg = socHouse.GetUpgradesByType<FloorHeader>(); //#247 FloorHdrLst_upg instead of FloorHdrLst
                        
            foreach(FloorHeader fh in FloorHdrLst)
            {
                if (modeUpgrade)
                {
                    if ((itemNumUpg = FloorHdrLst_upg.FindIndex(fhScan => fhScan.Id == fh.Id)) >= 0)
                    {
                        // Floor headers use the construction type's RValue directly.
                        // foundationEffectiveRsiValue is reused here to hold that RSI, not a
                        // conductance.
                        foundationEffectiveRsiValue = FloorHdrLst_upg[itemNumUpg].Construction.Type.RValue;
                    }
                    else
                    {
                        foundationEffectiveRsiValue = fh.Construction.Type.RValue;
                    }
                }
                else
                {
                    foundationEffectiveRsiValue = fh.Construction.Type.RValue;
                }

                // Each header's full measured area counts, with no openings subtracted.
                totalExteriorAreaAboveGrade = fh.Measurements.Area;
                totalArea = totalArea + totalExteriorAreaAboveGrade;
                // A floor header with a zero RValue adds no conductance.
                if (foundationEffectiveRsiValue != 0)
                {
                    totalConductance = totalConductance + (totalExteriorAreaAboveGrade / foundationEffectiveRsiValue);
                }
            }

            // totalArea holds the total area: ventilated
            // crawlspace walls, floor headers, above-grade net wall area and below-grade area.
            totalArea = totalArea + totalNetAreaAboveGrade + totalAreaBelowGrade;
            // Adds the basement and walkout above- and below-grade conductances to the crawlspace
            // and floor-header conductance already in totalConductance.
            totalConductance = totalConductance + foundationEffectiveRsiValue_weighted_above_grade + foundationEffectiveRsiValue_weighted_below_grade;

            if (totalConductance != 0)
            {
                // Final result is total area divided by total conductance, giving an area-weighted
                // RSI. Example: 10 m² at RSI 2 and 10 m² at RSI 4 gives 20 / (5 + 2.5) = 2.67. If
                // no conductance was collected, it returns 0.
                foundationRsiValue = totalArea / totalConductance;
            }

            return foundationRsiValue;
        }

        /// <summary>
        /// Computes an average RSI value for the main wall type.
        /// </summary>
        /// <returns>Average RSI for Main Wall.</returns>
        private decimal MainWallIns()
        {
            // Computes the base-house main-wall RSI from the same wall list, with upgrades
            // ignored.
            return GetMainWallInsulation(WallBaseList,false);
        }

        /// <summary>
        /// Computes an average RSI value for the main wall type of the upgraded house.
        /// </summary>
        /// <returns></returns>
        private decimal UGRWallIns()
        {
            // Passes the base wall list with the upgrade flag set. Each wall is replaced by its
            // Id-matched entry in WallUpgradeList when one exists, and walls with no upgrade keep
            // their base RSI.
            return GetMainWallInsulation(WallBaseList,true);
        }

        /// <summary>
        /// Computes an average RSI value for the main wall type.
        /// </summary>
        /// <param name="WallLST">List of Walls.</param>
        /// <returns>Average RSI for Main Wall.</returns>
        private decimal GetMainWallInsulation(List<Wall> WallLST, bool modeUpgrade)
        {
            // Despite their names, totalAverageRSI and totalWeightedRSI hold sums of U-value times
            // area (conductance). RSIvalueWeighted holds either an area or a conductance term,
            // never an RSI.
            int i;
            decimal totalExteriorArea = 0;
            decimal totalExteriorAreaWeighted = 0;
            decimal totalAverageRSI = 0;
            decimal totalWeightedRSI = 0;

            decimal uValue = 0;
            decimal RSIvalueWeighted = 0;

            decimal totalWeightedArea = 0;            

            decimal rsi;

            int itemNum = -1;
            int itemNum_FH = -1;

            // Holds the floor headers attached to main walls. They are gathered in the wall loop
            // and weighted after it.
            List<FloorHeader> MSWFH = new List<FloorHeader>(); //#265 *************  MSW = Main Story Wall

            // An empty wall list skips all the work and returns 0.
            if (WallLST.Count > 0)
            {
                for (i = 0; i < WallLST.Count; i++)
                {
                    if (modeUpgrade)
                    {
                        // Only the RSI comes from the upgrade wall. Area, windows, doors and floor
                        // headers are still read from the base wall.
                        if ((itemNum = WallUpgradeList.FindIndex(x => x.Id == WallLST[i].Id)) >= 0)
                        {
                            rsi = WallUpgradeList[itemNum].Construction.Type.RValue;
                        }
                        else
                        {
                            rsi = WallLST[i].Construction.Type.RValue;
                        }
                    }
                    else
                    {
                        rsi = WallLST[i].Construction.Type.RValue;
                    }

                    MSWFH.AddRange(GetComponentList<FloorHeader>(WallLST[i].Components));
                    List<Window> windowLst = GetComponentList<Window>(WallLST[i].Components);
                    List<Door> doorLst = GetComponentList<Door>(WallLST[i].Components);

                    decimal totalWindowsAndDoorsArea_until_now = GetWindowsArea(windowLst); // Used in the line below to avoid circular write to the same variable //#265

                    totalWindowsAndDoorsArea_until_now += GetDoorsArea(doorLst); //#265
                    // Net wall area; for example, 100 m² with 15 m² of windows and 5 m² of doors
                    // gives 80 m². It is added to the area total before the RSI is checked.
                    RSIvalueWeighted = WallLST[i].Measurements.Area - totalWindowsAndDoorsArea_until_now;  //#265
                    
                    totalExteriorAreaWeighted += RSIvalueWeighted;
                    if (rsi != 0)
                    {
                        uValue = decimal.One / rsi;
                    }
                    else
                    {
                        // A zero RSI records an error on the house file and ends the whole
                        // calculation with 0. Any remaining walls and floor headers are not
                        // processed.
                        HouseFile.Errors.Add(new HouseFileError(Resources.ErrorMessages.InvalidRValue, Resources.ErrorMessages.InvalidRValue));
                        return decimal.Zero;  //#303 avoids dividing by a zero R-value
                    }

                    // Adds this wall's conductance. At RSI 3.0 and 80 m², this is 80 × (1/3) ≈
                    // 26.67.
                    totalAverageRSI += uValue * RSIvalueWeighted;
                }
           
                // Floor-header upgrades come from the house's upgrade set and are matched to the
                // wall headers by Id.
                List<FloorHeader> MSFH_upg = socHouse.GetUpgradesByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents.FloorHeader>(); //#247 MSFH_upg instead of MSFH              

                foreach (FloorHeader fh in MSWFH)
                {
                    if (modeUpgrade)
                    {
                        if ((itemNum_FH = MSFH_upg.FindIndex(fhScan => fhScan.Id == fh.Id)) >= 0)
                        {
                            rsi = MSFH_upg[itemNum_FH].Construction.Type.RValue;
                        }
                        else
                        {
                            rsi = fh.Construction.Type.RValue;
                        }
                    }
                    else
                    {
                        rsi = fh.Construction.Type.RValue;
                    }

                    if (rsi != 0)
                    {
                        uValue = decimal.One / rsi;
                    }
                    else
                    {
                        // A zero header RSI ends the calculation the same way a zero wall RSI
                        // does, returning 0 after recording the error.
                        HouseFile.Errors.Add(new HouseFileError(Resources.ErrorMessages.InvalidRValue, Resources.ErrorMessages.InvalidRValue));
                        return decimal.Zero;  //#303 avoids dividing by a zero R-value
                    }

                    // Header area is added to the area total. The same area times the U-value is
                    // added to the header conductance; for example, 10 m² at RSI 2 adds 5.
                    RSIvalueWeighted = fh.Measurements.Area;
                    totalWeightedArea += RSIvalueWeighted;
                    RSIvalueWeighted = RSIvalueWeighted * uValue;
                    totalWeightedRSI += RSIvalueWeighted;
                }

                // The result is total area over total conductance. With the figures above, 90 /
                // (26.67 + 5) ≈ 2.84.
                totalExteriorArea = totalExteriorAreaWeighted + totalWeightedArea; //#247 added totalWeightedArea
                totalWeightedRSI = totalAverageRSI + totalWeightedRSI;


                if (totalWeightedRSI != 0)
                {
                    // Math.Round on a decimal with no rounding mode rounds midpoints to the even
                    // digit, here to two decimal places.
                    return System.Math.Round(totalExteriorArea / totalWeightedRSI, 2); //#261    //#247
                }

            }
             return decimal.Zero;           
        }
          

        /// <summary>
        /// Function to return total occupants
        /// </summary>
        /// <returns></returns>
        private int TotalOccupants()
        {
            // - sum of occupants from:
            //   H2K File: Base Load Tab > Occupants > Adults, Children, Infants  
            
            return socHouse.House.BaseLoads.Occupancy.Adults.Occupants +
                   socHouse.House.BaseLoads.Occupancy.Children.Occupants +
                   socHouse.House.BaseLoads.Occupancy.Infants.Occupants;
        }

        /// <summary>
        /// Computes the base-house air change rate from the first entry of the base infiltration
        /// list.
        /// </summary>
        private decimal AIR50P()
        {
            return AirChangeRate(NaturalAirInfiltrationBaseList);
        }

        /// <summary>
        /// Computes the Air Change Rate (ACH) for the upgraded house.
        /// </summary>
        /// <returns></returns>
        private decimal UGRAir50Pa()
        {
            // When the house has no infiltration upgrade, the upgrade rate falls back to the base
            // rate.
            if (NaturalAirInfiltrationUpgradeList.Count > 0)
            {
                return AirChangeRate(NaturalAirInfiltrationUpgradeList);
            }
            return AIR50P();
        }

        /// <summary>
        /// Function to return the Program Name and Version (Major and Minor)
        /// </summary>
        /// <returns></returns>
        private string ProgramName()
        {
            // Joins the name and major.minor with a space; for example, name Tool with version
            // 11.3 gives "Tool 11.3". Any further version parts are dropped.
            return socHouse.Application.Name + " "
                + socHouse.Application.Version.Major.ToString() + "." + socHouse.Application.Version.Minor.ToString();
        }

        private decimal AirChangeRate(List<NaturalAirInfiltration> NaturalAirInfiltrationLST)
        {
            // Reads only the first entry's blower-test air change rate. An empty list makes the
            // List indexer throw ArgumentOutOfRangeException, so callers need at least one entry.
            return NaturalAirInfiltrationLST[0].Specifications.BlowerTest.AirChangeRate;
        }

        /// <summary>
        /// This method returns the values for ventilation type and equipment.
        /// </summary>
        private void HVIEQUIPandCenVentSysType()
        {
            // Defaults are written first, so both fields are filled even when there is no
            // ventilation entry.
            this.ErsRes.Tsv.CenVentSysType.Value = "No ventilation system";
            this.ErsRes.Tsv.HVIEQUIP.Value = "N/A";

            if (VentilationBaseList.Count > 0)
            {
                string ventilationType;
                string ventilationEquipment;
                // Only the first ventilation entry is described. VentilationProperties returns the
                // type and equipment through out parameters, and these overwrite the defaults.
                VentilationProperties(VentilationBaseList[0], out ventilationType, out ventilationEquipment);
                ErsRes.Tsv.CenVentSysType.Value = ventilationType;
                ErsRes.Tsv.HVIEQUIP.Value = ventilationEquipment;
            }
        }

    }
}
