using System;

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
    /// <summary>
    /// The atypical electrical loads tab. The common space, elevator, fitness room, snowmelt and
    /// unheated garage boxes are only shown for multi-unit buildings.
    /// </summary>
    [Serializable]
    public class AtypicalElectricalLoads
    {
        public bool DeIcingCables { get; set; }
        public bool EvChargingStation { get; set; }
        public bool HeatedGarage { get; set; }
        public bool HotTub { get; set; }
        public bool ExteriorLighting { get; set; }
        public bool OutdoorGasAppliances { get; set; }
        public bool Pool { get; set; }
        public bool MixedUse { get; set; }

        /// <summary>
        /// Room (window or portable) air conditioners; the two counts below apply only when set.
        /// </summary>
        public bool PortableAirConditioning { get; set; }

        /// <summary>
        /// Number of room air conditioner units, and how many of them are ENERGY STAR; the
        /// options screen keeps the second no greater than the first.
        /// </summary>
        public int TotalUnits { get; set; }
        public int EnergyStarUnits { get; set; }

        public bool CommonSpace { get; set; }
        public bool Elevator { get; set; }
        public bool FitnessRoom { get; set; }
        public bool SnowmeltSystem { get; set; }
        public bool UnheatedGarage { get; set; }
    }
}
