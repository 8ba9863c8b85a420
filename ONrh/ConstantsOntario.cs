namespace ca.pelleria.gc.VELVARIX.ONrh.ConstantsOntario
{
    /// <summary>
    /// The three table families of the Ontario reference house, chosen from the comparison
    /// house's space heating (HeatingSystemsOntario.getWhichTable): electric space heating, fuel
    /// equipment with an AFUE of 92% or more, and fuel equipment below 92%. The values equal the
    /// table numbers getWhichTable returns.
    /// </summary>
    public enum Ontario_FileType
    {
        Electric = 0,
        FuelGreater92 = 1,
        FuelSmaller92 = 2
    }

    /// <summary>
    /// Named rows of the compliance-package tables. The other rows are read by number: 8 edge of
    /// a shallow slab, 9 and 10 windows, 11 and 12 skylights, 13 water heater energy factor,
    /// 14 HRV efficiency (ONrh.VentilatorInfo.HRV_IN) and 15 space heating efficiency.
    /// </summary>
    public enum RSI_Type
    {
        Ceiling_Below = 0,
        Heel = 1,
        Ceiling_Flat_Cathedral = 2,
        Floor = 3,
        Wall_Exposed = 4,
        Wall = 5,
        Floor_Slab = 6,
        Floor_Skirt = 7
    }

    // Prescriptive compliance packages of Ontario's supplementary standard SB-12 (2017 edition):
    // Table 3.1.1.2.A (AFUE of 92% or more, packages A1 to A6), Table 3.1.1.2.B (AFUE below 92%,
    // packages B1 to B6) and Table 3.1.1.2.C (electric space heating, packages C1 to C4 in zone 1
    // and C1 and C2 in zone 2), each for zone 1 (less than 5000 HDD) and zone 2 (5000 HDD or more).
    //
    // Every table is RSI[row, zone, package]:
    //  - row: see RSI_Type and the row comments in the tables;
    //  - zone: (byte)Constants.Zones, 0 = zone4 = Ontario zone 1, 1 = zone5 = Ontario zone 2;
    //  - package: 0 to 5 for packages 1 to 6 of the table's letter.
    // Units: insulation rows are nominal RSI in m²K/W, continuous insulation added to the cavity
    // value (RSI 3.87 + 0.88 ci is stored as 4.75). Window and skylight rows hold the RSI of the
    // whole unit, 1 / maximum U-value (U 1.6 W/m²K is stored as 0.625); the rows for a
    // fenestration-and-door-to-wall ratio (FDWR) over 17% carry the next stricter U-value that
    // goes with the larger glazed area (up to the 22% cap). The heel height (m) is the depth of
    // loose-fill insulation (RSI 0.0245 per mm) that gives the package's attic RSI over the
    // exterior wall: 0.43 for RSI 10.56 and 0.36 for RSI 8.81. The attic row itself holds the
    // category that picks the library ceiling code: 1 for RSI 10.56, 2 for RSI 8.81.
    // A package with no HRV requirement holds 55, the efficiency of a basic HRV, because the
    // reference house always gets an HRV. Efficiencies are percent (AFUE for fuel equipment,
    // 100 for electric resistance); the energy factor is a fraction.
    // 0 in the slab rows means no insulation is required. 0 in the energy factor row means the
    // package sets no water heater requirement: DomesticHotWaterOntario and HeatingSystemsOntario
    // keep the comparison house's heater for those packages (B4 in zone 1, B6, every electric
    // package) and never read the cell.
    // The electric table has no packages C5 and C6 in zone 1, nor C3 to C6 in zone 2; OnProgram
    // never builds them, and their cells are 0.

    /// <summary>
    /// Table 3.1.1.2.C: electric space heating, RSI[row, zone, package].
    /// </summary>
    public static class Ontario_Electric_RSI
    {
        public static readonly decimal[,,] RSI = new decimal[16, 2, 6]
        {
            // 0  Ceiling_Below: attic ceiling category (1 = RSI 10.56, R-60; 2 = RSI 8.81, R-50)
            { {      1M,      1M,      2M,      1M,      0M,      0M }, {      1M,      1M,      0M,      0M,      0M,      0M } },
            // 1  Heel: heel height (m)
            { {   0.43M,   0.43M,   0.36M,   0.43M,      0M,      0M }, {   0.43M,   0.43M,      0M,      0M,      0M,      0M } },
            // 2  Ceiling_Flat_Cathedral: ceiling without attic space
            { {   5.46M,   5.46M,   5.46M,   5.46M,      0M,      0M }, {   5.46M,   5.46M,      0M,      0M,      0M,      0M } },
            // 3  Floor: exposed floor
            { {   5.46M,   5.46M,   5.46M,   5.46M,      0M,      0M }, {   5.46M,   5.46M,      0M,      0M,      0M,      0M } },
            // 4  Wall_Exposed: basement walls
            { {   3.52M,   3.87M,   3.87M,   3.52M,      0M,      0M }, {   3.87M,   3.52M,      0M,      0M,      0M,      0M } },
            // 5  Wall: walls above grade
            { {   5.63M,   5.19M,   5.63M,   4.75M,      0M,      0M }, {   5.63M,   5.19M,      0M,      0M,      0M,      0M } },
            // 6  Floor_Slab: heated slab, or slab 600 mm or less below grade
            { {   1.76M,   1.76M,   1.76M,   1.76M,      0M,      0M }, {   1.76M,   1.76M,      0M,      0M,      0M,      0M } },
            // 7  Floor_Skirt: slab whose whole surface is more than 600 mm below grade
            { {      0M,      0M,      0M,      0M,      0M,      0M }, {      0M,      0M,      0M,      0M,      0M,      0M } },
            // 8  edge of a below-grade slab 600 mm or less below grade
            { {   1.76M,   1.76M,   1.76M,   1.76M,      0M,      0M }, {   1.76M,   1.76M,      0M,      0M,      0M,      0M } },
            // 9  windows and sliding glass doors, FDWR up to 17% (1 / maximum U)
            { {  0.714M,  0.833M,  0.833M,  0.833M,      0M,      0M }, {  0.833M,  0.909M,      0M,      0M,      0M,      0M } },
            // 10 windows and sliding glass doors, FDWR over 17%
            { {  0.833M,  0.909M,  0.909M,  0.909M,      0M,      0M }, {  0.909M,  0.909M,      0M,      0M,      0M,      0M } },
            // 11 skylights, FDWR up to 17%
            { {  0.357M,  0.357M,  0.357M,  0.357M,      0M,      0M }, {  0.357M,  0.357M,      0M,      0M,      0M,      0M } },
            // 12 skylights, FDWR over 17%
            { {  0.385M,  0.385M,  0.385M,  0.385M,      0M,      0M }, {  0.385M,  0.385M,      0M,      0M,      0M,      0M } },
            // 13 water heater energy factor
            { {      0M,      0M,      0M,      0M,      0M,      0M }, {      0M,      0M,      0M,      0M,      0M,      0M } },
            // 14 HRV efficiency (%)
            { {     75M,     75M,     75M,     80M,      0M,      0M }, {     75M,     80M,      0M,      0M,      0M,      0M } },
            // 15 space heating efficiency (%)
            { {    100M,    100M,    100M,    100M,      0M,      0M }, {    100M,    100M,      0M,      0M,      0M,      0M } }
        };
    }

    /// <summary>
    /// Table 3.1.1.2.A: fuel-fired space heating with an AFUE of 92% or more, RSI[row, zone,
    /// package].
    /// </summary>
    public static class Ontario_Fuel_Greater_92_RSI
    {
        public static readonly decimal[,,] RSI = new decimal[16, 2, 6]
        {
            // 0  Ceiling_Below: attic ceiling category (1 = RSI 10.56, R-60; 2 = RSI 8.81, R-50)
            { {      1M,      2M,      1M,      2M,      1M,      1M }, {      1M,      2M,      1M,      2M,      1M,      1M } },
            // 1  Heel: heel height (m)
            { {   0.43M,   0.36M,   0.43M,   0.36M,   0.43M,   0.43M }, {   0.43M,   0.36M,   0.43M,   0.36M,   0.43M,   0.43M } },
            // 2  Ceiling_Flat_Cathedral: ceiling without attic space
            { {   5.46M,   5.46M,   5.46M,   5.46M,   5.46M,   5.46M }, {   5.46M,   5.46M,   5.46M,   5.46M,   5.46M,   5.46M } },
            // 3  Floor: exposed floor
            { {   5.46M,   5.46M,   5.46M,   5.46M,   5.46M,   5.46M }, {   5.46M,   5.46M,   5.46M,   5.46M,   5.46M,   5.46M } },
            // 4  Wall_Exposed: basement walls
            { {   3.52M,   3.52M,   3.52M,   3.52M,   3.52M,   3.52M }, {   3.52M,   3.52M,   3.52M,   3.52M,   3.52M,   3.52M } },
            // 5  Wall: walls above grade
            { {   4.75M,   5.63M,   3.87M,   5.19M,   5.63M,   4.75M }, {   5.19M,   5.63M,   4.75M,   5.19M,   5.63M,   5.19M } },
            // 6  Floor_Slab: heated slab, or slab 600 mm or less below grade
            { {   1.76M,   1.76M,   1.76M,   1.76M,   1.76M,   1.76M }, {   1.76M,   1.76M,   1.76M,   1.76M,   1.76M,   1.76M } },
            // 7  Floor_Skirt: slab whose whole surface is more than 600 mm below grade
            { {      0M,      0M,      0M,      0M,      0M,      0M }, {      0M,      0M,      0M,      0M,      0M,      0M } },
            // 8  edge of a below-grade slab 600 mm or less below grade
            { {   1.76M,   1.76M,   1.76M,   1.76M,   1.76M,   1.76M }, {   1.76M,   1.76M,   1.76M,   1.76M,   1.76M,   1.76M } },
            // 9  windows and sliding glass doors, FDWR up to 17% (1 / maximum U)
            { {  0.625M,  0.625M,  0.714M,  0.714M,  0.714M,  0.714M }, {  0.714M,  0.714M,  0.833M,  0.833M,  0.833M,  0.833M } },
            // 10 windows and sliding glass doors, FDWR over 17%
            { {  0.714M,  0.714M,  0.833M,  0.833M,  0.833M,  0.833M }, {  0.833M,  0.833M,  0.909M,  0.909M,  0.909M,  0.909M } },
            // 11 skylights, FDWR up to 17%
            { {  0.357M,  0.357M,  0.357M,  0.357M,  0.357M,  0.357M }, {  0.357M,  0.357M,  0.357M,  0.357M,  0.357M,  0.357M } },
            // 12 skylights, FDWR over 17%
            { {  0.385M,  0.385M,  0.385M,  0.385M,  0.385M,  0.385M }, {  0.385M,  0.385M,  0.385M,  0.385M,  0.385M,  0.385M } },
            // 13 water heater energy factor
            { {   0.80M,   0.80M,   0.80M,   0.80M,   0.80M,   0.67M }, {   0.80M,   0.80M,   0.80M,   0.80M,   0.80M,   0.67M } },
            // 14 HRV efficiency (%)
            { {     75M,     75M,     75M,     75M,     55M,     75M }, {     75M,     75M,     75M,     75M,     55M,     75M } },
            // 15 space heating efficiency (%)
            { {     96M,     96M,     96M,     96M,     96M,     96M }, {     96M,     96M,     96M,     96M,     96M,     96M } }
        };
    }

    /// <summary>
    /// Table 3.1.1.2.B: fuel-fired space heating with an AFUE below 92%, RSI[row, zone, package].
    /// The lower heating efficiency (AFUE 85%) is made up by the envelope.
    /// </summary>
    public static class Ontario_Fuel_Smaller_92_RSI
    {
        public static readonly decimal[,,] RSI = new decimal[16, 2, 6]
        {
            // 0  Ceiling_Below: attic ceiling category (1 = RSI 10.56, R-60; 2 = RSI 8.81, R-50)
            { {      1M,      1M,      2M,      1M,      1M,      1M }, {      1M,      1M,      2M,      1M,      1M,      1M } },
            // 1  Heel: heel height (m)
            { {   0.43M,   0.43M,   0.36M,   0.43M,   0.43M,   0.43M }, {   0.43M,   0.43M,   0.36M,   0.43M,   0.43M,   0.43M } },
            // 2  Ceiling_Flat_Cathedral: ceiling without attic space
            { {   5.46M,   5.46M,   5.46M,   5.46M,   5.46M,   5.46M }, {   5.46M,   5.46M,   5.46M,   5.46M,   5.46M,   5.46M } },
            // 3  Floor: exposed floor
            { {   5.46M,   5.46M,   5.46M,   5.46M,   5.46M,   5.46M }, {   5.46M,   5.46M,   5.46M,   5.46M,   5.46M,   5.46M } },
            // 4  Wall_Exposed: basement walls
            { {   3.52M,   3.87M,   3.52M,   3.87M,   3.87M,   3.87M }, {   3.52M,   3.87M,   3.87M,   3.87M,   3.52M,   3.87M } },
            // 5  Wall: walls above grade
            { {   5.63M,   5.19M,   5.63M,   5.63M,   5.63M,   5.63M }, {   5.63M,   5.19M,   5.63M,   5.63M,   5.63M,   5.63M } },
            // 6  Floor_Slab: heated slab, or slab 600 mm or less below grade
            { {   1.76M,   1.76M,   1.76M,   1.76M,   1.76M,   1.76M }, {   1.76M,   1.76M,   1.76M,   1.76M,   1.76M,   1.76M } },
            // 7  Floor_Skirt: slab whose whole surface is more than 600 mm below grade
            { {      0M,      0M,      0M,      0M,      0M,   1.76M }, {      0M,      0M,      0M,      0M,      0M,   1.76M } },
            // 8  edge of a below-grade slab 600 mm or less below grade
            { {   1.76M,   1.76M,   1.76M,   1.76M,   1.76M,   1.76M }, {   1.76M,   1.76M,   1.76M,   1.76M,   1.76M,   1.76M } },
            // 9  windows and sliding glass doors, FDWR up to 17% (1 / maximum U)
            { {  0.714M,  0.833M,  0.833M,  0.833M,  0.833M,  0.833M }, {  0.833M,  0.909M,  0.833M,  0.833M,  0.909M,  0.833M } },
            // 10 windows and sliding glass doors, FDWR over 17%
            { {  0.833M,  0.909M,  0.909M,  0.909M,  0.909M,  0.909M }, {  0.909M,  0.909M,  0.909M,  0.909M,  0.909M,  0.909M } },
            // 11 skylights, FDWR up to 17%
            { {  0.357M,  0.357M,  0.357M,  0.357M,  0.357M,  0.357M }, {  0.357M,  0.357M,  0.357M,  0.357M,  0.357M,  0.357M } },
            // 12 skylights, FDWR over 17%
            { {  0.385M,  0.385M,  0.385M,  0.385M,  0.385M,  0.385M }, {  0.385M,  0.385M,  0.385M,  0.385M,  0.385M,  0.385M } },
            // 13 water heater energy factor
            { {   0.80M,   0.80M,   0.80M,      0M,   0.80M,      0M }, {   0.80M,   0.80M,   0.80M,   0.80M,   0.80M,      0M } },
            // 14 HRV efficiency (%)
            { {     75M,     75M,     75M,     75M,     55M,     80M }, {     75M,     75M,     75M,     55M,     55M,     80M } },
            // 15 space heating efficiency (%)
            { {     85M,     85M,     85M,     85M,     85M,     85M }, {     85M,     85M,     85M,     85M,     85M,     85M } }
        };
    }

    // Steady-state efficiency to AFUE: SSE = A * AFUE + B, so AFUE = (SSE - B) / A, with A in
    // SteatyState_AFUE_FirstConstant.X2 and B in SteatyState_AFUE_SecondConstant.X3. Both are
    // indexed [energy source code - 2, equipment type code - 1, 0 furnace / 1 boiler]:
    //  - energy source: 0 natural gas, 1 oil, 2 propane (propane burners behave as gas ones);
    //  - equipment type, gas and propane: 0 continuous pilot (natural draft), 1 spark ignition,
    //    2 spark ignition with flue vent damper, 3 induced draft fan, 4 condensing (row 5 unused);
    //  - equipment type, oil: 0 conventional burner, 1 flue vent damper, 2 flame retention head,
    //    3 mid-efficiency (no dilution air), 4 condensing, 5 direct vent non-condensing. Oil
    //    combination heaters read rows 1, 2, 3 and 5 (the callers shift their codes).
    // The losses a steady-state test does not see are off-cycle losses up the flue, which scale
    // with the output (the factor A = 1 / (1 - loss share)), and the standing pilot, a fixed
    // number of points (B). A natural draft gas furnace of 78% steady state gives an AFUE of about
    // 60%, spark ignition 63% and with a vent damper 66%, an induced draft furnace of 82% gives
    // 80%; oil furnaces of 75% give 60% (conventional) and 65% (damper), a flame retention head
    // of 82% gives 74%, mid-efficiency 86% gives 84% and direct vent 82% gives 80.4%.
    // Boilers hold more water and lose a little more off cycle. Condensing equipment has A = 0:
    // its AFUE and steady-state efficiency agree, so the stored value is kept.

    /// <summary>
    /// Factor A of SSE = A * AFUE + B, [energy source - 2, equipment type - 1, furnace 0 / boiler 1].
    /// </summary>
    public static class SteatyState_AFUE_FirstConstant
    {
        public static readonly decimal[,,] X2 = new decimal[3, 6, 2]
        {
            // natural gas: furnace, boiler
            { { 1.25M, 1.28M }, { 1.24M, 1.27M }, { 1.18M, 1.20M }, { 1.025M, 1.04M }, { 0M, 0M }, { 0M, 0M } },
            // oil
            { { 1.25M, 1.27M }, { 1.15M, 1.17M }, { 1.11M, 1.12M }, { 1.025M, 1.04M }, { 0M, 0M }, { 1.02M, 1.03M } },
            // propane
            { { 1.25M, 1.28M }, { 1.24M, 1.27M }, { 1.18M, 1.20M }, { 1.025M, 1.04M }, { 0M, 0M }, { 0M, 0M } }
        };
    }

    /// <summary>
    /// Offset B of SSE = A * AFUE + B, in efficiency points, same indices as X2. Only equipment
    /// with a standing pilot has one.
    /// </summary>
    public static class SteatyState_AFUE_SecondConstant
    {
        public static readonly decimal[,,] X3 = new decimal[3, 6, 2]
        {
            // natural gas: furnace, boiler
            { { 3.1M, 3.2M }, { 0M, 0M }, { 0M, 0M }, { 0M, 0M }, { 0M, 0M }, { 0M, 0M } },
            // oil
            { { 0M, 0M }, { 0M, 0M }, { 0M, 0M }, { 0M, 0M }, { 0M, 0M }, { 0M, 0M } },
            // propane
            { { 3.1M, 3.2M }, { 0M, 0M }, { 0M, 0M }, { 0M, 0M }, { 0M, 0M }, { 0M, 0M } }
        };
    }
}
