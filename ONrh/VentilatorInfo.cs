namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Rows of the ConstantsOntario compliance-package tables that hold ventilator values.
    /// HRV_IN is the row of the minimum HRV efficiency (%), read into Efficiency1 of every HRV of
    /// the Ontario reference house.
    /// </summary>
    public enum VentilatorInfo
    {
        HRV_IN = 14
    }
}
