using IniFileCommon;
using System.Windows.Forms;

namespace KC804Calibrate
{
    /// <summary>
    /// The four CGnd classes share one shape, so a field added to one likely belongs in all four.
    /// </summary>
    public class CGnd_X_X : Unit
    {
        /// <summary>
        /// Defaults to false, so an entry reads as off until set.
        /// </summary>
        public bool Enable;
        public string unit;
    }
    public class CGnd_X_Y : Unit
    {
        public bool Enable;
        public string unit;
    }
    public class CGnd_Y_X : Unit
    {
        public bool Enable;
        public string unit;
    }
    public class CGnd_Y_Y : Unit
    {
        public bool Enable;
        public string unit;
    }
}
