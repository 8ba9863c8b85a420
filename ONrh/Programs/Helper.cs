namespace ca.pelleria.gc.VELVARIX.ONrh.Programs
{
    /// <summary>
    /// State the options screen and the results screen share about the lighting choice of the
    /// reduced operating conditions. The results screen sets ResultsShown once it has shown a
    /// result; the options screen then reads the stored lighting code against the ENERGY STAR list
    /// once and clears ResultsShown. Source names the list the last lighting choice was made from:
    /// "ES" for the ENERGY STAR list, "NES" for the standard list, null before any choice in this
    /// session.
    /// </summary>
    public static class Helper
    {
        public static bool ResultsShown { get; set; }
        public static string Source { get; set; }
    }
}
