using System;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
    /// <summary>
    /// The greener homes tab: resiliency measures already present in the house.
    /// </summary>
    [Serializable]
    public class GreenerHomes
    {
        public bool BasementSlabInsulated { get; set; }
        public bool MoistureProofCrawlSpace { get; set; }
        public bool Waterproofing { get; set; }
        public bool RoofingMembrane { get; set; }
        public bool MinR10ContinuousExposedFloors { get; set; }
        public bool BackwaterValve { get; set; }
        public bool SumpPump { get; set; }
        public bool SmartThermostats { get; set; }
        public bool ElecPanelUpgraded { get; set; }

        /// <summary>
        /// Number of electric vehicle chargers.
        /// </summary>
        public int EVCharger { get; set; }

        /// <summary>
        /// The charger count as the text box shows it. Text that does not parse stores 0.
        /// </summary>
        [XmlIgnore]
        public string EVChargerString
        {
            get { return EVCharger.ToString(); }
            set
            {
                int chargers;
                int.TryParse(value, out chargers);
                EVCharger = chargers;
            }
        }
    }
}
