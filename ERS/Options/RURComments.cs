/*
 * Holds one free-text string per house component plus a general catch-all, and each property is
 * initialised to string.Empty so a new instance has no null text. The class is marked
 * Serializable, so the property backing fields are part of its serialized form.
 */
using System;

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
    /// <summary>
    /// The comments tab: the advisor's free-text recommendations, one per part of the house.
    /// </summary>
    [Serializable]
    public class RURComments
    {
        /// <summary>
        /// The string.Empty defaults apply only at construction, because the setters accept any
        /// value, including null.
        /// </summary>
        public string AirSeal { get; set; } = string.Empty;
        public string MainWalls { get; set; } = string.Empty;
        public string Ceilings { get; set; } = string.Empty;
        public string CeilingsCathedral { get; set; } = string.Empty;
        public string ExposedFloors { get; set; } = string.Empty;
        public string Foundation { get; set; } = string.Empty;
        public string Windows { get; set; } = string.Empty;
        public string Doors { get; set; } = string.Empty;
        public string VentilationSystem { get; set; } = string.Empty;
        public string HotWaterSystem { get; set; } = string.Empty;
        public string HeatingSystem { get; set; } = string.Empty;
        public string CoolingSystem { get; set; } = string.Empty;
        public string Renewables { get; set; } = string.Empty;
        public string WaterConservation { get; set; } = string.Empty;
        public string AdditionalComments { get; set; } = string.Empty;
    }
}
