// Stand-in for the host program's house model library (not available here): the make and ratings of a piece of equipment.

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components
{
    /// <summary>Make, model and certifications of a heating, cooling or hot water appliance.</summary>
    public class EquipmentInformation
    {
        public string Manufacturer { get; set; } = string.Empty;

        public string Model { get; set; } = string.Empty;

        public bool EnergyStar { get; set; }

        /// <summary>Certified to the EPA or CSA emission standard (wood burning equipment).</summary>
        public bool EpaCsa { get; set; }

        /// <summary>Ground or water source heat pump certified to CAN/CSA-C448.</summary>
        public bool CanCsaC448 { get; set; }

        /// <summary>AHRI certificate number.</summary>
        public int AHRI { get; set; }

        /// <summary>Electronic thermostats controlling electric baseboards.</summary>
        public int NumberOfElectronicThermostats { get; set; }
    }
}
