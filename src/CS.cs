/*
 * Data holder extending Unit with an enable flag and unit text.
 */
namespace KC804Calibrate
{
    public class CS : Unit
    {
        public bool Enable;
        public string unit;

        public CS()
        {
          
        }
    }
}
