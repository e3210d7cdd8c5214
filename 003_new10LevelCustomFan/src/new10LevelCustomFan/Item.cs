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
        /// <summary>
        /// s1 is the temperature and v1 is the duty.
        /// </summary>
        public Item(int s1, int v1)
        {
            temp0 = s1;
            duty0 = v1;
        }

    }
}
