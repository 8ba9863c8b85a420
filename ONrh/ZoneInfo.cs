/*
 * Maps an HDD value to a Zones value in bands of 1000, from zone4 for 2000–2999 up to zone8 for
 * 7000 and above.
 */
using ca.pelleria.gc.VELVARIX.ONrh.Constants;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    class ZoneInfo
    {
        public static void getZoneInfo(int HDD, out Zones Zone)
        {
            // Values below 2000, including negative ones, fail every check and keep this zone4
            // default; e.g. 3500 gives zone5.
            Zone = Zones.zone4;
            if (HDD >= 2000 && HDD <= 2999)
            {
                Zone = Zones.zone4;
                return;
            }
            if (HDD >= 3000 && HDD <= 3999)
            {
                Zone = Zones.zone5;
                return;
            }
            if (HDD >= 4000 && HDD <= 4999)
            {
                Zone = Zones.zone6;
                return;
            }
            if (HDD >= 5000 && HDD <= 5999)
            {
                Zone = Zones.zone7a;
                return;
            }
            if (HDD >= 6000 && HDD <= 6999)
            {
                Zone = Zones.zone7b;
                return;
            }
            if (HDD >= 7000)
            {
                Zone = Zones.zone8;
                return;
            }
        }
    }
}
