using System;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.ERS.Options;

namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{
    /// <summary>
    /// Program Options 
    /// Note that like everything in C#------ the order the tabs appear is in order
    /// that they were compiled --- thus in order to get the order in your
    /// Program Options dialog that you wish -- you need to include them in 
    /// that same order below.
    /// Since each tab 'has' an ordinal - you can use an ordered key value
    /// collection such as ProgramOperationItems to maintain your order or
    /// you can be explicit in the below order
    /// </summary>
    [Serializable]
    [XmlRoot("Options")]
    public class ErsOptions : BaseOptions
    {
        /// <summary>
        /// Each field is created up front, so a saved file that lacks an element still leaves that
        /// tab with default settings. Keep the fields in the order the tabs should appear in the
        /// dialog.
        /// </summary>
        [XmlElement("Main")]
        public Main Main = new Main();

        [XmlElement("HouseholdOperatingConditions")]
        public HouseholdOperatingConditions HouseholdOperatingConditions = new HouseholdOperatingConditions();

        [XmlElement("ReducedOperatingConditions")]
        public ReducedOperatingConditions ReducedOperatingConditions = new ReducedOperatingConditions();

        [XmlElement("AtypicalElectricalLoads")]
        public AtypicalElectricalLoads AtypicalElectricalLoads = new AtypicalElectricalLoads();


        [XmlElement("WaterConservation")]
        public WaterConservation WaterConservation = new WaterConservation();


        [XmlElement("ReferenceHouse")]
        public ReferenceHouse ReferenceHouse = new ReferenceHouse();


        [XmlElement("RURComments")]
        public RURComments RURComments = new RURComments();

        /// <summary>
        /// The element name stays "ResiliencyMeasures" even though the field is GreenerHomes. Saved
        /// files are matched on the element name, so renaming either one breaks reading existing
        /// options.
        /// </summary>
        [XmlElement("ResiliencyMeasures")]
        public GreenerHomes GreenerHomes = new GreenerHomes();
    }
}
