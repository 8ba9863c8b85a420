// Stand-in for the host program's house model library (not available here): the house's accessors
// for its heating and cooling, ventilation, base loads, air infiltration and temperature components.
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.TemperaturesComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    /// <summary>
    /// Each accessor returns the house's component of that kind from Components (null when the
    /// house has none); the component itself is saved once, in Components.
    /// </summary>
    public partial class House
    {
        public HeatingCooling HeatingCooling
        {
            get { return Components.OfType<HeatingCooling>().FirstOrDefault(); }
        }

        public Ventilation Ventilation
        {
            get { return Components.OfType<Ventilation>().FirstOrDefault(); }
        }

        public BaseLoads BaseLoads
        {
            get { return Components.OfType<BaseLoads>().FirstOrDefault(); }
        }

        public NaturalAirInfiltration NaturalAirInfiltration
        {
            get { return Components.OfType<NaturalAirInfiltration>().FirstOrDefault(); }
        }

        public Temperatures Temperatures
        {
            get { return Components.OfType<Temperatures>().FirstOrDefault(); }
        }
    }
}
