using System;

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
    /// <summary>
    /// The water conservation tab: low-flush toilets observed in the house and recommended as an
    /// upgrade.
    /// </summary>
    [Serializable]
    public class WaterConservation
    {
        public int LowFlushToilets { get; set; }
        public int LowFlushToiletsUpgrade { get; set; }
    }
}
