namespace ca.pelleria.gc.VELVARIX.ERS2020NBC.Constants
{
    /// <summary>
    /// Climate zones of the 2020 National Building Code of Canada, section 9.36. The value is the
    /// column in the zone tables; maxSize is the number of zones and stands for "not determined".
    /// </summary>
    public enum Zones
    {
        zone4,
        zone5,
        zone6,
        zone7a,
        zone7b,
        zone8,
        maxSize
    }

    /// <summary>
    /// Prescriptive effective thermal resistances (RSI, m²·K/W) of NBC 2020 section 9.36 for houses
    /// without a heat recovery ventilator, indexed [row, (int)zone].
    /// </summary>
    public static class noHRV_RSI
    {
        /// <summary>
        /// Rows 0 to 3 are the above-ground opaque assemblies (9.36.2.6), rows 4 to 8 the
        /// assemblies below grade or in contact with the ground (9.36.2.8), row 9 the floor headers
        /// (rim joists), held to the wall value. Rows 10 and 11 are fenestration (9.36.2.7), given
        /// as the inverse of the maximum overall U-value: windows and doors, then skylights.
        /// Unheated floors below the frost line need no insulation, shown as 0.
        /// </summary>
        public static readonly decimal[,] RSI = new decimal[,]
        {
            //  zone 4,      zone 5,      zone 6,      zone 7A,     zone 7B,     zone 8
            { 6.91M,       8.67M,       8.67M,       10.43M,      10.43M,      10.43M },       // 0: ceilings below attics
            { 4.67M,       4.67M,       4.67M,       5.02M,       5.02M,       5.02M },        // 1: cathedral ceilings and flat roofs
            { 2.78M,       3.08M,       3.08M,       3.08M,       3.85M,       3.85M },        // 2: walls
            { 4.67M,       4.67M,       4.67M,       5.02M,       5.02M,       5.02M },        // 3: floors over unheated spaces
            { 1.99M,       2.98M,       2.98M,       3.46M,       3.46M,       3.97M },        // 4: foundation walls
            { 0M,          0M,          0M,          0M,          0M,          0M },           // 5: unheated floors below the frost line
            { 1.96M,       1.96M,       1.96M,       1.96M,       1.96M,       1.96M },        // 6: unheated floors above the frost line
            { 2.32M,       2.32M,       2.32M,       2.84M,       2.84M,       3.72M },        // 7: heated and radiant floors
            { 1.96M,       1.96M,       1.96M,       1.96M,       2.84M,       3.72M },        // 8: slabs on grade with an integral footing
            { 2.78M,       3.08M,       3.08M,       3.08M,       3.85M,       3.85M },        // 9: floor headers
            { 1M / 1.80M,  1M / 1.80M,  1M / 1.60M,  1M / 1.60M,  1M / 1.40M,  1M / 1.40M },   // 10: windows and doors
            { 1M / 2.90M,  1M / 2.90M,  1M / 2.70M,  1M / 2.70M,  1M / 2.40M,  1M / 2.40M }    // 11: skylights
        };
    }
}
