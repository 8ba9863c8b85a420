/*
 * Measures the window and door area of a house file against its above-ground gross wall area and,
 * through setFenestration, replaces the walls, windows and doors of houseToChange with versions
 * built from Ontario RSI tables. Windows and doors are read into MyWindows rows, grouped by parent
 * ID and summed into glass, outer and frame areas. Those totals, divided by the wall area from
 * getAboveGroundGrossWallArea, give the ratios returned in three-slot arrays. setFenestration
 * clears the existing walls and fenestration, builds one replacement wall, and re-adds each window
 * and door through the build and attach helpers. Those helpers pick RSI values by row, zone and
 * package from the table that whichTable selects. The new wall's ID is the shared parent for all
 * wall-hosted openings, and the log-wall share of the comparison house is folded into that wall's
 * R-value at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.ONrh.Constants;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;

using System.Xml.Serialization;



namespace ca.pelleria.gc.VELVARIX.ONrh
{
    public class FenestrationAndDoorsOntario
    {
        /// <summary>
        /// One row of opening data: a single window or door read from a house file, or a group
        /// total built by the sum helpers. Areas are in square metres. Window height and width are
        /// in millimetres. Door height and width are taken as stored, and the door code treats them
        /// as metres. Fields that a given path does not set keep their defaults: 0, false or null.
        /// </summary>
        class MyWindows
        {
            

            public decimal tilt { get; set; }
            public decimal area { get; set; }
            /// <summary>
            /// For windows, this is the area with 25 added to both width and height. For doors, it
            /// is width and height each reduced by 0.025, less the area of the door's own windows.
            /// </summary>
            public decimal areaOuter { get; set; }
            /// <summary>
            /// Framing area, taken as the window's FrameAreaFraction times its glass area. It is
            /// always 0 for door rows.
            /// </summary>
            public decimal areaFrame { get; set; }
            /// <summary>
            /// The runtime type of the host component. Later code tests the last four characters of
            /// its full name to tell wall, door and other hosts apart.
            /// </summary>
            public Type parentType { get; set; }
            public UInt32 parentID { get; set; }
            /// <summary>
            /// Filled only on grouped rows, by getWinParentParamsByID or getDoorParentParamsByID,
            /// from the matching parent in houseToChange.
            /// </summary>
            public decimal parentGrossAreaAG { get; set; }
            public bool parentAdjToEnclosed { get; set; }
            public bool parentHasPonywall { get; set; }
            public decimal height { get; set; }
            public decimal width { get; set; }
            /// <summary>
            /// The window's multiplier, narrowed to Int16. It multiplies every area computed from
            /// one window row.
            /// </summary>
            public Int16 number { get; set; }
            /// <summary>
            /// A value of 0 tells setFenestration to compute a frame height with calcFrameHeight
            /// instead of reusing this one.
            /// </summary>
            public decimal originalFrameHeight { get; set; }
            public bool isStandardCode { get; set; }
            /// <summary>
            /// The door's own ID in the house it was read from. setFenestration matches door-hosted
            /// windows against it, through their parentID, to move them onto the rebuilt door.
            /// </summary>
            public UInt32 oldID { get; set; }
            public bool parentIsLogWall { get; set; }
            /// <summary>
            /// Null whenever isStandardCode is false.
            /// </summary>
            public string standardCode { get; set; }
            public WindowDirections orientation { get; set; }
            public MyWindows()
            {

            }


        }

        /// <summary>
        /// Returns a three-element array holding the same ratio in each slot: the outer window-plus-door
        /// area over the above-ground gross wall area. It reads houseToChange and changes nothing.
        /// All three slots stay 0 when there are no windows. An above-ground gross wall area of zero
        /// makes the division throw.
        /// </summary>
        public static decimal[] neutralFenestration(HouseFile houseToChange, HouseFile resultsHouse, Zones Zone)
        {
            decimal totalWindowArea = 0;
            decimal totalDoorArea = 0;
            decimal doorAreaOuter = 0;
            decimal windowAreaOuter = 0;
            decimal windowAreaFrame = 0;
            decimal windowFramingFraction = 0;
            decimal doorFraction = 0;
            decimal outerAreaRatio = 0;
            decimal totalWindowAndDoorArea = 0;
            decimal totalWindowAndDoorAreaWin = 0;
            decimal[] WWRs = new decimal[3];
            // The opening rows are read from houseToChange here, whereas setFenestration reads
            // them from comparisonHouse.
            List<MyWindows> myWindowList = getMyWindowList(houseToChange, false, Zone);
            sumWinAreasByParentType_List(myWindowList);
            // Grouping by parent ID does not change the totals. Summing the grouped rows gives the
            // same window area, outer area and frame area as summing the raw rows.
            List<MyWindows> consolidatedWindowListByParent = sumWinAreasByParentID_List(myWindowList);
            getWinParentParamsByID(houseToChange, consolidatedWindowListByParent);
            List<MyWindows> myDoorList = getMyDoorList(houseToChange, false, Zone);
            List<MyWindows> consolidatedDoorListByParent = sumDoorAreasByParentID_List(myDoorList);
            getDoorParentParamsByID(houseToChange, consolidatedDoorListByParent);
            // The door totals are kept apart from the window totals, because the glass total and
            // the outer total mix both kinds of opening.
            if (consolidatedDoorListByParent != null)
            {
                for (Int16 doorIndex = 0; doorIndex < consolidatedDoorListByParent.Count; doorIndex++)
                {
                    totalDoorArea = totalDoorArea + consolidatedDoorListByParent[doorIndex].area;
                    doorAreaOuter = doorAreaOuter + consolidatedDoorListByParent[doorIndex].areaOuter;
                }
            }
            if (consolidatedWindowListByParent != null)
            {
                for (Int16 windowIndex = 0; windowIndex < consolidatedWindowListByParent.Count; windowIndex++)
                {
                    totalWindowArea = totalWindowArea + consolidatedWindowListByParent[windowIndex].area;
                    windowAreaOuter = windowAreaOuter + consolidatedWindowListByParent[windowIndex].areaOuter;
                    windowAreaFrame = windowAreaFrame + consolidatedWindowListByParent[windowIndex].areaFrame;
                }
                // totalWindowAndDoorArea adds glass areas, and totalWindowAndDoorAreaWin adds
                // outer areas. Each ratio below falls back to 1 when its divisor is zero.
                totalWindowAndDoorArea = totalWindowArea + totalDoorArea;
                totalWindowAndDoorAreaWin = windowAreaOuter + doorAreaOuter;
                // Example: window glass 18 m², door 4 m², window outer 20 m² and door outer 4.2 m²
                // give an outer ratio of 24.2/22 = 1.1 and a door fraction of 4/22 ≈ 0.18.
                outerAreaRatio = totalWindowAndDoorArea > 0 ? (totalWindowAndDoorAreaWin / totalWindowAndDoorArea) : 1;
                windowFramingFraction = totalWindowArea > 0 ? (windowAreaFrame / totalWindowArea) : 1;
                doorFraction = totalWindowAndDoorArea > 0 ? (totalDoorArea / totalWindowAndDoorArea) : 1;
                decimal aboveGroundGrossWallArea = getAboveGroundGrossWallArea(houseToChange, resultsHouse);
                decimal fdwrBuilt = calculateFDWR(totalWindowAndDoorAreaWin, aboveGroundGrossWallArea);
                // Example: 20 m² of window outer area plus 4 m² of door outer area over 160 m² of
                // wall gives 0.15 in every slot, with no clamping.
                WWRs[0] = totalWindowAndDoorAreaWin / aboveGroundGrossWallArea;
                WWRs[1] = WWRs[0];
                WWRs[2] = WWRs[0];
            }


            return WWRs;

        }

        /// <summary>
        /// Builds the above-ground gross wall area. It takes the main-wall gross area from the
        /// first results set, then adds the above-grade strip of each basement and each crawlspace
        /// that is not open, and then adds basement and crawlspace floor-header areas. resultsHouse
        /// must already hold results, because AllResults[0] is indexed directly.
        /// </summary>
        private static decimal getAboveGroundGrossWallArea(HouseFile houseToChange, HouseFile resultsHouse)
        {
            decimal totalAboveGroundGrossWallArea;
            decimal totalBasementWallArea = 0.0M;
            decimal totalCrawlWallArea = 0.0M;
            totalAboveGroundGrossWallArea = resultsHouse.AllResults[0].Other.GrossArea.MainFloors.MainWalls;

            foreach (Basement foundation in houseToChange.GetComponentsByType<Basement>())
            {
                if (foundation.ExposedSurfacePerimeter.HasValue)
                {
                    // Each strip is (wall height minus depth below grade) × exposed perimeter. For
                    // example, height 2.4 m, depth 1.8 m and perimeter 40 m add 0.6 × 40 = 24 m².
                    // A foundation with no exposed perimeter adds nothing.
                    totalBasementWallArea = totalBasementWallArea + ((foundation.Wall.Measurements.Height - foundation.Wall.Measurements.Depth) * (foundation.ExposedSurfacePerimeter.Value));
                }
            }
            foreach (Crawlspace foundation in houseToChange.GetComponentsByType<Crawlspace>())
            {
                // Crawlspaces with open ventilation add no wall area.
                if (foundation.VentilationType != VentilationTypes.Open)
                {

                    if (foundation.ExposedSurfacePerimeter.HasValue)
                    {
                        totalCrawlWallArea = totalCrawlWallArea + ((foundation.Wall.Measurements.Height - foundation.Wall.Measurements.Depth) * (foundation.ExposedSurfacePerimeter.Value));
                    }
                }
            }
            decimal floorHeaderArea = resultsHouse.AllResults[0].Other.GrossArea.Basement.FloorHeader + resultsHouse.AllResults[0].Other.GrossArea.Crawlspace.FloorHeader;
            return totalAboveGroundGrossWallArea + totalBasementWallArea + totalCrawlWallArea + floorHeaderArea;
        }

        /// <summary>
        /// Reads every window and door from comparisonHouse and measures its door-to-wall ratio,
        /// then rebuilds houseToChange. All walls, floor headers on walls, doors and windows are
        /// cleared from houseToChange. One wall is built with the results' main-wall gross area,
        /// and each opening is re-added with Ontario RSI values. Windows are resized first when the
        /// door ratio passes 0.22. It returns {door outer area over wall area including areaAgPw
        /// and areaBgPw, fdwrBuilt, fdwrBuilt}. If there are no openings at all, or the wall area
        /// is zero, it returns {0.22, 0.22, 0} and leaves houseToChange unchanged.
        /// </summary>
        public static decimal[] setFenestration(HouseFile houseToChange, HouseFile resultsHouse, Zones Zone, decimal areaAgPw, decimal areaBgPw, Int16 package, HouseFile comparisonHouse)
        {
            decimal[] returnedValues = new decimal[3];
            // whichTable picks the RSI table in every builder: 0 is Ontario_Electric_RSI, 1 is
            // Ontario_Fuel_Greater_92_RSI and 2 is Ontario_Fuel_Smaller_92_RSI. The builders keep
            // their own defaults for any other value.
            Int16 whichTable = HeatingSystemsOntario.getWhichTable(comparisonHouse);
            // The opening data comes from comparisonHouse, while the parent parameters below are
            // looked up in houseToChange. Both houses must share parent IDs for those lookups to
            // match.
            List<MyWindows> myWindowList = getMyWindowList(comparisonHouse, true, Zone);
            sumWinAreasByParentType_List(myWindowList);
            List<MyWindows> consolidatedWindowListByParent = sumWinAreasByParentID_List(myWindowList);
            getWinParentParamsByID(houseToChange, consolidatedWindowListByParent);
            List<MyWindows> myDoorList = getMyDoorList(comparisonHouse, true, Zone);
            List<MyWindows> consolidatedDoorListByParent = sumDoorAreasByParentID_List(myDoorList);
            getDoorParentParamsByID(houseToChange, consolidatedDoorListByParent);
            decimal totalDoorArea = 0;
            decimal doorAreaOuter = 0;
            if (consolidatedDoorListByParent != null)
            {
                for (Int16 i = 0; i < consolidatedDoorListByParent.Count; i++)
                {
                    totalDoorArea = totalDoorArea + consolidatedDoorListByParent[i].area;
                    doorAreaOuter = doorAreaOuter + consolidatedDoorListByParent[i].areaOuter;
                }
            }
            decimal totalWindowArea = 0;
            decimal windowAreaOuter = 0;
            decimal windowAreaFrame = 0;
            decimal windowFramingFraction = 0;
            decimal doorFraction = 0;
            decimal outerAreaRatio = 0;
            decimal totalWindowAndDoorArea = 0;
            decimal totalWindowAndDoorAreaWin = 0;
            if (consolidatedWindowListByParent != null)
            {
                for (Int16 i = 0; i < consolidatedWindowListByParent.Count; i++)
                {
                    totalWindowArea = totalWindowArea + consolidatedWindowListByParent[i].area;
                    windowAreaOuter = windowAreaOuter + consolidatedWindowListByParent[i].areaOuter;
                    windowAreaFrame = windowAreaFrame + consolidatedWindowListByParent[i].areaFrame;
                }


                totalWindowAndDoorArea = totalWindowArea + totalDoorArea;
                totalWindowAndDoorAreaWin = windowAreaOuter + doorAreaOuter;
                // These two slots are set before the early returns, so both exits below hand back
                // 0.22, 0.22 and 0.
                returnedValues[0] = 0.22M;
                returnedValues[1] = 0.22M;
                // With no windows and no doors, both totals are zero, and the method stops before
                // anything in houseToChange is cleared.
                if (totalWindowAndDoorAreaWin + totalWindowAndDoorArea == 0)
                {
                    return returnedValues;
                }
                // The ratios fall back to 1 when their divisor is zero. totalWindowArea cannot
                // reach zero here unless the frame area is also zero, because the early return
                // above covers the case where every total is zero.
                outerAreaRatio = totalWindowAndDoorArea > 0 ? (totalWindowAndDoorAreaWin / totalWindowAndDoorArea) : 1;
                windowFramingFraction = totalWindowArea > 0 ? (windowAreaFrame / totalWindowArea) : 1;
                doorFraction = totalWindowAndDoorArea > 0 ? (totalDoorArea / totalWindowAndDoorArea) : 1;
                decimal aboveGroundGrossWallArea = getAboveGroundGrossWallArea(houseToChange, resultsHouse);
                // A zero wall area would make every ratio below divide by zero, so the method
                // returns the defaults instead.
                if (aboveGroundGrossWallArea == 0)
                {
                    return returnedValues;
                }
                decimal fdwrBuilt;
                // The subtraction leaves only the door outer area, so fdwrBuilt is a door-to-wall
                // ratio. For detached and mobile homes, it is measured over the above-ground wall
                // area alone and capped at 0.22.
                if (houseToChange.House.Specifications.HouseType == HouseTypes.SingleDetached || houseToChange.House.Specifications.HouseType == HouseTypes.MobileHome)
                {
                    fdwrBuilt = (totalWindowAndDoorAreaWin - windowAreaOuter) / aboveGroundGrossWallArea;
                    if (fdwrBuilt > 0.22M) fdwrBuilt = 0.22M;
                }
                else if (houseToChange.House.Specifications.HouseType == HouseTypes.ApartmentNonMurb ||
                    houseToChange.House.Specifications.HouseType == HouseTypes.DoubleSemiDetached ||
                    houseToChange.House.Specifications.HouseType == HouseTypes.DuplexNonMurb ||
                    houseToChange.House.Specifications.HouseType == HouseTypes.RowHouseEndUnit ||
                    houseToChange.House.Specifications.HouseType == HouseTypes.RowHouseMiddleUnit ||
                    houseToChange.House.Specifications.HouseType == HouseTypes.TriplexNonMurb)
                {
                    // For attached house types, the two extra areas passed in are added to the
                    // divisor before the 0.22 cap. For example, 4 m² over 100 + 15 + 5 m² gives
                    // about 0.033.
                    fdwrBuilt = (totalWindowAndDoorAreaWin - windowAreaOuter) / (aboveGroundGrossWallArea + areaAgPw + areaBgPw);
                    if (fdwrBuilt > 0.22M) fdwrBuilt = 0.22M;
                }
                else
                {
                    // For other house types, the test uses the wider divisor, but the stored value
                    // uses the narrower one and is not capped. For example, a door outer area of 4
                    // m², a wall area of 100 m² and extra areas of 20 m² give 4/120 ≈ 0.033, which
                    // is below 0.22, so fdwrBuilt becomes 4/100 = 0.04.
                    if (((totalWindowAndDoorAreaWin - windowAreaOuter) / (aboveGroundGrossWallArea + areaAgPw + areaBgPw)) < 0.22M)
                    {
                        fdwrBuilt = (totalWindowAndDoorAreaWin - windowAreaOuter) / aboveGroundGrossWallArea;
                    }
                    else
                    {
                        fdwrBuilt = 0.22M;
                    }
                }
                // Slot 0 always uses the divisor that includes the extra areas, whatever the house
                // type. It also decides below whether windows are resized and which RSI row the
                // builders use.
                returnedValues[0] = (totalWindowAndDoorAreaWin - windowAreaOuter) / (aboveGroundGrossWallArea + areaAgPw + areaBgPw);
                returnedValues[1] = fdwrBuilt;
                returnedValues[2] = fdwrBuilt;



                // Walls and the floor headers hosted on them are removed first, then doors and
                // windows. Everything from here on changes houseToChange.
                clearAllWalls(houseToChange);

                clearAllFenestration(houseToChange);

                //Get the GrossArea of walls in the results and fill with that amount
                decimal fwallArea = 00;




                // The replacement wall's area comes from the results file, not from the walls just
                // removed.
                fwallArea = resultsHouse.AllResults[0].Other.GrossArea.MainFloors.MainWalls;
                decimal areaLogWalls = 0.0M;
                decimal areaNonLogWalls = 0.0M;
                // The returned ID is the parent for every wall-hosted window and door added below.
                // The out values are the log and non-log wall areas of comparisonHouse, which are
                // used for the R-value blend at the end.
                UInt32 wallID = build1NewWall(houseToChange, Zone, fwallArea, whichTable, package, comparisonHouse, out areaLogWalls, out areaNonLogWalls);

                decimal areaStdLogWinOnNonLog = 0.0M;
                decimal areaStdLogWinOnLog = 0.0M;
                decimal areaStdLogDoorOnNonLog = 0.0M;
                decimal areaStdLogDoorOnLog = 0.0M;


                // The outer-area target for all windows together when they are resized: 0.22 of
                // the above-ground gross wall area. For example, 100 m² of wall gives 22 m².
                decimal totalWindowAndDoorAreaWin_Adjusted = 0.22M*aboveGroundGrossWallArea;


                decimal targetDoorArea = ((fdwrBuilt * aboveGroundGrossWallArea / outerAreaRatio) + doorAreaOuter) * doorFraction;
                decimal oldWindowArea = 0.0M;
                decimal newWindowArea = 0.0M;
                // The minimum here keeps totalWindowArea away from zero.
                if (totalWindowArea < 0.01M) totalWindowArea = 0.01M;


                // This walks the raw window rows, not the grouped ones, so each window is rebuilt
                // with its own size, orientation and multiplier.
                for (int winIndex = 0; winIndex < myWindowList.Count; winIndex++)
                {
                    int frameHeight;

                    // Each window's share of the target is in proportion to its outer area. Width
                    // and height plus 25 are scaled by the square root of the area ratio, and then
                    // 25 is subtracted again. Example: target 22 m², all windows 30 m² outer, one
                    // window 1175×1175 mm: outer 1.44 m², new 22×1.44/30 = 1.056 m², scale √0.733
                    // ≈ 0.856, so the new width is 1200×0.856 − 25 ≈ 1003 mm.
                    if (returnedValues[0] > 0.22M)
                    {
                        oldWindowArea = (myWindowList[winIndex].width + 25.0M) * (myWindowList[winIndex].height + 25.0M) * myWindowList[winIndex].number / 1000000;
                        newWindowArea = totalWindowAndDoorAreaWin_Adjusted * oldWindowArea / windowAreaOuter;
                        myWindowList[winIndex].width = (myWindowList[winIndex].width + 25.0M) * ((decimal)Math.Sqrt((double)(newWindowArea / oldWindowArea))) - 25.0M;
                        myWindowList[winIndex].height = (myWindowList[winIndex].height + 25.0M) * ((decimal)Math.Sqrt((double)(newWindowArea / oldWindowArea))) - 25.0M;

                    }
                    else
                    {
                        // Without resizing, the glass area is recomputed from width × height ×
                        // number. The stored area is what the door-window loop below tests against
                        // 1 m².
                        newWindowArea = myWindowList[winIndex].width * myWindowList[winIndex].height * myWindowList[winIndex].number / 1000000;
                        myWindowList[winIndex].area = newWindowArea;




                    }
                    // A frame height of 0 is used when the framing fraction is above 0.85.
                    // Otherwise a standard code sets the frame height, or else the window's own
                    // frame height does, and a missing one is computed with a minimum of 19.
                    if (windowFramingFraction * newWindowArea / newWindowArea > 0.85M)
                    {
                        frameHeight = 0;
                    }
                    else if (myWindowList[winIndex].isStandardCode)
                    {
                        frameHeight = getFrameHeightStandardCode(myWindowList[winIndex].standardCode);
                    }
                    else
                    {
                        frameHeight = (int)myWindowList[winIndex].originalFrameHeight;

                        if (frameHeight == 0)
                        {
                            frameHeight = calcFrameHeight(newWindowArea * 0.05M, myWindowList[winIndex].height / 1000M); //Assuming a 5% frame ratio for a window
                            // Example: a 1.2 m² window, 1200 mm high, gives calcFrameHeight(0.06,
                            // 1.2) = 14, which is raised to 19.
                            if (frameHeight < 19)
                            {
                                frameHeight = 19;
                            }
                        }

                    }

                    // The host is classed by the last four characters of its type's full name.
                    // Hosts whose name ends in "Wall" are moved onto the single new wall.
                    int len2 = myWindowList[winIndex].parentType.FullName.Length;
                    if (myWindowList[winIndex].parentType.FullName.Substring(len2 - 4) == "Wall")
                    {
                        if (myWindowList[winIndex].parentIsLogWall)
                        {
                            // The original outer area is used here, not the resized one. These
                            // sums are later subtracted from the log and non-log wall areas.
                            areaStdLogWinOnLog = areaStdLogWinOnLog + myWindowList[winIndex].areaOuter;
                        }
                        else
                        {
                            areaStdLogWinOnNonLog = areaStdLogWinOnNonLog + myWindowList[winIndex].areaOuter;
                        }


                        // Every wall-hosted window goes onto the new wall whatever its original
                        // wall was, keeping its orientation and multiplier.
                        attachWindowSuperWall(frameHeight, myWindowList[winIndex].height, myWindowList[winIndex].width, myWindowList[winIndex], houseToChange, Zone, wallID, whichTable, returnedValues[0], package);
                        
                    }
                    else if (myWindowList[winIndex].tilt < 60)
                    {

                        // Reached only for hosts that are not walls. A tilt below 60 builds a
                        // skylight on the original parent ID in houseToChange.
                        build1NewSkylight(frameHeight, myWindowList[winIndex].height, myWindowList[winIndex].width, houseToChange, Zone, myWindowList[winIndex], whichTable, returnedValues[0], package);
                    }
                    else if ((myWindowList[winIndex].parentType.FullName.Substring(len2 - 4) != "Door"))
                    {
                        // Windows hosted on doors are skipped here. They are rebuilt in the door
                        // loop once their door exists.
                        build1NewTypicalWindow(frameHeight, myWindowList[winIndex].height, myWindowList[winIndex].width, houseToChange, Zone, myWindowList[winIndex], whichTable, returnedValues[0], package);
                    }

                }

                // The door rows used below are the raw ones, one per door, each still carrying its
                // original ID in oldID.
                if (totalDoorArea < 0.01M) totalDoorArea = 0.01M;
                for (int doorIndex = 0; doorIndex < myDoorList.Count; doorIndex++)
                {
                    // NextId is read just before build1NewDoor, which reads NextId again for the
                    // new door's Id. This door's windows are then pointed at newParentID.
                    UInt32 newParentID = houseToChange.NextId;

                    // Doors test the exact short type name, while windows test a suffix of the
                    // full name. A door on a wall goes onto the new wall, and any other door keeps
                    // its original parent ID.
                    if (myDoorList[doorIndex].parentType.Name == "Wall")
                    {
                        if (myDoorList[doorIndex].parentIsLogWall)
                        {
                            areaStdLogDoorOnLog = areaStdLogDoorOnLog + myDoorList[doorIndex].areaOuter;
                        }
                        else
                        {
                            areaStdLogDoorOnNonLog = areaStdLogDoorOnNonLog + myDoorList[doorIndex].areaOuter;
                        }
                        // build1NewDoor saves nothing when width × height is not positive or the
                        // parent is not found.
                        build1NewDoor(houseToChange, Zone, myDoorList[doorIndex].width, myDoorList[doorIndex].height, wallID, whichTable, returnedValues[0]);

                    }

                    else
                    {
                        build1NewDoor(houseToChange, Zone, myDoorList[doorIndex].width, myDoorList[doorIndex].height, myDoorList[doorIndex].parentID, whichTable, returnedValues[0]);

                    }


                    // Scans every window for those hosted on the door just rebuilt. This happens
                    // once per door, so the cost is doors × windows.
                    for (int winIndex = 0; winIndex < myWindowList.Count; winIndex++)
                    {
                        int frameHeight;

                        int len2 = myWindowList[winIndex].parentType.FullName.Length;
                        // A match needs a door host and a parentID equal to the door's ID in
                        // comparisonHouse.
                        if (myWindowList[winIndex].parentType.FullName.Substring(len2 - 4) == "Door" && myWindowList[winIndex].parentID == myDoorList[doorIndex].oldID)
                        {



                            // The frame height follows this door window's own area.
                            if (myWindowList[winIndex].area < 1.0M)
                            {
                                // A door window smaller than 1 m² gets a frame height of 19. The
                                // area was recomputed in the first loop when no resizing took
                                // place.
                                frameHeight = 19;

                            }
                            else if (myWindowList[winIndex].isStandardCode)
                            {
                                frameHeight = getFrameHeightStandardCode(myWindowList[winIndex].standardCode);
                            }
                            else
                            {
                                // Unlike the loop over all windows, an original frame height of 0
                                // is kept here as it is.
                                frameHeight = (int)myWindowList[winIndex].originalFrameHeight;

                            }


                            // Rewriting parentID makes build1NewTypicalWindow look up the new door
                            // in houseToChange instead of the old one.
                            myWindowList[winIndex].parentID = newParentID;
                            build1NewTypicalWindow(frameHeight, myWindowList[winIndex].height, myWindowList[winIndex].width, houseToChange, Zone, myWindowList[winIndex], whichTable, returnedValues[0], package);
                        }


                    }//end windowIndex for loop


                }//end DoorIndex for loop


                // When comparisonHouse had log walls, the new wall's R-value becomes an
                // area-weighted blend. The log portion uses a fixed 2.1, and the non-log portion
                // uses the table value that build1NewWall set. Each portion's area is net of the
                // outer areas of the openings it hosted.
                if (areaLogWalls > 0.0M)
                {
                    decimal originalNonLogAreaForUValue = areaNonLogWalls - areaStdLogWinOnNonLog - areaStdLogDoorOnNonLog;
                    decimal originalLogAreaForUValue = areaLogWalls - areaStdLogWinOnLog - areaStdLogDoorOnLog;

                    Wall wallToSave = (Wall)houseToChange.GetComponentById(wallID);
                    if (wallToSave != null)
                    {
                        // Example: 80 m² non-log at R 3.0 and 20 m² log give 100 / (20/2.1 +
                        // 80/3.0) = 100 / 36.19 ≈ 2.76. If the non-log area is not zero and the
                        // current RValue is zero, the division throws.
                        wallToSave.Construction.Type.RValue = (originalNonLogAreaForUValue + originalLogAreaForUValue) / ((originalLogAreaForUValue / 2.1M) + (originalNonLogAreaForUValue / wallToSave.Construction.Type.RValue));
                    }

                }





            }








            return returnedValues;

        }




        /// <summary>
        /// Builds one user-specified door with value 0.7 under byParent's parent ID. Its height is
        /// fixed at 2.070, and its width is derived from the area. For example, 2.0 m² gives a
        /// width of 2.0/2.07 ≈ 0.966. Nothing is saved when that parent is not in houseToChange.
        /// </summary>
        static void build1NewDoor(HouseFile houseToChange, Zones Zone, decimal doorArea, FenestrationAndDoorsOntario.MyWindows byParent, Int16 whichTable, decimal windowRatio)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(byParent.parentID);

            if (parentComponent != null)
            {

                Door newDoor = new Door();
                newDoor.Id = houseToChange.NextId;
                newDoor.Measurements.Height = 2.070M;
                newDoor.Measurements.Width = doorArea / newDoor.Measurements.Height;
                newDoor.Construction.Type = DoorTypes.UserSpecified;
                newDoor.Construction.Type.Value = 0.7M;
                newDoor.AdjacentEnclosedSpace = false;

                houseToChange.SaveComponent(newDoor, parentComponent);

            }


        }

        /// <summary>
        /// Builds one window under currentWindow.parentID in houseToChange, with a single
        /// user-defined layer holding an RSI from the chosen table, the given frame height and an
        /// SHGC of 0.26. Height and width are taken as given in millimetres. Tilt, orientation and
        /// multiplier are copied from the row, and overhang and header height are fixed. Nothing is
        /// saved when the parent is not found.
        /// </summary>
        static void build1NewTypicalWindow(decimal frameHeight, decimal windowHeight_mm, decimal windowWidth_mm, HouseFile houseToChange, Zones Zone, FenestrationAndDoorsOntario.MyWindows currentWindow, Int16 whichTable, decimal windowRatio, Int16 package)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(currentWindow.parentID);
            decimal SHGC = 0.26M;
            if (parentComponent != null)
            {


                String constrName = "Ontario window";
                // This default layer stays in place when whichTable is not 0, 1 or 2.
                WindowUserDefined windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[9, (byte)Zone, package], frameHeight, SHGC, false);
                // A window ratio above 0.17 selects RSI row 10, and otherwise row 9, indexed by
                // zone and package in the table for whichTable.
                if (windowRatio > 0.17M)
                {
                    switch (whichTable)
                    {
                        case 0:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Electric_RSI.RSI[10, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                        case 1:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[10, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                        case 2:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[10, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                    }
                }
                else
                {
                    switch (whichTable)
                    {
                        case 0:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Electric_RSI.RSI[9, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                        case 1:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[9, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                        case 2:
                       windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[9, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                    }
                }
                // The descriptive codes depend on the layer's overall thermal resistance: glazing
                // code "3" above 0.85 and "2" otherwise. The other three codes are the same in
                // both branches.
                if (windowLayer.OverallThermalResistance.Value > 0.85M)
                {
                    windowLayer.GlazingType.Code = "3";
                    windowLayer.WindowStyle.Code = "3";
                    windowLayer.FillGas.Code = "2";
                    windowLayer.LowECoating.Code = "2";
                }
                else
                {
                    windowLayer.GlazingType.Code = "2";
                    windowLayer.WindowStyle.Code = "3";
                    windowLayer.FillGas.Code = "2";
                    windowLayer.LowECoating.Code = "2";
                }          
 
                Window newWindow = new Window();
                newWindow.Id = houseToChange.NextId;
                newWindow.Construction.Type.Text = constrName; 
                newWindow.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>(); 
                newWindow.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                newWindow.Measurements.Height = windowHeight_mm;
                newWindow.Measurements.Width = windowWidth_mm;
                newWindow.Measurements.OverhangWidth = 0;
                newWindow.Measurements.Tilt = WindowTilts.UserSpecified;
                newWindow.Measurements.Tilt.Value = currentWindow.tilt;
                newWindow.Measurements.HeaderHeight = 0.2M;
                newWindow.FacingDirection = currentWindow.orientation;
                newWindow.Number = currentWindow.number;


                // The new window takes its ID from NextId just before the save.
                houseToChange.SaveComponent(newWindow, parentComponent);

            }



        }

        /// <summary>
        /// Turns every window of the given house into a MyWindows row with areas in square metres.
        /// The row also records the host type and ID, the frame height, any standard code, and
        /// whether the host is a log wall. The rows come back in the order the house returns them.
        /// </summary>
        static List<MyWindows> getMyWindowList(HouseFile comparisonHouse, bool allowSetting, Zones Zone)
        {

            List<Window> myWindows = comparisonHouse.GetComponentsByType<Window>();
            List<MyWindows> myWindowList = new List<MyWindows>();
            for (int i = 0; i < myWindows.Count; i++)
            {
                MyWindows mywindow = new MyWindows();
                mywindow.tilt = myWindows[i].Measurements.Tilt.Value;
                // Area is in square millimetres and is converted to square metres, then multiplied
                // by Number. For example, 1,500,000 mm² × 2 gives 3.0 m².
                mywindow.area = myWindows[i].Measurements.Area * myWindows[i].Number / 1000000;
                // Example: a window of 1000×1500 mm with Number 2 gives 1025 × 1525 × 2 /
                // 1,000,000 ≈ 3.13 m² of outer area.
                mywindow.areaOuter = (myWindows[i].Measurements.Width + 25.0M) * (myWindows[i].Measurements.Height + 25.0M) * myWindows[i].Number / 1000000;
                mywindow.areaFrame = myWindows[i].FrameAreaFraction * mywindow.area;
                mywindow.parentType = myWindows[i].Parent.GetType();
                mywindow.parentID = myWindows[i].Parent.Id;
                mywindow.height = myWindows[i].Measurements.Height;
                mywindow.width = myWindows[i].Measurements.Width;
                mywindow.number = (Int16)myWindows[i].Number;
                mywindow.orientation = myWindows[i].FacingDirection;

                mywindow.originalFrameHeight = myWindows[i].FrameHeight;
                // Any non-null construction code counts as a standard code, and
                // getFrameHeightStandardCode later reads its fifth and sixth characters.
                if (myWindows[i].Construction.Type.Code != null)
                {
                    mywindow.isStandardCode = true;
                    mywindow.standardCode = myWindows[i].Construction.Type.Code;
                }
                else
                {
                    mywindow.isStandardCode = false;
                    mywindow.standardCode = null;
                }
                // The row is added before parentIsLogWall is set. The list holds the same object,
                // so the flag set below still shows in it.
                myWindowList.Add(mywindow);
                mywindow.parentIsLogWall = false;
                int len2 = mywindow.parentType.FullName.Length;
                if (mywindow.parentType.FullName.Substring(len2 - 4) == "Wall")
                {
                    // The host wall is looked up in the same house the windows came from, and
                    // isLogWall decides the flag. A missing wall leaves the flag false.
                    Wall wpar = (Wall)comparisonHouse.GetComponentById(mywindow.parentID);

                    if (wpar != null)
                    {
                       
                        if (OpaqueAssembliesOntario.isLogWall(wpar))
                        {
                                mywindow.parentIsLogWall = true;
                        }
                    }
                }

            }



            return myWindowList;

        }

        /// <summary>
        /// Maps a standard window code to a frame height. The fifth character picks a group from
        /// '0' to '5', and the sixth character picks a value within that group. Example: for a code
        /// whose fifth and sixth characters are '4' and '2', the result is 88. A null code, a code
        /// of six characters or fewer, or a fifth character outside '0'–'5' gives 41.
        /// </summary>
        static int getFrameHeightStandardCode(string theCode)
        {
            if (theCode != null)
            {
                char val1 = '0';
                char val2 = '0';
                // A code of exactly five characters reads the fifth character but never reaches
                // the switch, so it falls through to 41.
                if (theCode.Length > 4)
                {
                    val1 = theCode[4];
                    if (theCode.Length > 5)
                    {
                        val2 = theCode[5];
                        // Every inner switch has a default, so any sixth character returns from
                        // inside its group.
                        switch (val1)
                        {
                            case '0':
                                switch (val2)
                                {
                                    case '0':
                                        return 32;
                                    case '1':
                                        return 32;
                                    case '2':
                                        return 41;
                                    case '3':
                                        return 41;
                                    case '4':
                                        return 41;
                                    case '5':
                                        return 41;
                                    case '6':
                                        return 46;
                                    default:
                                        return 41;
                                }
                                break;
                            case '1':
                            case '2':
                                switch (val2)
                                {
                                    case '0':
                                        return 39;
                                    case '1':
                                        return 71;
                                    case '2':
                                        return 71;
                                    case '3':
                                        return 71;
                                    case '4':
                                        return 71;
                                    case '5':
                                        return 71;
                                    case '6':
                                        return 79;
                                    default:
                                        return 71;
                                }
                                break;
                            case '3':
                                switch (val2)
                                {
                                    case '0':
                                        return 54;
                                    case '1':
                                        return 54;
                                    case '2':
                                        return 37;
                                    case '3':
                                        return 37;
                                    case '4':
                                        return 54;
                                    case '5':
                                        return 54;
                                    case '6':
                                        return 54;
                                    default:
                                        return 54;
                                }
                                break;
                            case '4':
                                switch (val2)
                                {
                                    case '0':
                                        return 53;
                                    case '1':
                                        return 66;
                                    case '2':
                                        return 88;
                                    case '3':
                                        return 96;
                                    case '4':
                                        return 96;
                                    case '5':
                                        return 96;
                                    case '6':
                                        return 102;
                                    default:
                                        return 96;
                                }
                                break;
                            case '5':
                                switch (val2)
                                {
                                    case '0':
                                        return 19;
                                    case '1':
                                        return 19;
                                    case '2':
                                        return 23;
                                    case '3':
                                        return 23;
                                    case '4':
                                        return 23;
                                    case '5':
                                        return 23;
                                    case '6':
                                        return 23;
                                    default:
                                        return 23;
                                }
                                break;
                        }
                    }
                }

            }

            return 41;


        }
        /// <summary>
        /// Groups rows by host type. For each type it sums glass, outer and frame area and averages
        /// tilt, then returns new rows with only those fields set. The input list is not modified.
        /// </summary>
        static List<MyWindows> sumWinAreasByParentType_List(List<MyWindows> theWindowList)
        {
            List<MyWindows> returnedWindowList = new List<MyWindows>();
            var windowGroupings =
                from x in theWindowList
                group x by x.parentType into groupedByParentType
                select new
                {
                    whichparent = groupedByParentType.Key,
                    sumAreas = groupedByParentType.Sum(x => x.area),
                    sumAreasOut = groupedByParentType.Sum(x => x.areaOuter),
                    sumFrameAreasOut = groupedByParentType.Sum(x => x.areaFrame),
                    averageTilt = groupedByParentType.Average(x => x.tilt)
                };

            foreach (var windowGrouping in windowGroupings)
            {
                MyWindows myWindow = new MyWindows();
                myWindow.parentType = windowGrouping.whichparent;
                myWindow.area = windowGrouping.sumAreas;
                myWindow.areaOuter = windowGrouping.sumAreasOut;
                myWindow.areaFrame = windowGrouping.sumFrameAreasOut;
                myWindow.tilt = windowGrouping.averageTilt;
                returnedWindowList.Add(myWindow);
            }

            return returnedWindowList;
        }
        /// <summary>
        /// Same grouping by host ID. Each returned row carries only the ID, the three area sums and
        /// the mean tilt, and its parentType stays null until getWinParentParamsByID fills it. An
        /// empty input gives an empty list.
        /// </summary>
        static List<MyWindows> sumWinAreasByParentID_List(List<MyWindows> theWindowList)
        {
            List<MyWindows> returnedWindowList = new List<MyWindows>();
            var windowGroupings =
                from x in theWindowList
                group x by x.parentID into groupedByParentType
                select new
                {
                    whichparent = groupedByParentType.Key,
                    sumAreas = groupedByParentType.Sum(x => x.area),
                    sumAreasOut = groupedByParentType.Sum(x => x.areaOuter),
                    sumFrameAreasOut = groupedByParentType.Sum(x => x.areaFrame),
                    averageTilt = groupedByParentType.Average(x => x.tilt)
                };

            foreach (var windowGrouping in windowGroupings)
            {
                MyWindows myWindow = new MyWindows();
                myWindow.parentID = windowGrouping.whichparent;
                myWindow.area = windowGrouping.sumAreas;
                myWindow.areaOuter = windowGrouping.sumAreasOut;
                myWindow.areaFrame = windowGrouping.sumFrameAreasOut;
                myWindow.tilt = windowGrouping.averageTilt;
                returnedWindowList.Add(myWindow);
            }

            return returnedWindowList;
        }

        /// <summary>
        /// Fills the grouped rows with data about their hosts found in houseToChange. Ceilings,
        /// walls, basements, walkouts and crawlspaces are checked in that order. Each one sets the
        /// gross area, the enclosed-space or pony-wall flags, and a parentType narrowed to the
        /// component's class. Rows whose ID matches none of these are left as they were.
        /// </summary>
        static void getWinParentParamsByID(HouseFile houseToChange, List<MyWindows> parentIDList)
        {
            Int32 theCount = -1;
            List<Ceiling> parentCeiling = houseToChange.GetComponentsByType<Ceiling>();
            for (Int16 i = 0; i < parentCeiling.Count; i++)
            {
                // FindIndex returns the first match or −1. Grouping by ID gives each ID a single
                // row, so one match is enough.
                theCount = parentIDList.FindIndex(x => x.parentID == parentCeiling[i].Id);

                if (theCount >= 0)
                {
                    parentIDList[theCount].parentGrossAreaAG = parentCeiling[i].Measurements.Area;
                    parentIDList[theCount].parentAdjToEnclosed = false;
                    parentIDList[theCount].parentType = typeof(Ceiling);
                }
            }

            List<Wall> parentWall = houseToChange.GetComponentsByType<Wall>();
            for (Int16 i = 0; i < parentWall.Count; i++)
            {
                theCount = parentIDList.FindIndex(x => x.parentID == parentWall[i].Id);

                if (theCount >= 0)
                {
                    parentIDList[theCount].parentGrossAreaAG = parentWall[i].Measurements.Area;
                    if (parentWall[i].AdjacentEnclosedSpace)
                    {
                        parentIDList[theCount].parentAdjToEnclosed = true;
                    }
                    else
                    {
                        parentIDList[theCount].parentAdjToEnclosed = false;
                    }
                    parentIDList[theCount].parentType = typeof(Wall);
                }
            }
            List<Basement> parentBasement = houseToChange.GetComponentsByType<Basement>();
            for (Int16 i = 0; i < parentBasement.Count; i++)
            {
                theCount = parentIDList.FindIndex(x => x.parentID == parentBasement[i].Id);

                if (theCount >= 0)
                {
                    parentIDList[theCount].parentHasPonywall = parentBasement[i].Wall.HasPonyWall;
                    // This reads ExposedSurfacePerimeter.Value without a HasValue check, so a
                    // hosting basement with no perimeter throws InvalidOperationException.
                    parentIDList[theCount].parentGrossAreaAG = (parentBasement[i].Wall.Measurements.Height - parentBasement[i].Wall.Measurements.Depth) * parentBasement[i].ExposedSurfacePerimeter.Value;
                    parentIDList[theCount].parentType = typeof(Basement);
                }
            }
            List<Walkout> parentWalkout = houseToChange.GetComponentsByType<Walkout>();
            for (Int16 i = 0; i < parentWalkout.Count; i++)
            {
                theCount = parentIDList.FindIndex(x => x.parentID == parentWalkout[i].Id);

                if (theCount >= 0)
                {
                    parentIDList[theCount].parentHasPonywall = parentWalkout[i].Wall.HasPonyWall;
                    // A walkout's gross area here is (height − D1) × (2·L1 + 2·L2). For example,
                    // 2.6 − 1.2 with L1 = 10 and L2 = 8 gives 1.4 × 36 = 50.4.
                    parentIDList[theCount].parentGrossAreaAG = (parentWalkout[i].Measurements.Height - parentWalkout[i].Measurements.D1) * (2 * parentWalkout[i].Measurements.L1 + 2 * parentWalkout[i].Measurements.L2);
                    parentIDList[theCount].parentType = typeof(Walkout);
                }
            }
            List<Crawlspace> parentCrawlspace = houseToChange.GetComponentsByType<Crawlspace>();
            for (Int16 i = 0; i < parentCrawlspace.Count; i++)
            {
                theCount = parentIDList.FindIndex(x => x.parentID == parentCrawlspace[i].Id);

                if (theCount >= 0)
                {
                    parentIDList[theCount].parentHasPonywall = false;
                    parentIDList[theCount].parentGrossAreaAG = (parentCrawlspace[i].Wall.Measurements.Height - parentCrawlspace[i].Wall.Measurements.Depth) * parentCrawlspace[i].ExposedSurfacePerimeter.Value;
                    parentIDList[theCount].parentType = typeof(Crawlspace);
                }
            }

        }
        /// <summary>
        /// Turns every door into a MyWindows row with tilt 90 and frame area 0. The door's own
        /// window area is removed from both its glass and outer areas, and its ID is kept in oldID.
        /// The host type, the host ID and the log-wall flag are read the same way as for windows.
        /// </summary>
        static List<MyWindows> getMyDoorList(HouseFile comparisonHouse, bool allowSetting, Zones Zone)
        {

            List<Door> myDoors = comparisonHouse.GetComponentsByType<Door>();
            List<MyWindows> myWindowList = new List<MyWindows>();
            for (Int16 i = 0; i < myDoors.Count; i++)
            {
                decimal totalWindArea = 0;
                MyWindows mywindow = new MyWindows();

                foreach (BaseComponent subDoorComp in myDoors[i].Components)
                {
                    // Every child of a door is cast to Window, so a child of any other type throws
                    // InvalidCastException. Child areas go from square millimetres to square
                    // metres before they are added up.
                    totalWindArea = ((Window)subDoorComp).Measurements.Area / 1000000 + totalWindArea;
                }

                mywindow.tilt = 90;
                mywindow.area = myDoors[i].Measurements.Area - totalWindArea;
                // Example: a door of 0.9 × 2.1 with 0.3 m² of glass gives an outer area of 0.875 ×
                // 2.075 − 0.3 ≈ 1.516.
                mywindow.areaOuter = (myDoors[i].Measurements.Width - 0.025M) * (myDoors[i].Measurements.Height - 0.025M) - totalWindArea;
                mywindow.areaFrame = 0;
                mywindow.parentType = myDoors[i].Parent.GetType();
                mywindow.parentID = myDoors[i].Parent.Id;
                mywindow.height = myDoors[i].Measurements.Height;
                mywindow.width = myDoors[i].Measurements.Width;
                mywindow.oldID = myDoors[i].Id;
                mywindow.parentIsLogWall = false;
                int len2 = mywindow.parentType.FullName.Length;
                if (mywindow.parentType.FullName.Substring(len2 - 4) == "Wall")
                {
                    Wall wpar = (Wall)comparisonHouse.GetComponentById(mywindow.parentID);

                    if (wpar != null)
                    {

                        if (OpaqueAssembliesOntario.isLogWall(wpar))
                        {
                            mywindow.parentIsLogWall = true;
                        }
                    }
                }
                myWindowList.Add(mywindow);

            }

            return myWindowList;

        }

        /// <summary>
        /// Groups the door rows by host ID and returns new rows carrying the ID, the summed areas
        /// and the mean tilt. This is the same as the window version.
        /// </summary>
        static List<MyWindows> sumDoorAreasByParentID_List(List<MyWindows> theWindowList)
        {
            List<MyWindows> returnedWindowList = new List<MyWindows>();
            var windowGroupings =
                from x in theWindowList
                group x by x.parentID into groupedByParentType
                select new
                {
                    whichparent = groupedByParentType.Key,
                    sumAreas = groupedByParentType.Sum(x => x.area),
                    sumAreasOut = groupedByParentType.Sum(x => x.areaOuter),
                    sumFrameAreasOut = groupedByParentType.Sum(x => x.areaFrame),
                    averageTilt = groupedByParentType.Average(x => x.tilt)
                };

            foreach (var windowGrouping in windowGroupings)
            {
                MyWindows myWindow = new MyWindows();
                myWindow.parentID = windowGrouping.whichparent;
                myWindow.area = windowGrouping.sumAreas;
                myWindow.areaOuter = windowGrouping.sumAreasOut;
                myWindow.areaFrame = windowGrouping.sumFrameAreasOut;
                myWindow.tilt = windowGrouping.averageTilt;
                returnedWindowList.Add(myWindow);
            }

            return returnedWindowList;
        }
        /// <summary>
        /// Door counterpart of getWinParentParamsByID. The only difference is for walkouts, where
        /// the gross area is the above-ground exterior area that GetExtFndPortions reports instead
        /// of a height-and-length formula.
        /// </summary>
        static void getDoorParentParamsByID(HouseFile houseToChange, List<MyWindows> parentIDList)
        {
            Int32 theCount = -1;
            List<Ceiling> parentCeiling = houseToChange.GetComponentsByType<Ceiling>();
            for (Int16 i = 0; i < parentCeiling.Count; i++)
            {
                theCount = parentIDList.FindIndex(x => x.parentID == parentCeiling[i].Id);

                if (theCount >= 0)
                {
                    parentIDList[theCount].parentGrossAreaAG = parentCeiling[i].Measurements.Area;
                    parentIDList[theCount].parentAdjToEnclosed = false;
                    parentIDList[theCount].parentType = typeof(Ceiling);
                }
            }

            List<Wall> parentWall = houseToChange.GetComponentsByType<Wall>();
            for (Int16 i = 0; i < parentWall.Count; i++)
            {
                theCount = parentIDList.FindIndex(x => x.parentID == parentWall[i].Id);

                if (theCount >= 0)
                {
                    parentIDList[theCount].parentGrossAreaAG = parentWall[i].Measurements.Area;
                    if (parentWall[i].AdjacentEnclosedSpace)
                    {
                        parentIDList[theCount].parentAdjToEnclosed = true;
                    }
                    else
                    {
                        parentIDList[theCount].parentAdjToEnclosed = false;
                    }
                    parentIDList[theCount].parentType = typeof(Wall);
                }
            }
            List<Basement> parentBasement = houseToChange.GetComponentsByType<Basement>();
            for (Int16 i = 0; i < parentBasement.Count; i++)
            {
                theCount = parentIDList.FindIndex(x => x.parentID == parentBasement[i].Id);

                if (theCount >= 0)
                {
                    parentIDList[theCount].parentHasPonywall = parentBasement[i].Wall.HasPonyWall;
                    parentIDList[theCount].parentGrossAreaAG = (parentBasement[i].Wall.Measurements.Height - parentBasement[i].Wall.Measurements.Depth) * parentBasement[i].ExposedSurfacePerimeter.Value;
                    parentIDList[theCount].parentType = typeof(Basement);
                }
            }
            List<Walkout> parentWalkout = houseToChange.GetComponentsByType<Walkout>();
            for (Int16 i = 0; i < parentWalkout.Count; i++)
            {
                theCount = parentIDList.FindIndex(x => x.parentID == parentWalkout[i].Id);

                if (theCount >= 0)
                {
                   ExposedSurfaces Portions =  ((Foundation)parentWalkout[i]).GetExtFndPortions();
                    parentIDList[theCount].parentHasPonywall = parentWalkout[i].Wall.HasPonyWall;
                    parentIDList[theCount].parentGrossAreaAG = Portions.ExteriorAboveGroundArea;
                    parentIDList[theCount].parentType = typeof(Walkout);
                }
            }
            List<Crawlspace> parentCrawlspace = houseToChange.GetComponentsByType<Crawlspace>();
            for (Int16 i = 0; i < parentCrawlspace.Count; i++)
            {
                theCount = parentIDList.FindIndex(x => x.parentID == parentCrawlspace[i].Id);

                if (theCount >= 0)
                {
                    parentIDList[theCount].parentHasPonywall = false;
                    parentIDList[theCount].parentGrossAreaAG = (parentCrawlspace[i].Wall.Measurements.Height - parentCrawlspace[i].Wall.Measurements.Depth) * parentCrawlspace[i].ExposedSurfacePerimeter.Value;
                    parentIDList[theCount].parentType = typeof(Crawlspace);
                }
            }

        }

        /// <summary>
        /// Finds the smallest whole frame width that gives at least the requested framing area
        /// around a window. The area and height come in as square metres and metres and are worked
        /// in millimetres. Example: 0.06 m² and 1.2 m become 60000 mm² and 1200 mm. Then temp =
        /// 2·i·1200 + 2·i·(1200 − i), which first reaches 60000 at i = 13 (62062). The increment
        /// that follows makes the result 14. A target of 0 returns 0.
        /// </summary>
        static int calcFrameHeight(decimal newFramingArea, decimal height)
        {
            newFramingArea = newFramingArea * 1000 * 1000;
            height = height * 1000;
            decimal temp = 0;
            int i = 0;
            while (temp < newFramingArea)
            {
                temp = 2 * (i * height) + 2 * i * (height - i);
                // Stops once i reaches the height in millimetres, which bounds the loop when the
                // target cannot be reached.
                if (i >= height)
                {
                    break;
                }
                i++;
            }
            return i;
        }

        /// <summary>
        /// Builds one window on the wall whose ID is passed in, which in setFenestration is the
        /// single new wall. The RSI row and code selection are the same as in
        /// build1NewTypicalWindow. Nothing is saved when that wall is not found.
        /// </summary>
        static void attachWindowSuperWall(decimal frameHeight, decimal windowHeight_mm, decimal windowWidth_mm, FenestrationAndDoorsOntario.MyWindows currentWindow, HouseFile houseToChange, Zones Zone, UInt32 wallID, Int16 whichTable, decimal windowRatio, Int16 package)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(wallID);
            decimal SHGC = 0.001M;
            if (parentComponent != null)
            {
                // The 0.26 SHGC is set only after the wall is found, and every layer is built
                // inside this block, so every saved window gets 0.26.
                SHGC = 0.26M;

                WindowUserDefined windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[9, (byte)Zone, package], frameHeight, SHGC, false);
                if (windowRatio > 0.17M)
                {
                    switch (whichTable)
                    {
                        case 0:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Electric_RSI.RSI[10, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                        case 1:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[10, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                        case 2:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[10, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                    }
                }
                else
                {
                    switch (whichTable)
                    {
                        case 0:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Electric_RSI.RSI[9, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                        case 1:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[9, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                        case 2:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[9, (byte)Zone, package], frameHeight, SHGC, false);
                        break;
                    }
                }
                if (windowLayer.OverallThermalResistance.Value > 0.85M)
                {
                    fillWindowCharacteristics(windowLayer, "3", "3", "2", "2");
                }
                else
                {
                    fillWindowCharacteristics(windowLayer, "2", "3", "2", "2");
                }    
                String constrName = "Ontario window";
                Window newWindow = new Window();
                newWindow.Id = houseToChange.NextId;
                newWindow.Construction.Type.Text = constrName;
                newWindow.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>(); 
                newWindow.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);                
                newWindow.Measurements.Height = windowHeight_mm;
                newWindow.Measurements.Width = windowWidth_mm;
                newWindow.Measurements.OverhangWidth = 0;
                newWindow.Measurements.Tilt = WindowTilts.UserSpecified;
                newWindow.Measurements.Tilt.Value = currentWindow.tilt;
                newWindow.Measurements.HeaderHeight = 0.2M;
                newWindow.FacingDirection = currentWindow.orientation;
                newWindow.Number = currentWindow.number;


                houseToChange.SaveComponent(newWindow, parentComponent);

            }



        }
        /// <summary>
        /// Adds four square windows of the given height to byParent's parent, facing south, east,
        /// north and west, each with byParent's tilt. The code and name pair depends on the zone.
        /// Zones not listed in the switch leave both null. Nothing is saved when the parent is not
        /// found.
        /// </summary>
        static void build4NewWindowsUsingLibraryCode(HouseFile houseToChange, Zones Zone, int frameHeight, decimal windowHeight_mm, FenestrationAndDoorsOntario.MyWindows byParent)
        {

            BaseComponent parentComponent = houseToChange.GetComponentById(byParent.parentID);
            String constrName = null;
            String constrCode = null;

            switch (Zone)
            {
                case Zones.zone4:
                case Zones.zone5:

                    constrName = "223214";
                    constrCode = "223204";

                    break;
                case Zones.zone6:
                case Zones.zone7a:
                    constrName = "333214";
                    constrCode = "333204";

                    break;
                case Zones.zone7b:
                case Zones.zone8:
                    constrName = "433214";
                    constrCode = "433204";

                    break;
            }


            if (parentComponent != null)
            {
                Window newWindow = new Window();

                newWindow.Id = houseToChange.NextId;
                newWindow.Construction.Type = new CodeReference();
                newWindow.Construction.Type.Code = constrCode;
                newWindow.Construction.Type.Text = constrName;
                newWindow.Measurements.Height = windowHeight_mm;
                // Width is set equal to height, so each window is square.
                newWindow.Measurements.Width = newWindow.Measurements.Height;
                newWindow.Measurements.OverhangWidth = 0;
                newWindow.Measurements.Tilt = WindowTilts.UserSpecified;
                newWindow.Measurements.Tilt.Value = byParent.tilt;
                newWindow.Measurements.HeaderHeight = 0.2M;
                newWindow.FacingDirection = WindowDirections.South;

                houseToChange.SaveComponent(newWindow, parentComponent);

                Window newWindow2 = new Window();

                newWindow2.Id = houseToChange.NextId;
                newWindow2.Construction.Type = new CodeReference();
                newWindow2.Construction.Type.Code = constrCode;
                newWindow2.Construction.Type.Text = constrName;
                newWindow2.Measurements.Height = windowHeight_mm;
                newWindow2.Measurements.Width = newWindow2.Measurements.Height;
                newWindow2.Measurements.OverhangWidth = 0;
                newWindow2.Measurements.Tilt = WindowTilts.UserSpecified;
                newWindow2.Measurements.Tilt.Value = byParent.tilt;
                newWindow2.Measurements.HeaderHeight = 0.2M;
                newWindow2.FacingDirection = WindowDirections.East;

                houseToChange.SaveComponent(newWindow2, parentComponent);

                Window newWindow3 = new Window();

                newWindow3.Id = houseToChange.NextId;
                newWindow3.Construction.Type.Code = constrCode;
                newWindow3.Construction.Type.Text = constrName;
                newWindow3.Measurements.Height = windowHeight_mm;
                newWindow3.Measurements.Width = newWindow3.Measurements.Height;
                newWindow3.Measurements.OverhangWidth = 0;
                newWindow3.Measurements.Tilt = WindowTilts.UserSpecified;
                newWindow3.Measurements.Tilt.Value = byParent.tilt;
                newWindow3.Measurements.HeaderHeight = 0.2M;
                newWindow3.FacingDirection = WindowDirections.North;

                houseToChange.SaveComponent(newWindow3, parentComponent);

                Window newWindow4 = new Window();

                newWindow4.Id = houseToChange.NextId;
                newWindow4.Construction.Type.Code = constrCode;
                newWindow4.Construction.Type.Text = constrName;
                newWindow4.Measurements.Height = windowHeight_mm;
                newWindow4.Measurements.Width = newWindow4.Measurements.Height;
                newWindow4.Measurements.OverhangWidth = 0;
                newWindow4.Measurements.Tilt = WindowTilts.UserSpecified;
                newWindow4.Measurements.Tilt.Value = byParent.tilt;
                newWindow4.Measurements.HeaderHeight = 0.2M;
                newWindow4.FacingDirection = WindowDirections.West;

                houseToChange.SaveComponent(newWindow4, parentComponent);

            }




        }

        /// <summary>
        /// Sets the four descriptive codes of a user-defined window layer in one call.
        /// </summary>
        private static void fillWindowCharacteristics(WindowUserDefined windowLayer, string glazingType, string windowStyle, string fillGas, string lowECoating)
        {
            windowLayer.GlazingType.Code = glazingType;
            windowLayer.WindowStyle.Code = windowStyle;
            windowLayer.FillGas.Code = fillGas;
            windowLayer.LowECoating.Code = lowECoating;

        }

        /// <summary>
        /// Builds one skylight on the row's original parent. It takes RSI row 12 when the window
        /// ratio is above 0.17 and row 11 otherwise, with an SHGC of 0.26. Size, tilt, orientation
        /// and multiplier are copied from the arguments and the row. Nothing is saved when the
        /// parent is not found.
        /// </summary>
        static void build1NewSkylight(decimal frameHeight, decimal windowHeight_mm, decimal windowWidth_mm, HouseFile houseToChange, Zones Zone, FenestrationAndDoorsOntario.MyWindows currentWindow, Int16 whichTable, decimal windowRatio, Int16 package)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(currentWindow.parentID);
            if (parentComponent != null)
            {

                // This default layer stays in place when whichTable is not 0, 1 or 2.
                WindowUserDefined windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[11, (byte)Zone, package], frameHeight, 0.26M, false);
                if (windowRatio > 0.17M)
                {
                    switch (whichTable)
                    {
                        case 0:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Electric_RSI.RSI[12, (byte)Zone, package], frameHeight, 0.26M, false);
                        break;
                        case 1:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[12, (byte)Zone, package], frameHeight, 0.26M, false);
                        break;
                        case 2:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[12, (byte)Zone, package], frameHeight, 0.26M, false);
                        break;
                    }
                }
                else
                {
                    switch (whichTable)
                    {
                        case 0:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Electric_RSI.RSI[11, (byte)Zone, package], frameHeight, 0.26M, false);
                        break;
                        case 1:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[11, (byte)Zone, package], frameHeight, 0.26M, false);
                        break;
                        case 2:
                        windowLayer = new WindowUserDefined(1, ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[11, (byte)Zone, package], frameHeight, 0.26M, false);
                        break;
                    }
                }
                // Skylights get one fixed set of codes, whatever their thermal resistance.
                fillWindowCharacteristics(windowLayer, "3", "3", "2", "3");
                String constrName = "Ontario skylight";
                Window newWindow = new Window();
                newWindow.Id = houseToChange.NextId;
                newWindow.Construction.Type.Text = constrName;
                newWindow.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>(); 
                newWindow.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                newWindow.Measurements.Height = windowHeight_mm;
                newWindow.Measurements.Width = windowWidth_mm;
                newWindow.Measurements.OverhangWidth = 0;
                newWindow.Measurements.Tilt = WindowTilts.UserSpecified;
                newWindow.Measurements.Tilt.Value = currentWindow.tilt;
                newWindow.Measurements.HeaderHeight = 0.2M;
                newWindow.FacingDirection = currentWindow.orientation;
                newWindow.Number = currentWindow.number;


                houseToChange.SaveComponent(newWindow, parentComponent);

            }



        }
        /// <summary>
        /// Builds one user-specified door with value 0.7 and the given width and height on the
        /// component with the given ID. The door gets an ID in either case, but it is saved only
        /// when width × height is positive and the parent exists.
        /// </summary>
        static void build1NewDoor(HouseFile houseToChange, Zones Zone, decimal width, decimal height, UInt32 wallID, Int16 whichTable, decimal windowRatio)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(wallID);

            if (parentComponent != null)
            {

                Door newDoor = new Door();

                newDoor.Id = houseToChange.NextId;
                newDoor.Construction.Type = DoorTypes.UserSpecified;
                newDoor.Construction.Type.Value = 0.7M;
                newDoor.Measurements.Height = height;
                newDoor.Measurements.Width = width;
                newDoor.AdjacentEnclosedSpace = false;
                if ((height * width) > 0.0M)
                {
                    houseToChange.SaveComponent(newDoor, parentComponent);

                }

            }

        }
        /// <summary>
        /// Adds one wall under component ID 0 that carries the whole wall area, with a fixed
        /// height, four corners and an R-value from row 5 of the chosen table. It also sums the
        /// wall areas of comparisonHouse into log and non-log totals through isLogWall. Returns the
        /// new wall's ID.
        /// </summary>
        static UInt32 build1NewWall(HouseFile houseToChange, Zones Zone, decimal wallArea, Int16 whichTable, Int16 package, HouseFile comparisonHouse, out decimal areaLogWalls, out decimal areaNonLogWalls)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(0); //attaches to house at first.



            Wall newWall = new Wall();
            newWall.Id = houseToChange.NextId;
            // A zero or negative area gives a wall with zero height and zero perimeter, and it is
            // still saved.
            if (wallArea > 0)
            {
                newWall.Measurements.Height = 2.77M;
            }
            else
            {
                newWall.Measurements.Height = 0.0M;
            }
            if (newWall.Measurements.Height > 0)
            {
                // The perimeter is derived so that height × perimeter equals the area. For
                // example, 150 m² / 2.77 ≈ 54.15 m.
                newWall.Measurements.Perimeter = wallArea / newWall.Measurements.Height;
            }
            else
            {
                newWall.Measurements.Perimeter = 0.0M;
            }
            newWall.Construction.Corners = 4;
            newWall.Construction.Type.Code = "1";
            newWall.Construction.Type.Text = "User specified";
            // When whichTable is not 0, 1 or 2, the wall keeps whatever RValue its Type already
            // holds.
            switch (whichTable)
            {
                case 0:

                newWall.Construction.Type.RValue = ConstantsOntario.Ontario_Electric_RSI.RSI[5, (byte)Zone, package];
                break;
                case 1:
                newWall.Construction.Type.RValue = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[5, (byte)Zone, package];
                break;
                case 2:
                newWall.Construction.Type.RValue = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[5, (byte)Zone, package];
                break;
            }
            
            // Both out values are set before the walls are read, so they are assigned on every
            // path even when comparisonHouse has no walls.
            areaLogWalls = 0.0M;
            areaNonLogWalls = 0.0M;
            if (comparisonHouse.GetComponentsByType<Wall>().Count > 0)
            {
                List<Wall> theWalls = comparisonHouse.GetComponentsByType<Wall>();
                if (theWalls.Count > 0)
                {
                    for (int i = 0; i < theWalls.Count; i++)
                    {
                        if (OpaqueAssembliesOntario.isLogWall(theWalls[i]))
                        {
                            areaLogWalls = areaLogWalls + theWalls[i].Measurements.Area;
                        }
                        else
                        {
                            areaNonLogWalls = areaNonLogWalls + theWalls[i].Measurements.Area;
                        }
                    }


                    

                }
                
            }
            

            
           
        
        newWall.FacingDirection = WallDirections.NotApplicable;
            newWall.AdjacentEnclosedSpace = false;


            houseToChange.SaveComponent(newWall, parentComponent);

            return newWall.Id;
        }
        /// <summary>
        /// Divides the outer area by the wall area and clamps the result to 0.17–0.22. For example,
        /// 0.10 becomes 0.17, 0.20 stays 0.20 and 0.30 becomes 0.22. A zero wall area throws
        /// DivideByZeroException.
        /// </summary>
        static decimal calculateFDWR(decimal totalWindowAndDoorAreaWin, decimal aboveGroundWallArea) //Window to wall (which also considers 
        {                                                                                            //the front and rear door area)
            decimal fdwr = totalWindowAndDoorAreaWin / (aboveGroundWallArea);
            if (fdwr < 0.17M)
            {
                fdwr = 0.17M;
            }
            else if (fdwr > 0.22M)
            {
                fdwr = 0.22M;
            }
            return fdwr;

        }
        /// <summary>
        /// Removes every door from houseToChange, then every window that the house still reports
        /// after that.
        /// </summary>
        static void clearAllFenestration(HouseFile houseToChange)
        {
            //Doors

            List<Door> myDoors = houseToChange.GetComponentsByType<Door>();

            // Walking backwards keeps the earlier indices valid should the list shrink as
            // components are removed.
            for (int i = myDoors.Count - 1; i >= 0; i--)
            {

                houseToChange.RemoveComponent((BaseComponent)myDoors[i]);

            }

            List<Window> myWindows = houseToChange.GetComponentsByType<Window>();

            for (int i = myWindows.Count - 1; i >= 0; i--)
            {

                houseToChange.RemoveComponent((BaseComponent)myWindows[i]);

            }


        }

        /// <summary>
        /// Removes the floor headers whose parent's runtime type is exactly Wall, then every wall.
        /// Floor headers under a subclass of Wall, or under any other parent, are kept.
        /// </summary>
        static void clearAllWalls(HouseFile houseToChange)
        {


            List<FloorHeader> allFloorHeaders = houseToChange.GetComponentsByType<FloorHeader>();
            for (int i = allFloorHeaders.Count - 1; i >= 0; i--)
            {
                // The exact type comparison means only parents whose class is Wall itself match,
                // not classes derived from it.
                if (allFloorHeaders[i].Parent.GetType() == typeof(Wall))
                {
                    houseToChange.RemoveComponent((BaseComponent)allFloorHeaders[i]);
                }
            }


            List<Wall> allWalls = houseToChange.GetComponentsByType<Wall>();

            for (int i = allWalls.Count - 1; i >= 0; i--)
            {

                houseToChange.RemoveComponent(allWalls[i]);
            }

        }





    }

}
