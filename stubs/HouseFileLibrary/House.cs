// Stand-in for the host program's house model library (not available here): the house itself,
// its code and labels, and its top-level components.
using System.Collections.Generic;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public partial class House
    {
        /// <summary>Which variant of the house this is ("UserHouse", "SOC", "HOC", "Reference", ...).</summary>
        public string Code { get; set; }

        public Labels Labels { get; set; } = new Labels();

        public List<BaseComponent> Components { get; set; } = new List<BaseComponent>();
    }

    public class Labels
    {
        public string English { get; set; } = string.Empty;
        public string French { get; set; } = string.Empty;
    }
}
