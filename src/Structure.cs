/*
 * Data holders for the program. Unit carries the fields shared by every test item: true value,
 * tolerances, pin pair, limits, offset, range text and memo. RI, RS, Route and R_Route each add an
 * Enable flag and a unit string, and RX adds six float coefficients on top of those.
 * struct_NetConfig groups the instrument's network settings.
 */
namespace KC804Calibrate
{
    // AC1和AC2功能
    public class RI : Unit
    {
        public bool Enable;
        public string unit;
    }

    //AC3、AC4和CAL功能
    public class RS : Unit
    {
        public bool Enable;
        public string unit;

    }

    //AC5和U1功能
    public class RX : Unit
    {
        public bool Enable;
        /// <summary>
        /// Each of these six coefficients starts at -1 until other code assigns it.
        /// </summary>
        public float CR = -1;
        public float CI = -1;
        public float MR = -1;
        public float MI = -1;
        public float RR = -1;
        public float RI = -1;
        public string unit;
    }

    public class Route : Unit
    {
        public bool Enable;
        public string unit;
    }

    public class R_Route : Unit
    {
        public bool Enable;
        public string unit;
    }

    public class Unit
    {
        public double true_value;
        public double config_str;
        public double toler_high;
        public double toler_low;
        public string item;
        public int standard;
        public int Pin1;
        public int Pin2;
        public float Low;
        public float High;
        public float offset;
        public string Range;
        public float hwBin;
        public string Memo;
    }

    /// <summary>
    /// 仪器网络参数，打包为19字节：DHCP, IP[4], MASK[4], GATE[4], MAC[6]
    /// </summary>
    public struct struct_NetConfig
    {
        public byte DHCP;
        /// <summary>
        /// Like the other arrays here, this stays null until KCRC.Initialbuf allocates it.
        /// </summary>
        public byte[] IP;
        public byte[] MASK;
        public byte[] GATE;
        public byte[] MAC;
    }
}
