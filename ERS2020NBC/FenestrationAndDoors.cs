/*
 * Measures how much window and door area a house has against its above-ground gross wall area, and
 * in setFenestration rebuilds all of it so that ratio falls in a clamped band. Windows and doors
 * are first turned into MyWindows rows and grouped by parent component ID. The
 * getWinParentParamsByID and getDoorParentParamsByID scans then tag each group with its parent
 * type, gross area and adjacency, and the group totals give the ratio, the outer-to-gross area
 * ratio, the framing fraction and the door share. setFenestration then deletes every door, window,
 * wall and wall-hosted floor header and adds one replacement wall. It rebuilds square windows or
 * skylights in sets of four facing south, east, north and west, plus doors, each sized from its
 * parent's share of a target area. Both public methods return a two-slot array: the measured ratio
 * first, then the ratio the house is set to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.ERS2020NBC.Constants;

namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{
    /// <summary>
    /// Holds only static helpers; the public constructor sets up no state, and all data passed
    /// between steps lives in the MyWindows lists that each public call builds for itself.
    /// </summary>
    public class FenestrationAndDoors
    {
        /// <summary>
        /// One row per window or door, or per group of them once the grouping helpers run. Window
        /// areas are in square metres because millimetre measurements are divided by 1,000,000 on
        /// the way in. The parent fields start at their defaults and are filled only by the two
        /// parent-scan methods.
        /// </summary>
        private class MyWindows
        {
            /// <summary>
            /// Tilt in degrees as read from the window; after grouping it is the plain average of
            /// the group's tilts, so tilts of 90 and 30 give 60, and setFenestration builds
            /// skylights only when this is below 60.
            /// </summary>
            public decimal tilt { get; set; }
            /// <summary>
            /// Gross opening area from Measurements.Area times the window count; for a door row it
            /// is the door area less any windows set into that door.
            /// </summary>
            public decimal area { get; set; }
            /// <summary>
            /// Width times height times count, the area the fenestration ratio is measured on; it
            /// can differ from area, and that difference becomes outerAreaRatio.
            /// </summary>
            public decimal areaOuter { get; set; }
            /// <summary>
            /// Window FrameAreaFraction times area; door rows always carry zero here, so doors
            /// don't change the framing fraction.
            /// </summary>
            public decimal areaFrame { get; set; }
            /// <summary>
            /// Set from the parent when rows are first read, but grouping by ID leaves it null
            /// until a parent scan assigns Ceiling, Wall, Basement, Walkout or Crawlspace.
            /// </summary>
            public Type parentType { get; set; }
            /// <summary>
            /// ID of the host component; for a window set into a door it is the door's own parent,
            /// so that glazing is grouped with the component holding the door.
            /// </summary>
            public uint parentID { get; set; }
            /// <summary>
            /// Above-ground gross area of the parent as worked out per parent type in the parent
            /// scans, for example (wall height − depth) × exposed perimeter for a basement.
            /// </summary>
            public decimal parentGrossAreaAG { get; set; }
            /// <summary>
            /// True only for a wall parent flagged AdjacentEnclosedSpace; build4NewWindows then
            /// keeps its 0.001 SHGC instead of the outdoor value.
            /// </summary>
            public bool parentAdjToEnclosed { get; set; }
            /// <summary>
            /// Copied from the wall of a basement or walkout parent; crawlspace parents force it
            /// false.
            /// </summary>
            public bool parentHasPonywall { get; set; }
            /// <summary>
            /// True when the window's tilt code reads "Same as roof"; together with tilt it is one
            /// of the two tests that route a group to skylights.
            /// </summary>
            public bool sameAsRoof { get; set; }
        }
        public FenestrationAndDoors()
        {
        }
        /// <summary>
        /// Measures the house as it stands without changing it: collects windows and doors, groups
        /// them by parent, sums the grouped areas, and returns outer opening area over above-ground
        /// gross wall area in both slots. For example, 36 m² of outer area over 200 m² of wall
        /// gives 0.18 in each slot. Unlike setFenestration, the value is not clamped to the
        /// 0.17–0.22 band, and no extra wall areas enter the denominator.
        /// </summary>
        public static decimal[] neutralFenestration(HouseFile houseToChange, HouseFile resultsHouse, Zones Zone)
        {
            decimal[] result = new decimal[] { 0M, 0M };
            List<MyWindows> allWindows = getMyWindowList(houseToChange, false, Zone);
            sumWinAreasByParentType_List(allWindows);
            // Grouping by parent ID gives one row per host; the parent scan that follows fills
            // parentType and the other parent fields, which grouped rows don't carry.
            List<MyWindows> windowsByWall = sumWinAreasByParentID_List(allWindows);
            getWinParentParamsByID(houseToChange, windowsByWall);
            // Doors go through the same group-then-scan pipeline; their areas already exclude any
            // glazing set into them, which getMyWindowList counts under the door's parent instead.
            List<MyWindows> doorsByWall = sumDoorAreasByParentID_List(getMyDoorList(houseToChange, false, Zone));
            getDoorParentParamsByID(houseToChange, doorsByWall);
            // Door totals are summed first so they can be combined with the window totals inside
            // the block below.
            decimal doorTotalArea = 0M;
            decimal doorAreaOuter = 0M;
            if (doorsByWall != null)
            {
                for (int i = 0; i < doorsByWall.Count; i++)
                {
                    doorTotalArea += doorsByWall[i].area;
                    doorAreaOuter += doorsByWall[i].areaOuter;
                }
            }
            decimal windowTotalArea = 0;
            decimal windowAreaOuter = 0;
            decimal windowAreaFrame = 0;
            if (windowsByWall != null)
            {
                for (int i = 0; i < windowsByWall.Count; i++)
                {
                    windowTotalArea += windowsByWall[i].area;
                    windowAreaOuter += windowsByWall[i].areaOuter;
                    windowAreaFrame += windowsByWall[i].areaFrame;
                }
                // Gross and outer totals include doors, so the ratio counts every opening in the
                // envelope, not just glazing.
                decimal totalWindowAndDoorArea = windowTotalArea + doorTotalArea;
                decimal totalWindowAndDoorAreaWin = windowAreaOuter + doorAreaOuter;
                decimal outerAreaRatio = totalWindowAndDoorArea == 0 ? 0 : (totalWindowAndDoorAreaWin / totalWindowAndDoorArea);
                decimal windowFramingFraction = windowTotalArea == 0 ? 0 : (windowAreaFrame / windowTotalArea);
                decimal doorFraction = totalWindowAndDoorArea == 0 ? 0 : (doorTotalArea / totalWindowAndDoorArea);
                decimal aboveGroundGrossWallArea = getAboveGroundGrossWallArea(houseToChange, resultsHouse);
                decimal neutralFDWR = calculateFDWR(totalWindowAndDoorAreaWin, aboveGroundGrossWallArea);
                // Uses the outer (width × height) total; for example 36 m² over 200 m² gives 0.18,
                // and the same value is returned in both slots.
                result[0] = (totalWindowAndDoorAreaWin / aboveGroundGrossWallArea);
                result[1] = result[0]; // neutral house sets backup fdwr to the house fdwr
            }
            return result;
        }

        /// <summary>
        /// Adds to the simulated main-wall gross area the exposed above-grade strips of foundations
        /// and the floor-header band areas. Main-wall and header figures come from the first entry
        /// of resultsHouse.AllResults, so that house must already hold results; the foundation
        /// strips come from houseToChange. For example, 150 m² of main walls, one basement 2.44 m
        /// tall and 1.84 m deep with 40 m of exposed perimeter (0.6 × 40 = 24 m²) and 5 m² of
        /// header band give 179 m².
        /// </summary>
        private static decimal getAboveGroundGrossWallArea(HouseFile houseToChange, HouseFile resultsHouse)
        {
            decimal aboveGroundGrossWallArea;
            decimal totalWallAreaFromBasement = 0M, totalWallAreaFromCrawl = 0M;
            // Starting value for the sum; the foundation strips and band areas below are added on
            // top of it.
            aboveGroundGrossWallArea = resultsHouse.AllResults[0].Other.GrossArea.MainFloors.MainWalls;
            List<Basement> allBasements = houseToChange.GetComponentsByType<Basement>();
            foreach (Basement basement in allBasements)
            {
                // A basement with no exposed perimeter value adds nothing to the total.
                if (basement.ExposedSurfacePerimeter.HasValue)
                {
                    totalWallAreaFromBasement += (basement.Wall.Measurements.Height - basement.Wall.Measurements.Depth)
                        * basement.ExposedSurfacePerimeter.Value;
                }
            }
            List<Crawlspace> allCrawlspaces = houseToChange.GetComponentsByType<Crawlspace>();
            foreach (Crawlspace crawl in allCrawlspaces)
            {
                // Open crawlspaces add no wall strip; only enclosed ones count their exposed
                // above-grade height.
                if (crawl.VentilationType != VentilationTypes.Open)
                {
                    if (crawl.ExposedSurfacePerimeter.HasValue)
                    {
                        totalWallAreaFromCrawl += (crawl.Wall.Measurements.Height - crawl.Wall.Measurements.Depth) * crawl.ExposedSurfacePerimeter.Value;
                    }
                }
            }
            // Band areas come straight from the results, with no check on crawlspace ventilation
            // like the one applied to the wall strips above.
            decimal totalband = resultsHouse.AllResults[0].Other.GrossArea.Basement.FloorHeader
                + resultsHouse.AllResults[0].Other.GrossArea.Crawlspace.FloorHeader;
            // Sum of all four parts; it is both the ratio denominator and, in setFenestration, the
            // base the target opening area is scaled from.
            return (aboveGroundGrossWallArea + totalWallAreaFromBasement + totalWallAreaFromCrawl + totalband);
        }
        /// <summary>
        /// Rebuilds the house's fenestration so its window-and-door to wall ratio lands near the
        /// 0.17–0.22 band, and returns the measured ratio and the ratio used. areaAgPw and areaBgPw
        /// are extra wall areas added to the denominator for every house type except
        /// single-detached and mobile homes. The order matters: windows, doors and parent data are
        /// gathered first because clearAllFenestration and clearAllWalls then delete them, and the
        /// rebuild works only from the gathered rows. A house with no openings or no above-ground
        /// wall area returns {0.22, 0.22} with nothing changed.
        /// </summary>
        public static decimal[] setFenestration(HouseFile houseToChange, HouseFile resultsHouse, Zones Zone, decimal areaAgPw, decimal areaBgPw)
        {
            decimal[] result = new decimal[] { 0M, 0M };
            // Same gathering steps as neutralFenestration; nothing in the house is changed until
            // clearAllFenestration runs further down.
            List<MyWindows> allWindows = getMyWindowList(houseToChange, true, Zone);
            sumWinAreasByParentType_List(allWindows);
            List<MyWindows> windowsByWall = sumWinAreasByParentID_List(allWindows);
            getWinParentParamsByID(houseToChange, windowsByWall);
            List<MyWindows> doorsByWall = sumDoorAreasByParentID_List(getMyDoorList(houseToChange, true, Zone));
            getDoorParentParamsByID(houseToChange, doorsByWall);
            decimal doorTotalArea = 0M;
            decimal doorAreaOuter = 0M;
            if (doorsByWall != null)
            {
                for (int i = 0; i < doorsByWall.Count; i++)
                {
                    doorTotalArea += doorsByWall[i].area;
                    doorAreaOuter += doorsByWall[i].areaOuter;
                }
            }
            decimal windowTotalArea = 0;
            decimal windowAreaOuter = 0;
            decimal windowAreaFrame = 0;
            decimal windowTotalAreaWall = 0;
            decimal windowAreaOuterWall = 0;
            decimal windowAreaFrameWall = 0;
            if (windowsByWall != null)
            {
                for (int i = 0; i < windowsByWall.Count; i++)
                {
                    windowTotalArea += windowsByWall[i].area;
                    windowAreaOuter += windowsByWall[i].areaOuter;
                    windowAreaFrame += windowsByWall[i].areaFrame;
                    // The Type.Name comparison only works once getWinParentParamsByID has set
                    // parentType, which is why that scan runs before these loops.
                    if (windowsByWall[i].parentType.Name == "Wall")
                    {
                        windowTotalAreaWall += windowsByWall[i].area;
                        windowAreaOuterWall += windowsByWall[i].areaOuter;
                        windowAreaFrameWall += windowsByWall[i].areaFrame;
                    }
                }
                decimal totalWindowAndDoorArea = windowTotalArea + doorTotalArea;
                decimal totalWindowAndDoorAreaWin = windowAreaOuter + doorAreaOuter;
                // Default answer for the two early returns below.
                result[0] = 0.22M;
                result[1] = 0.22M;
                // Returns before any deletion, so a house with no openings keeps its walls and its
                // original components.
                if (totalWindowAndDoorArea + totalWindowAndDoorAreaWin == 0M)
                {
                    return result;
                }
                // A zero gross total can only reach here with a nonzero outer total;
                // outerAreaRatio and doorFraction then fall back to 1, sending the whole target to
                // doors. A house with doors but no windows gets a framing fraction of 1.
                decimal outerAreaRatio = totalWindowAndDoorArea > 0M ? totalWindowAndDoorAreaWin / totalWindowAndDoorArea : 1M;
                decimal windowFramingFraction = windowTotalArea > 0M ? windowAreaFrame / windowTotalArea : 1M;
                decimal doorFraction = totalWindowAndDoorArea > 0M ? doorTotalArea / totalWindowAndDoorArea : 1M;
                decimal neutralFDWR = 0M;
                decimal aboveGroundGrossWallArea = 0M;
                // if the house Specifications.HouseType is SingleDetached or Mobile Home max 22% to a min of 17%
                aboveGroundGrossWallArea = getAboveGroundGrossWallArea(houseToChange, resultsHouse);
                // Returns before any deletion when no wall area is found, which also keeps the
                // divisions by this area below from running on zero.
                if (aboveGroundGrossWallArea == 0M)
                {
                    return result;
                }
                // Detached and mobile homes measure against the above-ground wall area alone and
                // clamp to the 0.17–0.22 band; for example 30 m² of outer area over 200 m² gives
                // 0.15, which is raised to 0.17.
                if (houseToChange.House.Specifications.HouseType == HouseTypes.SingleDetached
                    || houseToChange.House.Specifications.HouseType == HouseTypes.MobileHome)
                {
                    // Same ratio and band as calculateFDWR, worked out inline.
                    neutralFDWR = totalWindowAndDoorAreaWin / aboveGroundGrossWallArea;
                    /// This does not account for Walkouts
                    if (neutralFDWR < 0.17M)
                    {
                        neutralFDWR = 0.17M;
                    }
                    else if (neutralFDWR > 0.22M)
                    {
                        neutralFDWR = 0.22M;
                    }
                }
                else if (houseToChange.House.Specifications.HouseType == HouseTypes.ApartmentNonMurb
                            || houseToChange.House.Specifications.HouseType == HouseTypes.DoubleSemiDetached
                            || houseToChange.House.Specifications.HouseType == HouseTypes.DuplexNonMurb
                            || houseToChange.House.Specifications.HouseType == HouseTypes.RowHouseEndUnit
                            || houseToChange.House.Specifications.HouseType == HouseTypes.RowHouseMiddleUnit
                            || houseToChange.House.Specifications.HouseType == HouseTypes.TriplexNonMurb)
                {
                    // The listed attached and multi-unit types add both extra areas to the
                    // denominator before clamping; for example 44 m² over 180 + 20 + 0 gives
                    // exactly 0.22, which is kept.
                    neutralFDWR = totalWindowAndDoorAreaWin / (aboveGroundGrossWallArea + areaAgPw + areaBgPw);
                    /// This does not account for Walkouts
                    if (neutralFDWR < 0.17M)
                    {
                        neutralFDWR = 0.17M;
                    }
                    else if (neutralFDWR > 0.22M)
                    {
                        neutralFDWR = 0.22M;
                    }
                }
                else
                {
                    // Every other type tests the ratio with the extra areas but, when that is
                    // under 0.22, uses the ratio without them; otherwise it uses 0.22. Only the
                    // 0.17 floor is applied afterwards. For example, 40 m² over 190 + 10 gives
                    // 0.20, so 40 / 190 ≈ 0.211 is used.
                    if ((totalWindowAndDoorAreaWin / (aboveGroundGrossWallArea + areaAgPw + areaBgPw)) < 0.22M)
                    {
                        neutralFDWR = totalWindowAndDoorAreaWin / aboveGroundGrossWallArea;
                    }
                    else
                    {
                        neutralFDWR = 0.22M;
                    }
                    if (neutralFDWR < 0.17M)
                    {
                        neutralFDWR = 0.17M;
                    }
                }
                // The first slot is the unclamped ratio with both extra areas in the denominator
                // for every house type, so for detached homes it can differ from the ratio their
                // branch tested.
                result[0] = totalWindowAndDoorAreaWin / (aboveGroundGrossWallArea + areaAgPw + areaBgPw);
                result[1] = neutralFDWR;

                // Deletion starts only now: windowsByWall and doorsByWall already hold everything
                // the rebuild needs, and non-wall hosts such as ceilings and foundations are not
                // removed by either clearing step.
                clearAllFenestration(houseToChange);
                // All walls go, so every wall-hosted opening is rebuilt on the single new wall
                // built next.
                clearAllWalls(houseToChange);
                decimal WallArea = 0M;
                // Read from resultsHouse because houseToChange no longer has walls; the new wall
                // reproduces the simulated main-wall gross area.
                WallArea = resultsHouse.AllResults[0].Other.GrossArea.MainFloors.MainWalls;
                // The returned ID is the host for the pooled wall windows and the pooled wall door
                // built below.
                uint newWallID = build1NewWall(houseToChange, Zone, WallArea);

                // The clamped ratio is measured on outer (width × height) area, so the target
                // outer area is divided by outerAreaRatio (outer over gross) to get the gross opening
                // area to rebuild. For example, 0.20 × 200 m² = 40 m² outer, and 40 / 0.8 gives 50
                // m² gross.
                decimal targetWindowAndDoorArea = neutralFDWR * aboveGroundGrossWallArea / outerAreaRatio;
                // The door share keeps the original door-to-opening proportion: 4 m² of doors in
                // 40 m² gives 0.1, so a 40 m² target splits into 4 m² of doors and 36 m² of
                // windows. When neutralFDWR equals the measured ratio of a detached home, the
                // target equals the original gross total.
                decimal targetDoorArea = targetWindowAndDoorArea * doorFraction;
                decimal targetWindowArea = targetWindowAndDoorArea - targetDoorArea;
                decimal wallWindowArea = 0M;
                double windowArea = 0;
                decimal windowHeight = 0M;

                // Floor against zero so the share divisions below never divide by zero.
                if (windowTotalArea < 0.01M)
                {
                    windowTotalArea = 0.01M;
                }
                // Wall-hosted groups are only summed here and built together on the new wall after
                // the loop; every other group is rebuilt on its own original parent.
                for (int i = 0; i < windowsByWall.Count; i++)
                {
                    if (windowsByWall[i].parentType.Name == "Wall")
                    {
                        wallWindowArea += windowsByWall[i].area;
                    }
                    else
                    {
                        windowArea = 0;
                        windowHeight = 0M;
                        // This parent's share of the target window area, divided by four because
                        // each build call makes one window per compass direction. For example a 20
                        // m² share gives 5 m² per direction.
                        windowArea = (double)((windowsByWall[i].area / windowTotalArea) * targetWindowArea) / 4;
                        int nobByWall = 1;
                        // Aims at about 1.8 m² per window: 5 / 1.8 ≈ 2.78 rounds to 3, so each of
                        // the three windows is about 1.67 m².
                        nobByWall = (int)Math.Round(windowArea / 1.8, 0);
                        // An int below 0.5 means the rounding gave zero; forcing one window keeps
                        // the division below off zero.
                        if (nobByWall < 0.5)
                        {
                            nobByWall = 1;
                        }
                        // Area of one window in one direction; with the example above, 5 / 3 ≈
                        // 1.67 m².
                        windowArea = (windowArea / nobByWall);
                        // Windows are square, so the side is the square root of the area; about
                        // 1.29 m in the example, passed on as 1290 mm.
                        windowHeight = (decimal)Math.Sqrt(windowArea);
                        // Frame area for one window is the overall framing fraction times its
                        // area; calcFrameHeight turns that into a frame size in millimetres.
                        int newFrameHeight_mm = calcFrameHeight(windowFramingFraction * (decimal)windowArea, windowHeight);
                        // The group's averaged tilt decides the kind: below 60°, or a roof-matched
                        // tilt, gives skylights on the same parent, otherwise windows; each pass
                        // of the inner loop adds a set of four.
                        if (windowsByWall[i].tilt < 60M || windowsByWall[i].sameAsRoof)
                        {
                            for (int j = 0; j < nobByWall; j++)
                            {
                                // Side converted from metres to the millimetres the window
                                // measurements use.
                                build4NewSkylights(houseToChange, Zone, newFrameHeight_mm, windowHeight * 1000M, windowsByWall[i]);
                            }
                        }
                        else
                        {
                            for (int j = 0; j < nobByWall; j++)
                            {
                                build4NewWindows(houseToChange, Zone, newFrameHeight_mm, windowHeight * 1000M, windowsByWall[i]);
                            }
                        }
                    }
                }

                // All wall-hosted window area is pooled and sized the same way as above, then
                // placed on the new wall.
                windowArea = (double)((wallWindowArea / windowTotalArea) * targetWindowArea) / 4;
                int nobByWallW = (int)Math.Round(windowArea / 1.8, 0);
                if (nobByWallW < 0.5)
                {
                    nobByWallW = 1;
                }
                windowArea = (windowArea / nobByWallW);
                windowHeight = (decimal)Math.Sqrt(windowArea);
                int newFrameHeight_mmW = calcFrameHeight(windowFramingFraction * (decimal)windowArea, windowHeight);
                // Skips the wall set when the pooled wall window area, and so the side, is zero.
                if (windowHeight > 0M)
                {
                    for (int j = 0; j < nobByWallW; j++)
                    {
                        build4NewWindowsSuperWall(houseToChange, Zone, newFrameHeight_mmW, windowHeight * 1000M, newWallID);
                    }
                }
                decimal parentDoorArea = 0M;
                decimal doorWallArea = 0M;
                // Same zero floor as for windows, applied before the door shares are worked out.
                if (doorTotalArea < 0.01M)
                {
                    doorTotalArea = 0.01M;
                }
                // Non-wall doors are rebuilt one per parent at that parent's share of
                // targetDoorArea; wall doors are pooled into one door on the new wall.
                for (int i = 0; i < doorsByWall.Count; i++)
                {
                    if (doorsByWall[i].parentType.Name == "Wall")
                    {
                        doorWallArea += doorsByWall[i].area;
                    }
                    else
                    {
                        parentDoorArea = 0M;
                        // For example, a 1 m² door on a basement, out of 4 m² of doors, with a 4.4
                        // m² target gets 1.1 m².
                        parentDoorArea = ((doorsByWall[i].area / doorTotalArea) * targetDoorArea);
                        build1NewDoor(houseToChange, Zone, parentDoorArea, doorsByWall[i]);
                    }
                }
                // Pooled wall door share: 3 m² of 4 m² with a 4.4 m² target gives 3.3 m². The
                // overload taking a wall ID skips saving when this is zero.
                doorWallArea = (doorWallArea / doorTotalArea * targetDoorArea);
                build1NewDoor(houseToChange, Zone, doorWallArea, newWallID);

            }
            return result;
        }
        /// <summary>
        /// Adds one door to the original parent of a grouped door row. It does nothing if the
        /// parent ID no longer resolves, and unlike the overload taking a wall ID it saves the door
        /// even when doorArea is zero.
        /// </summary>
        private static void build1NewDoor(HouseFile houseToChange, Zones Zone, decimal doorArea, MyWindows byParent)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(byParent.parentID);
            if (parentComponent != null)
            {
                // create new door
                var myDoor = new Door();
                myDoor.Id = houseToChange.NextId;
                myDoor.Measurements.Height = 2.07M;
                // Height is fixed, so the width is chosen to make width × height equal doorArea;
                // for example 4.14 m² gives 2 m.
                myDoor.Measurements.Width = doorArea / myDoor.Measurements.Height;
                myDoor.Construction.Type = DoorTypes.UserSpecified;
                // The insulation value is taken from row 10 of noHRV_RSI.RSI at the zone's index,
                // the same row the user-defined windows use.
                myDoor.Construction.Type.Value = noHRV_RSI.RSI[10, (int)Zone];  //RSI adjusted according to zone 
                myDoor.AdjacentEnclosedSpace = false;
                houseToChange.SaveComponent(myDoor, parentComponent);
            }
        }
        /// <summary>
        /// Reads an optional SHGC override from the first line of Wilbur.dat in the current working
        /// directory. It returns 0 when the file is absent or the line can't be converted, and
        /// callers treat only a positive value as an override, otherwise using 0.26. Conversion
        /// follows the current culture, and the file is read again on each call, once for every set
        /// of four openings built.
        /// </summary>
        private static decimal externalSHGC()
        {
            decimal result = 0M;
            if (System.IO.File.Exists(@".\Wilbur.dat"))
            {
                System.IO.StreamReader file = new System.IO.StreamReader(System.IO.File.OpenRead(@".\Wilbur.dat"));
                string line = file.ReadLine();
                file.Close();
                // Each conversion failure only writes a console message and leaves the result at
                // 0.
                try
                {
                    result = System.Convert.ToDecimal(line);
                }
                catch (System.OverflowException)
                {
                    Console.WriteLine("The conversion from string to decimal overflowed.");
                }
                catch (System.FormatException)
                {
                    Console.WriteLine("The string is not formatted as a decimal.");
                }
                catch (System.ArgumentNullException)
                {
                    Console.WriteLine("The string is null.");
                }
            }
            return result;
        }
        /// <summary>
        /// Adds four square windows of the given side to the group's original parent, facing south,
        /// east, north and west, with the group's averaged tilt. It does nothing if the parent ID
        /// doesn't resolve.
        /// </summary>
        private static void build4NewWindows(HouseFile houseToChange, Zones Zone, int frameHeight, decimal windowHeight_mm, MyWindows byParent)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(byParent.parentID);
            // Kept as the SHGC when the parent wall is adjacent to enclosed space; otherwise it is
            // replaced below.
            decimal SHGC = 0.001M;
            if (parentComponent != null)
            {
                WindowUserDefined windowLayer;
                // Only a parent flagged adjacent to enclosed space skips the outdoor SHGC.
                if (byParent.parentAdjToEnclosed == false)
                {
                    decimal externalSHGCValue = externalSHGC();
                    if (externalSHGCValue > 0M)
                    {
                        SHGC = externalSHGCValue;
                    }
                    else
                    {
                        SHGC = 0.26M; // Assume clear double low-e, 6 mm, argon
                    }
                }
                string wcode = "NBC 9.36 window";
                // One layer object is built and the same instance is added to all four windows'
                // code-layer lists.
                windowLayer = new WindowUserDefined(1, noHRV_RSI.RSI[10, (int)Zone],
                                                    frameHeight, SHGC,
                                                    false);
                windowLayer.GlazingType.Code = "2"; // Double
                windowLayer.WindowStyle.Code = "3"; // Casement
                windowLayer.FillGas.Code = "2";     // Argon
                windowLayer.LowECoating.Code = "2"; // Low-E 

                Window myWindow = new Window();
                myWindow.Id = houseToChange.NextId;
                myWindow.Construction.Type.Text = wcode;
                myWindow.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myWindow.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                // Height and width take the same millimetre side, so each window is square;
                // overhang is zero and header height 0.2.
                myWindow.Measurements.Height = windowHeight_mm;
                myWindow.Measurements.Width = myWindow.Measurements.Height;
                myWindow.Measurements.OverhangWidth = 0;
                myWindow.Measurements.Tilt = WindowTilts.UserSpecified;
                myWindow.Measurements.Tilt.Value = byParent.tilt;
                myWindow.Measurements.HeaderHeight = 0.2M;
                // The four windows differ only in facing direction, so the rebuilt glazing is
                // spread evenly around the compass.
                myWindow.FacingDirection = WindowDirections.South;
                houseToChange.SaveComponent(myWindow, parentComponent);

                Window myNewWindow = new Window();
                myNewWindow.Id = houseToChange.NextId;
                myNewWindow.Construction.Type.Text = wcode;
                myNewWindow.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewWindow.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewWindow.Measurements.Height = windowHeight_mm;
                myNewWindow.Measurements.Width = myNewWindow.Measurements.Height;
                myNewWindow.Measurements.OverhangWidth = 0;
                myNewWindow.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewWindow.Measurements.Tilt.Value = byParent.tilt;
                myNewWindow.Measurements.HeaderHeight = 0.2M;
                myNewWindow.FacingDirection = WindowDirections.East;
                houseToChange.SaveComponent(myNewWindow, parentComponent);

                Window myNewWindow2 = new Window();
                myNewWindow2.Id = houseToChange.NextId;
                myNewWindow2.Construction.Type.Text = wcode;
                myNewWindow2.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewWindow2.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewWindow2.Measurements.Height = windowHeight_mm;
                myNewWindow2.Measurements.Width = myNewWindow2.Measurements.Height;
                myNewWindow2.Measurements.OverhangWidth = 0;
                myNewWindow2.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewWindow2.Measurements.Tilt.Value = byParent.tilt;
                myNewWindow2.Measurements.HeaderHeight = 0.2M;
                myNewWindow2.FacingDirection = WindowDirections.North;
                houseToChange.SaveComponent(myNewWindow2, parentComponent);

                Window myNewWindow3 = new Window();
                myNewWindow3.Id = houseToChange.NextId;
                myNewWindow3.Construction.Type.Text = wcode;
                myNewWindow3.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewWindow3.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewWindow3.Measurements.Height = windowHeight_mm;
                myNewWindow3.Measurements.Width = myNewWindow3.Measurements.Height;
                myNewWindow3.Measurements.OverhangWidth = 0;
                myNewWindow3.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewWindow3.Measurements.Tilt.Value = byParent.tilt;
                myNewWindow3.Measurements.HeaderHeight = 0.2M;
                myNewWindow3.FacingDirection = WindowDirections.West;
                houseToChange.SaveComponent(myNewWindow3, parentComponent);
            }
        }
        /// <summary>
        /// Same four-window build as build4NewWindows but without the file lookup: SHGC is 0.26
        /// unless the parent is adjacent to enclosed space, where it stays 0.001.
        /// </summary>
        private static void build4NewTypicalWindows(HouseFile houseToChange, Zones Zone, int frameHeight, decimal windowHeight_mm, MyWindows byParent)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(byParent.parentID);
            decimal SHGC = 0.001M;
            if (parentComponent != null)
            {
                if (byParent.parentAdjToEnclosed == false)
                {
                    SHGC = 0.26M; // Assume clear double low-e, 6 mm, argon
                }
                string wcode = "NBC 9.36 window";
                WindowUserDefined windowLayer;
                windowLayer = new WindowUserDefined(1, noHRV_RSI.RSI[10, (int)Zone],
                                                    frameHeight, SHGC,
                                                    false);
                windowLayer.GlazingType.Code = "2"; // Double
                windowLayer.WindowStyle.Code = "3"; // Casement
                windowLayer.FillGas.Code = "2";     // Argon
                windowLayer.LowECoating.Code = "2"; // Low-E 

                Window myWindow = new Window();
                myWindow.Id = houseToChange.NextId;
                myWindow.Construction.Type.Text = wcode;
                myWindow.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myWindow.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myWindow.Measurements.Height = windowHeight_mm;
                myWindow.Measurements.Width = myWindow.Measurements.Height;
                myWindow.Measurements.OverhangWidth = 0;
                myWindow.Measurements.Tilt = WindowTilts.UserSpecified;
                myWindow.Measurements.Tilt.Value = byParent.tilt;
                myWindow.Measurements.HeaderHeight = 0.2M;
                myWindow.FacingDirection = WindowDirections.South;
                houseToChange.SaveComponent(myWindow, parentComponent);

                Window myNewWindow = new Window();
                myNewWindow.Id = houseToChange.NextId;
                myNewWindow.Construction.Type.Text = wcode;
                myNewWindow.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewWindow.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewWindow.Measurements.Height = windowHeight_mm;
                myNewWindow.Measurements.Width = myNewWindow.Measurements.Height;
                myNewWindow.Measurements.OverhangWidth = 0;
                myNewWindow.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewWindow.Measurements.Tilt.Value = byParent.tilt;
                myNewWindow.Measurements.HeaderHeight = 0.2M;
                myNewWindow.FacingDirection = WindowDirections.East;
                houseToChange.SaveComponent(myNewWindow, parentComponent);

                Window myNewWindow2 = new Window();
                myNewWindow2.Id = houseToChange.NextId;
                myNewWindow2.Construction.Type.Text = wcode;
                myNewWindow2.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewWindow2.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewWindow2.Measurements.Height = windowHeight_mm;
                myNewWindow2.Measurements.Width = myNewWindow2.Measurements.Height;
                myNewWindow2.Measurements.OverhangWidth = 0;
                myNewWindow2.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewWindow2.Measurements.Tilt.Value = byParent.tilt;
                myNewWindow2.Measurements.HeaderHeight = 0.2M;
                myNewWindow2.FacingDirection = WindowDirections.North;
                houseToChange.SaveComponent(myNewWindow2, parentComponent);

                Window myNewWindow3 = new Window();
                myNewWindow3.Id = houseToChange.NextId;
                myNewWindow3.Construction.Type.Text = wcode;
                myNewWindow3.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewWindow3.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewWindow3.Measurements.Height = windowHeight_mm;
                myNewWindow3.Measurements.Width = myNewWindow3.Measurements.Height;
                myNewWindow3.Measurements.OverhangWidth = 0;
                myNewWindow3.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewWindow3.Measurements.Tilt.Value = byParent.tilt;
                myNewWindow3.Measurements.HeaderHeight = 0.2M;
                myNewWindow3.FacingDirection = WindowDirections.West;
                houseToChange.SaveComponent(myNewWindow3, parentComponent);
            }
        }

        /// <summary>
        /// Turns every window in the house into one row, dividing millimetre areas by 1,000,000 and
        /// multiplying by the window's Number so one row covers all identical copies. For example,
        /// a 1200 × 1000 mm window with Number 2 gives an outer area of 2.4 m². A window set into a
        /// door is charged to the door's parent, so its glass stays in that parent's totals while
        /// getMyDoorList subtracts it from the door.
        /// </summary>
        private static List<MyWindows> getMyWindowList(HouseFile houseToChange, bool allowSetting, Zones Zone)
        {
            List<MyWindows> result = new List<MyWindows>();
            List<Window> allWindows = houseToChange.GetComponentsByType<Window>();
            for (int i = 0; i < allWindows.Count; i++)
            {
                MyWindows row = new MyWindows();
                row.tilt = allWindows[i].Measurements.Tilt.Value;
                // Gross area from the stored Measurements.Area, which can differ from the width ×
                // height product on the next line.
                row.area = allWindows[i].Measurements.Area * allWindows[i].Number / 1000000;
                // Outer area is width × height, which can differ from Measurements.Area. Its ratio
                // to that area later becomes outerAreaRatio.
                row.areaOuter = allWindows[i].Measurements.Width * allWindows[i].Measurements.Height * allWindows[i].Number / 1000000;
                // Compares the English display text of the tilt code, so it depends on that exact
                // wording.
                row.sameAsRoof = allWindows[i].Measurements.Tilt.ToCodeAndText().EnglishText == "Same as roof";
                // Frame area per row, later summed and divided by the total window area to give
                // the framing fraction.
                row.areaFrame = allWindows[i].FrameAreaFraction * row.area;
                // Exact type match: only a parent whose type is Door triggers the move up to the
                // grandparent.
                if(allWindows[i].Parent.GetType() == typeof(Door))
                {
                    row.parentType = (allWindows[i].Parent.Parent).GetType();
                    row.parentID = allWindows[i].Parent.Parent.Id;
                }
                else
                {
                    row.parentType = (allWindows[i].Parent).GetType();
                    row.parentID = allWindows[i].Parent.Id;
                }
                result.Add(row);
            }

            return result;
        }
        /// <summary>
        /// Groups rows by parent type and returns new rows with summed gross, outer and frame areas
        /// and averaged tilt; parentID stays 0 and the input list is not changed.
        /// </summary>
        private static List<MyWindows> sumWinAreasByParentType_List(List<MyWindows> theWindowList)
        {
            List<MyWindows> groupedList = new List<MyWindows>();
            var query = from x in theWindowList
                        group x by x.parentType into area
                        select new
                        {
                            parentType = area.Key,
                            SumArea = area.Sum(x => x.area),
                            SumAreaWin = area.Sum(x => x.areaOuter),
                            SumAreaFrame = area.Sum(x => x.areaFrame),
                            AveTilt = area.Average(x => x.tilt)
                        };
            foreach (var item in query)
            {
                MyWindows row = new MyWindows();
                row.parentType = item.parentType;
                row.area = item.SumArea;
                row.areaOuter = item.SumAreaWin;
                row.areaFrame = item.SumAreaFrame;
                row.tilt = item.AveTilt;
                groupedList.Add(row);
            }
            return groupedList;
        }
        /// <summary>
        /// Collapses rows to one per parent ID, summing gross, outer and frame areas and taking the
        /// plain, not area-weighted, mean of tilt. Windows of 1.5 m² and 2.5 m² at tilts 90 and 30
        /// become one 4 m² row at tilt 60. The new rows carry only ID, areas and tilt, so
        /// getWinParentParamsByID must run on the result before parentType is read.
        /// </summary>
        private static List<MyWindows> sumWinAreasByParentID_List(List<MyWindows> theWindowList)
        {
            List<MyWindows> groupedList = new List<MyWindows>();
            var query = from x in theWindowList
                        group x by x.parentID into area
                        select new
                        {
                            parentID = area.Key,
                            SumArea = area.Sum(x => x.area),
                            SumAreaWin = area.Sum(x => x.areaOuter),
                            SumAreaFrame = area.Sum(x => x.areaFrame),
                            AveTilt = area.Average(x => x.tilt)
                        };
            foreach (var item in query)
            {
                MyWindows row = new MyWindows();
                row.parentID = item.parentID;
                row.area = item.SumArea;
                row.areaOuter = item.SumAreaWin;
                row.areaFrame = item.SumAreaFrame;
                row.tilt = item.AveTilt;
                groupedList.Add(row);
            }
            return groupedList;
        }
        /// <summary>
        /// Fills in parent details on grouped rows by scanning ceilings, walls, basements, walkouts
        /// and crawlspaces for each matching ID, updating the first row with that ID, which after
        /// grouping is the only one. Gross above-ground area is worked out per type: the ceiling's
        /// or wall's own area, (wall height − depth) × exposed perimeter for basements and
        /// crawlspaces, and (height − D1) × 2 × (L1 + L2) for walkouts.
        /// </summary>
        private static void getWinParentParamsByID(HouseFile houseToChange, List<MyWindows> parentIDList)
        {
            int theIndex = -1;
            List<Ceiling> AllCeilingComponents = houseToChange.GetComponentsByType<Ceiling>();
            for (int i = 0; i < AllCeilingComponents.Count; i++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == AllCeilingComponents[i].Id);
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentGrossAreaAG = AllCeilingComponents[i].Measurements.Area;
                    // Ceilings are always treated as not adjacent to enclosed space.
                    parentIDList[theIndex].parentAdjToEnclosed = false;
                    parentIDList[theIndex].parentType = typeof(Ceiling);
                }
            }
            List<Wall> AllWallComponents = houseToChange.GetComponentsByType<Wall>();
            for (int i = 0; i < AllWallComponents.Count; i++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == AllWallComponents[i].Id);
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentGrossAreaAG = AllWallComponents[i].Measurements.Area;
                    // Only wall parents carry the adjacency flag; foundation rows keep the false
                    // value new rows start with.
                    if (AllWallComponents[i].AdjacentEnclosedSpace)
                    {
                        parentIDList[theIndex].parentAdjToEnclosed = true;
                    }
                    else
                    {
                        parentIDList[theIndex].parentAdjToEnclosed = false;
                    }
                    parentIDList[theIndex].parentType = typeof(Wall);
                }
            }
            List<Basement> AllBasementComponents = houseToChange.GetComponentsByType<Basement>();
            for (int i = 0; i < AllBasementComponents.Count; i++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == AllBasementComponents[i].Id);
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentHasPonywall = AllBasementComponents[i].Wall.HasPonyWall;
                    // Above-grade strip of the basement wall, the same formula
                    // getAboveGroundGrossWallArea uses.
                    parentIDList[theIndex].parentGrossAreaAG = (AllBasementComponents[i].Wall.Measurements.Height - AllBasementComponents[i].Wall.Measurements.Depth)
                        * AllBasementComponents[i].ExposedSurfacePerimeter.Value;
                    parentIDList[theIndex].parentType = typeof(Basement);
                }
            }
            List<Walkout> AllWalkoutComponents = houseToChange.GetComponentsByType<Walkout>();
            for (int i = 0; i < AllWalkoutComponents.Count; i++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == AllWalkoutComponents[i].Id);
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentHasPonywall = AllWalkoutComponents[i].Wall.HasPonyWall;
                    // For example, height 2.5 and D1 1.0 with L1 = 10 and L2 = 8 give 1.5 × 36 =
                    // 54 m².
                    parentIDList[theIndex].parentGrossAreaAG = (AllWalkoutComponents[i].Measurements.Height - AllWalkoutComponents[i].Measurements.D1)
                                                        * (2 * AllWalkoutComponents[i].Measurements.L1 + 2 * AllWalkoutComponents[i].Measurements.L2);
                    parentIDList[theIndex].parentType = typeof(Walkout);
                }
            }
            List<Crawlspace> AllCrawlspaceComponents = houseToChange.GetComponentsByType<Crawlspace>();
            for (int i = 0; i < AllCrawlspaceComponents.Count; i++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == AllCrawlspaceComponents[i].Id);
                if (theIndex >= 0)
                {
                    // Crawlspace rows are always marked as having no pony wall.
                    parentIDList[theIndex].parentHasPonywall = false;
                    parentIDList[theIndex].parentGrossAreaAG = (AllCrawlspaceComponents[i].Wall.Measurements.Height - AllCrawlspaceComponents[i].Wall.Measurements.Depth)
                        * AllCrawlspaceComponents[i].ExposedSurfacePerimeter.Value;
                    parentIDList[theIndex].parentType = typeof(Crawlspace);
                }
            }
            return;
        }
        /// <summary>
        /// Turns every door into one row at tilt 90 with no frame area. Child windows are taken out
        /// of both the gross and outer area so their glass isn't counted twice, since
        /// getMyWindowList already charges it to the door's parent. For example, a 2.07 × 0.9 m
        /// door holding a 400,000 mm² window leaves about 1.86 − 0.4 = 1.46 m².
        /// </summary>
        private static List<MyWindows> getMyDoorList(HouseFile houseToChange, bool allowSetting, Zones Zone)
        {
            List<MyWindows> result = new List<MyWindows>();
            List<Door> allDoors = houseToChange.GetComponentsByType<Door>();
            for (int i = 0; i < allDoors.Count; i++)
            {
                decimal allChildrenArea = 0M;
                foreach (var mychild in allDoors[i].Components)
                {
                    // Child window areas are in square millimetres and are converted here; the
                    // door's own area is used as stored.
                    allChildrenArea += (mychild as Window).Measurements.Area / 1000000;
                }
                MyWindows row = new MyWindows();
                // Doors are treated as vertical, so grouped door rows always average to 90.
                row.tilt = 90;
                row.area = (allDoors[i].Measurements.Area) - allChildrenArea;
                row.areaOuter = (allDoors[i].Measurements.Width * allDoors[i].Measurements.Height) - allChildrenArea;
                row.areaFrame = 0M;
                row.parentType = (allDoors[i].Parent).GetType();
                row.parentID = allDoors[i].Parent.Id;
                result.Add(row);
            }

            return result;
        }
        /// <summary>
        /// The same grouping as sumWinAreasByParentID_List, applied to door rows; parent fields
        /// again wait for getDoorParentParamsByID.
        /// </summary>
        private static List<MyWindows> sumDoorAreasByParentID_List(List<MyWindows> theWindowList)
        {
            List<MyWindows> groupedList = new List<MyWindows>();
            var query = from x in theWindowList
                        group x by x.parentID into area
                        select new
                        {
                            parentID = area.Key,
                            SumArea = area.Sum(x => x.area),
                            SumAreaWin = area.Sum(x => x.areaOuter),
                            SumAreaFrame = area.Sum(x => x.areaFrame),
                            AveTilt = area.Average(x => x.tilt)
                        };
            foreach (var item in query)
            {
                MyWindows row = new MyWindows();
                row.parentID = item.parentID;
                row.area = item.SumArea;
                row.areaOuter = item.SumAreaWin;
                row.areaFrame = item.SumAreaFrame;
                row.tilt = item.AveTilt;
                groupedList.Add(row);
            }
            return groupedList;
        }
        /// <summary>
        /// The same scan as getWinParentParamsByID, except that a walkout's above-ground area comes
        /// from its exposed-surface portions instead of the L1, L2 and D1 formula.
        /// </summary>
        private static void getDoorParentParamsByID(HouseFile houseToChange, List<MyWindows> parentIDList)
        {
            int theIndex = -1;
            List<Ceiling> AllCeilingComponents = houseToChange.GetComponentsByType<Ceiling>();
            for (int i = 0; i < AllCeilingComponents.Count; i++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == AllCeilingComponents[i].Id);
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentGrossAreaAG = AllCeilingComponents[i].Measurements.Area;
                    parentIDList[theIndex].parentAdjToEnclosed = false;
                    parentIDList[theIndex].parentType = typeof(Ceiling);
                }
            }
            List<Wall> AllWallComponents = houseToChange.GetComponentsByType<Wall>();
            for (int i = 0; i < AllWallComponents.Count; i++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == AllWallComponents[i].Id);
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentGrossAreaAG = AllWallComponents[i].Measurements.Area;
                    if (AllWallComponents[i].AdjacentEnclosedSpace)
                    {
                        parentIDList[theIndex].parentAdjToEnclosed = true;
                    }
                    else
                    {
                        parentIDList[theIndex].parentAdjToEnclosed = false;
                    }
                    parentIDList[theIndex].parentType = typeof(Wall);
                }
            }
            List<Basement> AllBasementComponents = houseToChange.GetComponentsByType<Basement>();
            for (int i = 0; i < AllBasementComponents.Count; i++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == AllBasementComponents[i].Id);
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentHasPonywall = AllBasementComponents[i].Wall.HasPonyWall;
                    parentIDList[theIndex].parentGrossAreaAG = (AllBasementComponents[i].Wall.Measurements.Height - AllBasementComponents[i].Wall.Measurements.Depth)
                        * AllBasementComponents[i].ExposedSurfacePerimeter.Value;
                    parentIDList[theIndex].parentType = typeof(Basement);
                }
            }
            List<Walkout> AllWalkoutComponents = houseToChange.GetComponentsByType<Walkout>();
            for (int i = 0; i < AllWalkoutComponents.Count; i++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == AllWalkoutComponents[i].Id);
                if (theIndex >= 0)
                {
                    // The walkout supplies its own above-ground exterior area here instead of
                    // having it derived from its measurements.
                    ExposedSurfaces foundationWalkoutSurfaces = AllWalkoutComponents[i].GetExtFndPortions();
                    parentIDList[theIndex].parentHasPonywall = AllWalkoutComponents[i].Wall.HasPonyWall;
                    parentIDList[theIndex].parentGrossAreaAG = foundationWalkoutSurfaces.ExteriorAboveGroundArea;
                    parentIDList[theIndex].parentType = typeof(Walkout);
                }
            }
            List<Crawlspace> AllCrawlspaceComponents = houseToChange.GetComponentsByType<Crawlspace>();
            for (int i = 0; i < AllCrawlspaceComponents.Count; i++)
            {
                theIndex = parentIDList.FindIndex(x => x.parentID == AllCrawlspaceComponents[i].Id);
                if (theIndex >= 0)
                {
                    parentIDList[theIndex].parentHasPonywall = false;
                    parentIDList[theIndex].parentGrossAreaAG = (AllCrawlspaceComponents[i].Wall.Measurements.Height - AllCrawlspaceComponents[i].Wall.Measurements.Depth)
                        * AllCrawlspaceComponents[i].ExposedSurfacePerimeter.Value;
                    parentIDList[theIndex].parentType = typeof(Crawlspace);
                }
            }
            return;
        }
        /// <summary>
        /// Finds a frame size in whole millimetres whose area reaches newFramingArea for a square
        /// window of side height, both given in metres. It steps i from 0, computing 2·i·h + 2·i·(h
        /// − i), and stops once the target is reached or i reaches h. The loop's increment runs
        /// once more after the target is met: for h = 1000 mm and 100,000 mm², i = 25 gives 98,750
        /// and i = 26 gives 102,648, so 27 is returned. A zero target returns 0, and the result
        /// never exceeds the height in millimetres rounded up.
        /// </summary>
        private static int calcFrameHeight(decimal newFramingArea, decimal height)
        {
            int i = 0;
            // Converts square metres to square millimetres and metres to millimetres so i counts
            // millimetres.
            newFramingArea = newFramingArea * 1000 * 1000;
            height = height * 1000;
            decimal areaCount = 0;
            for (i = 0; areaCount < newFramingArea; i++)
            {
                // Frame area for a frame of width i around a square window of side height, in mm².
                areaCount = 2 * ((decimal)i * height) + 2 * (decimal)i * (height - (decimal)i);
                // Caps the frame at the window's height, so a target larger than the window can
                // hold still ends the loop.
                if ((decimal)i >= height)
                {
                    break;
                }
            }
            return i;
        }
        /// <summary>
        /// Adds the four pooled wall windows to the new wall by ID, vertical at 90°. SHGC always
        /// comes from the file override or 0.26 because the new wall is built not adjacent to
        /// enclosed space.
        /// </summary>
        private static void build4NewWindowsSuperWall(HouseFile houseToChange, Zones Zone, int frameHeight, decimal windowHeight_mm, uint wallID)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(wallID);
            decimal SHGC = 0.001M;
            if (parentComponent != null)
            {
                decimal externalSHGCValue = externalSHGC();
                if (externalSHGCValue > 0M)
                {
                    SHGC = externalSHGCValue;
                }
                else
                {
                    SHGC = 0.26M; // Assume clear double low-e, 6 mm, argon
                }
                string wcode = "NBC 9.36 window";
                WindowUserDefined windowLayer;
                windowLayer = new WindowUserDefined(1, noHRV_RSI.RSI[10, (int)Zone],
                                                    frameHeight, SHGC,
                                                    false);
                // The same glazing, style, gas and coating codes that build4NewWindows sets one by
                // one.
                fillWindowCharacteristics(windowLayer, "2", "3", "2", "2");

                Window myWindow = new Window();
                myWindow.Id = houseToChange.NextId;
                myWindow.Construction.Type.Text = wcode;
                myWindow.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myWindow.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myWindow.Measurements.Height = windowHeight_mm;
                myWindow.Measurements.Width = myWindow.Measurements.Height;
                myWindow.Measurements.OverhangWidth = 0;
                // Tilt is fixed at vertical here rather than taken from a group, since the pooled
                // wall windows have no single source group.
                myWindow.Measurements.Tilt = WindowTilts.Vertical;
                myWindow.Measurements.Tilt.Value = 90;
                myWindow.Measurements.HeaderHeight = 0.2M;
                myWindow.FacingDirection = WindowDirections.South;
                houseToChange.SaveComponent(myWindow, parentComponent);

                Window myNewWindow = new Window();
                myNewWindow.Id = houseToChange.NextId;
                myNewWindow.Construction.Type.Text = wcode;
                myNewWindow.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewWindow.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewWindow.Measurements.Height = windowHeight_mm;
                myNewWindow.Measurements.Width = myNewWindow.Measurements.Height;
                myNewWindow.Measurements.OverhangWidth = 0;
                myNewWindow.Measurements.Tilt = WindowTilts.Vertical;
                myNewWindow.Measurements.Tilt.Value = 90;
                myNewWindow.Measurements.HeaderHeight = 0.2M;
                myNewWindow.FacingDirection = WindowDirections.East;
                houseToChange.SaveComponent(myNewWindow, parentComponent);

                Window myNewWindow2 = new Window();
                myNewWindow2.Id = houseToChange.NextId;
                myNewWindow2.Construction.Type.Text = wcode;
                myNewWindow2.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewWindow2.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewWindow2.Measurements.Height = windowHeight_mm;
                myNewWindow2.Measurements.Width = myNewWindow2.Measurements.Height;
                myNewWindow2.Measurements.OverhangWidth = 0;
                myNewWindow2.Measurements.Tilt = WindowTilts.Vertical;
                myNewWindow2.Measurements.Tilt.Value = 90;
                myNewWindow2.Measurements.HeaderHeight = 0.2M;
                myNewWindow2.FacingDirection = WindowDirections.North;
                houseToChange.SaveComponent(myNewWindow2, parentComponent);

                Window myNewWindow3 = new Window();
                myNewWindow3.Id = houseToChange.NextId;
                myNewWindow3.Construction.Type.Text = wcode;
                myNewWindow3.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewWindow3.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewWindow3.Measurements.Height = windowHeight_mm;
                myNewWindow3.Measurements.Width = myNewWindow3.Measurements.Height;
                myNewWindow3.Measurements.OverhangWidth = 0;
                myNewWindow3.Measurements.Tilt = WindowTilts.Vertical;
                myNewWindow3.Measurements.Tilt.Value = 90;
                myNewWindow3.Measurements.HeaderHeight = 0.2M;
                myNewWindow3.FacingDirection = WindowDirections.West;
                houseToChange.SaveComponent(myNewWindow3, parentComponent);
            }
        }
        /// <summary>
        /// Builds four windows that reference a zone-based window code instead of a user-defined
        /// layer, facing the four compass directions on the group's original parent.
        /// </summary>
        private static void build4NewWindowsUsingLibraryCode(HouseFile houseToChange, Zones Zone, int frameHeight, decimal windowHeight_mm, MyWindows byParent)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(byParent.parentID);
            string wtext = null;
            string wcode = null;
            // Zones 4–5, 6–7a and 7b–8 each map to one code and text pair; any other zone sets
            // neither.
            switch (Zone)
            {
                case Zones.zone4:
                case Zones.zone5:
                    wtext = "223214";
                    wcode = "223204";
                    break;
                case Zones.zone6:
                case Zones.zone7a:
                    wtext = "333214";
                    wcode = "333204";
                    break;
                case Zones.zone7b:
                case Zones.zone8:
                    wtext = "433214";
                    wcode = "433204";
                    break;
                default:
                    break;
            }
            if (parentComponent != null)
            {
                Window myWindow = new Window();
                myWindow.Id = houseToChange.NextId;
                myWindow.Construction.Type = new CodeReference();
                myWindow.Construction.Type.Code = wcode;
                myWindow.Construction.Type.Text = wtext;
                myWindow.Measurements.Height = windowHeight_mm;
                myWindow.Measurements.Width = myWindow.Measurements.Height;
                myWindow.Measurements.OverhangWidth = 0;
                myWindow.Measurements.Tilt = WindowTilts.UserSpecified;
                myWindow.Measurements.Tilt.Value = byParent.tilt;
                myWindow.Measurements.HeaderHeight = 0.2M;
                myWindow.FacingDirection = WindowDirections.South;
                houseToChange.SaveComponent(myWindow, parentComponent);

                Window myNewWindow = new Window();
                myNewWindow.Id = houseToChange.NextId;
                myNewWindow.Construction.Type = new CodeReference();
                myNewWindow.Construction.Type.Code = wcode;
                myNewWindow.Construction.Type.Text = wtext;
                myNewWindow.Measurements.Height = windowHeight_mm;
                myNewWindow.Measurements.Width = myNewWindow.Measurements.Height;
                myNewWindow.Measurements.OverhangWidth = 0;
                myNewWindow.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewWindow.Measurements.Tilt.Value = byParent.tilt;
                myNewWindow.Measurements.HeaderHeight = 0.2M;
                myNewWindow.FacingDirection = WindowDirections.East;
                houseToChange.SaveComponent(myNewWindow, parentComponent);

                Window myNewWindow2 = new Window();
                myNewWindow2.Id = houseToChange.NextId;
                myNewWindow2.Construction.Type.Code = wcode;
                myNewWindow2.Construction.Type.Text = wtext;
                myNewWindow2.Measurements.Height = windowHeight_mm;
                myNewWindow2.Measurements.Width = myNewWindow2.Measurements.Height;
                myNewWindow2.Measurements.OverhangWidth = 0;
                myNewWindow2.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewWindow2.Measurements.Tilt.Value = byParent.tilt;
                myNewWindow2.Measurements.HeaderHeight = 0.2M;
                myNewWindow2.FacingDirection = WindowDirections.North;
                houseToChange.SaveComponent(myNewWindow2, parentComponent);

                Window myNewWindow3 = new Window();
                myNewWindow3.Id = houseToChange.NextId;
                myNewWindow3.Construction.Type.Code = wcode;
                myNewWindow3.Construction.Type.Text = wtext;
                myNewWindow3.Measurements.Height = windowHeight_mm;
                myNewWindow3.Measurements.Width = myNewWindow3.Measurements.Height;
                myNewWindow3.Measurements.OverhangWidth = 0;
                myNewWindow3.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewWindow3.Measurements.Tilt.Value = byParent.tilt;
                myNewWindow3.Measurements.HeaderHeight = 0.2M;
                myNewWindow3.FacingDirection = WindowDirections.West;
                houseToChange.SaveComponent(myNewWindow3, parentComponent);
            }
        }
        /// <summary>
        /// Writes the four code strings onto the layer in the order glazing type, window style,
        /// fill gas, low-E coating; callers pass them by position, so argument order matters.
        /// </summary>
        private static void fillWindowCharacteristics(WindowUserDefined windowLayer, string glazingType, string windowStyle, string fillGas, string lowECoating)
        {
            windowLayer.GlazingType.Code = glazingType;
            windowLayer.WindowStyle.Code = windowStyle;
            windowLayer.FillGas.Code = fillGas;
            windowLayer.LowECoating.Code = lowECoating;
            return;
        }
        /// <summary>
        /// Adds four square skylights to the group's original parent, one per compass direction at
        /// the group's averaged tilt. Unlike build4NewWindows, SHGC ignores parent adjacency and
        /// always comes from the file override or 0.26.
        /// </summary>
        private static void build4NewSkylights(HouseFile houseToChange, Zones Zone, int frameHeight, decimal windowHeight_mm, MyWindows byParent)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(byParent.parentID);
            if (parentComponent != null)
            {
                decimal SHGC = 0.001M;
                decimal externalSHGCValue = externalSHGC();
                if (externalSHGCValue > 0M)
                {
                    SHGC = externalSHGCValue;
                }
                else
                {
                    SHGC = 0.26M; // Assume clear double low-e, 6 mm, argon
                }
                WindowUserDefined windowLayer;
                // Skylights take their insulation value from row 11 of noHRV_RSI.RSI, not row 10
                // as windows and doors do.
                windowLayer = new WindowUserDefined(1, noHRV_RSI.RSI[11, (int)Zone],
                                                    frameHeight, SHGC,
                                                    false);
                fillWindowCharacteristics(windowLayer, "3", "3", "2", "3");

                string wcode = "NBC 9.36 skylight";

                Window mySkylight = new Window();
                mySkylight.Id = houseToChange.NextId;
                mySkylight.Construction.Type.Text = wcode;
                mySkylight.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                mySkylight.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                mySkylight.Measurements.Height = windowHeight_mm;
                mySkylight.Measurements.Width = mySkylight.Measurements.Height;
                mySkylight.Measurements.OverhangWidth = 0;
                mySkylight.Measurements.Tilt = WindowTilts.UserSpecified;
                mySkylight.Measurements.Tilt.Value = byParent.tilt;
                mySkylight.Measurements.HeaderHeight = 0.2M;
                mySkylight.FacingDirection = WindowDirections.South;
                houseToChange.SaveComponent(mySkylight, parentComponent);

                Window myNewSkylight = new Window();
                myNewSkylight.Id = houseToChange.NextId;
                myNewSkylight.Construction.Type.Text = wcode;
                myNewSkylight.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewSkylight.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewSkylight.Measurements.Height = windowHeight_mm;
                myNewSkylight.Measurements.Width = myNewSkylight.Measurements.Height;
                myNewSkylight.Measurements.OverhangWidth = 0;
                myNewSkylight.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewSkylight.Measurements.Tilt.Value = byParent.tilt;
                myNewSkylight.Measurements.HeaderHeight = 0.2M;
                myNewSkylight.FacingDirection = WindowDirections.East;
                houseToChange.SaveComponent(myNewSkylight, parentComponent);

                Window myNewSkylight2 = new Window();
                myNewSkylight2.Id = houseToChange.NextId;
                myNewSkylight2.Construction.Type.Text = wcode;
                myNewSkylight2.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewSkylight2.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewSkylight2.Measurements.Height = windowHeight_mm;
                myNewSkylight2.Measurements.Width = myNewSkylight2.Measurements.Height;
                myNewSkylight2.Measurements.OverhangWidth = 0;
                myNewSkylight2.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewSkylight2.Measurements.Tilt.Value = byParent.tilt;
                myNewSkylight2.Measurements.HeaderHeight = 0.2M;
                myNewSkylight2.FacingDirection = WindowDirections.North;
                houseToChange.SaveComponent(myNewSkylight2, parentComponent);

                Window myNewSkylight3 = new Window();
                myNewSkylight3.Id = houseToChange.NextId;
                myNewSkylight3.Construction.Type.Text = wcode;
                myNewSkylight3.Construction.Type.UserDefinedCodeLayers = new List<UserDefinedLayer>();
                myNewSkylight3.Construction.Type.UserDefinedCodeLayers.Add(windowLayer);
                myNewSkylight3.Measurements.Height = windowHeight_mm;
                myNewSkylight3.Measurements.Width = myNewSkylight3.Measurements.Height;
                myNewSkylight3.Measurements.OverhangWidth = 0;
                myNewSkylight3.Measurements.Tilt = WindowTilts.UserSpecified;
                myNewSkylight3.Measurements.Tilt.Value = byParent.tilt;
                myNewSkylight3.Measurements.HeaderHeight = 0.2M;
                myNewSkylight3.FacingDirection = WindowDirections.West;
                houseToChange.SaveComponent(myNewSkylight3, parentComponent);
            }
        }
        /// <summary>
        /// Adds the pooled wall door to the new wall, sized like the other overload: 2.07 m tall
        /// with width = area / 2.07.
        /// </summary>
        private static void build1NewDoor(HouseFile houseToChange, Zones Zone, decimal doorArea, uint wallID)
        {
            BaseComponent parentComponent = houseToChange.GetComponentById(wallID);
            if (parentComponent != null)
            {
                Door myNewDoor = new Door();
                myNewDoor.Id = houseToChange.NextId;
                myNewDoor.Measurements.Height = 2.07M;
                myNewDoor.Measurements.Width = doorArea / myNewDoor.Measurements.Height;
                myNewDoor.Construction.Type = DoorTypes.UserSpecified;
                myNewDoor.Construction.Type.Value = noHRV_RSI.RSI[10, (int)Zone];  //RSI adjusted according to zone 
                myNewDoor.AdjacentEnclosedSpace = false;
                // Saves only for a positive area, so a house with no wall doors gets no door on
                // the new wall.
                if (doorArea > 0M)
                {
                    houseToChange.SaveComponent(myNewDoor, parentComponent);
                }

            }
        }
        /// <summary>
        /// Creates the single replacement wall and returns its ID. Height is fixed at 2.77 m and
        /// the perimeter is area / height, so 150 m² gives about 54.15 m, while a zero or negative
        /// area gives height and perimeter 0. It has four corners and is not adjacent to enclosed
        /// space.
        /// </summary>
        private static uint build1NewWall(HouseFile houseToChange, Zones Zone, decimal wallArea)
        {
            // The new wall is saved under whatever component has ID 0.
            BaseComponent wallTo = houseToChange.GetComponentById(0);
            Wall newWall = new Wall();
            newWall.Id = houseToChange.NextId;
            if (wallArea > 0M)
            {
                newWall.Measurements.Height = 2.77M;
            }
            else
            {
                newWall.Measurements.Height = 0M;
            }
            if (newWall.Measurements.Height > 0M)
            {
                newWall.Measurements.Perimeter = wallArea / newWall.Measurements.Height;
            }
            else
            {
                newWall.Measurements.Perimeter = 0M;
            }
            newWall.Construction.Corners = 4M;
            newWall.Construction.Type.Code = "1";
            newWall.Construction.Type.Text = "User specified";
            // The wall's R-value comes from row 2 of noHRV_RSI.RSI at the zone's index.
            newWall.Construction.Type.RValue = noHRV_RSI.RSI[2, (int)Zone];  //RSI adjusted according to zone 
            newWall.FacingDirection = WallDirections.NotApplicable;
            newWall.AdjacentEnclosedSpace = false;
            houseToChange.SaveComponent(newWall, wallTo);
            return newWall.Id;
        }
        /// <summary>
        /// Ratio of outer opening area to wall area clamped to 0.17–0.22, the same band
        /// setFenestration applies inline; for example 0.25 becomes 0.22 and 0.12 becomes 0.17.
        /// </summary>
        private static decimal calculateFDWR(decimal totalWindowAndDoorAreaWin, decimal aboveGroundWallArea)
        {
            decimal result = totalWindowAndDoorAreaWin / aboveGroundWallArea;
            if (result < 0.17M)
            {
                result = 0.17M;
            }
            else if (result > 0.22M)
            {
                result = 0.22M;
            }
            return result;
        }
        /// <summary>
        /// Removes every door, then every window, walking each list from the end. The window list
        /// is fetched only after the doors are gone, so it holds only the windows still present
        /// after door removal.
        /// </summary>
        private static void clearAllFenestration(HouseFile houseToChange)
        {
            List<Door> allDoors = houseToChange.GetComponentsByType<Door>();
            for (int i = allDoors.Count - 1; i >= 0; i--)
            {
                houseToChange.RemoveComponent(allDoors[i]);
            }

            List<Window> allWindows = houseToChange.GetComponentsByType<Window>();
            for (int i = allWindows.Count - 1; i >= 0; i--)
            {
                houseToChange.RemoveComponent(allWindows[i]);
            }
        }
        /// <summary>
        /// Removes floor headers whose direct parent is a wall, then every wall; headers under any
        /// other parent stay in the house.
        /// </summary>
        private static void clearAllWalls(HouseFile houseToChange)
        {
            List<FloorHeader> allHeaders = houseToChange.GetComponentsByType<FloorHeader>();
            for (int i = allHeaders.Count - 1; i >= 0; i--)
            {
                // Exact type test on the direct parent, so only headers attached straight to a
                // wall are removed here.
                if (allHeaders[i].Parent.GetType() == typeof(Wall))
                {
                    houseToChange.RemoveComponent(allHeaders[i]);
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
