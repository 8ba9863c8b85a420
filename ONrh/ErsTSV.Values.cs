namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// The main (type 1) heating system as the export describes it, filled by
    /// GetType1HeatingSystem. The efficiencies are in percent; HEATAFUE stays 0 for a system
    /// rated at steady state.
    /// </summary>
    public class Type1HeatingSystemValues
    {
        public string FurnaceType = "";
        public string Type1Fuel = "";
        public decimal FurSSEff;
        public decimal HEATAFUE;

        /// <summary>"EPACSA" for an EPA or CSA certified appliance, empty otherwise.</summary>
        public string EPACSA = "";
    }

    /// <summary>
    /// The air conditioner and heat pump (type 2 system) as the export describes them, filled by
    /// GetType2SysValues. Texts are "N/A" and figures 0 for an equipment the house does not have.
    /// </summary>
    public class Type2SystemValues
    {
        public string AirConditionerType = "N/A";
        public string AirConditionerEstar = "N/A";
        public decimal AirConditionerCop;
        public string HPsourceStr = "N/A";
        public string HPEquipType = "N/A";
        public decimal COP;

        // The seasonal ratings of an air source heat pump; only the one matching its rating unit
        // is nonzero.
        public decimal ASHPHSPF;
        public decimal ASHPHSPF2;
        public decimal ASHPSEER;
        public decimal ASHPSEER2;
    }

    /// <summary>
    /// One supplementary heater as the export describes it, filled by GetSupplementarySysValues;
    /// the defaults stand for no heater.
    /// </summary>
    public class SupplementarySystemValues
    {
        public string SuppHtgType = "N/A";
        public string SuppHtgFuel = "N/A";

        /// <summary>"EPACSA" for a certified wood burning heater, empty otherwise.</summary>
        public string EPACSASuppHtg = "";
    }

    /// <summary>
    /// The windows of one window code, totalled by GetMostUsedWindowCode: their count and their
    /// area (mm², as Window.Measurements gives it).
    /// </summary>
    public class WindowObject
    {
        public string Type;
        public decimal TotalArea;
        public int Count;
    }
}
