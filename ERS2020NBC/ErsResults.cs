using System;

namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{
    /// <summary>
    /// Everything the program computes for one run, saved in the house file as the results
    /// document: the export record (Tsv), the rating details (Ers) and the reference house
    /// fenestration figures (RefHse).
    /// </summary>
    [Serializable]
    public class ErsResults
    {
        public TsvFields Tsv = new TsvFields();
        public ErsFields Ers = new ErsFields();

        /// <summary>
        /// Replaced by the reference house builders; null when building the last reference house
        /// failed, which the results screen checks for.
        /// </summary>
        public RefHseRes RefHse = new RefHseRes();
    }

    /// <summary>
    /// Fenestration figures of the reference house build: the house's fenestration and door to
    /// wall ratio, and the reference house's ratio with and without doors.
    /// </summary>
    [Serializable]
    public class RefHseRes
    {
        public DecimalField theHouseFDWR = new DecimalField();
        public DecimalField theRefHseFDWR = new DecimalField();
        public DecimalField theRefHseFWR = new DecimalField();
    }
}
