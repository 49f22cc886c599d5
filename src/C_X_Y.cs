/*
 * Adds an enable flag and a unit string to Unit.
 */
namespace KC804Calibrate
{
    public class C_X_Y : Unit
    {
        public bool Enable;
        public string unit;

        public C_X_Y()
        {
        }
    }
}
