namespace ca.pelleria.gc.VELVARIX.ONrh.Constants
{
    /// <summary>
    /// Climate zones by heating degree days. The Ontario reference house uses only the first two:
    /// zone4 is Ontario zone 1 (less than 5000 HDD) and zone5 is Ontario zone 2 (5000 HDD or
    /// more), so their numeric values 0 and 1 are the zone index of the ConstantsOntario tables.
    /// maxSize is the count of zones and serves as the "no zone found yet" value.
    /// </summary>
    public enum Zones
    {
        zone4,
        zone5,
        zone6,
        zone7a,
        zone7b,
        zone8,
        maxSize
    }
}
