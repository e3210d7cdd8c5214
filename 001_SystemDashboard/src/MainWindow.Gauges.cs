using Newtonsoft.Json;
using System;
using System.Management;
using System.Windows;
using System.Windows.Threading;

namespace SystemDashboard
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Maps a load percentage in 0..100 to the matching entry of a fixed table and writes it
        /// into tagCpuLoad. The table runs from -130 at 0 through 0 at 50 up to 132 at 100, rising
        /// with every step.
        /// </summary>
        private void setCpuPoint(int index)
        {
            // An index outside 0..100 matches no case, so value stays 0, the same result as index
            // 50.
            int value = 0;
            switch (index)
            {
                case 0: value = -130; break;
                case 1: value = -128; break;
                case 2: value = -126; break;
                case 3: value = -124; break;
                case 4: value = -121; break;
                case 5: value = -120; break;
                case 6: value = -117; break;
                case 7: value = -114; break;
                case 8: value = -112; break;
                case 9: value = -109; break;
                case 10: value = -106; break;
                case 11: value = -104; break;
                case 12: value = -102; break;
                case 13: value = -99; break;
                case 14: value = -97; break;
                case 15: value = -95; break;
                case 16: value = -93; break;
                case 17: value = -90; break;
                case 18: value = -86; break;
                case 19: value = -84; break;
                case 20: value = -81; break;
                case 21: value = -78; break;
                case 22: value = -75; break;
                case 23: value = -73; break;
                case 24: value = -70; break;
                case 25: value = -68; break;
                case 26: value = -65; break;
                case 27: value = -62; break;
                case 28: value = -58; break;
                case 29: value = -56; break;
                case 30: value = -54; break;
                case 31: value = -51; break;
                case 32: value = -48; break;
                case 33: value = -45; break;
                case 34: value = -42; break;
                case 35: value = -40; break;
                case 36: value = -36; break;
                case 37: value = -33; break;
                case 38: value = -31; break;
                case 39: value = -30; break;
                case 40: value = -28; break;
                case 41: value = -24; break;
                case 42: value = -21; break;
                case 43: value = -18; break;
                case 44: value = -15; break;
                case 45: value = -13; break;
                case 46: value = -10; break;
                case 47: value = -8; break;
                case 48: value = -5; break;
                case 49: value = -3; break;
                case 50: value = 0; break;
                case 51: value = 4; break;
                case 52: value = 7; break;
                case 53: value = 10; break;
                case 54: value = 13; break;
                case 55: value = 15; break;
                case 56: value = 18; break;
                case 57: value = 21; break;
                case 58: value = 24; break;
                case 59: value = 26; break;
                case 60: value = 27; break;
                case 61: value = 30; break;
                case 62: value = 34; break;
                case 63: value = 36; break;
                case 64: value = 39; break;
                case 65: value = 42; break;
                case 66: value = 45; break;
                case 67: value = 48; break;
                case 68: value = 50; break;
                case 69: value = 52; break;
                case 70: value = 54; break;
                case 71: value = 57; break;
                case 72: value = 60; break;
                case 73: value = 64; break;
                case 74: value = 66; break;
                case 75: value = 69; break;
                case 76: value = 73; break;
                case 77: value = 76; break;
                case 78: value = 79; break;
                case 79: value = 81; break;
                case 80: value = 84; break;
                case 81: value = 87; break;
                case 82: value = 89; break;
                case 83: value = 91; break;
                case 84: value = 93; break;
                case 85: value = 95; break;
                case 86: value = 98; break;
                case 87: value = 101; break;
                case 88: value = 104; break;
                case 89: value = 107; break;
                case 90: value = 109; break;
                case 91: value = 111; break;
                case 92: value = 115; break;
                case 93: value = 117; break;
                case 94: value = 120; break;
                case 95: value = 122; break;
                case 96: value = 126; break;
                case 97: value = 128; break;
                case 98: value = 129; break;
                case 99: value = 130; break;
                case 100: value = 132; break;
            }
            // Zero and positive values print as they are. Negative values are written as "-"
            // followed by their magnitude, so -130 shows as "-130".
            if (value > -1)
                tagCpuLoad.Text = value.ToString();
            else tagCpuLoad.Text = "-" + (-value).ToString();
        }


        /// <summary>
        /// Each tick turns available and total physical memory into a whole-number used percentage,
        /// then updates the text, the memory gauge and the shared data for the widget.
        /// </summary>
        private void memoryTimer_Tick(object sender, EventArgs e)
        {
            long physicalAvailableMemoryInMiB = PerformanceInfo.GetPhysicalAvailableMemoryInMiB();
            long totalMemoryInMiB = PerformanceInfo.GetTotalMemoryInMiB();
            // The division is done in decimal so the ratio keeps its fraction. For example, 4096
            // MiB free out of 16384 MiB gives 25 percent free and 75 percent used. If the total
            // came back as 0, this line would throw DivideByZeroException.
            var percentFree = ((decimal)physicalAvailableMemoryInMiB / totalMemoryInMiB) * 100;
            var percentFull = 100 - percentFree;
            // The cast drops the fraction instead of rounding, so 74.9 percent becomes 74. The
            // same value feeds the label, the gauge and the widget, so all three stay in
            // agreement.
            int step = (int)percentFull;
            txtMemoryloading.Text = step.ToString() + "%";
            set_MemoryPoint(step);
            GPULOADDATA.MEMORYLOAD = step.ToString() + "%";
        }

        /// <summary>
        /// Lights the first n of the ten memory segments, using one segment per started block of
        /// ten. For example, 1..10 light one segment, 11..20 light two, and 91..100 light all ten.
        /// </summary>
        private void set_MemoryPoint(int step)
        {
            int tens = step / 10;
            int ones = step % 10;
            // Exact multiples of ten are moved down one block, so 10 lights one segment rather
            // than two, and 100 lands in case 9. A step of 0 becomes -1, which matches no case
            // here, so the segments keep their previous state.
            if (ones == 0)
            { tens = tens - 1; }
            switch (tens)
            {
                case 0:
                    {
                        M1.Visibility = Visibility.Visible;
                        M2.Visibility = Visibility.Hidden;
                        M3.Visibility = Visibility.Hidden;
                        M4.Visibility = Visibility.Hidden;
                        M5.Visibility = Visibility.Hidden;
                        M6.Visibility = Visibility.Hidden;
                        M7.Visibility = Visibility.Hidden;
                        M8.Visibility = Visibility.Hidden;
                        M9.Visibility = Visibility.Hidden;
                        M10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 1:
                    {
                        M1.Visibility = Visibility.Visible;
                        M2.Visibility = Visibility.Visible;
                        M3.Visibility = Visibility.Hidden;
                        M4.Visibility = Visibility.Hidden;
                        M5.Visibility = Visibility.Hidden;
                        M6.Visibility = Visibility.Hidden;
                        M7.Visibility = Visibility.Hidden;
                        M8.Visibility = Visibility.Hidden;
                        M9.Visibility = Visibility.Hidden;
                        M10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 2:
                    {
                        M1.Visibility = Visibility.Visible;
                        M2.Visibility = Visibility.Visible;
                        M3.Visibility = Visibility.Visible;
                        M4.Visibility = Visibility.Hidden;
                        M5.Visibility = Visibility.Hidden;
                        M6.Visibility = Visibility.Hidden;
                        M7.Visibility = Visibility.Hidden;
                        M8.Visibility = Visibility.Hidden;
                        M9.Visibility = Visibility.Hidden;
                        M10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 3:
                    {
                        M1.Visibility = Visibility.Visible;
                        M2.Visibility = Visibility.Visible;
                        M3.Visibility = Visibility.Visible;
                        M4.Visibility = Visibility.Visible;
                        M5.Visibility = Visibility.Hidden;
                        M6.Visibility = Visibility.Hidden;
                        M7.Visibility = Visibility.Hidden;
                        M8.Visibility = Visibility.Hidden;
                        M9.Visibility = Visibility.Hidden;
                        M10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 4:
                    {
                        M1.Visibility = Visibility.Visible;
                        M2.Visibility = Visibility.Visible;
                        M3.Visibility = Visibility.Visible;
                        M4.Visibility = Visibility.Visible;
                        M5.Visibility = Visibility.Visible;
                        M6.Visibility = Visibility.Hidden;
                        M7.Visibility = Visibility.Hidden;
                        M8.Visibility = Visibility.Hidden;
                        M9.Visibility = Visibility.Hidden;
                        M10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 5:
                    {
                        M1.Visibility = Visibility.Visible;
                        M2.Visibility = Visibility.Visible;
                        M3.Visibility = Visibility.Visible;
                        M4.Visibility = Visibility.Visible;
                        M5.Visibility = Visibility.Visible;
                        M6.Visibility = Visibility.Visible;
                        M7.Visibility = Visibility.Hidden;
                        M8.Visibility = Visibility.Hidden;
                        M9.Visibility = Visibility.Hidden;
                        M10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 6:
                    {
                        M1.Visibility = Visibility.Visible;
                        M2.Visibility = Visibility.Visible;
                        M3.Visibility = Visibility.Visible;
                        M4.Visibility = Visibility.Visible;
                        M5.Visibility = Visibility.Visible;
                        M6.Visibility = Visibility.Visible;
                        M7.Visibility = Visibility.Visible;
                        M8.Visibility = Visibility.Hidden;
                        M9.Visibility = Visibility.Hidden;
                        M10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 7:
                    {
                        M1.Visibility = Visibility.Visible;
                        M2.Visibility = Visibility.Visible;
                        M3.Visibility = Visibility.Visible;
                        M4.Visibility = Visibility.Visible;
                        M5.Visibility = Visibility.Visible;
                        M6.Visibility = Visibility.Visible;
                        M7.Visibility = Visibility.Visible;
                        M8.Visibility = Visibility.Visible;
                        M9.Visibility = Visibility.Hidden;
                        M10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 8:
                    {
                        M1.Visibility = Visibility.Visible;
                        M2.Visibility = Visibility.Visible;
                        M3.Visibility = Visibility.Visible;
                        M4.Visibility = Visibility.Visible;
                        M5.Visibility = Visibility.Visible;
                        M6.Visibility = Visibility.Visible;
                        M7.Visibility = Visibility.Visible;
                        M8.Visibility = Visibility.Visible;
                        M9.Visibility = Visibility.Visible;
                        M10.Visibility = Visibility.Hidden;
                    }
                    break;
                // Case 10 is only reached by values from 101 to 109 or from 111 to 120. Those
                // values still show a full gauge.
                case 9:
                case 10:
                    {
                        M1.Visibility = Visibility.Visible;
                        M2.Visibility = Visibility.Visible;
                        M3.Visibility = Visibility.Visible;
                        M4.Visibility = Visibility.Visible;
                        M5.Visibility = Visibility.Visible;
                        M6.Visibility = Visibility.Visible;
                        M7.Visibility = Visibility.Visible;
                        M8.Visibility = Visibility.Visible;
                        M9.Visibility = Visibility.Visible;
                        M10.Visibility = Visibility.Visible;
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns EstimatedChargeRemaining for the first battery WMI reports. If there are no
        /// instances or the query throws, it throws, so the caller shows "N/A" and no level.
        /// </summary>
        private int getBatteryLevel()
        {
            int batLevel = 0;
            try
            {
                using ManagementClass wmi = new ManagementClass("Win32_Battery");
                using ManagementObjectCollection allBatteries = wmi.GetInstances();
                foreach (ManagementObject battery in allBatteries)
                {

                    batLevel = Convert.ToInt32(battery["EstimatedChargeRemaining"]);
                    // Only the first battery is read, so on a machine with several batteries the
                    // others are ignored.
                    return batLevel;  // Just check for the first battery

                }
            }
            catch
            { }
            throw new InvalidOperationException("Win32_Battery gave no charge level.");
        }

        /// <summary>
        /// Stores the Name of the last Win32_Battery instance in batteryName and in the shared
        /// widget data. When no battery is found, or an error is swallowed, the earlier value is
        /// left as it was.
        /// </summary>
        private void GetBatteryName()
        {
            try
            {
                using ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Battery");
                using ManagementObjectCollection results = searcher.Get();
                foreach (ManagementObject battery in results)
                {
                    batteryName = battery["Name"].ToString();
                    GPULOADDATA.BATTERYNAME = batteryName;
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns a text for the BatteryStatus of the battery whose name matches batteryName.
        /// Codes that are not listed leave the result empty, and so does any exception.
        /// </summary>
        private string GetBatteryStatus()
        {
            string batteryStatus = string.Empty;
            if (batteryName != string.Empty)
            {
                try
                {
                    // Backslashes and single quotes are escaped so the name can sit inside the
                    // quoted WQL literal. Backslashes are doubled first, so the backslashes added
                    // for quotes are not doubled again.
                    string escapedName = (batteryName ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'");
                    using ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_Battery where Name='" + escapedName + "'");
                    using ManagementObjectCollection results = searcher.Get();
                    foreach (ManagementObject battery in results)
                    {
                        // The unboxing cast requires the property to come back as UInt16. A null
                        // or a different type throws, and the catch then returns an empty string.
                        var batteryStat = (UInt16)battery["BatteryStatus"];
                        if (batteryStat == 6 || batteryStat == 7 || batteryStat == 8 || batteryStat == 10)
                        {
                            batteryStatus = "Charging";
                        }
                        else if (batteryStat == 3)
                        {
                            batteryStatus = "Fully Charged";
                        }
                        else if (batteryStat == 5)
                        {
                            batteryStatus = "Critical";
                        }
                        else if (batteryStat == 2)
                        {
                            batteryStatus = "Charging";
                        }
                    }

                }
                catch
                {
                }
            }

            return batteryStatus;
        }


        /// <summary>
        /// Refreshes the battery text, percentage and gauge for the screen and the widget. If any
        /// step throws, it falls back to showing A/C power with no level.
        /// </summary>
        private void getBatteryPowerConsumption()
        {
            try
            {
                cap = BatteryInfo.GetBatteryInformation();
                int rate = cap.DischargeRate;
                string plug = "AC";
                // A negative DischargeRate means the battery is discharging, shown as DC. From
                // here on rate holds the magnitude, so it is positive on DC.
                if (rate < 0)
                {
                    rate = -rate;
                    plug = "DC";
                }
                else
                {
                    plug = "AC";
                }
                int RemainCapacity = (int)cap.CurrentCapacity;
                string sTime = "";

                if (plug == "DC")
                {
                    double minutes;
                    int hours;
                    // Remaining capacity times 60, divided by the rate, using integer arithmetic.
                    // For example, 30000 * 60 / 15000 gives 120 minutes, which is shown as "2h0m".
                    // If rate is 0 this cannot throw, because rate was negative on the DC path.
                    minutes = (RemainCapacity * 60 / rate);
                    // Whole hours are the minutes divided by 60. The remainder after taking those
                    // hours becomes the "m" part.
                    hours = (int)(minutes / 60);
                    sTime = hours.ToString() + "h" + (minutes - hours * 60).ToString() + "m";
                }
                else
                {
                    sTime = "Charging";
                }

                // The percentage comes from WMI, separately from the capacity figures above, and
                // is capped at 100 for display.
                int batLoad = getBatteryLevel();
                if (batLoad > 100)
                    batLoad = 100;

                // On AC a full battery overrides the status text. Otherwise the WMI status is
                // used, and it may be an empty string.
                if (plug != "DC")
                {
                    if (batLoad == 100)
                    {
                        sTime = "Fully Charged";
                    }
                    else
                    {
                        sTime = GetBatteryStatus();
                    }

                }
                txtBatteryTime.Text = sTime;
                GPULOADDATA.BATTERYTIME = sTime;
                txtbatteryloading.Text = batLoad.ToString() + "%";
                GPULOADDATA.BATTERYLOAD = batLoad.ToString() + "%";

                // The battery gauge is only updated while showWidgeBar is false. The text and the
                // shared data are always updated.
                if (!showWidgeBar)
                    setBatteryPoint(batLoad);
                // An empty status is replaced on screen by the percentage text. The widget still
                // receives the empty string that was stored above.
                if (sTime.Length < 1)
                {
                    txtBatteryTime.Text = txtbatteryloading.Text + " remaining";
                }

            }
            catch
            {
                txtBatteryTime.Text = "A/C Power";
                txtbatteryloading.Text = "N/A";
                // A step of 0 becomes -1 in setBatteryPoint, which hides every battery segment.
                setBatteryPoint(0);
            }
        }

        /// <summary>
        /// Works the same way as set_MemoryPoint, but it adds a case for -1, so a step of 0 clears
        /// all ten battery segments.
        /// </summary>
        private void setBatteryPoint(int step)
        {
            int tens = step / 10;
            int ones = step % 10;
            if (ones == 0)
            { tens = tens - 1; }
            switch (tens)
            {
                case -1:
                    {
                        B1.Visibility = Visibility.Hidden;
                        B2.Visibility = Visibility.Hidden;
                        B3.Visibility = Visibility.Hidden;
                        B4.Visibility = Visibility.Hidden;
                        B5.Visibility = Visibility.Hidden;
                        B6.Visibility = Visibility.Hidden;
                        B7.Visibility = Visibility.Hidden;
                        B8.Visibility = Visibility.Hidden;
                        B9.Visibility = Visibility.Hidden;
                        B10.Visibility = Visibility.Hidden;

                    }
                    break;
                case 0:
                    {
                        B1.Visibility = Visibility.Visible;
                        B2.Visibility = Visibility.Hidden;
                        B3.Visibility = Visibility.Hidden;
                        B4.Visibility = Visibility.Hidden;
                        B5.Visibility = Visibility.Hidden;
                        B6.Visibility = Visibility.Hidden;
                        B7.Visibility = Visibility.Hidden;
                        B8.Visibility = Visibility.Hidden;
                        B9.Visibility = Visibility.Hidden;
                        B10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 1:
                    {
                        B1.Visibility = Visibility.Visible;
                        B2.Visibility = Visibility.Visible;
                        B3.Visibility = Visibility.Hidden;
                        B4.Visibility = Visibility.Hidden;
                        B5.Visibility = Visibility.Hidden;
                        B6.Visibility = Visibility.Hidden;
                        B7.Visibility = Visibility.Hidden;
                        B8.Visibility = Visibility.Hidden;
                        B9.Visibility = Visibility.Hidden;
                        B10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 2:
                    {
                        B1.Visibility = Visibility.Visible;
                        B2.Visibility = Visibility.Visible;
                        B3.Visibility = Visibility.Visible;
                        B4.Visibility = Visibility.Hidden;
                        B5.Visibility = Visibility.Hidden;
                        B6.Visibility = Visibility.Hidden;
                        B7.Visibility = Visibility.Hidden;
                        B8.Visibility = Visibility.Hidden;
                        B9.Visibility = Visibility.Hidden;
                        B10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 3:
                    {
                        B1.Visibility = Visibility.Visible;
                        B2.Visibility = Visibility.Visible;
                        B3.Visibility = Visibility.Visible;
                        B4.Visibility = Visibility.Visible;
                        B5.Visibility = Visibility.Hidden;
                        B6.Visibility = Visibility.Hidden;
                        B7.Visibility = Visibility.Hidden;
                        B8.Visibility = Visibility.Hidden;
                        B9.Visibility = Visibility.Hidden;
                        B10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 4:
                    {
                        B1.Visibility = Visibility.Visible;
                        B2.Visibility = Visibility.Visible;
                        B3.Visibility = Visibility.Visible;
                        B4.Visibility = Visibility.Visible;
                        B5.Visibility = Visibility.Visible;
                        B6.Visibility = Visibility.Hidden;
                        B7.Visibility = Visibility.Hidden;
                        B8.Visibility = Visibility.Hidden;
                        B9.Visibility = Visibility.Hidden;
                        B10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 5:
                    {
                        B1.Visibility = Visibility.Visible;
                        B2.Visibility = Visibility.Visible;
                        B3.Visibility = Visibility.Visible;
                        B4.Visibility = Visibility.Visible;
                        B5.Visibility = Visibility.Visible;
                        B6.Visibility = Visibility.Visible;
                        B7.Visibility = Visibility.Hidden;
                        B8.Visibility = Visibility.Hidden;
                        B9.Visibility = Visibility.Hidden;
                        B10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 6:
                    {
                        B1.Visibility = Visibility.Visible;
                        B2.Visibility = Visibility.Visible;
                        B3.Visibility = Visibility.Visible;
                        B4.Visibility = Visibility.Visible;
                        B5.Visibility = Visibility.Visible;
                        B6.Visibility = Visibility.Visible;
                        B7.Visibility = Visibility.Visible;
                        B8.Visibility = Visibility.Hidden;
                        B9.Visibility = Visibility.Hidden;
                        B10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 7:
                    {
                        B1.Visibility = Visibility.Visible;
                        B2.Visibility = Visibility.Visible;
                        B3.Visibility = Visibility.Visible;
                        B4.Visibility = Visibility.Visible;
                        B5.Visibility = Visibility.Visible;
                        B6.Visibility = Visibility.Visible;
                        B7.Visibility = Visibility.Visible;
                        B8.Visibility = Visibility.Visible;
                        B9.Visibility = Visibility.Hidden;
                        B10.Visibility = Visibility.Hidden;
                    }
                    break;
                case 8:
                    {
                        B1.Visibility = Visibility.Visible;
                        B2.Visibility = Visibility.Visible;
                        B3.Visibility = Visibility.Visible;
                        B4.Visibility = Visibility.Visible;
                        B5.Visibility = Visibility.Visible;
                        B6.Visibility = Visibility.Visible;
                        B7.Visibility = Visibility.Visible;
                        B8.Visibility = Visibility.Visible;
                        B9.Visibility = Visibility.Visible;
                        B10.Visibility = Visibility.Hidden;
                    }
                    break;
                // Case 10 is only reached by steps from 101 to 109 or from 111 to 120, and those
                // show a full gauge. The caller caps the level at 100, so in practice this case is
                // not hit from there.
                case 9:
                case 10:
                    {
                        B1.Visibility = Visibility.Visible;
                        B2.Visibility = Visibility.Visible;
                        B3.Visibility = Visibility.Visible;
                        B4.Visibility = Visibility.Visible;
                        B5.Visibility = Visibility.Visible;
                        B6.Visibility = Visibility.Visible;
                        B7.Visibility = Visibility.Visible;
                        B8.Visibility = Visibility.Visible;
                        B9.Visibility = Visibility.Visible;
                        B10.Visibility = Visibility.Visible;
                    }
                    break;
            }
        }


    }
}
