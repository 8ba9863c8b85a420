using System;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.ONrh;

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
    /// <summary>
    /// The main tab: which optional sections apply, the vermiculite answer, the evaluation cost
    /// and the remote community. The options screen binds to these properties by name.
    /// </summary>
    [Serializable]
    public class Main
    {
        public bool ApplyHouseholdOperatingConditions { get; set; }
        public bool ApplyReducedOperatingConditions { get; set; }
        public bool AtypicalElectricalLoads { get; set; }
        public bool WaterConservation { get; set; }
        public bool ReferenceHouse { get; set; }
        public bool GreenerHomesTab { get; set; }

        /// <summary>
        /// Code 0 means no selection yet. OnProgram.OptionsToXml sets it to null while it
        /// serializes, so a code of 0 is not written, and a file without it loads this default.
        /// </summary>
        public VermiculiteCode Vermiculite { get; set; } = new VermiculiteCode();

        /// <summary>
        /// Evaluation cost in dollars.
        /// </summary>
        public decimal EvaluationCost { get; set; }

        /// <summary>
        /// The evaluation cost as the text box shows it. Text that does not parse stores 0.
        /// </summary>
        [XmlIgnore]
        public string EvaluationCostString
        {
            get { return EvaluationCost.ToString(); }
            set
            {
                decimal cost;
                decimal.TryParse(value, out cost);
                EvaluationCost = cost;
            }
        }

        public bool RemoteCommunities { get; set; }

        /// <summary>
        /// Null until a community is chosen; "N/A" when the list offers no real choice. The
        /// options screen clears it when the remote communities box is unchecked.
        /// </summary>
        public string Community { get; set; }
    }
}
