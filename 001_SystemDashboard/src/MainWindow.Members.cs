using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using Microsoft.Win32;
using Newtonsoft.Json;
using OpenHardwareMonitor.Hardware;
using SmartDashboard.ViewModels;
using SystemDashboard.Properties;

namespace SystemDashboard
{
    /// <summary>
    /// MainWindow's fields, NVAPI declarations and constructor. All timers are Windows Forms
    /// timers, so every Tick runs on the window's UI thread.
    /// </summary>
    public partial class MainWindow : Window
    {
        // The intro chain cpuTimer -> leftTimer -> overAllTimer -> dashboardTimer, then the
        // readings; networkTimer is made by dashboardTimer_Tick.
        private System.Windows.Forms.Timer cpuTimer, leftTimer, overAllTimer, dashboardTimer, CpuApiTimer, rotateCpuTimer, diskloadTimer;
        private System.Windows.Forms.Timer initTimer2, memoryTimer, gpuTimer, cpuRpmTimer, serverTimer, autoCloseTimer, cpuValueTimer, networkTimer;

        // Layout, chosen by moveToXY and go_1024_768.
        private int realDpi;
        private bool is150dpi, is1024, isAero14, isP34, showWidgeBar;

        private string notebookModel;
        private Mutex mtx;
        private string appGuid = "SystemDashboard-5d0f3c1e-8a57-4f2b-9c61-2e7b4a90d3f8";

        // Filled by the collectors that serverTimer_Tick runs and uploads.
        private int component_count;
        private List<Mac> mac_list = new List<Mac>();
        private List<Ip> ip_list = new List<Ip>();
        private List<Cpu> cpu_list = new List<Cpu>();
        private List<Gpu> gpu_list = new List<Gpu>();
        private List<Ram> ram_list = new List<Ram>();
        private List<Hdd> hdd_list = new List<Hdd>();
        private List<string> macARRAY = new List<string>();
        private List<string> ip_separate = new List<string>();

        // Indexes into adapters, -1 until an adapter name matches.
        private int KillerLan = -1, RealtekLan = -1, IntelWireless = -1;
        private NetworkAdapter[] adapters;
        private NetworkMonitor monitorKillerLan, monitorRealtekLan, monitorIntelWireless;

        private BatteryInformation cap;
        private string batteryName = string.Empty;
        private int cycleCountLow, batteryCycleCountValue;

        private string newCpuTxt, new_2_CpuTxt, gpu1newValue;
        private Computer computer;
        private UpdateVisitor updateVisitor;
        private WidgeBar WidgeBarForm;

        // NVAPI: up to 64 physical GPUs; a usage buffer of 33 values, versioned by its size.
        private IntPtr[] handles = new IntPtr[64];
        private uint[] gpuUsages = new uint[64];
        private int GPU_totals;
        private uint GPU_USAGES_VER = (uint)Marshal.SizeOf<NvUsages>() | 1u << 16;
        private bool nvapi64dllOK;

        // Any value other than OK is a failure.
        private enum NvStatus
        {
            OK = 0
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct NvUsages
        {
            public uint Version;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33)]
            public uint[] Usage;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate IntPtr nvapi_QueryInterfaceDelegate(uint id);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NvStatus NvAPI_InitializeDelegate();
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NvStatus NvAPI_EnumPhysicalGPUsDelegate([Out] IntPtr[] gpuHandles, out int gpuCount);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate NvStatus NvAPI_GPU_GetUsagesDelegate(IntPtr gpuHandle, ref NvUsages usages);

        private static nvapi_QueryInterfaceDelegate nvapi_QueryInterface;
        private static NvAPI_InitializeDelegate NvAPI_Initialize;
        private static NvAPI_EnumPhysicalGPUsDelegate NvAPI_EnumPhysicalGPUs;
        private static NvAPI_GPU_GetUsagesDelegate NvAPI_GPU_GetUsages;

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        public MainWindow()
        {
            InitializeComponent();

            // One-shot intro steps.
            cpuTimer = NewTimer(500, cpuTimer_Tick);
            leftTimer = NewTimer(300, leftTimer_Tick);
            overAllTimer = NewTimer(300, overAllTimer_Tick);
            dashboardTimer = NewTimer(500, dashboardTimer_Tick);
            // Readings, about once a second; cpuValueTimer is re-armed by each rotateCpuTimer tick.
            CpuApiTimer = NewTimer(1000, CpuApiTimer_Tick);
            rotateCpuTimer = NewTimer(1000, rotateCpuTimer_Tick);
            cpuValueTimer = NewTimer(500, cpuValueTimer_Tick);
            diskloadTimer = NewTimer(1000, diskloadTimer_Tick);
            initTimer2 = NewTimer(1000, initTimer2_Tick);
            memoryTimer = NewTimer(1000, memoryTimer_Tick);
            gpuTimer = NewTimer(1000, gpuTimer_Tick);
            cpuRpmTimer = NewTimer(1000, cpuRpmTimer_Tick);
            // One-shot upload, only after the user has agreed (see dashboardTimer_Tick).
            serverTimer = NewTimer(5000, serverTimer_Tick);
            autoCloseTimer = NewTimer(300000, autoCloseTimer_Tick);
            NewTimer(1000, TimerPowerPlan_Tick).Enabled = true;
            NewTimer(1000, cpuLoadTimer_Tick).Enabled = true;

            computer = new Computer();
            updateVisitor = new UpdateVisitor();
            computer.HardwareAdded += HardwareAdded;
            computer.HardwareRemoved += HardwareRemoved;
            computer.Open();

            initNvidia();
            // batteryName is read by GetBatteryStatus on each battery reading.
            GetBatteryName();
            moveToXY();
        }

        private static System.Windows.Forms.Timer NewTimer(int interval, EventHandler tick)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = interval;
            timer.Tick += tick;
            return timer;
        }

        // Enabled by moveToXY: closes the dashboard unless the widget bar is showing instead.
        private void autoCloseTimer_Tick(object sender, EventArgs e)
        {
            if (!showWidgeBar)
                Close();
        }

        /// <summary>
        /// Sends the collected system information, once, as one JSON document to the collection
        /// address in Settings. A failed collection or send is swallowed, like the other readers.
        /// </summary>
        private async void serverTimer_Tick(object sender, EventArgs e)
        {
            serverTimer.Enabled = false;
            try
            {
                getNETinfo();
                getCPUinfo();
                getGPUinfo();
                getRAMinfo();
                getHDDname();
                getBatteryCycleCountLow();
                getBatteryCycleCountHi();
                string json = JsonConvert.SerializeObject(new { mac_list, ip_list, cpu_list, gpu_list, ram_list, hdd_list, notebookModel, batteryCycleCountValue });
                using (HttpClient client = new HttpClient())
                {
                    await client.PostAsync(Settings.Default.CollectionAddress, new StringContent(json, Encoding.UTF8, "application/json"));
                }
            }
            catch
            {
            }
        }

        // The consent that 002's dialog records: HKCU\Software\NORRANO, DataCollect "true" or "false".
        private bool getAgreement()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\NORRANO"))
            {
                return key?.GetValue("DataCollect") as string == "true";
            }
        }

        // The notebook model from WMI, through the fan part's helper.
        private string GetModelName()
        {
            return new new10LevelCustomFan.Helper().GetModelName("SELECT * FROM Win32_ComputerSystem", "Model");
        }
    }
}
