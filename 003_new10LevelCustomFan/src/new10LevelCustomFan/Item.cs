/*
 * Holds one fan curve point as a temperature and a duty value, both plain ints with no range
 * checks.
 */
using WPF.ObneTia.Controls;

namespace new10LevelCustomFan
{
    public class Item
    {
        private int temp0;
        private int duty0;

        public int temp
        {
            get { return temp0; }
            set { temp0 = value; }
        }
        public int duty
        {
            get { return duty0; }
            set { duty0 = value; }
        }
        public Item(int temp, int duty)
        {
            temp0 = temp;
            duty0 = duty;
        }

    }
}
