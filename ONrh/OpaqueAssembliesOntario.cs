/*
 * Rewrites the opaque envelope of one house file to insulation levels read from one of three
 * Ontario RSI tables. setOpaqueAssemblies first reads the comparison house. It picks the table
 * from that house's heating systems and checks its walls with isLogWall, and the resulting
 * log-wall flag changes how ceilings are set. It then walks houseToChange in a fixed order: attic
 * ceilings, flat/cathedral/scissor ceilings, floor headers, floors, slabs, crawlspaces, basements
 * and walkouts. Each component gets user-specified values from the table cell for its assembly
 * row, the zone and the package, and foundations also have their configuration reset and fixed
 * amounts subtracted from some table values. Nothing is returned; every change is made in place on
 * houseToChange's components.
 */
using System;
using System.Collections.Generic;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ONrh.Constants;
using ca.pelleria.gc.VELVARIX.ONrh.ConstantsOntario;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Has no fields; both methods are static and act only on the objects passed to them.
    /// </summary>
    class OpaqueAssembliesOntario
    {
        /// <summary>
        /// Runs each component section once, in order, over houseToChange; comparisonHouse is only
        /// read, for the table choice and the log-wall flag. Zone (cast to byte) and package index
        /// the second and third positions of every table lookup, so both must be valid for the
        /// chosen table. When whichTable matches none of the three file types, each switch falls to
        /// default and the values it would set are left as they were, while the code and text
        /// assignments around the switch still run.
        /// </summary>
        public static void setOpaqueAssemblies(HouseFile houseToChange, HouseFile comparisonHouse, Zones Zone, short package)
        {
            // Computed once from the comparison house and reused by every switch below to choose
            // between the Electric, FuelGreater92 and FuelSmaller92 tables.
            short whichTable = HeatingSystemsOntario.getWhichTable(comparisonHouse);
            String CeilingCode = null;
            // Holds the category read from the Ceiling_Below row for the current attic ceiling. It
            // starts at 3 and is not reset inside the loop, so with an unmatched whichTable it
            // keeps 3 or the previous ceiling's value; any value other than 1 selects the second
            // ceiling code.
            short insulationCategoryVariable = 3;
            // Set once from comparisonHouse and read by both ceiling sections; a single log wall
            // anywhere in the comparison house is enough to set it.
            bool logWall = false;
            if (comparisonHouse.GetComponentsByType<Wall>().Count > 0)
            {
                List<Wall> temp_walls = comparisonHouse.GetComponentsByType<Wall>();
                if (temp_walls.Count > 0)
                {
                    for (int nn = 0; nn < temp_walls.Count; nn++)
                    {
                        // Stops at the first wall that isLogWall accepts, since further walls
                        // cannot change the flag.
                        if (isLogWall(temp_walls[nn]))
                        {
                            logWall = true;
                            break;
                        }
                    }
                }
            }

            //---------------------------------AttiCeilings-------------------------------------//
            if (houseToChange.GetComponentsByType<Ceiling>().Count > 0) //Attic Ceiling
            {
                // Only gable and hip attic ceilings are handled here; cathedral, flat and scissor
                // ceilings go to the next section, and ceilings of any other type are left
                // untouched by both.
                List<Ceiling> atticCeilings = houseToChange.GetComponentsByType<Ceiling>().FindAll(belowAttics => belowAttics.Construction.Type == CeilingTypes.AtticGable || belowAttics.Construction.Type == CeilingTypes.AtticHip);
                if (atticCeilings.Count > 0)
                {
                    for (int i = 0; i < atticCeilings.Count; i++)
                    {

                        // Reads both the insulation category and the heel height from the same
                        // table row set for this zone and package; the heel height is written
                        // straight onto the ceiling's measurements.
                        switch (whichTable)
                        {
                            case (short)Ontario_FileType.Electric:
                                insulationCategoryVariable = 
                                    (short)Ontario_Electric_RSI.RSI[(byte)RSI_Type.Ceiling_Below,(byte)Zone,package];
                                atticCeilings[i].Measurements.HeelHeight = Ontario_Electric_RSI.RSI[(byte)RSI_Type.Heel, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelGreater92:
                                insulationCategoryVariable =
                                    (short)Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Ceiling_Below, (byte)Zone, package];
                                atticCeilings[i].Measurements.HeelHeight = Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Heel, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelSmaller92:
                                insulationCategoryVariable =
                                    (short)Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Ceiling_Below, (byte)Zone, package];
                                atticCeilings[i].Measurements.HeelHeight = Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Heel, (byte)Zone, package];
                                break;
                            default:
                                break;

                        }

                        // Category 1 picks the first library code and every other category the
                        // second. The chosen string is then either only used to pick a fixed
                        // log-wall R-value or written onto the ceiling itself.
                        if (insulationCategoryVariable == 1)
                        {
                            CeilingCode = "2403d01000";
                        }
                        else
                        {
                            CeilingCode = "2403801000";
                        }
                        // With a log wall in the comparison house, the ceiling gets user-specified
                        // code "1" and a fixed R-value instead of a library code: 10.36 when the
                        // category was 1, 8.35 otherwise.
                        if (logWall == true)
                        {
                            atticCeilings[i].Construction.CeilingType.Code = "1";
                            atticCeilings[i].Construction.CeilingType.Text = "User specified";
                            if (CeilingCode == "2403d01000")
                            {
                                atticCeilings[i].Construction.CeilingType.RValue = 10.36M;
                            }
                            else
                            {
                                atticCeilings[i].Construction.CeilingType.RValue = 8.35M;
                            }
                        }
                        else
                        {
                            // In the non-log case, existing user-defined layers are cleared before
                            // the library code is written, so the ceiling is described by the code
                            // alone; a null layer list is skipped.
                            if (atticCeilings[i].Construction.CeilingType.UserDefinedCodeLayers != null)
                            {
                                atticCeilings[i].Construction.CeilingType.UserDefinedCodeLayers.Clear();
                            }
                            // Code and Text both receive the same code string.
                            atticCeilings[i].Construction.CeilingType.Code = CeilingCode;
                            atticCeilings[i].Construction.CeilingType.Text = CeilingCode;
                            // RValue is set to 0 together with the library code, so no earlier
                            // user-specified number stays on the ceiling.
                            atticCeilings[i].Construction.CeilingType.RValue = 0;
                        }
                    }
                }
            }
            ///-------------------------FlatRoofs------------------------

            if (houseToChange.GetComponentsByType<Ceiling>().Count > 0)
            {
                // Cathedral, flat and scissor ceilings all read the Ceiling_Flat_Cathedral row and
                // are always switched to user-specified code "1", whatever the log-wall flag.
                List<Ceiling> flatCeilings = houseToChange.GetComponentsByType<Ceiling>().FindAll(flatRoofs => flatRoofs.Construction.Type == CeilingTypes.Cathedral || flatRoofs.Construction.Type == CeilingTypes.Flat || flatRoofs.Construction.Type == CeilingTypes.Scissor);
                if (flatCeilings.Count > 0)
                {
                    for (int i = 0; i < flatCeilings.Count; i++)
                    {
                        flatCeilings[i].Construction.CeilingType.Code = "1";
                        flatCeilings[i].Construction.CeilingType.Text = "User specified";

                        switch (whichTable)
                        {
                            case (short)Ontario_FileType.Electric:
                                flatCeilings[i].Construction.CeilingType.RValue =
                                    Ontario_Electric_RSI.RSI[(byte)RSI_Type.Ceiling_Flat_Cathedral, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelGreater92:
                                flatCeilings[i].Construction.CeilingType.RValue =
                                    Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Ceiling_Flat_Cathedral, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelSmaller92:
                                flatCeilings[i].Construction.CeilingType.RValue =
                                    Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Ceiling_Flat_Cathedral, (byte)Zone, package];
                                break;
                            default:
                                break;

                        }
                        // A log wall in the comparison house adds 0.49 on top of the table value,
                        // e.g. 5.0 becomes 5.49. Under an unmatched whichTable the 0.49 is added
                        // to whatever RValue the ceiling already had.
                        if (logWall == true)
                        {
                            flatCeilings[i].Construction.CeilingType.RValue += 0.49M;
                        }
                    }
                }
            }

            //------------------------HeaderOrBanJoist-------------------//
            if (houseToChange.GetComponentsByType<FloorHeader>().Count > 0)
            {
                // Every floor header gets user-specified code "1" and the Wall row of the table,
                // the same row the crawlspace, basement and walkout walls read.
                List<FloorHeader> listHeaders = houseToChange.GetComponentsByType<FloorHeader>();
                if (listHeaders.Count > 0)
                {
                    for (int i = 0; i < listHeaders.Count; i++)
                    {
                        listHeaders[i].Construction.Type.Code = "1";
                        listHeaders[i].Construction.Type.Text = "User specified";
                        switch (whichTable)
                        {
                            case (short)Ontario_FileType.Electric:
                                listHeaders[i].Construction.Type.RValue =
                                    Ontario_Electric_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelGreater92:
                                listHeaders[i].Construction.Type.RValue =
                                    Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelSmaller92:
                                listHeaders[i].Construction.Type.RValue =
                                    Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package];
                                break;
                            default:
                                break;

                        }
                    }
                }
            }


            //-------------------------Floor-----------------------//
            if (houseToChange.GetComponentsByType<Floor>().Count > 0)
            {
                // Every floor component takes the Floor row as a user-specified R-value; no floor
                // type is filtered out.
                List<Floor> listOfFloors = houseToChange.GetComponentsByType<Floor>();
                if (listOfFloors.Count > 0)
                {
                    for (int i = 0; i < listOfFloors.Count; i++)
                    {
                        listOfFloors[i].Construction.Type.Code = "1";
                        listOfFloors[i].Construction.Type.Text = "User specified";
                        switch (whichTable)
                        {
                            case (short)Ontario_FileType.Electric:
                                listOfFloors[i].Construction.Type.RValue =
                                    Ontario_Electric_RSI.RSI[(byte)RSI_Type.Floor, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelGreater92:
                                listOfFloors[i].Construction.Type.RValue =
                                    Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Floor, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelSmaller92:
                                listOfFloors[i].Construction.Type.RValue =
                                    Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Floor, (byte)Zone, package];
                                break;
                            default:
                                break;

                        }
                    }
                }
            }

            //---------------------------SlabOn----------------//
            if (houseToChange.GetComponentsByType<Slab>().Count > 0)
            {
                // Each slab gets configuration type "SCB" with subtype 25, a fresh AddedToSlab
                // reference with code "0", the Floor_Slab table value and a thermal break of 0.
                List<Slab> listOfSlabs = houseToChange.GetComponentsByType<Slab>();
                for (int i = 0; i < listOfSlabs.Count; i++)
                {
                    Configuration temp_config = listOfSlabs[i].Configuration;
                    temp_config.Type = "SCB";
                    temp_config.Subtype = 25u;

                    FoundationFloorConstruction temp_floor_construction = listOfSlabs[i].Floor.Construction;
                    // A new CodeReference replaces any existing AddedToSlab, so its earlier code,
                    // text and R-value are dropped before the table value is written.
                    temp_floor_construction.AddedToSlab = new CodeReference();
                    temp_floor_construction.AddedToSlab.Code = "0";
                    temp_floor_construction.AddedToSlab.Text = "User specified";
                    switch (whichTable)
                    {
                        case (short)Ontario_FileType.Electric:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Electric_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelGreater92:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelSmaller92:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                            break;
                        default:
                            break;
                    }


                    //3-a-vi
                    if (temp_floor_construction.AddedToSlab.RValue > 0)
                    {
                        // Subtracts 0.0578 from a positive table value, e.g. 2.0 becomes 1.9422; a
                        // value of 0 or below is left as it is.
                        temp_floor_construction.AddedToSlab.RValue -= 0.0578M;
                    }

                    //3-b
                    listOfSlabs[i].Wall.RValues.ThermalBreak = 0.0M;
                }
            }



            ///-------------------------------------Crawlspace-------------------------
            foreach (Crawlspace crawlspace in houseToChange.GetComponentsByType<Crawlspace>())
            {
                // Each crawlspace wall gets a brand-new CrawlspaceWallConstruction, discarding its
                // earlier construction, and one section built from the table value is added to its
                // composite.
                crawlspace.Wall.Construction = new CrawlspaceWallConstruction();
                crawlspace.Wall.Construction.Type.Description = "User specified";

                // Picks the row from the wall's measurements: if Height minus Depth is more than
                // half of Height the Wall row is used, otherwise Wall_Exposed. E.g. Height 1.2 and
                // Depth 0.4 give 0.8 > 0.6, so Wall; Depth 0.8 gives 0.4, not over 0.6, so
                // Wall_Exposed.
                if (((crawlspace.Wall.Measurements.Height - crawlspace.Wall.Measurements.Depth) > (0.5M * (crawlspace.Wall.Measurements.Height))))
                {
                    switch (whichTable)
                    {
                        case (short)Ontario_FileType.Electric:
                            crawlspace.Wall.Construction.Type.Composite.Add(new RsiSection(1, 100,
                                Ontario_Electric_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package], 0));
                            break;
                        case (short)Ontario_FileType.FuelGreater92:
                            crawlspace.Wall.Construction.Type.Composite.Add(new RsiSection(1, 100,
                                Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package], 0));
                            break;
                        case (short)Ontario_FileType.FuelSmaller92:
                            crawlspace.Wall.Construction.Type.Composite.Add(new RsiSection(1, 100,
                                Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package], 0));
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (whichTable)
                    {
                        case (short)Ontario_FileType.Electric:
                            crawlspace.Wall.Construction.Type.Composite.Add(new RsiSection(1, 100,
                                Ontario_Electric_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package], 0));
                            break;
                        case (short)Ontario_FileType.FuelGreater92:
                            crawlspace.Wall.Construction.Type.Composite.Add(new RsiSection(1, 100,
                                Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package], 0));
                            break;
                        case (short)Ontario_FileType.FuelSmaller92:
                            crawlspace.Wall.Construction.Type.Composite.Add(new RsiSection(1, 100,
                                Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package], 0));
                            break;
                        default:
                            break;
                    }

                }

                // Open crawlspaces lose the wall construction just built, leaving none, and skip
                // the configuration and floor changes; every other ventilation type keeps the wall
                // and gets the floor values below.
                if (crawlspace.VentilationType == VentilationTypes.Open)
                {
                    crawlspace.Wall.Construction = null;
                }
                else
                {
                    // Non-open crawlspaces are configured like slabs: type "SCB", subtype 25, and
                    // a new AddedToSlab reference with code "0".
                    Configuration temp_config = crawlspace.Configuration;
                    temp_config.Type = "SCB";
                    temp_config.Subtype = 25u;

                    FoundationFloorConstruction temp_floor_construction = crawlspace.Floor.Construction;
                    temp_floor_construction.AddedToSlab = new CodeReference();
                    temp_floor_construction.AddedToSlab.Code = "0";
                    temp_floor_construction.AddedToSlab.Text = "User specified";


                    // A heated floor, or a wall depth of 0.6 or less, selects the Floor_Slab row;
                    // anything else uses Floor_Skirt. E.g. an unheated crawlspace of depth 0.6
                    // uses Floor_Slab and one of depth 0.9 uses Floor_Skirt. In both branches the
                    // same value goes to AddedToSlab and to the wall's skirt R-value, and unlike
                    // slabs no 0.0578 is subtracted.
                    if (crawlspace.Floor.Construction.HeatedFloor == true
                        || (crawlspace.Wall.Measurements.Depth <= 0.6M))
                    {
                        switch (whichTable)
                        {
                            case (short)Ontario_FileType.Electric:
                                temp_floor_construction.AddedToSlab.RValue =
                                    Ontario_Electric_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                                crawlspace.Wall.RValues.Skirt =
                                    Ontario_Electric_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelGreater92:
                                temp_floor_construction.AddedToSlab.RValue =
                                    Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                                crawlspace.Wall.RValues.Skirt =
                                    Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelSmaller92:
                                temp_floor_construction.AddedToSlab.RValue =
                                    Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                                crawlspace.Wall.RValues.Skirt =
                                    Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {

                        switch (whichTable)
                        {
                            case (short)Ontario_FileType.Electric:
                                temp_floor_construction.AddedToSlab.RValue =
                                    Ontario_Electric_RSI.RSI[(byte)RSI_Type.Floor_Skirt, (byte)Zone, package];
                                crawlspace.Wall.RValues.Skirt =
                                    Ontario_Electric_RSI.RSI[(byte)RSI_Type.Floor_Skirt, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelGreater92:
                                temp_floor_construction.AddedToSlab.RValue =
                                    Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Floor_Skirt, (byte)Zone, package];
                                crawlspace.Wall.RValues.Skirt =
                                    Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Floor_Skirt, (byte)Zone, package];
                                break;
                            case (short)Ontario_FileType.FuelSmaller92:
                                temp_floor_construction.AddedToSlab.RValue =
                                    Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Floor_Skirt, (byte)Zone, package];
                                crawlspace.Wall.RValues.Skirt =
                                    Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Floor_Skirt, (byte)Zone, package];
                                break;
                            default:
                                break;
                        }
                    }

                }
            }

            //----------------------------Basement--------------------------------


            foreach (Basement basement in houseToChange.GetComponentsByType<Basement>())
            {
                // Each basement gets a new interior added-insulation object, dropping its previous
                // interior layers; other parts of the wall construction are kept apart from the
                // exterior insulation cleared at the end of this loop.
                basement.Wall.Construction.InteriorAddedInsulation = new CodeDescriptionAndComposite();
                basement.Wall.Construction.InteriorAddedInsulation.Description = "User Specified";


                // Same split as crawlspaces: Height minus Depth over half of Height picks the Wall
                // row, otherwise Wall_Exposed. The interior section is the table value minus
                // 0.116, e.g. 3.0 gives 2.884.
                if (((basement.Wall.Measurements.Height - basement.Wall.Measurements.Depth) > (0.5M * (basement.Wall.Measurements.Height))))
                {

                    switch (whichTable)
                    {
                        case (short)Ontario_FileType.Electric:
                            basement.Wall.Construction.InteriorAddedInsulation.Composite.Add(new RsiSection(1, 100,
                                Ontario_Electric_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package] -
                                0.116M, 0));
                            break;
                        case (short)Ontario_FileType.FuelGreater92:
                            basement.Wall.Construction.InteriorAddedInsulation.Composite.Add(new RsiSection(1, 100,
                                Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package] -
                                0.116M, 0));
                            break;
                        case (short)Ontario_FileType.FuelSmaller92:
                            basement.Wall.Construction.InteriorAddedInsulation.Composite.Add(new RsiSection(1, 100,
                                Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package] -
                                0.116M, 0));
                            break;
                        default:
                            break;

                    }


                    // A pony wall gets its own new construction from the same row as the interior
                    // insulation but without the 0.116 reduction; basements without a pony wall
                    // keep whatever PonyWallType they had.
                    if (basement.Wall.HasPonyWall == true)
                    {
                        basement.Wall.Construction.PonyWallType = new CodeDescriptionAndComposite();
                        basement.Wall.Construction.PonyWallType.Description = "User specified";
                        switch (whichTable)
                        {
                            case (short)Ontario_FileType.Electric:
                                basement.Wall.Construction.PonyWallType.Composite.Add(new RsiSection(1, 100,
                                    Ontario_Electric_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package], 0));
                                break;
                            case (short)Ontario_FileType.FuelGreater92:
                                basement.Wall.Construction.PonyWallType.Composite.Add(new RsiSection(1, 100,
                                    Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package], 0));
                                break;
                            case (short)Ontario_FileType.FuelSmaller92:
                                basement.Wall.Construction.PonyWallType.Composite.Add(new RsiSection(1, 100,
                                    Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package], 0));
                                break;
                            default:
                                break;
                        }
                    }
                }
                else
                {

                    // Wall_Exposed counterpart of the branch above, with the same 0.116 reduction
                    // on the interior value and the unreduced value on the pony wall.
                    switch (whichTable)
                    {
                        case (short)Ontario_FileType.Electric:
                            basement.Wall.Construction.InteriorAddedInsulation.Composite.Add(new RsiSection(1, 100,
                                Ontario_Electric_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package] -
                                0.116M, 0));
                            break;
                        case (short)Ontario_FileType.FuelGreater92:
                            basement.Wall.Construction.InteriorAddedInsulation.Composite.Add(new RsiSection(1, 100,
                                Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package] -
                                0.116M, 0));
                            break;
                        case (short)Ontario_FileType.FuelSmaller92:
                            basement.Wall.Construction.InteriorAddedInsulation.Composite.Add(new RsiSection(1, 100,
                                Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package] -
                                0.116M, 0));
                            break;
                        default:
                            break;
                    }

                    if (basement.Wall.HasPonyWall == true)
                    {
                        basement.Wall.Construction.PonyWallType = new CodeDescriptionAndComposite();
                        basement.Wall.Construction.PonyWallType.Description = "User specified";
                        switch (whichTable)
                        {
                            case (short)Ontario_FileType.Electric:
                                basement.Wall.Construction.PonyWallType.Composite.Add(new RsiSection(1, 100,
                                    Ontario_Electric_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package], 0));
                                break;
                            case (short)Ontario_FileType.FuelGreater92:
                                basement.Wall.Construction.PonyWallType.Composite.Add(new RsiSection(1, 100,
                                    Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package], 0));
                                break;
                            case (short)Ontario_FileType.FuelSmaller92:
                                basement.Wall.Construction.PonyWallType.Composite.Add(new RsiSection(1, 100,
                                    Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package], 0));
                                break;
                            default:
                                break;
                        }
                    }
                }



                // Every basement is set to configuration type "BCCB" with subtype 4, whatever its
                // earlier configuration.
                Configuration temp_config = basement.Configuration;
                temp_config.Type = "BCCB";
                temp_config.Subtype = 4u;


                FoundationFloorConstruction temp_floor_construction = basement.Floor.Construction;
                temp_floor_construction.AddedToSlab = new CodeReference();
                temp_floor_construction.AddedToSlab.Code = "0";
                temp_floor_construction.AddedToSlab.Text = "User specified";

                // Same slab/skirt choice as crawlspaces: a heated floor or a depth of at most 0.6
                // uses Floor_Slab, otherwise Floor_Skirt; here only AddedToSlab is written and no
                // skirt value is set.
                if (basement.Floor.Construction.HeatedFloor == true
                                        || (basement.Wall.Measurements.Depth <= 0.6M))
                {

                    switch (whichTable)
                    {
                        case (short)Ontario_FileType.Electric:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Electric_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelGreater92:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelSmaller92:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                            break;
                        default:
                            break;
                    }

                }
                else
                {
                    switch (whichTable)
                    {
                        case (short)Ontario_FileType.Electric:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Electric_RSI.RSI[(byte)RSI_Type.Floor_Skirt, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelGreater92:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Floor_Skirt, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelSmaller92:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Floor_Skirt, (byte)Zone, package];
                            break;
                        default:
                            break;
                    }
                }


                //3-a-vi
                if (temp_floor_construction.AddedToSlab.RValue > 0)
                {
                    // The 0.0578 reduction applies to whichever row was chosen, slab or skirt,
                    // when the value is positive, e.g. 1.5 becomes 1.4422.
                    temp_floor_construction.AddedToSlab.RValue -= 0.0578M;
                }




                //Walll Insulation Exterior Added
                basement.Wall.Construction.ExteriorAddedInsulation.Composite.Clear();
                // Empties the exterior added-insulation layers and nulls its code, leaving the
                // interior section and pony wall as the only added layers this method writes to
                // the basement wall.
                basement.Wall.Construction.ExteriorAddedInsulation.Code = null;

            }

            //----------------------------Walkout--------------------------------
            List<Walkout> listOfWalkouts = houseToChange.GetComponentsByType<Walkout>();

            // Walkouts take the "BCCB" subtype 4 configuration and the Floor_Slab row with no
            // heated-floor or depth test, then have their wall geometry and wall sections rebuilt.
            if (listOfWalkouts.Count > 0)
            {
                for (int i = 0; i < listOfWalkouts.Count; i++)
                {
                    Configuration temp_config = listOfWalkouts[i].Configuration;
                    temp_config.Type = "BCCB";
                    temp_config.Subtype = 4u;
                    FoundationFloorConstruction temp_floor_construction = listOfWalkouts[i].Floor.Construction;
                    temp_floor_construction.AddedToSlab = new CodeReference();
                    temp_floor_construction.AddedToSlab.Code = "0";
                    temp_floor_construction.AddedToSlab.Text = "User specified";
                    switch (whichTable)
                    {
                        case (short)Ontario_FileType.Electric:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Electric_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelGreater92:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelSmaller92:
                            temp_floor_construction.AddedToSlab.RValue =
                                Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Floor_Slab, (byte)Zone, package];
                            break;
                        default:
                            break;
                    }
                    //3-a-vi
                    if (temp_floor_construction.AddedToSlab.RValue > 0)
                    {
                        temp_floor_construction.AddedToSlab.RValue -= 0.0578M;
                    }

                    //--------Wall Construction -----------
                    decimal heightWholeWalkout = 0;

                    //vii here height of pony wall is based on the height of below grade wall.
                    //so press the button
                    listOfWalkouts[i].Wall.HasPonyWall = true;
                    // Copies D1 into D4 before D1 may be lowered below, so if D1 is adjusted, D4
                    // keeps the earlier value.
                    listOfWalkouts[i].Measurements.D4 = listOfWalkouts[i].Measurements.D1;


                    // A D5 of 0.1 or less is raised to 0.11, so D5 is always above 0.1 when the
                    // remaining height is computed next.
                    if (listOfWalkouts[i].Measurements.D5 <= 0.1M)
                    {
                        listOfWalkouts[i].Measurements.D5 = 0.11M;
                    }

                    // The remaining height is Height minus D5 minus D1, kept at 0.1 or more by
                    // taking the shortfall out of D1. E.g. Height 2.5, D5 0.11 and D1 2.35 give
                    // 0.04, so it becomes 0.1 and D1 becomes 2.5 - 0.11 - 0.1 = 2.29.
                    heightWholeWalkout = listOfWalkouts[i].Measurements.Height - listOfWalkouts[i].Measurements.D5 - listOfWalkouts[i].Measurements.D1;
                    if (heightWholeWalkout < 0.1M)
                    {
                        heightWholeWalkout = 0.1M;
                        listOfWalkouts[i].Measurements.D1 = listOfWalkouts[i].Measurements.Height - listOfWalkouts[i].Measurements.D5 - heightWholeWalkout;
                    }
                    //viii

                    FoundationWallConstruction wallConstruction;

                    // A new construction is given to the wall when it has none, so the steps below
                    // never run on a null construction.
                    if (Object.ReferenceEquals(listOfWalkouts[i].Wall.Construction, null))
                    {
                        wallConstruction = new FoundationWallConstruction();
                        listOfWalkouts[i].Wall.Construction = wallConstruction;
                    }
                    else
                    {
                        wallConstruction = listOfWalkouts[i].Wall.Construction;
                    }

                    //Parition For First
                    RsiSection tempRsiSection1 = new RsiSection();
                    // The first section is a single rank-1, 100% section holding the Wall row,
                    // reduced by 0.116 when positive (e.g. 3.5 becomes 3.384); it becomes the
                    // whole pony wall composite.
                    tempRsiSection1.Rank = 1;
                    tempRsiSection1.Percentage = 100;
                    switch (whichTable)
                    {
                        case (short)Ontario_FileType.Electric:
                            tempRsiSection1.Rsi = Ontario_Electric_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelGreater92:
                            tempRsiSection1.Rsi = Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelSmaller92:
                            tempRsiSection1.Rsi = Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Wall, (byte)Zone, package];
                            break;
                        default:
                            break;
                    }
                    if (tempRsiSection1.Rsi > 0)
                    {
                        tempRsiSection1.Rsi -= 0.116M;
                    }
                    // Any old pony wall composite is emptied and PonyWallType is then replaced by
                    // a new object, so tempRsiSection1 is the only section on it.
                    if (!Object.ReferenceEquals(wallConstruction.PonyWallType, null))
                    {
                        wallConstruction.PonyWallType.Composite.Clear();
                    }
                    wallConstruction.PonyWallType = new CodeDescriptionAndComposite();
                    wallConstruction.PonyWallType.Composite.Add(tempRsiSection1);
                    wallConstruction.PonyWallType.Description = "User specified";

                    //Wall Insulation Exterior Added
                    wallConstruction.ExteriorAddedInsulation.Composite.Clear();
                    // Exterior and interior added insulation are emptied and their code and IdRef
                    // set to null. These objects are used as found, not recreated, so both must
                    // already exist on the construction or the assignments fail.
                    wallConstruction.ExteriorAddedInsulation.Code = null;
                    wallConstruction.ExteriorAddedInsulation.IdRef = null;
                    //WallInsulationInterior

                    wallConstruction.InteriorAddedInsulation.Composite.Clear();
                    wallConstruction.InteriorAddedInsulation.Code = null;
                    wallConstruction.InteriorAddedInsulation.IdRef = null;


                    //Parition For Second
                    RsiSection tempRsiSection2 = new RsiSection();
                    tempRsiSection2.Rank = 1;
                    tempRsiSection2.Percentage = 100;
                    // The second section reads the Wall_Exposed row and is added as the only
                    // interior added-insulation section.
                    switch (whichTable)
                    {
                        case (short)Ontario_FileType.Electric:
                            tempRsiSection2.Rsi = Ontario_Electric_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelGreater92:
                            tempRsiSection2.Rsi = Ontario_Fuel_Greater_92_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package];
                            break;
                        case (short)Ontario_FileType.FuelSmaller92:
                            tempRsiSection2.Rsi = Ontario_Fuel_Smaller_92_RSI.RSI[(byte)RSI_Type.Wall_Exposed, (byte)Zone, package];
                            break;
                        default:
                            break;
                    }
                    wallConstruction.InteriorAddedInsulation.Composite.Add(tempRsiSection2);
                    wallConstruction.InteriorAddedInsulation.Description = "User specified";


                    if (tempRsiSection2.Rsi > 0)
                    {
                        tempRsiSection2.Rsi -= 0.116M;
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether a wall counts as a log wall, by its library code when it has one,
        /// otherwise by its user-defined layers. A null wall returns false; Construction and Type
        /// are read without checks, so they must be present.
        /// </summary>
        public static bool isLogWall(Wall theWall)
        {
            if (theWall != null)
            {
                // A non-null code decides alone: the layer list is only examined when Code is
                // null.
                if (theWall.Construction.Type.Code != null)
                {
                    char temp_char = '1';
                    // Codes of two characters or fewer return false. A longer code matches when it
                    // starts with "16" and its third character lies, by char comparison, between
                    // '9' and 'C' or equals 'E'; e.g. "16A" matches and "16D" does not.
                    if (theWall.Construction.Type.Code.Length > 2)
                    {
                        temp_char = theWall.Construction.Type.Code[2];
                        if (theWall.Construction.Type.Code.Substring(0, 2) == "16" && (temp_char >= '9' && temp_char <= 'C' || temp_char == 'E'))
                        {
                            return true;
                        }
                    }
                }
                else if (theWall.Construction.Type.UserDefinedCodeLayers != null)
                {
                    for (short count=0; count < theWall.Construction.Type.UserDefinedCodeLayers.Count; count++)
                    {
                        // Layers are picked by their runtime type name containing
                        // "ContinuousMedium", then cast to UserDefinedBaseComponent so their
                        // material can be read.
                        if (theWall.Construction.Type.UserDefinedCodeLayers[count].GetType().ToString().Contains("ContinuousMedium"))
                        {
                            UserDefinedBaseComponent theUdc = new UserDefinedBaseComponent();
                            theUdc = (UserDefinedBaseComponent)theWall.Construction.Type.UserDefinedCodeLayers[count];
                            // A matching layer needs material category code "5" and type code "9"
                            // or "A"; the first such layer returns true, otherwise the loop runs
                            // through every layer.
                            if (theUdc.Material.Category.Code == "5")
                            {
                                if (theUdc.Material.Type.Code == "9" || theUdc.Material.Type.Code == "A")
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

            }
            // Reached when nothing matched: a null wall, a code that is short or fails the
            // pattern, or no qualifying layer.
            return false;

        }
        
    }
}
