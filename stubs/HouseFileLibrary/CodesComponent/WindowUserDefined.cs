// Stand-in for the host program's house model library (not available here): a user-defined window code.
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent
{
    /// <summary>
    /// A window code defined by its overall thermal performance: the whole-window RSI, the solar
    /// heat gain coefficient and the frame height, with the glazing description codes.
    /// </summary>
    public class WindowUserDefined : UserDefinedLayer
    {
        /// <summary>Whole-window thermal resistance, RSI (m²·K/W).</summary>
        public ThermalResistance OverallThermalResistance { get; set; } = new ThermalResistance();

        /// <summary>Frame height (width of the frame band) in mm.</summary>
        public decimal FrameHeight { get; set; }

        /// <summary>Solar heat gain coefficient, 0 to 1.</summary>
        public decimal Shgc { get; set; }

        public ResourceList GlazingType { get; set; } = new ResourceList();

        public ResourceList WindowStyle { get; set; } = new ResourceList();

        public ResourceList FillGas { get; set; } = new ResourceList();

        public ResourceList LowECoating { get; set; } = new ResourceList();

        public WindowUserDefined()
        {
        }

        /// <summary>
        /// A window code of the given rank. thermalValue is the whole-window RSI, or its U-value
        /// (W/m²·K) when isUValue is true; frameHeight is in mm.
        /// </summary>
        public WindowUserDefined(int rank, decimal thermalValue, decimal frameHeight, decimal shgc, bool isUValue)
        {
            Rank = rank;
            OverallThermalResistance.Value = isUValue ? (thermalValue == 0 ? 0 : 1 / thermalValue) : thermalValue;
            FrameHeight = frameHeight;
            Shgc = shgc;
        }
    }

    /// <summary>A thermal resistance, RSI (m²·K/W).</summary>
    public class ThermalResistance
    {
        public decimal Value { get; set; }
    }
}
