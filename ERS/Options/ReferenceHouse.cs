using System;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.ERS.Options
{
    /// <summary>
    /// The reference house tab. The options screen replaces the whole section with a new one
    /// when the user turns the tab off, so these defaults are the reference house's normal rules.
    /// </summary>
    [Serializable]
    public class ReferenceHouse
    {
        private const decimal SquareMetresPerSquareFoot = 0.09290304M;

        public bool IncludeGeneration { get; set; }

        /// <summary>
        /// The two heat pump choices are radio buttons, so one of them is normally set; when
        /// both are, HPLoadToType1 wins.
        /// </summary>
        public bool HPLoadToType1 { get; set; } = true;
        public bool HPStandPerfLevel { get; set; }

        public bool NeutraliseFenestration { get; set; }

        /// <summary>
        /// Heating degree days (°C-day, 18 °C base) that replace the weather file's; 0 means none.
        /// </summary>
        public int userHDD { get; set; }

        /// <summary>
        /// Party wall areas in m², above and below grade.
        /// </summary>
        public decimal areaAgPw { get; set; }
        public decimal areaBgPw { get; set; }

        /// <summary>
        /// The party wall areas in ft² for imperial display.
        /// </summary>
        [XmlIgnore]
        public decimal areaAgPwInFt2
        {
            get { return areaAgPw / SquareMetresPerSquareFoot; }
            set { areaAgPw = value * SquareMetresPerSquareFoot; }
        }

        [XmlIgnore]
        public decimal areaBgPwInFt2
        {
            get { return areaBgPw / SquareMetresPerSquareFoot; }
            set { areaBgPw = value * SquareMetresPerSquareFoot; }
        }
    }
}
