/*
 * Runs the main window's sensor polling and its opening animations. Timer ticks read fan speed,
 * GPU load through function pointers that initNvidia resolves from nvapi64.dll, and CPU and GPU
 * temperatures through the OpenHardwareMonitor computer, falling back to a WMI call for the GPU.
 * Each reading goes to a text block and to the static GPULOADDATA holder that other views read.
 * The one-shot timers cpuTimer, leftTimer and overAllTimer each enable the next, and each one
 * picks its storyboards from the is1024, is150dpi, isAero14 and realDpi flags, which go_1024_768
 * sets. widge_click hides this window and runs the widget bar on its own STA thread until that bar
 * closes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using OpenHardwareMonitor.Hardware;
using System.Threading;
using System.Runtime.InteropServices.ComTypes;
using SmartDashboard.ViewModels;
using System.Windows.Documents;
using System.Management;
using Microsoft.Win32;


namespace SystemDashboard
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Switches the whole layout to fixed sizes and margins for a 1024-wide screen. It also
        /// sets both is150dpi and is1024, which the later animation ticks test in a fixed order.
        /// Many margins are written as differences. For example, slide_right3's left margin is 775
        /// - 490 = 285, and slide_cpu's top margin is 155 - 425 = -270, which pulls it upward.
        /// Changing one of these numbers moves only that element.
        /// </summary>
        private void go_1024_768()
        {
            // FindResource throws if the key is missing from the resources, so both storyboard
            // keys must exist for this layout to apply.
            Storyboard slide_settings = FindResource("slideSettings_175") as Storyboard;
            slide_settings.Begin();
            Storyboard slideSettings1_175 = FindResource("slideSettings1_175") as Storyboard;
            slideSettings1_175.Begin();
            // Both flags are set. Because of this, cpuTimer_Tick and leftTimer_Tick must test
            // is1024 before is150dpi, or this layout would run the 150-dpi animations.
            is150dpi = true;
            is1024 = true;
            slide_cpu.Width = 192;
            slide_cpu.Height = 192;
            slide_left.Width = 135;
            slide_left.Height = 168;
            slide_right.Width = 135;
            slide_right.Height = 168;
            slide_left3.Width = 226;
            slide_left3.Height = 138;
            slide_right3.Width = 226;
            slide_right3.Height = 138;
            // The two side panels use the same top margin of 80, so they line up. Only their left
            // offsets differ: -10 and 285.
            slide_left3.Margin = new Thickness(-10, 80, 0, 0);
            slide_right3.Margin = new Thickness(775 - 490, 80, 0, 0);
            titlebar.Height = 62;
            titlebar.Margin = new Thickness(-8, 20, -8, 0);
            realBackground.Height = 400;
            realBackground.Margin = new Thickness(0, -50, 0, 0);
            slide_down.Height = 122;
            slide_down.Width = 85;
            slide_down.Margin = new Thickness(210, 50, 0, 0);
            slide_cpu.Margin = new Thickness(155, 155 - 425, 0, 0);
            imgPoint2.Height = 146;
            imgPoint2.Width = 20;
            // The top margin is 80 - 155 = -75. This raises the CPU grid by the same amount that
            // the larger slide_cpu shifts.
            gridCpu.Margin = new Thickness(7, 80 - 155, 0, 0);
            txtCpuLoad.Margin = new Thickness(2, 10, 0, 0);
            txtcpuloading.FontSize = 16;
            slide_bk11.Height = 370;
            slide_bk11.Width = 570;
            slide_bk11.Margin = new Thickness(35, 20, 20, 80);
            slide_left.Margin = new Thickness(100, 0, 0, 0);
            slide_right.Margin = new Thickness(190, 0, 0, 0);
            //风扇和PowerScheme
            gridfanSpeed.Margin = new Thickness(5, 395 - 157, 0, 0);
            // Negative left margins such as 25 - 250 = -225 move the readout grids to the left of
            // their containers. The same pattern is used by the temperature, load and network
            // grids below.
            gridtxtPowerScheme.Margin = new Thickness(25 - 250, 312 - 187, 0, 0);
            txtPowerScheme.FontSize = 10;
            gridtxtBatteryTime.Margin = new Thickness(160 + 250, 297 - 182, 0, 0);
            txtBatteryTime.FontSize = 10;
            //LAN
            gridtxtlan.Margin = new Thickness(265, 377 - 167, 0, 0);
            txtlan.FontSize = 10;
            //wireless
            gridtxtwireless.Margin = new Thickness(270 + 10, 447 - 167, 0, 0);
            txtwireless.FontSize = 10;
            //CPU温度
            gridtxtcpuTemperature.Margin = new Thickness(35 - 234, 428 - 167, 0, 0);
            txtcpuTemperature.FontSize = 12;
            //GPU温度
            gridtxtgpuTemperature.Margin = new Thickness(-73 - 235, 428 - 167, 0, 0);
            txtgpuTemperature.FontSize = 12;
            //GPU占用
            gridtxtGpuLoading.Margin = new Thickness(197 - 435, 166 - 156, 0, 0);
            //内存占用
            gridtxtMemoryloading.Margin = new Thickness(752 - 500, 166 - 157, 0, 0);
            //硬盘t占用
            gridtxtdiskloading.Margin = new Thickness(60 - 508, 180 - 410, 0, 0);
            //电池占用
            gridtxtbatteryloading.Margin = new Thickness(804 - 358, 175 - 410, 0, 0);
            txtbatteryloading.FontSize = 12;
            txtMemoryloading.FontSize = 12;
            txtGpuLoading.FontSize = 12;
            txtdiskloading.FontSize = 12;
            // B1 to B10 form one column of bar segments, stacked roughly 20 units apart in top
            // margin, from 143 - 160 = -17 down to -40 - 160 = -200. Their left offsets stay near
            // 1024 - 570 = 454, with small shifts that follow a curve.
            B1.Margin = new Thickness(1024 - 576, 143 - 160, 0, 0);
            B1.Height = 10;
            B1.Width = 56;
            B2.Margin = new Thickness(1024 - 576, 123 - 160, 0, 0);
            B2.Height = 10;
            B2.Width = 56;
            B3.Margin = new Thickness(1024 - 570, 103 - 160, 0, 0);
            B3.Height = 10;
            B3.Width = 46;
            B4.Margin = new Thickness(1024 - 566, 83 - 160, 0, 0);
            B4.Height = 9;
            B4.Width = 40;
            B5.Margin = new Thickness(1024 - 564, 64 - 160, 0, 0);
            B5.Height = 9;
            B5.Width = 40;
            B6.Margin = new Thickness(1024 - 562, 44 - 160, 0, 0);
            B6.Height = 9;
            B6.Width = 40;
            B7.Margin = new Thickness(1024 - 560, 24 - 160, 0, 0);
            B7.Height = 9;
            B7.Width = 40;
            B8.Margin = new Thickness(1024 - 562, 3 - 160, 0, 0);
            B8.Height = 9;
            B8.Width = 40;
            B9.Margin = new Thickness(1024 - 566, -18 - 160, 0, 0);
            B9.Height = 9;
            B9.Width = 40;
            B10.Margin = new Thickness(1024 - 574, -40 - 160, 0, 0);
            B10.Height = 9;
            B10.Width = 40;
            // M1 to M10 are 18x18 markers. Their left and top offsets trace an arc, for example
            // from (340, -54) for M1 to (222, -198) for M10.
            M1.Margin = new Thickness(1024 - 684, 54 - 108, 0, 0);
            M1.Height = 18;
            M1.Width = 18;
            M2.Margin = new Thickness(1024 - 668, 54 - 134, 0, 0);
            M2.Height = 18;
            M2.Width = 18;
            M3.Margin = new Thickness(1024 - 660, 54 - 163, 0, 0);
            M3.Height = 18;
            M3.Width = 18;
            M4.Margin = new Thickness(1024 - 664, 54 - 192, 0, 0);
            M4.Height = 18;
            M4.Width = 18;
            M5.Margin = new Thickness(1024 - 672, 54 - 218, 0, 0);
            M5.Height = 18;
            M5.Width = 18;
            M6.Margin = new Thickness(1024 - 694, 54 - 240, 0, 0);
            M6.Height = 18;
            M6.Width = 18;
            M7.Margin = new Thickness(1024 - 716, 54 - 257, 0, 0);
            M7.Height = 18;
            M7.Width = 18;
            M8.Margin = new Thickness(1024 - 745, 54 - 264, 0, 0);
            M8.Height = 18;
            M8.Width = 18;
            M9.Margin = new Thickness(1024 - 773, 54 - 261, 0, 0);
            M9.Height = 18;
            M9.Width = 18;
            M10.Margin = new Thickness(1024 - 802, 54 - 252, 0, 0);
            M10.Height = 18;
            M10.Width = 18;
            // D1 to D10 form another segment column. Every left offset lands near 1024 - 1480 =
            // -456, and the widths shrink from 88 toward 26.
            D1.Margin = new Thickness(1024 - 1464, 88 - 98, 0, 0); 
            D1.Width = 88;
            D1.Height = 10;
            D2.Margin = new Thickness(1024 - 1470, 88 - 121, 0, 0); 
            D2.Width = 55;
            D2.Height = 8;
            // UniformToFill fills each small box and crops the image rather than stretching it. D1
            // keeps whatever Stretch its markup sets.
            D2.Stretch = Stretch.UniformToFill; 
            D3.Margin = new Thickness(1024 - 1478, 88 - 141, 0, 0);
            D3.Width = 46;
            D3.Height = 8;
            D3.Stretch = Stretch.UniformToFill;
            D4.Margin = new Thickness(1024 - 1484, 88 - 163, 0, 0);
            D4.Width = 40;
            D4.Height = 8;
            D4.Stretch = Stretch.UniformToFill;
            D5.Margin = new Thickness(1024 - 1486, 88 - 183, 0, 0);
            D5.Width = 34;
            D5.Height = 8;
            D5.Stretch = Stretch.UniformToFill;
            D6.Margin = new Thickness(1024 - 1487, 88 - 202, 0, 0);
            D6.Width = 28;
            D6.Height = 8;
            D6.Stretch = Stretch.UniformToFill;
            D7.Margin = new Thickness(1024 - 1485, 88 - 222, 0, 0);
            D7.Width = 26;
            D7.Height = 8;
            D7.Stretch = Stretch.UniformToFill;
            D8.Margin = new Thickness(1024 - 1482, 88 - 246, 0, 0);
            D8.Width = 26;
            D8.Height = 8;
            D8.Stretch = Stretch.UniformToFill;
            D9.Margin = new Thickness(1024 - 1476, 88 - 265, 0, 0);
            D9.Width = 26;
            D9.Height = 8;
            D9.Stretch = Stretch.UniformToFill;
            D10.Margin = new Thickness(1024 - 1468, 88 - 287, 0, 0);
            D10.Width = 28;
            D10.Height = 10;
            D10.Stretch = Stretch.UniformToFill;
            // G1 to G10 are the GPU load markers that set_GpuPoint1 shows and hides. Their offsets
            // trace an arc from (-261, -35) to (-207, -208).
            G1.Margin = new Thickness(24 - 285, 19 - 54, 0, 0);
            G1.Width = 18;
            G1.Height = 18;
            G2.Margin = new Thickness(24 - 311, 19 - 69, 0, 0);
            G2.Width = 18;
            G2.Height = 18;
            G3.Margin = new Thickness(24 - 326, 19 - 93, 0, 0);
            G3.Width = 18;
            G3.Height = 18;
            G4.Margin = new Thickness(24 - 335, 19 - 121, 0, 0);
            G4.Width = 18;
            G4.Height = 18;
            G5.Margin = new Thickness(24 - 334, 19 - 149, 0, 0);
            G5.Width = 18;
            G5.Height = 18;
            G6.Margin = new Thickness(24 - 328, 19 - 177, 0, 0);
            G6.Width = 18;
            G6.Height = 18;
            G7.Margin = new Thickness(24 - 311, 19 - 202, 0, 0);
            G7.Width = 18;
            G7.Height = 18;
            G8.Margin = new Thickness(24 - 289, 19 - 215, 0, 0);
            G8.Width = 18;
            G8.Height = 18;
            G9.Margin = new Thickness(24 - 260, 19 - 225, 0, 0);
            G9.Width = 18;
            G9.Height = 18;
            G10.Margin = new Thickness(24 - 231, 19 - 227, 0, 0);
            G10.Width = 18;
            G10.Height = 18;
            // The bottom bar, the close and widget buttons, and the version text are moved upward
            // by large negative top margins, such as 130 - 570 = -440 for the buttons.
            bottombar.Margin = new Thickness(-5, 140 - 250, -5, 40);
            bottombar.Height = 40;
            btnClose.Margin = new Thickness(580, 130 - 570, 0, 0);
            btnWidge.Margin = new Thickness(470, 130 - 570, 0, 0);
            btnGoBack.Margin = new Thickness(-575, 175 - 500, 0, 0);
            txtVer.Margin = new Thickness(570, 890 - 425, 0, 0);
        }

        /// <summary>
        /// Asks nvapi_QueryInterface for the native function with the given id and wraps the
        /// returned pointer as a delegate of type T. When the lookup returns a zero pointer,
        /// newDelegate is set to null instead, so callers must check it before invoking.
        /// </summary>
        private static void GetDelegate<T>(uint id, out T newDelegate) where T : class
        {
            // The nvapi_QueryInterface delegate must already have been created by initNvidia, so
            // this lookup can only run after that.
            IntPtr pointer = MainWindow.nvapi_QueryInterface(id);
            if (pointer != IntPtr.Zero)
            {
                newDelegate = (Marshal.GetDelegateForFunctionPointer(pointer, typeof(T)) as T);
                return;
            }
            // default(T) is null here, because T is constrained to a reference type.
            newDelegate = default(T);
        }

        /// <summary>
        /// Each tick refreshes the fan speed readout, using the getFanSpeed method of this window.
        /// </summary>
        private void cpuRpmTimer_Tick(object sender, EventArgs e)
        {
            getFanSpeed();
        }

        /// <summary>
        /// Binds the GPU functions in a fixed order: first the query function, then Initialize,
        /// then, only if Initialize returns OK, the enumeration and usage functions. nvapi64dllOK
        /// becomes true only when the GPU enumeration also succeeds, and GPU_totals then holds the
        /// count of GPU handles that get_GpuLoading loops over. Any earlier failure returns before
        /// the flag is set, so the GPU load readout shows "???".
        /// </summary>
        private void initNvidia()
        {
            // The query function is exported by name from nvapi64.dll with the C calling
            // convention. Every other function is then found through it by a numeric id.
            PInvokeDelegateFactory.CreateDelegate<MainWindow.nvapi_QueryInterfaceDelegate>(new DllImportAttribute("nvapi64.dll")
            {
                CallingConvention = CallingConvention.Cdecl,
                PreserveSig = true,
                EntryPoint = "nvapi_QueryInterface"
            }, out MainWindow.nvapi_QueryInterface);
            // A missing library or entry point surfaces here, on the first lookup. The three
            // caught exception types make the method give up quietly, and the GPU readouts stay
            // unavailable.
            try
            {
                MainWindow.GetDelegate<MainWindow.NvAPI_InitializeDelegate>(22079528u, out MainWindow.NvAPI_Initialize);
            }
            catch (DllNotFoundException)
            {
                return;
            }
            catch (EntryPointNotFoundException)
            {
                return;
            }
            catch (ArgumentNullException)
            {
                return;
            }
            // The enumeration and usage delegates are requested only after Initialize reports OK.
            // Any other status returns with nothing more bound.
            if (MainWindow.NvAPI_Initialize() == MainWindow.NvStatus.OK)
            {
                MainWindow.GetDelegate<MainWindow.NvAPI_EnumPhysicalGPUsDelegate>(3853292063u, out MainWindow.NvAPI_EnumPhysicalGPUs);
                MainWindow.GetDelegate<MainWindow.NvAPI_GPU_GetUsagesDelegate>(412753887u, out MainWindow.NvAPI_GPU_GetUsages);
            }
            else
            {
                return;
            }
            // On success, the enumeration call fills this.handles and reports how many entries it
            // wrote through gpuCount.
            int gpuCount = 0;
            if (MainWindow.NvAPI_EnumPhysicalGPUs(this.handles, out gpuCount) == MainWindow.NvStatus.OK)
            {
                this.GPU_totals = gpuCount;
                this.nvapi64dllOK = true;
            }
        }

        /// <summary>
        /// Each tick refreshes the GPU load readout, the markers and the shared GPULOADDATA value.
        /// </summary>
        private void gpuTimer_Tick(object sender, EventArgs e)
        {
            get_GpuLoading();
        }

        /// <summary>
        /// Reads the usage block of each enumerated GPU, but only GPU 0 drives the display, the G
        /// markers and GPULOADDATA.GPU1LOAD. Usages of any other GPUs are only stored in gpuUsages.
        /// </summary>
        private void get_GpuLoading()
        {
            // When initNvidia did not finish, the readout shows "???" and no native call is made.
            if (!this.nvapi64dllOK)
            {
                this.txtGpuLoading.Text = "???";
                return;
            }
            // One struct is reused for every GPU. Its Version must be set before each call, and
            // its Usage array must exist so the call has room to write the 33 entries.
            MainWindow.NvUsages nvUsages = default(MainWindow.NvUsages);
            nvUsages.Version = this.GPU_USAGES_VER;
            nvUsages.Usage = new uint[33];
            for (int i = 0; i < this.GPU_totals; i++)
            {
                MainWindow.NvAPI_GPU_GetUsages(this.handles[i], ref nvUsages);
                // The third usage entry is the value shown as a percentage. It is kept per GPU, by
                // handle index.
                this.gpuUsages[i] = nvUsages.Usage[2];
                if (i == 0)
                {
                    this.set_GpuPoint1((int)this.gpuUsages[i]);
                    this.gpu1newValue = ((int)this.gpuUsages[i]).ToString() + "%";
                    this.txtGpuLoading.Text = this.gpu1newValue;
                    GPULOADDATA.GPU1LOAD = gpu1newValue;
                }
            }
        }

        /// <summary>
        /// Shows one G marker per started ten percent of load, so the number of visible markers is
        /// step / 10 rounded up. For example, 0 gives tens = -1 and hides every marker; 5 gives
        /// tens 0 and shows G1; 10 becomes tens 0 and shows G1 only; 15 shows G1 and G2; and 100
        /// becomes tens 9 and shows all ten. Values from 101 to 109 reach case 10 and also show all
        /// ten. Anything that lands past 10 returns without changing the current markers.
        /// </summary>
        private void set_GpuPoint1(int step)
        {
            int tens = step / 10;
            int ones = step % 10;
            // A whole multiple of ten is lowered by one step so that, for example, exactly 20
            // lights two markers and not three.
            if (ones == 0)
            {
                tens--;
            }
            switch (tens)
            {
                case -1:
                    this.G1.Visibility = Visibility.Hidden;
                    this.G2.Visibility = Visibility.Hidden;
                    this.G3.Visibility = Visibility.Hidden;
                    this.G4.Visibility = Visibility.Hidden;
                    this.G5.Visibility = Visibility.Hidden;
                    this.G6.Visibility = Visibility.Hidden;
                    this.G7.Visibility = Visibility.Hidden;
                    this.G8.Visibility = Visibility.Hidden;
                    this.G9.Visibility = Visibility.Hidden;
                    this.G10.Visibility = Visibility.Hidden;
                    break;
                case 0:
                    this.G1.Visibility = Visibility.Visible;
                    this.G2.Visibility = Visibility.Hidden;
                    this.G3.Visibility = Visibility.Hidden;
                    this.G4.Visibility = Visibility.Hidden;
                    this.G5.Visibility = Visibility.Hidden;
                    this.G6.Visibility = Visibility.Hidden;
                    this.G7.Visibility = Visibility.Hidden;
                    this.G8.Visibility = Visibility.Hidden;
                    this.G9.Visibility = Visibility.Hidden;
                    this.G10.Visibility = Visibility.Hidden;
                    break;
                default:
                    switch (tens)
                    {
                        case 1:
                            this.G1.Visibility = Visibility.Visible;
                            this.G2.Visibility = Visibility.Visible;
                            this.G3.Visibility = Visibility.Hidden;
                            this.G4.Visibility = Visibility.Hidden;
                            this.G5.Visibility = Visibility.Hidden;
                            this.G6.Visibility = Visibility.Hidden;
                            this.G7.Visibility = Visibility.Hidden;
                            this.G8.Visibility = Visibility.Hidden;
                            this.G9.Visibility = Visibility.Hidden;
                            this.G10.Visibility = Visibility.Hidden;
                            break;
                        case 2:
                            this.G1.Visibility = Visibility.Visible;
                            this.G2.Visibility = Visibility.Visible;
                            this.G3.Visibility = Visibility.Visible;
                            this.G4.Visibility = Visibility.Hidden;
                            this.G5.Visibility = Visibility.Hidden;
                            this.G6.Visibility = Visibility.Hidden;
                            this.G7.Visibility = Visibility.Hidden;
                            this.G8.Visibility = Visibility.Hidden;
                            this.G9.Visibility = Visibility.Hidden;
                            this.G10.Visibility = Visibility.Hidden;
                            break;
                        case 3:
                            this.G1.Visibility = Visibility.Visible;
                            this.G2.Visibility = Visibility.Visible;
                            this.G3.Visibility = Visibility.Visible;
                            this.G4.Visibility = Visibility.Visible;
                            this.G5.Visibility = Visibility.Hidden;
                            this.G6.Visibility = Visibility.Hidden;
                            this.G7.Visibility = Visibility.Hidden;
                            this.G8.Visibility = Visibility.Hidden;
                            this.G9.Visibility = Visibility.Hidden;
                            this.G10.Visibility = Visibility.Hidden;
                            break;
                        case 4:
                            this.G1.Visibility = Visibility.Visible;
                            this.G2.Visibility = Visibility.Visible;
                            this.G3.Visibility = Visibility.Visible;
                            this.G4.Visibility = Visibility.Visible;
                            this.G5.Visibility = Visibility.Visible;
                            this.G6.Visibility = Visibility.Hidden;
                            this.G7.Visibility = Visibility.Hidden;
                            this.G8.Visibility = Visibility.Hidden;
                            this.G9.Visibility = Visibility.Hidden;
                            this.G10.Visibility = Visibility.Hidden;
                            break;
                        case 5:
                            this.G1.Visibility = Visibility.Visible;
                            this.G2.Visibility = Visibility.Visible;
                            this.G3.Visibility = Visibility.Visible;
                            this.G4.Visibility = Visibility.Visible;
                            this.G5.Visibility = Visibility.Visible;
                            this.G6.Visibility = Visibility.Visible;
                            this.G7.Visibility = Visibility.Hidden;
                            this.G8.Visibility = Visibility.Hidden;
                            this.G9.Visibility = Visibility.Hidden;
                            this.G10.Visibility = Visibility.Hidden;
                            break;
                        case 6:
                            this.G1.Visibility = Visibility.Visible;
                            this.G2.Visibility = Visibility.Visible;
                            this.G3.Visibility = Visibility.Visible;
                            this.G4.Visibility = Visibility.Visible;
                            this.G5.Visibility = Visibility.Visible;
                            this.G6.Visibility = Visibility.Visible;
                            this.G7.Visibility = Visibility.Visible;
                            this.G8.Visibility = Visibility.Hidden;
                            this.G9.Visibility = Visibility.Hidden;
                            this.G10.Visibility = Visibility.Hidden;
                            break;
                        case 7:
                            this.G1.Visibility = Visibility.Visible;
                            this.G2.Visibility = Visibility.Visible;
                            this.G3.Visibility = Visibility.Visible;
                            this.G4.Visibility = Visibility.Visible;
                            this.G5.Visibility = Visibility.Visible;
                            this.G6.Visibility = Visibility.Visible;
                            this.G7.Visibility = Visibility.Visible;
                            this.G8.Visibility = Visibility.Visible;
                            this.G9.Visibility = Visibility.Hidden;
                            this.G10.Visibility = Visibility.Hidden;
                            break;
                        case 8:
                            this.G1.Visibility = Visibility.Visible;
                            this.G2.Visibility = Visibility.Visible;
                            this.G3.Visibility = Visibility.Visible;
                            this.G4.Visibility = Visibility.Visible;
                            this.G5.Visibility = Visibility.Visible;
                            this.G6.Visibility = Visibility.Visible;
                            this.G7.Visibility = Visibility.Visible;
                            this.G8.Visibility = Visibility.Visible;
                            this.G9.Visibility = Visibility.Visible;
                            this.G10.Visibility = Visibility.Hidden;
                            break;
                        // Case 10 is reached only by steps 101 to 109, because 100 itself is
                        // lowered to 9 above.
                        case 9:
                        case 10:
                            this.G1.Visibility = Visibility.Visible;
                            this.G2.Visibility = Visibility.Visible;
                            this.G3.Visibility = Visibility.Visible;
                            this.G4.Visibility = Visibility.Visible;
                            this.G5.Visibility = Visibility.Visible;
                            this.G6.Visibility = Visibility.Visible;
                            this.G7.Visibility = Visibility.Visible;
                            this.G8.Visibility = Visibility.Visible;
                            this.G9.Visibility = Visibility.Visible;
                            this.G10.Visibility = Visibility.Visible;
                            break;
                        // A load outside the handled range returns here and leaves the markers as
                        // the previous tick set them.
                        default:
                            return;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each tick refreshes the OpenHardwareMonitor sensors, then updates the CPU temperature,
        /// the GPU temperature and the CPU load, both on screen and in GPULOADDATA. The catch-all
        /// around the body means that any failure skips the rest of this tick, including
        /// getCurrentCpuUsage and rotateCpu, and leaves the earlier values on screen until the next
        /// tick succeeds.
        /// </summary>
        private void CpuApiTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Accepting the update visitor makes the hardware refresh its sensor readings.
                // Without it, the reads that follow would return stale values.
                this.computer.Accept(this.updateVisitor);
                GPULOADDATA.CPUTEMPERATURE = this.computer.HJ_Get_Hardware_CpuTemperature();
                this.txtcpuTemperature.Text = GPULOADDATA.CPUTEMPERATURE + "℃";
                // The string returned here is treated as the GPU temperature. "0" is shown as
                // idle, and a string that is too short triggers the WMI fallback.
                string sensorTemperature = this.computer.HJ_Get_HardwareNames();
                string gpuTemperature = sensorTemperature;
                if (gpuTemperature == "0")
                {
                    this.txtgpuTemperature.Text = "idle";
                    GPULOADDATA.GPUTEMPERATURE = "idle";
                }
                else if ((sensorTemperature + "℃").Length < 3)
                {
                    // This branch is reached when the sensor string is null or at most one
                    // character long, because appending the single-character ℃ then gives a length
                    // under 3. For example, null + "℃" has length 1. In that case the temperature
                    // is read through WMI, and a result of 0, which also means the WMI call
                    // failed, is shown as idle.
                    gpuTemperature = getGpu1Temperature().ToString();
                    if (gpuTemperature == "0")
                    {
                        this.txtgpuTemperature.Text = "idle";
                        GPULOADDATA.GPUTEMPERATURE = "idle";
                    }
                    else
                    {
                        this.txtgpuTemperature.Text = gpuTemperature + "℃";
                        GPULOADDATA.GPUTEMPERATURE = gpuTemperature;
                    }
                }
                else
                {
                    // Any string of two or more characters other than "0" is shown as it was
                    // returned, with the unit appended.
                    this.txtgpuTemperature.Text = sensorTemperature + "℃";
                    GPULOADDATA.GPUTEMPERATURE = sensorTemperature;
                }
                // CPU load goes into shared state before the local CPU usage and needle rotation
                // are updated.
                GPULOADDATA.CPULOAD = this.computer.HJ_Get_Hardware_CpuLoad();
                this.getCurrentCpuUsage();
                this.rotateCpu();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads a GPU temperature by invoking the getGpuTemp1 method of the GB_WMIACPI_Get class
        /// in the root\WMI namespace. It uses the first instance and casts that instance's Data
        /// output from ushort to int. If no instance exists, or if any step throws, it returns 0,
        /// which the caller shows as idle.
        /// </summary>
        private int getGpu1Temperature()
        {
            try
            {
                // Privileges are enabled, and the call impersonates the caller, for the WMI
                // connection.
                ConnectionOptions connectionOptions = new ConnectionOptions();
                connectionOptions.EnablePrivileges = true;
                connectionOptions.Impersonation = ImpersonationLevel.Impersonate;
                ManagementScope scope = new ManagementScope("root\\WMI", connectionOptions);
                ManagementPath path = new ManagementPath("GB_WMIACPI_Get");
                using ManagementClass acpiClass = new ManagementClass(scope, path, null);
                // The input parameter object is built once from the class definition and reused
                // for the method call.
                ManagementBaseObject methodParameters = acpiClass.GetMethodParameters("getGpuTemp1");
                int temperature = 0;
                using ManagementObjectCollection instances = acpiClass.GetInstances();
                // Only the first instance is used. The loop breaks after one call.
                foreach (ManagementObject managementObject in instances)
                {
                    temperature = (int)((ushort)managementObject.InvokeMethod("getGpuTemp1", methodParameters, null)["Data"]);
                    break;
                }
                return temperature;
            }
            catch (Exception)
            {
            }
            return 0;
        }

        private void HardwareAdded(IHardware hardware)
        {
        }

        private void HardwareRemoved(IHardware hardware)
        {
        }

        private void close_click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Swaps the main window for the compact widget bar. The current readouts are copied on the
        /// UI thread, because WPF controls can only be read from the thread that owns them. The
        /// widget bar then runs on a new STA thread with its own message loop. When the bar closes,
        /// the main window is shown again if GPULOADDATA.isMaximize is true, and otherwise the main
        /// window is closed.
        /// </summary>
        private void widge_click(object sender, RoutedEventArgs e)
        {
            // The showWidgeBar flag is set before the window is hidden.
            showWidgeBar = true;
            // These locals are captured by the thread delegate, so the widget bar receives a
            // snapshot taken at click time and not live controls.
            string fanSpeed = this.txtfanSpeed.Text;
            string cpuTemperature = this.txtcpuTemperature.Text;
            string gpuTemperature = this.txtgpuTemperature.Text;
            string battery = this.txtbatteryloading.Text;
            string cpuLoad = this.txtcpuloading.Text;
            string gpuLoad = this.txtGpuLoading.Text;
            string memory = this.txtMemoryloading.Text;
            string memoryLoad = GPULOADDATA.MEMORYLOAD;
            string disk = this.txtdiskloading.Text;
            string lan = this.txtlan.Text;
            string wireless = this.txtwireless.Text;
            string powerPlan = this.txtPowerScheme.Text;
            string batteryTime = this.txtBatteryTime.Text;
            // battery and batteryLevel both come from the same text block, so the widget bar
            // receives that value twice.
            string batteryLevel = this.txtbatteryloading.Text;
            bool isSign = false;
            // Hide keeps this window and its timers alive, so it can be shown again when the
            // widget bar closes.
            Hide();
            Thread thread = new Thread(delegate ()
            {
                WidgeBarForm = new WidgeBar(fanSpeed, cpuTemperature, gpuTemperature, battery, cpuLoad, gpuLoad, memory, memoryLoad, disk, lan, wireless, powerPlan, batteryTime, batteryLevel, isSign);
                WidgeBarForm.Show();
                WidgeBarForm.Closed += delegate (object sender1, EventArgs e1)
                {
                    // Dispatcher here belongs to the main window, so this block runs on the main
                    // UI thread. Invoke blocks the widget thread until that block finishes.
                    Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new System.Action(delegate ()
                    {
                        // GPULOADDATA.isMaximize decides the outcome when the bar closes: true
                        // restores the dashboard, and false closes it.
                        if (GPULOADDATA.isMaximize)
                        {
                            Show();
                        }
                        else
                        {
                            this.Close();
                        }
                    }));
                    // Ends this thread's message loop, so each closed widget bar leaves no thread.
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvokeShutdown(System.Windows.Threading.DispatcherPriority.Background);
                };
                // The message loop keeps the widget thread alive until the widget bar closes.
                // IsBackground lets the process exit without waiting for that thread.
                System.Windows.Threading.Dispatcher.Run();
            })
            {
                // A background thread does not keep the process running after the main window
                // closes.
                IsBackground = true
            };
            // WPF windows need a single-threaded apartment. The state must be set before Start,
            // because it cannot be changed once the thread runs.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// First stage of the opening animation chain. It runs once, shows the CPU dial with the
        /// storyboard for the current layout, then enables leftTimer for the next stage.
        /// </summary>
        private void cpuTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this stage one-shot, even though it is a repeating
            // timer.
            this.cpuTimer.Enabled = false;
            // The front bar is shown only when realDpi is not 144, 192, 216 or 240 and neither the
            // 1024 nor the Aero 14 layout is active.
            if (this.realDpi != 192 && this.realDpi != 144 && this.realDpi != 240 && this.realDpi != 216 && !this.is1024 && !this.isAero14)
            {
                this.frontbar.Visibility = Visibility.Visible;
            }
            this.slide_cpu.Visibility = Visibility.Visible;
            // is1024 is checked before is150dpi, because go_1024_768 sets both flags.
            if(this.is1024)
            {
                Storyboard sb = this.FindResource("slideSettingsCpu_1024") as Storyboard;
                sb.Begin();
            }
            else if (is150dpi)
            {
                Storyboard sb = FindResource("slideSettingsCpu_150") as Storyboard;
                sb.Begin();
            }
            else if (this.isAero14)
            {
                Storyboard sb = FindResource("slideSettingsCpuaero") as Storyboard;
                sb.Begin();
            }
            else
            {
                Storyboard sb = FindResource("slideSettingsCpu") as Storyboard;
                sb.Begin();
            }
            // Starting leftTimer hands control to the side panel stage.
            this.leftTimer.Enabled = true;
        }

        /// <summary>
        /// Second stage of the opening chain. It runs once, shows the left, right and lower panels
        /// with storyboards chosen by layout, then enables overAllTimer. realDpi 168 is checked
        /// first. In that branch, Aero 14 differs only in its lower-panel storyboard.
        /// </summary>
        private void leftTimer_Tick(object sender, EventArgs e)
        {
            this.leftTimer.Enabled = false;
            // The 175 storyboards serve both the 168 dpi case and the 1024 layout, so editing them
            // affects both.
            if (this.realDpi == 168)
            {
                if (this.isAero14)
                {
                    this.slide_left.Visibility = Visibility.Visible;
                    Storyboard sb = this.FindResource("slideLeft_175") as Storyboard;
                    sb.Begin();
                    this.slide_right.Visibility = Visibility.Visible;
                    Storyboard sb2 = this.FindResource("slideRight_175") as Storyboard;
                    sb2.Begin();
                    this.slide_down.Visibility = Visibility.Visible;                    
                    Storyboard sb3 = this.FindResource("slideDown_175aero") as Storyboard;
                    sb3.Begin();
                }
                else
                {
                    this.slide_left.Visibility = Visibility.Visible;
                    Storyboard sb = this.FindResource("slideLeft_175") as Storyboard;
                    sb.Begin();
                    this.slide_right.Visibility = Visibility.Visible;
                    Storyboard sb2 = this.FindResource("slideRight_175") as Storyboard;
                    sb2.Begin();
                    this.slide_down.Visibility = Visibility.Visible; 
                    Storyboard sb3 = this.FindResource("slideDown_175") as Storyboard;
                    sb3.Begin();
                }
            }
            else if(this.is1024)
            {
                // The 1024 layout must be tested before is150dpi, because go_1024_768 also sets
                // is150dpi.
                this.slide_left.Visibility = Visibility.Visible;
                Storyboard sb = this.FindResource("slideLeft_175") as Storyboard;
                sb.Begin();
                this.slide_right.Visibility = Visibility.Visible;
                Storyboard sb2 = this.FindResource("slideRight_175") as Storyboard;
                sb2.Begin();
                this.slide_down.Visibility = Visibility.Visible;
                Storyboard sb3 = this.FindResource("slideDown_175") as Storyboard;
                sb3.Begin();
            }
            else if (is150dpi)
            {
                this.slide_left.Visibility = Visibility.Visible;
                Storyboard sb = this.FindResource("slideLeft_150") as Storyboard;
                sb.Begin();
                this.slide_right.Visibility = Visibility.Visible;
                Storyboard sb2 = this.FindResource("slideRight_150") as Storyboard;
                sb2.Begin();
                this.slide_down.Visibility = Visibility.Visible;
                Storyboard sb3 = this.FindResource("slideDown_150") as Storyboard;
                sb3.Begin();
            }
            else
            {
                this.slide_left.Visibility = Visibility.Visible;
                Storyboard sb = this.FindResource("slideLeft") as Storyboard;
                sb.Begin();
                this.slide_right.Visibility = Visibility.Visible;
                Storyboard sb2 = this.FindResource("slideRight") as Storyboard;
                sb2.Begin();
                this.slide_down.Visibility = Visibility.Visible;
                Storyboard sb3 = FindResource("slideDown") as Storyboard;
                sb3.Begin();
            }
            // Enabling overAllTimer passes control to the next stage of the chain.
            this.overAllTimer.Enabled = true;
        }
    }
}
