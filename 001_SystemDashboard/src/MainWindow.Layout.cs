/*
 * Lays out the window's named elements for the display the program starts on, then lets only one
 * instance keep running and starts background work. moveToXY reads the desktop DPI through GDI+
 * and the primary screen's size through WinForms. It picks one hard-coded layout by DPI and,
 * inside each DPI branch, by whether the screen is exactly 2560 wide. Each layout may start a pair
 * of storyboard resources, assigns fixed sizes, margins and font sizes, and records its choice in
 * fields such as realDpi, is150dpi, isAero14 and isP34. Only after the layout does the method
 * claim the named mutex, read the model name, hide the window and enable autoCloseTimer and
 * cpuTimer.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Management;
using OpenHardwareMonitor;
using System.Windows.Interop;
using System.Windows.Threading;
using System.Windows.Controls;
using Newtonsoft.Json;
using System.Net.NetworkInformation;

namespace SystemDashboard
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Must run after the XAML-named elements exist, because every branch writes their
        /// properties directly, and FindResource throws when a storyboard key cannot be found. The
        /// branches are tested in a fixed order: truncated DPI 192, exact DPI 168, DPI of 144 or
        /// more, a 1024x768 screen, then a default. The first match wins, so a later branch never
        /// sees 192 or 168. Any property a branch does not assign keeps whatever value it had
        /// before the call.
        /// </summary>
        private void moveToXY()
        {
                // Graphics.FromHwnd with a zero handle gives a Graphics for the whole desktop,
                // whose DpiX is the system horizontal DPI. The using declaration disposes that
                // object when the method returns, so it is held through all of the layout and
                // startup work below.
                float dpiX;
                using System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero);
                // dpiX stays a float; the 168 test and the 144-or-more range below compare this
                // float directly, while the first test compares the truncated copy.
                dpiX = graphics.DpiX;
                // The cast truncates, so realDpi is 192 for any dpiX from 192.0 up to but not
                // including 193.0. realDpi is not a local, so the value outlives this call.
                realDpi = (int)dpiX;

                // Only the primary screen is consulted, whichever monitor the window appears on;
                // its Bounds rectangle supplies the width and height tested below.
                var bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                // Width and height are held as doubles and cast back to int in each comparison;
                // only the exact width 2560 and the exact pair 1024 by 768 select special layouts.
                Double screenHeight = bounds.Height;
                Double screenWidth = bounds.Width;

                // 192 is twice the 96 DPI baseline, a 200 percent scale. Because this test runs
                // first, a DPI of 192 never reaches the 144-or-more range even though it also
                // satisfies that condition.
                if (realDpi == 192)
                {
                    
                    // This branch begins the same two storyboards as the 144-or-more range, and
                    // does so before the width check, so both of its width cases share them. If
                    // the key is absent FindResource throws; if the resource is not a Storyboard,
                    // the as-cast yields null and Begin throws.
                    Storyboard sb = this.FindResource("slideSettings_150") as Storyboard;
                    // Begin returns without waiting for the animation, so the property assignments
                    // that follow run first. If a storyboard animates any property also assigned
                    // below, WPF value precedence lets the animated value win while the animation
                    // holds it.
                    sb.Begin();

                    // The second storyboard is begun right after the first, so the two run at the
                    // same time rather than one after the other.
                    Storyboard sb1 = this.FindResource("slideSettings1_150") as Storyboard;
                    sb1.Begin();

                    // Only a screen exactly 2560 wide takes this layout; any other width at this
                    // DPI, such as 1920 or 3840, falls to the else case, which reuses the same
                    // sizes with most top margins smaller by 90.
                    if ((int)screenWidth == 2560)
                    {
                        // The slide elements get the large size set used by every DPI-specific
                        // layout except the non-2560 one at DPI 168: a 262 square for slide_cpu,
                        // 168 by 208 for slide_left and slide_right, 276 by 188 for slide_left3
                        // and slide_right3.
                        slide_cpu.Width = 262;
                        slide_cpu.Height = 262;
                        slide_left.Width = 168;
                        slide_left.Height = 208;
                        slide_right.Width = 168;
                        slide_right.Height = 208;
                        slide_left3.Width = 276;
                        slide_left3.Height = 188;
                        slide_right3.Width = 276;
                        slide_right3.Height = 188;

                        // Thickness takes left, top, right, bottom; the top of -390 is a negative
                        // margin that pulls slide_cpu up by that amount.
                        slide_cpu.Margin = new Thickness(117, -390, 0, 0);
                        // is150dpi is set true by every layout in the 192 and 144-or-more branches
                        // and by the 2560 layout at 168; the non-2560 layout at 168, the 1024x768
                        // path and the default path leave it unchanged.
                        is150dpi = true;


                        // The -8 left and right margins let the title bar extend 8 units past each
                        // side of its slot.
                        titlebar.Height = 62;
                        titlebar.Margin = new Thickness(-8, 15, -8, 0);
                        // This first bottom-bar margin is overwritten further down in the same
                        // branch by (-7, -30, -7, 25), so only the later margin remains, while the
                        // height of 42 stays.
                        bottombar.Height = 42;
                        bottombar.Margin = new Thickness(-8, 0, -8, 15);


                        // gridCpu and txtCpuLoad sit lower here than in the non-2560 layout:
                        // gridCpu's top is -38 against -128 there, a 90-unit difference, and
                        // txtCpuLoad's is 98 against 0.
                        gridCpu.Margin = new Thickness(2, -38, 0, 0);



                        txtCpuLoad.Margin = new Thickness(2, 98, 0, 0);
                        // The CPU-load font is 18 here. The 2560 layout of the 144-or-more range
                        // uses 22 and the non-2560 layout at 168 uses 16; every other layout
                        // leaves the font as it was.
                        txtcpuloading.FontSize = 18;

                        // Every layout that sizes slide_bk11 gives it 720 by 520 with an 80-unit
                        // bottom margin, except the non-2560 one at 168, which shrinks it by 150
                        // in each dimension to 570 by 370.
                        slide_bk11.Height = 520;
                        slide_bk11.Width = 720;
                        slide_bk11.Margin = new Thickness(20, 20, 20, 80);
                        // slide_left and slide_right share a top of -60 and differ only in left
                        // margin, 97 against 190; slide_right3 gets no margin in this layout, so
                        // it keeps its prior value.
                        slide_left.Margin = new Thickness(97, -60, 0, 0);
                        slide_right.Margin = new Thickness(190, -60, 0, 0);
                        slide_left3.Margin = new Thickness(-100, 100, 0, 0);


                        // gridfanSpeed's top of 425 is 90 more than the 335 used by the non-2560
                        // layout at this DPI, the same shift applied to most other elements.
                        gridfanSpeed.Margin = new Thickness(0, 425, 0, 0);

                        // Every layout that sizes slide_down makes it 115 wide by 152 tall, except
                        // the non-2560 one at 168, where it is 85 by 122.
                        slide_down.Height = 152 ;
                        slide_down.Width = 115;
                        slide_down.Margin = new Thickness(190, 50, 0, 0);

                        // A negative left margin such as -355 moves the power-scheme block left of
                        // its slot; its top of 265 becomes 175 in the non-2560 layout.
                        gridtxtPowerScheme.Margin = new Thickness(-355, 265, 0, 0);
                        txtPowerScheme.FontSize = 12;

                        // The battery-time block moves by 85 rather than 90 between the two
                        // layouts at this DPI: its top is 250 here and 165 in the non-2560 layout.
                        gridtxtBatteryTime.Margin = new Thickness(520, 250, 0, 0);

                        txtBatteryTime.FontSize = 12;


                        // The LAN and wireless blocks sit 100 units apart vertically, at 380 and
                        // 480, with 10-point text; in the non-2560 layout both tops drop by 86, to
                        // 294 and 394.
                        gridtxtlan.Margin = new Thickness(335, 380, 0, 0);
                        txtlan.FontSize = 10;

                        gridtxtwireless.Margin = new Thickness(355, 480, 0, 0);
                        txtwireless.FontSize = 10;


                        // The CPU and GPU temperature blocks share a top of 451 and stand 136
                        // units apart horizontally (-312 and -448), so they form one row.
                        gridtxtcpuTemperature.Margin = new Thickness(-312, 451, 0, 0);
                        txtcpuTemperature.FontSize = 12;

                        gridtxtgpuTemperature.Margin = new Thickness(-448, 451, 0, 0);
                        txtgpuTemperature.FontSize = 12;

                        // The GPU and memory load labels are nearly symmetric, at left margins
                        // -320 and 315 on a shared top of 55; the disk and battery labels sit near
                        // the far edges at -566 and 556.
                        gridtxtGpuLoading.Margin = new Thickness(-320, 55, 0, 0);
                        gridtxtMemoryloading.Margin = new Thickness(315, 55, 0, 0);
                        gridtxtdiskloading.Margin = new Thickness(-566, -220, 0, 0);
                        gridtxtbatteryloading.Margin = new Thickness(556, -212, 0, 0);


                        {
                            // setting Point 
                            M1.Margin = new Thickness(418, -14, 0, 0);
                            // M1 to M10 are ten 22 by 22 elements placed by margin alone. Left
                            // margins rise from 418 to 445 at M3, then fall to 272, while tops
                            // climb from -14 to -203 at M8 and ease back to -188, so the ten sit
                            // along a curve. Every layout that places them keeps these sizes and
                            // moves the whole curve by a nearly constant offset.
                            M1.Height = 22;
                            M1.Width = 22;

                            M2.Margin = new Thickness(436, -45, 0, 0);
                            M2.Height = 22;
                            M2.Width = 22;

                            M3.Margin = new Thickness(445, -80, 0, 0);
                            M3.Height = 22;
                            M3.Width = 22;

                            M4.Margin = new Thickness(442, -116, 0, 0);
                            M4.Height = 22;
                            M4.Width = 22;

                            M5.Margin = new Thickness(430, -148, 0, 0);
                            M5.Height = 22;
                            M5.Width = 22;

                            M6.Margin = new Thickness(408, -176, 0, 0);
                            M6.Height = 22;
                            M6.Width = 22;

                            M7.Margin = new Thickness(376, -194, 0, 0);
                            M7.Height = 22;
                            M7.Width = 22;

                            M8.Margin = new Thickness(341, -203, 0, 0);
                            M8.Height = 22;
                            M8.Width = 22;

                            M9.Margin = new Thickness(305, -202, 0, 0);
                            M9.Height = 22;
                            M9.Width = 22;

                            M10.Margin = new Thickness(272, -188, 0, 0);
                            M10.Height = 22;
                            M10.Width = 22;


                            // B1 is the largest bar, 116 by 13; B2 to B10 are 11 high and 100, 104
                            // or 106 wide. Their tops decrease by 24 to 28 per bar, from 63 for B1
                            // to -167 for B10, while left margins bulge from 552 out to 580 and
                            // back to 558.
                            B1.Margin = new Thickness(552, 63, 0, 0);
                            B1.Height = 13;
                            B1.Width = 116;

                            B2.Margin = new Thickness(555, 35, 0, 0);
                            B2.Height = 11;
                            B2.Width = 100;

                            B3.Margin = new Thickness(566, 10, 0, 0);
                            B3.Height = 11;
                            B3.Width = 100;

                            B4.Margin = new Thickness(575, -16, 0, 0);
                            B4.Height = 11;
                            B4.Width = 100;

                            B5.Margin = new Thickness(578, -41, 0, 0);
                            B5.Height = 11;
                            B5.Width = 100;

                            B6.Margin = new Thickness(580, -66, 0, 0);
                            B6.Height = 11;
                            B6.Width = 104;

                            B7.Margin = new Thickness(580, -91, 0, 0);
                            B7.Height = 11;
                            B7.Width = 104;

                            B8.Margin = new Thickness(575, -117, 0, 0);
                            B8.Height = 11;
                            B8.Width = 104;

                            B9.Margin = new Thickness(568, -141, 0, 0);
                            B9.Height = 11;
                            B9.Width = 104;

                            B10.Margin = new Thickness(558, -167, 0, 0);
                            B10.Height = 11;
                            B10.Width = 106;
                        }

                        {
                            //--------------------Setting Desk------------------//
                            D1.Margin = new Thickness(-560, 60, 0, 0);
                            // D1 to D10 narrow from 108 wide for D1 to 35 for D9, with D10 at 36;
                            // heights are 14 for D1, 11 for D2 and 10 for the rest. Their left
                            // margins run from -560 out to -588 and back to -564, on the opposite
                            // side from the B bars.
                            D1.Width = 108;
                            D1.Height = 14;

                            D2.Margin = new Thickness(-562, 30, 0, 0);
                            D2.Width = 82;
                            D2.Height = 11;
                            // UniformToFill scales the content, keeping its aspect ratio, until it
                            // covers the whole element, and clips whatever overflows; D1 is the
                            // only D element whose Stretch is not assigned.
                            D2.Stretch = Stretch.UniformToFill;

                            D3.Margin = new Thickness(-572, 1, 0, 0);
                            D3.Width = 72;
                            D3.Height = 10;
                            D3.Stretch = Stretch.UniformToFill;

                            D4.Margin = new Thickness(-582, -24, 0, 0);
                            D4.Width = 60;
                            D4.Height = 10;
                            D4.Stretch = Stretch.UniformToFill;

                            D5.Margin = new Thickness(-588, -50, 0, 0);
                            D5.Width = 50;
                            D5.Height = 10;
                            D5.Stretch = Stretch.UniformToFill;

                            D6.Margin = new Thickness(-588, -75, 0, 0);
                            D6.Width = 44;
                            D6.Height = 10;
                            D6.Stretch = Stretch.UniformToFill;

                            D7.Margin = new Thickness(-586, -100, 0, 0);
                            D7.Width = 38;
                            D7.Height = 10;
                            D7.Stretch = Stretch.UniformToFill;

                            D8.Margin = new Thickness(-584, -125, 0, 0);
                            D8.Width = 36;
                            D8.Height = 10;
                            D8.Stretch = Stretch.UniformToFill;

                            D9.Margin = new Thickness(-576, -150, 0, 0);
                            D9.Width = 35;
                            D9.Height = 10;
                            D9.Stretch = Stretch.UniformToFill;

                            D10.Margin = new Thickness(-564, -177, 0, 0);
                            D10.Width = 36;
                            D10.Height = 10;
                            D10.Stretch = Stretch.UniformToFill;

                        }

                        {
                            //--------------Setting green point--------------//
                            G1.Margin = new Thickness(-347, 11, 0, 0);
                            // G1 to G10 are 22 by 22 like the M elements and sit at negative left
                            // margins, from -347 out to -410 at G5 and back to -281, with tops
                            // rising from 11 to -203: the same kind of curve as the M elements, on
                            // the left side.
                            G1.Width = 22;
                            G1.Height = 22;

                            G2.Margin = new Thickness(-378, -8, 0, 0);
                            G2.Width = 22;
                            G2.Height = 22;

                            G3.Margin = new Thickness(-398, -38, 0, 0);
                            G3.Width = 22;
                            G3.Height = 22;

                            G4.Margin = new Thickness(-408, -73, 0, 0);
                            G4.Width = 22;
                            G4.Height = 22;

                            G5.Margin = new Thickness(-410, -107, 0, 0);
                            G5.Width = 22;
                            G5.Height = 22;

                            G6.Margin = new Thickness(-400, -139, 0, 0);
                            G6.Width = 22;
                            G6.Height = 22;

                            G7.Margin = new Thickness(-379, -170, 0, 0);
                            G7.Width = 22;
                            G7.Height = 22;

                            G8.Margin = new Thickness(-351, -192, 0, 0);
                            G8.Width = 22;
                            G8.Height = 22;

                            G9.Margin = new Thickness(-316, -202, 0, 0);
                            G9.Width = 22;
                            G9.Height = 22;

                            G10.Margin = new Thickness(-281, -203, 0, 0);
                            G10.Width = 22;
                            G10.Height = 22;




                        }

                        // Replaces the bottom-bar margin set earlier in this branch; the element
                        // keeps only the last local value, so the earlier (-8, 0, -8, 15) is gone
                        // by the time layout runs. imgbottombar switches to UniformToFill so its
                        // image covers the bar, cropping any overflow.
                        bottombar.Margin = new Thickness(-7, -30, -7, 25);
                        imgbottombar.Stretch = Stretch.UniformToFill;
                        // btnClose and btnWidge share a top of -470 and sit 110 units apart;
                        // btnGoBack is on the opposite side at left -685.
                        btnClose.Margin = new Thickness(660, -470, 0, 0);
                        btnWidge.Margin = new Thickness(550, -470, 0, 0);
                        btnGoBack.Margin = new Thickness(-685, -355, 0, 0);
                        // The version text goes to (730, 670); in the non-2560 layout its top is
                        // 580, the same 90-unit shift.
                        txtVer.Margin = new Thickness(730, 670, 0, 0);
                       
                    }
                    else
                    {
                        // Same sizes and left margins as the 2560 layout above. Most tops are
                        // smaller by exactly 90: gridCpu -38 to -128, M1 -14 to -104, btnClose
                        // -470 to -560. The exceptions are txtCpuLoad (98 to 0), the battery-time
                        // block (85), the LAN and wireless blocks (86), D1 and D2 (92 and 93) and
                        // btnGoBack (70).
                        slide_cpu.Width = 262;
                        slide_cpu.Height = 262;
                        slide_left.Width = 168;
                        slide_left.Height = 208;
                        slide_right.Width = 168;
                        slide_right.Height = 208;
                        slide_left3.Width = 276;
                        slide_left3.Height = 188;
                        slide_right3.Width = 276;
                        slide_right3.Height = 188;

                        slide_cpu.Margin = new Thickness(117, -390, 0, 0);
                        // is150dpi is set here as well, so both width cases at this DPI leave the
                        // flag true.
                        is150dpi = true;


                        titlebar.Height = 62;
                        titlebar.Margin = new Thickness(-8, 15, -8, 0);
                        bottombar.Height = 42;
                        bottombar.Margin = new Thickness(-8, 0, -8, 15);


                        gridCpu.Margin = new Thickness(2, -128, 0, 0);



                        // txtCpuLoad's top drops from 98 to 0, and txtcpuloading's font size is
                        // not assigned, so it keeps its prior value rather than the 18 used at
                        // width 2560.
                        txtCpuLoad.Margin = new Thickness(2, 0, 0, 0);
                        slide_bk11.Height = 520;
                        slide_bk11.Width = 720;
                        slide_bk11.Margin = new Thickness(20, 20, 20, 80);
                        slide_left.Margin = new Thickness(97, -60, 0, 0);
                        slide_right.Margin = new Thickness(190, -60, 0, 0);
                        slide_left3.Margin = new Thickness(-100, 100, 0, 0);


                        // 335 here against 425 at width 2560.
                        gridfanSpeed.Margin = new Thickness(0, 335, 0, 0);

                        slide_down.Height = 152 ;
                        slide_down.Width = 115;
                        slide_down.Margin = new Thickness(190, 50, 0, 0);
                        // The power-scheme and battery-time blocks move up by 90 and 85 relative
                        // to the 2560 layout.
                        gridtxtPowerScheme.Margin = new Thickness(-355, 175, 0, 0);
                        txtPowerScheme.FontSize = 12;
                        gridtxtBatteryTime.Margin = new Thickness(520, 165, 0, 0);
                        txtBatteryTime.FontSize = 12;

                        // LAN and wireless keep their 10-point fonts and their 100-unit vertical
                        // spacing, now at 294 and 394.
                        gridtxtlan.Margin = new Thickness(335, 294, 0, 0);
                        txtlan.FontSize = 10;

                        gridtxtwireless.Margin = new Thickness(355, 394, 0, 0);
                        txtwireless.FontSize = 10;

                        // The temperature pair stays on one row, at a top of 361.
                        gridtxtcpuTemperature.Margin = new Thickness(-312, 361, 0, 0);
                        txtcpuTemperature.FontSize = 12;
                        gridtxtgpuTemperature.Margin = new Thickness(-448, 361, 0, 0);
                        txtgpuTemperature.FontSize = 12;

                        // All four load labels move up together by 90: GPU and memory to -35, disk
                        // to -310, battery to -302.
                        gridtxtGpuLoading.Margin = new Thickness(-320, -35, 0, 0);
                        gridtxtMemoryloading.Margin = new Thickness(315, -35, 0, 0);
                        gridtxtdiskloading.Margin = new Thickness(-566, -310, 0, 0);
                        gridtxtbatteryloading.Margin = new Thickness(556, -302, 0, 0);


                        {
                            // setting Point 
                            M1.Margin = new Thickness(418, -104, 0, 0);
                            // Same M curve as at width 2560, with every top smaller by exactly 90,
                            // e.g. M1 from -14 to -104 and M10 from -188 to -278.
                            M1.Height = 22;
                            M1.Width = 22;

                            M2.Margin = new Thickness(436, -135, 0, 0);
                            M2.Height = 22;
                            M2.Width = 22;

                            M3.Margin = new Thickness(445, -170, 0, 0);
                            M3.Height = 22;
                            M3.Width = 22;

                            M4.Margin = new Thickness(442, -206, 0, 0);
                            M4.Height = 22;
                            M4.Width = 22;

                            M5.Margin = new Thickness(430, -238, 0, 0);
                            M5.Height = 22;
                            M5.Width = 22;

                            M6.Margin = new Thickness(408, -266, 0, 0);
                            M6.Height = 22;
                            M6.Width = 22;

                            M7.Margin = new Thickness(376, -284, 0, 0);
                            M7.Height = 22;
                            M7.Width = 22;

                            M8.Margin = new Thickness(341, -293, 0, 0);
                            M8.Height = 22;
                            M8.Width = 22;

                            M9.Margin = new Thickness(305, -292, 0, 0);
                            M9.Height = 22;
                            M9.Width = 22;

                            M10.Margin = new Thickness(272, -278, 0, 0);
                            M10.Height = 22;
                            M10.Width = 22;


                            // The B bars keep their widths and left margins; each top is 90
                            // smaller than at width 2560, B1 from 63 to -27 and B10 from -167 to
                            // -257.
                            B1.Margin = new Thickness(552, -27, 0, 0);
                            B1.Height = 13;
                            B1.Width = 116;

                            B2.Margin = new Thickness(555, -55, 0, 0);
                            B2.Height = 11;
                            B2.Width = 100;

                            B3.Margin = new Thickness(566, -80, 0, 0);
                            B3.Height = 11;
                            B3.Width = 100;

                            B4.Margin = new Thickness(575, -106, 0, 0);
                            B4.Height = 11;
                            B4.Width = 100;

                            B5.Margin = new Thickness(578, -131, 0, 0);
                            B5.Height = 11;
                            B5.Width = 100;

                            B6.Margin = new Thickness(580, -156, 0, 0);
                            B6.Height = 11;
                            B6.Width = 104;

                            B7.Margin = new Thickness(580, -181, 0, 0);
                            B7.Height = 11;
                            B7.Width = 104;

                            B8.Margin = new Thickness(575, -207, 0, 0);
                            B8.Height = 11;
                            B8.Width = 104;

                            B9.Margin = new Thickness(568, -231, 0, 0);
                            B9.Height = 11;
                            B9.Width = 104;

                            B10.Margin = new Thickness(558, -257, 0, 0);
                            B10.Height = 11;
                            B10.Width = 106;
                        }

                        {
                            //--------------------Setting Desk------------------//
                            D1.Margin = new Thickness(-560, -32, 0, 0);
                            // D1 moves by 92 and D2 by 93 relative to width 2560 (60 to -32, 30 to
                            // -63); D3 to D10 move by exactly 90.
                            D1.Width = 108;
                            D1.Height = 14;

                            D2.Margin = new Thickness(-562, -63, 0, 0);
                            D2.Width = 82;
                            D2.Height = 11;
                            D2.Stretch = Stretch.UniformToFill;

                            D3.Margin = new Thickness(-572, -89, 0, 0);
                            D3.Width = 72;
                            D3.Height = 10;
                            D3.Stretch = Stretch.UniformToFill;

                            D4.Margin = new Thickness(-582, -114, 0, 0);
                            D4.Width = 60;
                            D4.Height = 10;
                            D4.Stretch = Stretch.UniformToFill;

                            D5.Margin = new Thickness(-588, -140, 0, 0);
                            D5.Width = 50;
                            D5.Height = 10;
                            D5.Stretch = Stretch.UniformToFill;

                            D6.Margin = new Thickness(-588, -165, 0, 0);
                            D6.Width = 44;
                            D6.Height = 10;
                            D6.Stretch = Stretch.UniformToFill;

                            D7.Margin = new Thickness(-586, -190, 0, 0);
                            D7.Width = 38;
                            D7.Height = 10;
                            D7.Stretch = Stretch.UniformToFill;

                            D8.Margin = new Thickness(-584, -215, 0, 0);
                            D8.Width = 36;
                            D8.Height = 10;
                            D8.Stretch = Stretch.UniformToFill;

                            D9.Margin = new Thickness(-576, -240, 0, 0);
                            D9.Width = 35;
                            D9.Height = 10;
                            D9.Stretch = Stretch.UniformToFill;

                            D10.Margin = new Thickness(-564, -267, 0, 0);
                            D10.Width = 36;
                            D10.Height = 10;
                            D10.Stretch = Stretch.UniformToFill;

                        }

                        {
                            //--------------Setting green point--------------//
                            G1.Margin = new Thickness(-347, -79, 0, 0);
                            // The G elements shift by exactly 90, G1 from 11 to -79 and G10 from
                            // -203 to -293.
                            G1.Width = 22;
                            G1.Height = 22;

                            G2.Margin = new Thickness(-378, -98, 0, 0);
                            G2.Width = 22;
                            G2.Height = 22;

                            G3.Margin = new Thickness(-398, -128, 0, 0);
                            G3.Width = 22;
                            G3.Height = 22;

                            G4.Margin = new Thickness(-408, -163, 0, 0);
                            G4.Width = 22;
                            G4.Height = 22;

                            G5.Margin = new Thickness(-410, -197, 0, 0);
                            G5.Width = 22;
                            G5.Height = 22;

                            G6.Margin = new Thickness(-400, -229, 0, 0);
                            G6.Width = 22;
                            G6.Height = 22;

                            G7.Margin = new Thickness(-379, -260, 0, 0);
                            G7.Width = 22;
                            G7.Height = 22;

                            G8.Margin = new Thickness(-351, -282, 0, 0);
                            G8.Width = 22;
                            G8.Height = 22;

                            G9.Margin = new Thickness(-316, -292, 0, 0);
                            G9.Width = 22;
                            G9.Height = 22;

                            G10.Margin = new Thickness(-281, -293, 0, 0);
                            G10.Width = 22;
                            G10.Height = 22;




                        }

                        // Final bottom-bar margin, overriding the earlier assignment in this
                        // branch, as at width 2560.
                        bottombar.Margin = new Thickness(-7, -30, -7, 25);
                        imgbottombar.Stretch = Stretch.UniformToFill;
                        // The close and widget buttons move up by 90 to -560, but the go-back
                        // button only by 70, from -355 to -425.
                        btnClose.Margin = new Thickness(660, -560, 0, 0);
                        btnWidge.Margin = new Thickness(550, -560, 0, 0);
                        btnGoBack.Margin = new Thickness(-685, -425, 0, 0);
                        // txtVer at top 580, 90 above its 2560 position.
                        txtVer.Margin = new Thickness(730, 580, 0, 0);

                    }
                }
                else if (dpiX == 168)   // 175
                {

                    // Reached only when the truncated DPI is not 192 and the float DPI equals
                    // exactly 168, 175 percent of the 96 baseline; a DPI such as 168.5 fails this
                    // test and falls into the 144-or-more range. Unlike the other DPI branches,
                    // this one picks its storyboards inside each width case, under different
                    // resource keys.
                    if ((int)screenWidth == 2560)
                    {
                        // The 2560 case begins the storyboard pair whose keys end in _175_aero.
                        Storyboard sb = this.FindResource("slideSettings_175_aero") as Storyboard;
                        sb.Begin();

                        Storyboard sb1 = this.FindResource("slideSettings1_175_aero") as Storyboard;
                        sb1.Begin();

                        // The buttons get a top of -585, the same as in the 144-or-more layouts;
                        // they are assigned before the rest of this layout, but no later
                        // assignment depends on that order.
                        btnClose.Margin = new Thickness(660, -585, 0, 0);
                        btnWidge.Margin = new Thickness(550, -585, 0, 0);
                        btnGoBack.Margin = new Thickness(-685, -435, 0, 0);

                        // isAero14 is set only here, so it is true only when the DPI is exactly
                        // 168 and the primary screen exactly 2560 wide; nothing in this method
                        // sets it false.
                        isAero14 = true;

                        // Same large size set as the 192 layouts.
                        slide_cpu.Width = 262;
                        slide_cpu.Height = 262;
                        slide_left.Width = 168;
                        slide_left.Height = 208;
                        slide_right.Width = 168;
                        slide_right.Height = 208;
                        slide_left3.Width = 276;
                        slide_left3.Height = 188;
                        slide_right3.Width = 276;
                        slide_right3.Height = 188;

                        // slide_cpu sits 10 units higher than in the 192 layouts, -400 against
                        // -390.
                        slide_cpu.Margin = new Thickness(117, -400, 0, 0);

                        // slide_left and slide_right are spread wider than elsewhere, at left
                        // margins 37 and 210 instead of 97 and 190.
                        slide_left.Margin = new Thickness(37, -60, 0, 0);
                        slide_right.Margin = new Thickness(210, -60, 0, 0);
                       

                        // gridCpu at -152 and txtCpuLoad at -22. The titlebar, bottombar,
                        // slide_down, slide_right3 margin, txtcpuloading font and imgbottombar are
                        // not assigned anywhere in this layout, so they keep their prior values.
                        gridCpu.Margin = new Thickness(2, -152, 0, 0);
                        txtCpuLoad.Margin = new Thickness(2, -22, 0, 0);

                        // 720 by 520, as in the 192 layouts.
                        slide_bk11.Height = 520;
                        slide_bk11.Width = 720;
                        slide_bk11.Margin = new Thickness(20, 20, 20, 80);

                        {


                            // Relative to the 192 layout at width 2560, each G element is 4 units
                            // further left and 105 units higher, e.g. G1 from (-347, 11) to (-351,
                            // -94).
                            G1.Margin = new Thickness(-351, -94, 0, 0);
                            G1.Width = 22;
                            G1.Height = 22;

                            G2.Margin = new Thickness(-382, -113, 0, 0);
                            G2.Width = 22;
                            G2.Height = 22;

                            G3.Margin = new Thickness(-402, -143, 0, 0);
                            G3.Width = 22;
                            G3.Height = 22;

                            G4.Margin = new Thickness(-412, -178, 0, 0);
                            G4.Width = 22;
                            G4.Height = 22;

                            G5.Margin = new Thickness(-414, -212, 0, 0);
                            G5.Width = 22;
                            G5.Height = 22;

                            G6.Margin = new Thickness(-404, -244, 0, 0);
                            G6.Width = 22;
                            G6.Height = 22;

                            G7.Margin = new Thickness(-383, -275, 0, 0);
                            G7.Width = 22;
                            G7.Height = 22;

                            G8.Margin = new Thickness(-355, -297, 0, 0);
                            G8.Width = 22;
                            G8.Height = 22;

                            G9.Margin = new Thickness(-320, -307, 0, 0);
                            G9.Width = 22;
                            G9.Height = 22;

                            G10.Margin = new Thickness(-285, -308, 0, 0);
                            G10.Width = 22;
                            G10.Height = 22;



                        }

                        {
                            // The B bars keep their left margins and sizes and move up by 103,
                            // e.g. B1 from 63 to -40 and B10 from -167 to -270.
                            B1.Margin = new Thickness(552, -40, 0, 0);
                            B1.Height = 13;
                            B1.Width = 116;

                            B2.Margin = new Thickness(555, -68, 0, 0);
                            B2.Height = 11;
                            B2.Width = 100;

                            B3.Margin = new Thickness(566, -93, 0, 0);
                            B3.Height = 11;
                            B3.Width = 100;

                            B4.Margin = new Thickness(575, -119, 0, 0);
                            B4.Height = 11;
                            B4.Width = 100;

                            B5.Margin = new Thickness(578, -144, 0, 0);
                            B5.Height = 11;
                            B5.Width = 100;

                            B6.Margin = new Thickness(580, -169, 0, 0);
                            B6.Height = 11;
                            B6.Width = 104;

                            B7.Margin = new Thickness(580, -194, 0, 0);
                            B7.Height = 11;
                            B7.Width = 104;

                            B8.Margin = new Thickness(575, -220, 0, 0);
                            B8.Height = 11;
                            B8.Width = 104;

                            B9.Margin = new Thickness(568, -244, 0, 0);
                            B9.Height = 11;
                            B9.Width = 104;

                            B10.Margin = new Thickness(558, -270, 0, 0);
                            B10.Height = 11;
                            B10.Width = 106;
                        }

                        {
                            //--------------------Setting Desk------------------//
                            D1.Margin = new Thickness(-560, -50, 0, 0);
                            // The D bars move up by 103 to 110 relative to the 192 layout at width
                            // 2560, from 110 for D1 (60 to -50) to 103 for D8 (-125 to -228).
                            D1.Width = 108;
                            D1.Height = 14;

                            D2.Margin = new Thickness(-562, -79, 0, 0);
                            D2.Width = 82;
                            D2.Height = 11;
                            D2.Stretch = Stretch.UniformToFill;

                            D3.Margin = new Thickness(-572, -105, 0, 0);
                            D3.Width = 72;
                            D3.Height = 10;
                            D3.Stretch = Stretch.UniformToFill;

                            D4.Margin = new Thickness(-582, -129, 0, 0);
                            D4.Width = 60;
                            D4.Height = 10;
                            D4.Stretch = Stretch.UniformToFill;

                            D5.Margin = new Thickness(-588, -154, 0, 0);
                            D5.Width = 50;
                            D5.Height = 10;
                            D5.Stretch = Stretch.UniformToFill;

                            D6.Margin = new Thickness(-588, -179, 0, 0);
                            D6.Width = 44;
                            D6.Height = 10;
                            D6.Stretch = Stretch.UniformToFill;

                            D7.Margin = new Thickness(-586, -204, 0, 0);
                            D7.Width = 38;
                            D7.Height = 10;
                            D7.Stretch = Stretch.UniformToFill;

                            D8.Margin = new Thickness(-584, -228, 0, 0);
                            D8.Width = 36;
                            D8.Height = 10;
                            D8.Stretch = Stretch.UniformToFill;

                            D9.Margin = new Thickness(-576, -255, 0, 0);
                            D9.Width = 35;
                            D9.Height = 10;
                            D9.Stretch = Stretch.UniformToFill;

                            D10.Margin = new Thickness(-564, -281, 0, 0);
                            D10.Width = 36;
                            D10.Height = 10;
                            D10.Stretch = Stretch.UniformToFill;

                        }

                        {
                            // setting Point 
                            M1.Margin = new Thickness(428, -118, 0, 0);
                            // The M elements shift 10 units right and 104 units up compared with
                            // the 192 layout at 2560: M1 from (418, -14) to (428, -118).
                            M1.Height = 22;
                            M1.Width = 22;

                            M2.Margin = new Thickness(446, -149, 0, 0);
                            M2.Height = 22;
                            M2.Width = 22;

                            M3.Margin = new Thickness(455, -184, 0, 0);
                            M3.Height = 22;
                            M3.Width = 22;

                            M4.Margin = new Thickness(452, -220, 0, 0);
                            M4.Height = 22;
                            M4.Width = 22;

                            M5.Margin = new Thickness(440, -252, 0, 0);
                            M5.Height = 22;
                            M5.Width = 22;

                            M6.Margin = new Thickness(418, -280, 0, 0);
                            M6.Height = 22;
                            M6.Width = 22;

                            M7.Margin = new Thickness(386, -298, 0, 0);
                            M7.Height = 22;
                            M7.Width = 22;

                            M8.Margin = new Thickness(351, -307, 0, 0);
                            M8.Height = 22;
                            M8.Width = 22;

                            M9.Margin = new Thickness(315, -306, 0, 0);
                            M9.Height = 22;
                            M9.Width = 22;

                            M10.Margin = new Thickness(282, -294, 0, 0);
                            M10.Height = 22;
                            M10.Width = 22;
                        }

                        // Set later in this branch than in the others; the position does not
                        // matter here, because this method never reads the flag.
                        is150dpi = true;

                        // The power-scheme block is 50 units right of its 192 position at width
                        // 2560 (-305 against -355).
                        gridtxtPowerScheme.Margin = new Thickness(-305, 188, 0, 0);
                        txtPowerScheme.FontSize = 12;

                        gridtxtBatteryTime.Margin = new Thickness(520, 178, 0, 0);
                        txtBatteryTime.FontSize = 12;

                        // LAN at 294 with wireless at 410, 116 apart rather than the 100 used in
                        // the 192 layouts.
                        gridtxtlan.Margin = new Thickness(335, 294, 0, 0);
                        txtlan.FontSize = 10;

                        gridtxtwireless.Margin = new Thickness(355, 410, 0, 0);
                        txtwireless.FontSize = 10;

                        // The temperature row sits at a top of 371, with both blocks 40 right of
                        // their 192 positions and the 136-unit gap kept.
                        gridtxtcpuTemperature.Margin = new Thickness(-272, 371, 0, 0);
                        txtcpuTemperature.FontSize = 12;

                        gridtxtgpuTemperature.Margin = new Thickness(-408, 371, 0, 0);
                        txtgpuTemperature.FontSize = 12;

                        // GPU and memory labels at -45; disk and battery at -325 and -320.
                        gridtxtGpuLoading.Margin = new Thickness(-310, -45, 0, 0);
                        gridtxtMemoryloading.Margin = new Thickness(320, -45, 0, 0);
                        gridtxtdiskloading.Margin = new Thickness(-560, -325, 0, 0);
                        gridtxtbatteryloading.Margin = new Thickness(558, -320, 0, 0);


                        // slide_left3 moves to (-80, 130); slide_right3 again gets no margin.
                        slide_left3.Margin = new Thickness(-80, 130, 0, 0);

                        // 335, the same as in the non-2560 layout at 192.
                        gridfanSpeed.Margin = new Thickness(0, 335, 0, 0);

                        // txtVer at (710, 630).
                        txtVer.Margin = new Thickness(710, 630, 0, 0);


                        
                    }
                    else
                    {
                        // Any width other than 2560 at exactly 168 DPI begins the _175 storyboard
                        // pair and applies the smallest layout in this method.
                        Storyboard sb = this.FindResource("slideSettings_175") as Storyboard;
                        sb.Begin();

                        Storyboard sb1 = this.FindResource("slideSettings1_175") as Storyboard;
                        sb1.Begin();

                        //---------------Windows Setting-----------------//
                        {

                            // Every slide element is smaller than in the other layouts: slide_cpu
                            // by 70 (a 192 square), slide_left and slide_right by 40 in each
                            // dimension (128 by 168), slide_left3 and slide_right3 by 50 (226 by
                            // 138).
                            slide_cpu.Width = 192;
                            slide_cpu.Height = 192;
                            slide_left.Width = 128;
                            slide_left.Height = 168;
                            slide_right.Width = 128;
                            slide_right.Height = 168;
                            slide_left3.Width = 226;
                            slide_left3.Height = 138;
                            slide_right3.Width = 226;
                            slide_right3.Height = 138;

                            // This is the only layout here that assigns slide_right3's margin, 295
                            // units right of slide_left3 on the same top of 80.
                            slide_left3.Margin = new Thickness(-10, 80, 0, 0);
                            slide_right3.Margin = new Thickness(285, 80, 0, 0);
                        }

                        //---------------Titlebar Setting-----------------//

                        {
                            // The titlebar top is 20 against 15 elsewhere; the bottombar gets its
                            // own height and margin at the end of this layout.
                            titlebar.Height = 62;
                            titlebar.Margin = new Thickness(-8, 20, -8, 0);

                            // realBackground is sized only in this layout: 400 tall and pulled up
                            // by 50.
                            realBackground.Height = 400;
                            realBackground.Margin = new Thickness(0, -50, 0, 0);
                        }

                        {
                            //-------------------Setting for Darkbox--------------------//
                            slide_down.Height = 122;
                            // slide_down is 30 smaller in each dimension than elsewhere, 85 by
                            // 122, and 20 further right.
                            slide_down.Width = 85;
                            slide_down.Margin = new Thickness(210, 50, 0, 0);
                        }

                        {

                            // slide_cpu's top of -270 leaves it 120 lower than the -390 used by
                            // most layouts.
                            slide_cpu.Margin = new Thickness(155, -270, 0, 0);


                            // imgPoint2 is resized only in this layout, to 20 wide by 146 tall.
                            imgPoint2.Height = 146;
                            imgPoint2.Width = 20;

                            // gridCpu gets a positive top, 126, where every other layout uses a
                            // negative one.
                            gridCpu.Margin = new Thickness(7, 126, 0, 0);
                            txtCpuLoad.Margin = new Thickness(2, 210, 0, 0);
                            // 16, the smallest CPU-load font size this method assigns.
                            txtcpuloading.FontSize = 16;
                        }

                        {
                            //---------------------Set the bg11  with dpi175----------------//
                            slide_bk11.Height = 370;
                            // slide_bk11 is 150 smaller in each dimension than elsewhere (570 by
                            // 370), with a 35-unit left margin instead of 20.
                            slide_bk11.Width = 570;
                            slide_bk11.Margin = new Thickness(35, 20, 20, 80);
                            slide_left.Margin = new Thickness(100, 0, 0, 0);
                            slide_right.Margin = new Thickness(190, 0, 0, 0);
                            // gridfanSpeed at (5, 438); the power, battery, network and
                            // temperature blocks that follow all sit at larger positive tops than
                            // in the bigger layouts.
                            gridfanSpeed.Margin = new Thickness(5, 438, 0, 0);

                            gridtxtPowerScheme.Margin = new Thickness(-225, 325, 0, 0);
                            txtPowerScheme.FontSize = 12;
                            gridtxtBatteryTime.Margin = new Thickness(420, 325, 0, 0);
                            txtBatteryTime.FontSize = 12;

                            gridtxtlan.Margin = new Thickness(285, 424, 0, 0);
                            txtlan.FontSize = 10;

                            gridtxtwireless.Margin = new Thickness(305, 484, 0, 0);
                            txtwireless.FontSize = 10;

                            // The temperature pair is 116 apart here (-192 and -308), against 136
                            // in the larger layouts.
                            gridtxtcpuTemperature.Margin = new Thickness(-192, 461, 0, 0);
                            txtcpuTemperature.FontSize = 12;
                            gridtxtgpuTemperature.Margin = new Thickness(-308, 461, 0, 0);
                            txtgpuTemperature.FontSize = 12;

                            // The GPU and memory load labels get positive tops (215 and 205), and
                            // the disk and battery labels sit at -40.
                            gridtxtGpuLoading.Margin = new Thickness(-230, 215, 0, 0);
                            gridtxtMemoryloading.Margin = new Thickness(265, 205, 0, 0);
                            gridtxtdiskloading.Margin = new Thickness(-466, -40, 0, 0);
                            gridtxtbatteryloading.Margin = new Thickness(442, -40, 0, 0);
                        }

                        //------Setting Blue notes--------------------


                        {
                            // Only the B bars are placed in this layout; the M, D and G elements
                            // are not assigned and keep their prior positions and sizes. B1 is at
                            // top 127, while B2 to B10 take the same values as in the non-2560
                            // layout at 192.
                            B1.Margin = new Thickness(552, 127, 0, 0);
                            B1.Height = 13;
                            B1.Width = 116;

                            B2.Margin = new Thickness(555, -55, 0, 0);
                            B2.Height = 11;
                            B2.Width = 100;

                            B3.Margin = new Thickness(566, -80, 0, 0);
                            B3.Height = 11;
                            B3.Width = 100;

                            B4.Margin = new Thickness(575, -106, 0, 0);
                            B4.Height = 11;
                            B4.Width = 100;

                            B5.Margin = new Thickness(578, -131, 0, 0);
                            B5.Height = 11;
                            B5.Width = 100;

                            B6.Margin = new Thickness(580, -156, 0, 0);
                            B6.Height = 11;
                            B6.Width = 104;

                            B7.Margin = new Thickness(580, -181, 0, 0);
                            B7.Height = 11;
                            B7.Width = 104;

                            B8.Margin = new Thickness(575, -207, 0, 0);
                            B8.Height = 11;
                            B8.Width = 104;

                            B9.Margin = new Thickness(568, -231, 0, 0);
                            B9.Height = 11;
                            B9.Width = 104;

                            B10.Margin = new Thickness(558, -257, 0, 0);
                            B10.Height = 11;
                            B10.Width = 106;


                        }
                        //-----------------end Blue notes------------------//

                        {
                            // The bottom bar is 40 high, with a top margin of -110 and a 5-unit
                            // overhang on each side; imgbottombar's Stretch is left as it was.
                            bottombar.Margin = new Thickness(-5, -110, -5, 40);
                            bottombar.Height = 40;
                        }


                    }
                }
                else if (dpiX == 144 || dpiX > 144)
                {
                    // The condition equals dpiX >= 144 (150 percent of 96 and above), minus DPIs
                    // already claimed by the 192 and 168 tests; for example 144, 216, 240 or 288
                    // land here. The _150 storyboard pair begins before the width check, so all
                    // three cases of this range share it.
                    Storyboard sb = this.FindResource("slideSettings_150") as Storyboard;
                    sb.Begin();

                    Storyboard sb1 = this.FindResource("slideSettings1_150") as Storyboard;
                    sb1.Begin();

                    // The width check comes first, so a 2560-wide screen at 216 or 240 DPI takes
                    // this layout, not the dedicated 216/240 case below.
                    if ((int)screenWidth == 2560)
                    {
						// isP34 is set only here: a DPI of at least 144 not claimed earlier, on a
						// screen exactly 2560 wide. Nothing in this method resets it.
						isP34 = true;
                        slide_cpu.Width = 262;
                        slide_cpu.Height = 262;
                        slide_left.Width = 168;
                        slide_left.Height = 208;
                        slide_right.Width = 168;
                        slide_right.Height = 208;
                        slide_left3.Width = 276;
                        slide_left3.Height = 188;
                        slide_right3.Width = 276;
                        slide_right3.Height = 188;

                        slide_cpu.Margin = new Thickness(117, -390, 0, 0);
                        is150dpi = true;


                        titlebar.Height = 62;
                        titlebar.Margin = new Thickness(-8, 15, -8, 0);
                        bottombar.Height = 42;
                        bottombar.Margin = new Thickness(-8, 0, -8, 15);


                        // Compared with the 192 layout at width 2560, most elements here sit about
                        // 110 units higher: gridCpu at -152 against -38, M1 at -126 against -14.
                        gridCpu.Margin = new Thickness(2, -152, 0, 0);

                        txtCpuLoad.Margin = new Thickness(2, -20, 0, 0);
                        // 22, the largest CPU-load font size this method assigns.
                        txtcpuloading.FontSize = 22;

                        slide_bk11.Height = 520;
                        slide_bk11.Width = 720;
                        slide_bk11.Margin = new Thickness(20, 20, 20, 80);
                        slide_left.Margin = new Thickness(97, -60, 0, 0);
                        slide_right.Margin = new Thickness(190, -60, 0, 0);
                        // slide_left3 is 13 units further right than in the 192 layouts (-87
                        // against -100).
                        slide_left3.Margin = new Thickness(-87, 100, 0, 0);

                        // 310, the smallest top any layout gives gridfanSpeed, shared with the
                        // 216/240 case.
                        gridfanSpeed.Margin = new Thickness(0, 310, 0, 0);

                        slide_down.Height = 152 ;
                        slide_down.Width = 115;
                        slide_down.Margin = new Thickness(190, 50, 0, 0);

                        // The power-scheme block goes to (-335, 195) and the battery-time block,
                        // further down, to (520, 185).
                        gridtxtPowerScheme.Margin = new Thickness(-335, 195, 0, 0);
                        txtPowerScheme.FontSize = 12;

                        gridtxtBatteryTime.Margin = new Thickness(520, 185, 0, 0);

                        txtBatteryTime.FontSize = 12;


                        // LAN at 308 and wireless at 406, 98 apart.
                        gridtxtlan.Margin = new Thickness(335, 308, 0, 0);
                        txtlan.FontSize = 10;

                        gridtxtwireless.Margin = new Thickness(345, 406, 0, 0);
                        txtwireless.FontSize = 10;


                        // The temperature tops differ by 2 (373 and 375), so the pair sits almost,
                        // not exactly, on one row.
                        gridtxtcpuTemperature.Margin = new Thickness(-282, 373, 0, 0);
                        txtcpuTemperature.FontSize = 12;

                        gridtxtgpuTemperature.Margin = new Thickness(-418, 375, 0, 0);
                        txtgpuTemperature.FontSize = 12;

                        // GPU and memory labels at -57; disk at -335 and battery at -330.
                        gridtxtGpuLoading.Margin = new Thickness(-320, -57, 0, 0);
                        gridtxtMemoryloading.Margin = new Thickness(315, -57, 0, 0);
                        gridtxtdiskloading.Margin = new Thickness(-566, -335, 0, 0);
                        gridtxtbatteryloading.Margin = new Thickness(556, -330, 0, 0);


                        {
                            // setting Point 
                            M1.Margin = new Thickness(418, -126, 0, 0);
                            // The M curve sits 111 to 114 units higher than in the 192 layout at
                            // 2560 (M1 at -126 against -14), with left margins within two units of
                            // that layout.
                            M1.Height = 22;
                            M1.Width = 22;

                            M2.Margin = new Thickness(436, -156, 0, 0);
                            M2.Height = 22;
                            M2.Width = 22;

                            M3.Margin = new Thickness(446, -192, 0, 0);
                            M3.Height = 22;
                            M3.Width = 22;

                            M4.Margin = new Thickness(444, -228, 0, 0);
                            M4.Height = 22;
                            M4.Width = 22;

                            M5.Margin = new Thickness(430, -262, 0, 0);
                            M5.Height = 22;
                            M5.Width = 22;

                            M6.Margin = new Thickness(406, -288, 0, 0);
                            M6.Height = 22;
                            M6.Width = 22;

                            M7.Margin = new Thickness(376, -308, 0, 0);
                            M7.Height = 22;
                            M7.Width = 22;

                            M8.Margin = new Thickness(342, -316, 0, 0);
                            M8.Height = 22;
                            M8.Width = 22;

                            M9.Margin = new Thickness(305, -314, 0, 0);
                            M9.Height = 22;
                            M9.Width = 22;

                            M10.Margin = new Thickness(270, -301, 0, 0);
                            M10.Height = 22;
                            M10.Width = 22;


                            // The B bars sit 111 to 114 units higher than in the 192 layout at
                            // 2560 (B1 from 63 to -50); B10 is 104 wide here rather than 106.
                            B1.Margin = new Thickness(552, -50, 0, 0);
                            B1.Height = 13;
                            B1.Width = 116;

                            B2.Margin = new Thickness(555, -78, 0, 0);
                            B2.Height = 11;
                            B2.Width = 100;

                            B3.Margin = new Thickness(566, -103, 0, 0);
                            B3.Height = 11;
                            B3.Width = 100;

                            B4.Margin = new Thickness(575, -127, 0, 0);
                            B4.Height = 11;
                            B4.Width = 100;

                            B5.Margin = new Thickness(578, -153, 0, 0);
                            B5.Height = 11;
                            B5.Width = 100;

                            B6.Margin = new Thickness(580, -179, 0, 0);
                            B6.Height = 11;
                            B6.Width = 104;

                            B7.Margin = new Thickness(580, -205, 0, 0);
                            B7.Height = 11;
                            B7.Width = 104;

                            B8.Margin = new Thickness(575, -230, 0, 0);
                            B8.Height = 11;
                            B8.Width = 104;

                            B9.Margin = new Thickness(568, -255, 0, 0);
                            B9.Height = 11;
                            B9.Width = 104;

                            B10.Margin = new Thickness(558, -281, 0, 0);
                            B10.Height = 11;
                            B10.Width = 104;
                        }

                        {
                            //--------------------Setting Desk------------------//
                            D1.Margin = new Thickness(-560, -58, 0, 0);
                            // D tops run from -58 for D1 to -289 for D10; sizes and left margins
                            // match the other layouts.
                            D1.Width = 108;
                            D1.Height = 14;

                            D2.Margin = new Thickness(-562, -87, 0, 0);
                            D2.Width = 82;
                            D2.Height = 11;
                            D2.Stretch = Stretch.UniformToFill;

                            D3.Margin = new Thickness(-572, -113, 0, 0);
                            D3.Width = 72;
                            D3.Height = 10;
                            D3.Stretch = Stretch.UniformToFill;

                            D4.Margin = new Thickness(-582, -137, 0, 0);
                            D4.Width = 60;
                            D4.Height = 10;
                            D4.Stretch = Stretch.UniformToFill;

                            D5.Margin = new Thickness(-588, -162, 0, 0);
                            D5.Width = 50;
                            D5.Height = 10;
                            D5.Stretch = Stretch.UniformToFill;

                            D6.Margin = new Thickness(-588, -187, 0, 0);
                            D6.Width = 44;
                            D6.Height = 10;
                            D6.Stretch = Stretch.UniformToFill;

                            D7.Margin = new Thickness(-586, -212, 0, 0);
                            D7.Width = 38;
                            D7.Height = 10;
                            D7.Stretch = Stretch.UniformToFill;

                            D8.Margin = new Thickness(-584, -236, 0, 0);
                            D8.Width = 36;
                            D8.Height = 10;
                            D8.Stretch = Stretch.UniformToFill;

                            D9.Margin = new Thickness(-576, -263, 0, 0);
                            D9.Width = 35;
                            D9.Height = 10;
                            D9.Stretch = Stretch.UniformToFill;

                            D10.Margin = new Thickness(-564, -289, 0, 0);
                            D10.Width = 36;
                            D10.Height = 10;
                            D10.Stretch = Stretch.UniformToFill;

                        }

                        {
                            //--------------Setting green point--------------//
                            G1.Margin = new Thickness(-347, -100, 0, 0);
                            // G tops run from -100 for G1 to -316 for G10, with the same left
                            // margins as the 192 layouts.
                            G1.Width = 22;
                            G1.Height = 22;

                            G2.Margin = new Thickness(-378, -120, 0, 0);
                            G2.Width = 22;
                            G2.Height = 22;

                            G3.Margin = new Thickness(-398, -148, 0, 0);
                            G3.Width = 22;
                            G3.Height = 22;

                            G4.Margin = new Thickness(-408, -184, 0, 0);
                            G4.Width = 22;
                            G4.Height = 22;

                            G5.Margin = new Thickness(-410, -219, 0, 0);
                            G5.Width = 22;
                            G5.Height = 22;

                            G6.Margin = new Thickness(-400, -253, 0, 0);
                            G6.Width = 22;
                            G6.Height = 22;

                            G7.Margin = new Thickness(-379, -283, 0, 0);
                            G7.Width = 22;
                            G7.Height = 22;

                            G8.Margin = new Thickness(-351, -304, 0, 0);
                            G8.Width = 22;
                            G8.Height = 22;

                            G9.Margin = new Thickness(-316, -314, 0, 0);
                            G9.Width = 22;
                            G9.Height = 22;

                            G10.Margin = new Thickness(-281, -316, 0, 0);
                            G10.Width = 22;
                            G10.Height = 22;
                        }

                        // Final bottom-bar margin, replacing the one set near the start of this
                        // layout.
                        bottombar.Margin = new Thickness(-7, -30, -7, 25);
                        imgbottombar.Stretch = Stretch.UniformToFill;
                        // Buttons at -585, the same as the 2560 layout at 168.
                        btnClose.Margin = new Thickness(660, -585, 0, 0);
                        btnWidge.Margin = new Thickness(550, -585, 0, 0);
                        btnGoBack.Margin = new Thickness(-685, -435, 0, 0);
                        // txtVer at (710, 565).
                        txtVer.Margin = new Thickness(710, 565, 0, 0);
                    }
                    else if (dpiX == 240 || dpiX == 216)
                    {
                        // Reached for a DPI of exactly 216 or 240 (225 and 250 percent) on any
                        // width but 2560. Its marker, bar and button positions equal the 2560
                        // layout above; other blocks differ by a few units, such as gridCpu's left
                        // of 1, txtCpuLoad at -22 and txtVer at (700, 555). It begins no
                        // storyboard beyond the pair begun for the whole range, and assigns
                        // neither isP34 nor the CPU-load font.
                        slide_cpu.Width = 262;
                        slide_cpu.Height = 262;
                        slide_left.Width = 168;
                        slide_left.Height = 208;
                        slide_right.Width = 168;
                        slide_right.Height = 208;
                        slide_left3.Width = 276;
                        slide_left3.Height = 188;
                        slide_right3.Width = 276;
                        slide_right3.Height = 188;

                        slide_cpu.Margin = new Thickness(117, -390, 0, 0);
                        // is150dpi is set here too, so all three cases of this range leave it
                        // true.
                        is150dpi = true;


                        titlebar.Height = 62;
                        titlebar.Margin = new Thickness(-8, 15, -8, 0);
                        bottombar.Height = 42;
                        bottombar.Margin = new Thickness(-8, 0, -8, 15);


                        gridCpu.Margin = new Thickness(1, -152, 0, 0);

                        txtCpuLoad.Margin = new Thickness(2, -22, 0, 0);

                        slide_bk11.Height = 520;
                        slide_bk11.Width = 720;
                        slide_bk11.Margin = new Thickness(20, 20, 20, 80);
                        slide_left.Margin = new Thickness(97, -60, 0, 0);
                        slide_right.Margin = new Thickness(190, -60, 0, 0);	
                        // slide_left3 at -85, two units right of the 2560 layout of this range.
                        slide_left3.Margin = new Thickness(-85, 100, 0, 0);

                        gridfanSpeed.Margin = new Thickness(0, 310, 0, 0);

                        slide_down.Height = 152 ;
                        slide_down.Width = 115;
                        slide_down.Margin = new Thickness(190, 50, 0, 0);

                        // The power-scheme block sits 10 units right of and 5 units above its
                        // position in the 2560 layout of this range; the battery-time block,
                        // further down, also moves up by 5.
                        gridtxtPowerScheme.Margin = new Thickness(-325, 190, 0, 0);
                        txtPowerScheme.FontSize = 12;

                        gridtxtBatteryTime.Margin = new Thickness(520, 180, 0, 0);

                        txtBatteryTime.FontSize = 12;


                        gridtxtlan.Margin = new Thickness(335, 308, 0, 0);
                        txtlan.FontSize = 10;

                        // The wireless block's left margin is 355 here against 345 in the 2560
                        // layout of this range.
                        gridtxtwireless.Margin = new Thickness(355, 406, 0, 0);
                        txtwireless.FontSize = 10;


                        // The temperature pair is back on one row, at 375.
                        gridtxtcpuTemperature.Margin = new Thickness(-282, 375, 0, 0);
                        txtcpuTemperature.FontSize = 12;

                        gridtxtgpuTemperature.Margin = new Thickness(-418, 375, 0, 0);
                        txtgpuTemperature.FontSize = 12;

                        // GPU label at (-315, -55) and memory at (315, -55), now symmetric;
                        // battery at (557, -328).
                        gridtxtGpuLoading.Margin = new Thickness(-315, -55, 0, 0);
                        gridtxtMemoryloading.Margin = new Thickness(315, -55, 0, 0);
                        gridtxtdiskloading.Margin = new Thickness(-566, -335, 0, 0);
                        gridtxtbatteryloading.Margin = new Thickness(557, -328, 0, 0);


                        {
                            // setting Point 
                            M1.Margin = new Thickness(418, -126, 0, 0);
                            // The M, B, D and G values in this case match those of the 2560 layout
                            // of this range one for one.
                            M1.Height = 22;
                            M1.Width = 22;

                            M2.Margin = new Thickness(436, -156, 0, 0);
                            M2.Height = 22;
                            M2.Width = 22;

                            M3.Margin = new Thickness(446, -192, 0, 0);
                            M3.Height = 22;
                            M3.Width = 22;

                            M4.Margin = new Thickness(444, -228, 0, 0);
                            M4.Height = 22;
                            M4.Width = 22;

                            M5.Margin = new Thickness(430, -262, 0, 0);
                            M5.Height = 22;
                            M5.Width = 22;

                            M6.Margin = new Thickness(406, -288, 0, 0);
                            M6.Height = 22;
                            M6.Width = 22;

                            M7.Margin = new Thickness(376, -308, 0, 0);
                            M7.Height = 22;
                            M7.Width = 22;

                            M8.Margin = new Thickness(342, -316, 0, 0);
                            M8.Height = 22;
                            M8.Width = 22;

                            M9.Margin = new Thickness(305, -314, 0, 0);
                            M9.Height = 22;
                            M9.Width = 22;

                            M10.Margin = new Thickness(270, -301, 0, 0);
                            M10.Height = 22;
                            M10.Width = 22;


                            B1.Margin = new Thickness(552, -50, 0, 0);
                            B1.Height = 13;
                            B1.Width = 116;

                            B2.Margin = new Thickness(555, -78, 0, 0);
                            B2.Height = 11;
                            B2.Width = 100;

                            B3.Margin = new Thickness(566, -103, 0, 0);
                            B3.Height = 11;
                            B3.Width = 100;

                            B4.Margin = new Thickness(575, -127, 0, 0);
                            B4.Height = 11;
                            B4.Width = 100;

                            B5.Margin = new Thickness(578, -153, 0, 0);
                            B5.Height = 11;
                            B5.Width = 100;

                            B6.Margin = new Thickness(580, -179, 0, 0);
                            B6.Height = 11;
                            B6.Width = 104;

                            B7.Margin = new Thickness(580, -205, 0, 0);
                            B7.Height = 11;
                            B7.Width = 104;

                            B8.Margin = new Thickness(575, -230, 0, 0);
                            B8.Height = 11;
                            B8.Width = 104;

                            B9.Margin = new Thickness(568, -255, 0, 0);
                            B9.Height = 11;
                            B9.Width = 104;

                            B10.Margin = new Thickness(558, -281, 0, 0);
                            B10.Height = 11;
                            B10.Width = 104;
                        }

                        {
                            //--------------------Setting Desk------------------//
                            D1.Margin = new Thickness(-560, -58, 0, 0);
                            D1.Width = 108;
                            D1.Height = 14;

                            D2.Margin = new Thickness(-562, -87, 0, 0);
                            D2.Width = 82;
                            D2.Height = 11;
                            D2.Stretch = Stretch.UniformToFill;

                            D3.Margin = new Thickness(-572, -113, 0, 0);
                            D3.Width = 72;
                            D3.Height = 10;
                            D3.Stretch = Stretch.UniformToFill;

                            D4.Margin = new Thickness(-582, -137, 0, 0);
                            D4.Width = 60;
                            D4.Height = 10;
                            D4.Stretch = Stretch.UniformToFill;

                            D5.Margin = new Thickness(-588, -162, 0, 0);
                            D5.Width = 50;
                            D5.Height = 10;
                            D5.Stretch = Stretch.UniformToFill;

                            D6.Margin = new Thickness(-588, -187, 0, 0);
                            D6.Width = 44;
                            D6.Height = 10;
                            D6.Stretch = Stretch.UniformToFill;

                            D7.Margin = new Thickness(-586, -212, 0, 0);
                            D7.Width = 38;
                            D7.Height = 10;
                            D7.Stretch = Stretch.UniformToFill;

                            D8.Margin = new Thickness(-584, -236, 0, 0);
                            D8.Width = 36;
                            D8.Height = 10;
                            D8.Stretch = Stretch.UniformToFill;

                            D9.Margin = new Thickness(-576, -263, 0, 0);
                            D9.Width = 35;
                            D9.Height = 10;
                            D9.Stretch = Stretch.UniformToFill;

                            D10.Margin = new Thickness(-564, -289, 0, 0);
                            D10.Width = 36;
                            D10.Height = 10;
                            D10.Stretch = Stretch.UniformToFill;

                        }

                        {
                            //--------------Setting green point--------------//
                            G1.Margin = new Thickness(-347, -100, 0, 0);
                            G1.Width = 22;
                            G1.Height = 22;

                            G2.Margin = new Thickness(-378, -120, 0, 0);
                            G2.Width = 22;
                            G2.Height = 22;

                            G3.Margin = new Thickness(-398, -148, 0, 0);
                            G3.Width = 22;
                            G3.Height = 22;

                            G4.Margin = new Thickness(-408, -184, 0, 0);
                            G4.Width = 22;
                            G4.Height = 22;

                            G5.Margin = new Thickness(-410, -219, 0, 0);
                            G5.Width = 22;
                            G5.Height = 22;

                            G6.Margin = new Thickness(-400, -253, 0, 0);
                            G6.Width = 22;
                            G6.Height = 22;

                            G7.Margin = new Thickness(-379, -283, 0, 0);
                            G7.Width = 22;
                            G7.Height = 22;

                            G8.Margin = new Thickness(-351, -304, 0, 0);
                            G8.Width = 22;
                            G8.Height = 22;

                            G9.Margin = new Thickness(-316, -314, 0, 0);
                            G9.Width = 22;
                            G9.Height = 22;

                            G10.Margin = new Thickness(-281, -316, 0, 0);
                            G10.Width = 22;
                            G10.Height = 22;
                        }

                        // Final bottom-bar margin, overriding the earlier one in this case.
                        bottombar.Margin = new Thickness(-7, -30, -7, 25);
                        imgbottombar.Stretch = Stretch.UniformToFill;
                        btnClose.Margin = new Thickness(660, -585, 0, 0);
                        btnWidge.Margin = new Thickness(550, -585, 0, 0);
                        btnGoBack.Margin = new Thickness(-685, -435, 0, 0);
                        // txtVer at (700, 555), 10 units left of and above the 2560 position of
                        // this range.
                        txtVer.Margin = new Thickness(700, 555, 0, 0);

                    }
                    else
                    {
                        // Any other DPI of 144 or more on a non-2560 screen, including 144 itself,
                        // lands here. Its values stay within a few units of the 192 layout at
                        // width 2560: gridCpu (3, -40) against (2, -38), M1 (418, -16) against
                        // (418, -14), gridfanSpeed 420 against 425.
                        slide_cpu.Width = 262;
                        slide_cpu.Height = 262;
                        slide_left.Width = 168;
                        slide_left.Height = 208;
                        slide_right.Width = 168;
                        slide_right.Height = 208;
                        slide_left3.Width = 276;
                        slide_left3.Height = 188;
                        slide_right3.Width = 276;
                        slide_right3.Height = 188;

                        slide_cpu.Margin = new Thickness(117, -390, 0, 0);
                        // is150dpi is set, as in the other cases of this range.
                        is150dpi = true;


                        titlebar.Height = 62;
                        titlebar.Margin = new Thickness(-8, 15, -8, 0);
                        bottombar.Height = 42;
                        bottombar.Margin = new Thickness(-8, 0, -8, 15);


                        gridCpu.Margin = new Thickness(3, -40, 0, 0);



                        // txtCpuLoad at 90; the CPU-load font is not assigned in this case.
                        txtCpuLoad.Margin = new Thickness(2, 90, 0, 0);

                        slide_bk11.Height = 520;
                        slide_bk11.Width = 720;
                        slide_bk11.Margin = new Thickness(20, 20, 20, 80);
                        slide_left.Margin = new Thickness(97, -60, 0, 0);
                        slide_right.Margin = new Thickness(190, -60, 0, 0);
                        slide_left3.Margin = new Thickness(-100, 100, 0, 0);


                        // 420, five less than the 192 layout at 2560.
                        gridfanSpeed.Margin = new Thickness(0, 420, 0, 0);

                        slide_down.Height = 152;
                        slide_down.Width = 115;
                        slide_down.Margin = new Thickness(190, 50, 0, 0);
                        // The power-scheme block gets the same margin as the 192 layout at 2560,
                        // (-355, 265); the battery-time block sits at 255 against 250.
                        gridtxtPowerScheme.Margin = new Thickness(-355, 265, 0, 0);
                        txtPowerScheme.FontSize = 12;
                        gridtxtBatteryTime.Margin = new Thickness(520, 255, 0, 0);
                        txtBatteryTime.FontSize = 12;

                        // LAN at 378 and wireless at 476, 98 apart.
                        gridtxtlan.Margin = new Thickness(335, 378, 0, 0);
                        txtlan.FontSize = 10;

                        gridtxtwireless.Margin = new Thickness(355, 476, 0, 0);
                        txtwireless.FontSize = 10;

                        // Temperature tops of 443 and 445.
                        gridtxtcpuTemperature.Margin = new Thickness(-312, 443, 0, 0);
                        txtcpuTemperature.FontSize = 12;
                        gridtxtgpuTemperature.Margin = new Thickness(-448, 445, 0, 0);
                        txtgpuTemperature.FontSize = 12;

                        // Load labels: GPU and memory at 53, disk at -225, battery at -220.
                        gridtxtGpuLoading.Margin = new Thickness(-320, 53, 0, 0);
                        gridtxtMemoryloading.Margin = new Thickness(315, 53, 0, 0);
                        gridtxtdiskloading.Margin = new Thickness(-566, -225, 0, 0);
                        gridtxtbatteryloading.Margin = new Thickness(556, -220, 0, 0);


                        {
                            // setting Point 
                            M1.Margin = new Thickness(418, -16, 0, 0);
                            // The M curve sits 2 units higher than the 192 one at 2560 (M1 at -16
                            // against -14) and uses the same 446, 444, 406, 342 and 270 left
                            // margins as the other cases of this range.
                            M1.Height = 22;
                            M1.Width = 22;

                            M2.Margin = new Thickness(436, -46, 0, 0);
                            M2.Height = 22;
                            M2.Width = 22;

                            M3.Margin = new Thickness(446, -82, 0, 0);
                            M3.Height = 22;
                            M3.Width = 22;

                            M4.Margin = new Thickness(444, -118, 0, 0);
                            M4.Height = 22;
                            M4.Width = 22;

                            M5.Margin = new Thickness(430, -152, 0, 0);
                            M5.Height = 22;
                            M5.Width = 22;

                            M6.Margin = new Thickness(406, -178, 0, 0);
                            M6.Height = 22;
                            M6.Width = 22;

                            M7.Margin = new Thickness(376, -198, 0, 0);
                            M7.Height = 22;
                            M7.Width = 22;

                            M8.Margin = new Thickness(342, -206, 0, 0);
                            M8.Height = 22;
                            M8.Width = 22;

                            M9.Margin = new Thickness(305, -204, 0, 0);
                            M9.Height = 22;
                            M9.Width = 22;

                            M10.Margin = new Thickness(270, -191, 0, 0);
                            M10.Height = 22;
                            M10.Width = 22;


                            // B1 at 60, 3 above the value in the 192 layout at 2560; B10 is 104
                            // wide.
                            B1.Margin = new Thickness(552, 60, 0, 0);
                            B1.Height = 13;
                            B1.Width = 116;

                            B2.Margin = new Thickness(555, 32, 0, 0);
                            B2.Height = 11;
                            B2.Width = 100;

                            B3.Margin = new Thickness(566, 7, 0, 0);
                            B3.Height = 11;
                            B3.Width = 100;

                            B4.Margin = new Thickness(575, -17, 0, 0);
                            B4.Height = 11;
                            B4.Width = 100;

                            B5.Margin = new Thickness(578, -43, 0, 0);
                            B5.Height = 11;
                            B5.Width = 100;

                            B6.Margin = new Thickness(580, -69, 0, 0);
                            B6.Height = 11;
                            B6.Width = 104;

                            B7.Margin = new Thickness(580, -95, 0, 0);
                            B7.Height = 11;
                            B7.Width = 104;

                            B8.Margin = new Thickness(575, -120, 0, 0);
                            B8.Height = 11;
                            B8.Width = 104;

                            B9.Margin = new Thickness(568, -145, 0, 0);
                            B9.Height = 11;
                            B9.Width = 104;

                            B10.Margin = new Thickness(558, -171, 0, 0);
                            B10.Height = 11;
                            B10.Width = 104;
                        }

                        {
                            //--------------------Setting Desk------------------//
                            D1.Margin = new Thickness(-560, 52, 0, 0);
                            // D1 at 52 against 60 in the 192 layout at 2560.
                            D1.Width = 108;
                            D1.Height = 14;

                            D2.Margin = new Thickness(-562, 23, 0, 0);
                            D2.Width = 82;
                            D2.Height = 11;
                            D2.Stretch = Stretch.UniformToFill;

                            D3.Margin = new Thickness(-572, -3, 0, 0);
                            D3.Width = 72;
                            D3.Height = 10;
                            D3.Stretch = Stretch.UniformToFill;

                            D4.Margin = new Thickness(-582, -27, 0, 0);
                            D4.Width = 60;
                            D4.Height = 10;
                            D4.Stretch = Stretch.UniformToFill;

                            D5.Margin = new Thickness(-588, -52, 0, 0);
                            D5.Width = 50;
                            D5.Height = 10;
                            D5.Stretch = Stretch.UniformToFill;

                            D6.Margin = new Thickness(-588, -77, 0, 0);
                            D6.Width = 44;
                            D6.Height = 10;
                            D6.Stretch = Stretch.UniformToFill;

                            D7.Margin = new Thickness(-586, -102, 0, 0);
                            D7.Width = 38;
                            D7.Height = 10;
                            D7.Stretch = Stretch.UniformToFill;

                            D8.Margin = new Thickness(-584, -126, 0, 0);
                            D8.Width = 36;
                            D8.Height = 10;
                            D8.Stretch = Stretch.UniformToFill;

                            D9.Margin = new Thickness(-576, -153, 0, 0);
                            D9.Width = 35;
                            D9.Height = 10;
                            D9.Stretch = Stretch.UniformToFill;

                            D10.Margin = new Thickness(-564, -179, 0, 0);
                            D10.Width = 36;
                            D10.Height = 10;
                            D10.Stretch = Stretch.UniformToFill;

                        }

                        {
                            //--------------Setting green point--------------//
                            G1.Margin = new Thickness(-347, 10, 0, 0);
                            // G1 at 10 against 11 in the 192 layout at 2560.
                            G1.Width = 22;
                            G1.Height = 22;

                            G2.Margin = new Thickness(-378, -10, 0, 0);
                            G2.Width = 22;
                            G2.Height = 22;

                            G3.Margin = new Thickness(-398, -38, 0, 0);
                            G3.Width = 22;
                            G3.Height = 22;

                            G4.Margin = new Thickness(-408, -74, 0, 0);
                            G4.Width = 22;
                            G4.Height = 22;

                            G5.Margin = new Thickness(-410, -109, 0, 0);
                            G5.Width = 22;
                            G5.Height = 22;

                            G6.Margin = new Thickness(-400, -143, 0, 0);
                            G6.Width = 22;
                            G6.Height = 22;

                            G7.Margin = new Thickness(-379, -173, 0, 0);
                            G7.Width = 22;
                            G7.Height = 22;

                            G8.Margin = new Thickness(-351, -194, 0, 0);
                            G8.Width = 22;
                            G8.Height = 22;

                            G9.Margin = new Thickness(-316, -204, 0, 0);
                            G9.Width = 22;
                            G9.Height = 22;

                            G10.Margin = new Thickness(-281, -206, 0, 0);
                            G10.Width = 22;
                            G10.Height = 22;

                        }

                        // Final bottom-bar margin for this case.
                        bottombar.Margin = new Thickness(-7, -30, -7, 25);
                        imgbottombar.Stretch = Stretch.UniformToFill;
                        // Buttons at -475, with btnGoBack at -325.
                        btnClose.Margin = new Thickness(660, -475, 0, 0);
                        btnWidge.Margin = new Thickness(550, -475, 0, 0);
                        btnGoBack.Margin = new Thickness(-685, -325, 0, 0);
                        // txtVer at (720, 665).
                        txtVer.Margin = new Thickness(720, 665, 0, 0);

                    }
                }
                else if ((int)screenWidth == 1024 && (int)screenHeight == 768)
                {
                    // Reached only for a DPI below 144 on a screen exactly 1024 by 768; a 1024 by
                    // 768 screen at 144 DPI or more takes one of the branches above. This path
                    // begins no storyboard and assigns nothing itself; its layout comes from
                    // go_1024_768.
                    go_1024_768();
                }
                else
                {
                    // The remaining case, e.g. 96 DPI on a 1920 by 1080 screen: only the base
                    // storyboard pair begins, element sizes and margins keep their prior values,
                    // and no flag is set.
                    Storyboard sb = this.FindResource("slideSettings") as Storyboard;
                    sb.Begin();

                    Storyboard sb1 = this.FindResource("slideSettings1") as Storyboard;
                    sb1.Begin();
                }

            // createNew receives whether this call created the named mutex.
            bool createNew;
            // The mutex is found by the name in appGuid within the session; passing false means
            // this process does not take ownership, so the name's existence alone marks a running
            // instance. Holding it in the mtx field keeps the object reachable; a collected and
            // finalized Mutex would close its handle, and the name could vanish while this window
            // runs.
            mtx = new System.Threading.Mutex(false, appGuid, out createNew);

            try
            {

                // if myApp is already running, exit the application.
                if (!createNew)
                {
                    // A second instance exits with code 1 without running the rest of this method;
                    // because this check follows the layout work, that instance has already begun
                    // its storyboards and resized its elements.
                    System.Environment.Exit(1);

                }
            }
            catch {
            
                // If anything in the try block throws, the window is closed instead of the process
                // ending, and execution still continues with the steps below.
                Close();
            
            }

            // GetModelName runs after the instance check, so only a process that keeps running
            // pays for it; the result is stored in notebookModel.
            notebookModel = GetModelName();
            // Opacity 0 together with Hide leaves the window both transparent and not shown; a
            // later Show alone would still leave it invisible until Opacity is raised.
            this.Opacity = 0;
            Hide();

            // Setting Enabled to true starts each timer; doing so last means their first events
            // come only after the layout, the DPI flags and notebookModel have been set.
            autoCloseTimer.Enabled = true;
            cpuTimer.Enabled = true;
   
        }
    }
}
