using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using SystemDashboard;

namespace SmartDashboard.ViewModels
{
    /// <summary>
    /// The widget bar that widge_click opens on its own STA thread in place of the dashboard. It
    /// starts with the fourteen texts the dashboard showed and refreshes them each second from
    /// GPULOADDATA, which the dashboard's timers keep writing while it is hidden. "Dashboard"
    /// brings the dashboard back, "Close" closes it too (GPULOADDATA.isMaximize tells which).
    /// </summary>
    public partial class WidgeBar : Window
    {
        public WidgeBar(string fanSpeed, string cpuTemperature, string gpuTemperature, string battery, string cpuLoad, string gpuLoad,
            string memory, string memoryLoad, string disk, string lan, string wireless, string powerPlan, string batteryTime,
            string batteryLevel, bool isSign)
        {
            InitializeComponent();
            txtFanSpeed.Text = fanSpeed;
            txtCpuTemperature.Text = cpuTemperature;
            txtGpuTemperature.Text = gpuTemperature;
            txtBattery.Text = battery;
            txtCpuLoad.Text = cpuLoad;
            txtGpuLoad.Text = gpuLoad;
            txtMemory.Text = memory;
            txtMemoryLoad.Text = memoryLoad;
            txtDisk.Text = disk;
            txtLan.Text = lan;
            txtWireless.Text = wireless;
            txtPowerPlan.Text = powerPlan;
            txtBatteryTime.Text = batteryTime;
            txtBatteryLevel.Text = batteryLevel;
            MouseLeftButtonDown += delegate { DragMove(); };

            // The timer ticks on this window's own thread; closing ends that thread's dispatcher.
            DispatcherTimer refreshTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
            refreshTimer.Tick += refreshTimer_Tick;
            refreshTimer.Start();
            Closed += delegate { Dispatcher.BeginInvokeShutdown(DispatcherPriority.Background); };
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            Put(txtFanSpeed, GPULOADDATA.FANSPEED, "");
            Put(txtCpuTemperature, GPULOADDATA.CPUTEMPERATURE, "℃");
            Put(txtGpuTemperature, GPULOADDATA.GPUTEMPERATURE, GPULOADDATA.GPUTEMPERATURE == "idle" ? "" : "℃");
            Put(txtBattery, GPULOADDATA.BATTERYLOAD, "");
            Put(txtCpuLoad, GPULOADDATA.CPULOAD, "%");
            Put(txtGpuLoad, GPULOADDATA.GPU1LOAD, "");
            Put(txtMemory, GPULOADDATA.MEMORYLOAD, "");
            Put(txtMemoryLoad, GPULOADDATA.MEMORYLOAD, "");
            Put(txtLan, GPULOADDATA.ETHERNET, "");
            Put(txtWireless, GPULOADDATA.WIFI, "");
            Put(txtPowerPlan, GPULOADDATA.POWERPLAN, "");
            Put(txtBatteryTime, GPULOADDATA.BATTERYTIME, "");
            Put(txtBatteryLevel, GPULOADDATA.BATTERYLOAD, "");
        }

        // A reading the dashboard has not written yet keeps the text it started with.
        private static void Put(TextBlock textBlock, string value, string unit)
        {
            if (value != null)
                textBlock.Text = value + unit;
        }

        private void maximize_click(object sender, RoutedEventArgs e)
        {
            GPULOADDATA.isMaximize = true;
            Close();
        }

        private void close_click(object sender, RoutedEventArgs e)
        {
            GPULOADDATA.isMaximize = false;
            Close();
        }
    }
}
