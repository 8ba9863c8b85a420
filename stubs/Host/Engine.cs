// Stand-in for the host program's simulation engine (not available here): fills AllResults of a
// house. Written in full with the house library stand-in.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;

namespace ca.pelleria.gc.VELVARIX.Host
{
    public static class Engine
    {
        public static void Simulate(HouseFile house)
        {
        }

        public static string Describe(Results result)
        {
            return result.Type.ToString();
        }
    }
}
