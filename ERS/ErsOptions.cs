/*
 * Defines the root "Options" XML document as a set of named sections, each held in a public field
 * that XmlSerializer reads and writes under the element name given in its attribute. Every section
 * is created on construction, so a new instance is complete before any file is loaded.
 */
#region

using System;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.ERS.Options;
using ca.pelleria.gc.VELVARIX.ProgramSDK;

#endregion

namespace ca.pelleria.gc.VELVARIX.ERS
{
    [Serializable]
    [XmlRoot("Options")]
    public class ErsOptions : BaseOptions
    {
        [XmlElement("Main")]
        public Main Main = new Main();
        [XmlElement("HouseholdOperatingConditions")]
        public Options.HouseholdOperatingConditions HouseholdOperatingConditions = new Options.HouseholdOperatingConditions();
        [XmlElement("ReducedOperatingConditions")]
        public Options.ReducedOperatingConditions ReducedOperatingConditions = new Options.ReducedOperatingConditions();
        [XmlElement("AtypicalElectricalLoads")]
        public Options.AtypicalElectricalLoads AtypicalElectricalLoads = new Options.AtypicalElectricalLoads();
        [XmlElement("WaterConservation")]
        public Options.WaterConservation WaterConservation = new Options.WaterConservation();
        [XmlElement("ReferenceHouse")]
        public Options.ReferenceHouse ReferenceHouse = new Options.ReferenceHouse();
        [XmlElement("RURComments")]
        public Options.RURComments RURComments = new Options.RURComments();
        /// <summary>
        /// The XML element is named ResiliencyMeasures, not GreenerHomes; changing that name would
        /// stop existing files from filling this section.
        /// </summary>
        [XmlElement("ResiliencyMeasures")]
        public Options.GreenerHomes GreenerHomes = new Options.GreenerHomes();
    }
}
