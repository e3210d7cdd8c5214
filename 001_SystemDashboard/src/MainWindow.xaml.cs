/*
 * Collects descriptions of the machine's hardware and appends each as an id, name and value record
 * to a list for its kind. It covers network adapters with their MAC and IPv4 addresses,
 * processors, video controllers, memory modules and non-USB disks, read through NetworkInterface
 * and WMI queries. Each get method numbers its records by incrementing the shared component_count
 * field and sets it back to 0 when done, so ids start at 1 as long as the field is 0 on entry. In
 * getNETinfo the interface pass fills macARRAY first, and the WMI pass only takes IPv4 addresses
 * for adapters whose MAC is already there. The lists are only appended to here, so a second call
 * adds the same records again. getScalingFactor separately works out the display scaling ratio
 * from the desktop device context.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows;
using System.Windows.Threading;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Drawing;

namespace SystemDashboard
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        //get MAC and MAC BASED IP INFO
        public void getNETinfo()
        {
            NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            
            foreach (NetworkInterface n in networkInterfaces)
            {
                // Only interfaces that are up are kept: Ethernet ones whose name lacks
                // "Bluetooth", and Wireless80211 ones whose name contains "Wi-Fi"; both branches
                // build the same Mac record.
                if (n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType == NetworkInterfaceType.Ethernet && !n.Name.Contains("Bluetooth"))//required Ethernet connection
                {

                    
                    Mac mac = new Mac();
                    // Wired and wireless records draw from one counter, so their ids form a single
                    // sequence in enumeration order.
                    component_count++;
                    mac.id = component_count;
                    mac.name = n.Description;
                    mac.value = mac_process(n.GetPhysicalAddress().ToString());
                    // macARRAY holds the same colon-formatted string as mac.value, which is the
                    // form compared with WMI's MACAddress below.
                    macARRAY.Add(mac_process(n.GetPhysicalAddress().ToString()));
                    mac_list.Add(mac);
                }
                else if (n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType == NetworkInterfaceType.Wireless80211 && n.Name.Contains("Wi-Fi"))
                {

                   
                    Mac mac = new Mac();
                    component_count++;
                    mac.id = component_count;
                    mac.name = n.Description;
                    mac.value = mac_process(n.GetPhysicalAddress().ToString());
                    macARRAY.Add(mac_process(n.GetPhysicalAddress().ToString()));
                    mac_list.Add(mac);
                }
            }
            // Reset here so the Ip records below are numbered from 1 again.
            component_count = 0;

            using (var mo_searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'"))
            {

                foreach (var mo in mo_searcher.Get())
                {

                    if (mo["MACAddress"] != null)
                    {
                        foreach (string i in macARRAY)
                        {


                            // This is an exact, case-sensitive comparison, so the WMI value must
                            // equal the formatted string, for example "00:1A:2B:3C:4D:5E".
                            if (mo["MACAddress"].ToString() == i)
                            {
                                // Any exception in this block, such as AddRange getting a null
                                // IPAddress value, is swallowed, and that adapter then adds no Ip
                                // records.
                                try
                                {
                                    // Cleared first, so a second matching adapter adds only its own addresses.
                                    ip_separate.Clear();
                                    ip_separate.AddRange((string[])mo["IPAddress"]);//made a new variable to add all IPaddress including IPv6

                                    foreach (string ip1 in ip_separate) //used for seperating ipv4 and ipv6 
                                    {
                                        // A dot marks IPv4, while colon-only strings such as
                                        // "fe80::1" are dropped.
                                        if (ip1.Contains("."))//checks if its ipv4
                                        {
                                            Ip ip = new Ip();
                                            component_count++;
                                            ip.id = component_count;
                                            ip.value = ip1;
                                            ip_list.Add(ip);
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }


                    }
                }
                component_count = 0;
            }
        }

        /// <summary>
        /// Turns the 12 separator-free hex digits from PhysicalAddress.ToString into
        /// colon-separated pairs, and each index counts the colons already inserted, so
        /// "001A2B3C4D5E" becomes "00:1A:2B:3C:4D:5E". Input shorter than 10 characters makes an
        /// Insert throw ArgumentOutOfRangeException.
        /// </summary>
        private string mac_process(string mac_input)
        {
            mac_input = mac_input.Insert(2, ":");
            mac_input = mac_input.Insert(5, ":");
            mac_input = mac_input.Insert(8, ":");
            mac_input = mac_input.Insert(11, ":");
            mac_input = mac_input.Insert(14, ":");

            return mac_input;
        }


        public void getCPUinfo()
        {
            using ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");


            using ManagementObjectCollection results = mos.Get();
            foreach (ManagementObject mo in results)
            {


                Cpu cpu = new Cpu();
                component_count++;
                cpu.id = component_count;
                if (mo["Name"].ToString().Contains("@"))
                {
                    // The cut drops the 5 characters before "@", so
                    // "Intel(R) Core(TM) i5-4590 CPU @ 3.30GHz" gives "Intel(R) Core(TM) i5-4590".
                    cpu.name = mo["Name"].ToString().Substring(0, mo["Name"].ToString().IndexOf("@") - 5);
                    // Skips the "@" and the space after it and keeps the rest, so the same name
                    // gives "3.30GHz".
                    cpu.value = mo["Name"].ToString().Substring(mo["Name"].ToString().IndexOf("@") + 2, mo["Name"].ToString().Length - (mo["Name"].ToString().IndexOf("@") + 2));
                }
                else
                {
                    // Many names carry no "@ speed": the whole name is kept, and the speed comes
                    // from MaxClockSpeed in MHz, so 3600 gives "3.60GHz".
                    cpu.name = mo["Name"].ToString().Trim();
                    cpu.value = (Convert.ToDouble(mo["MaxClockSpeed"]) / 1000).ToString("0.00") + "GHz";
                }
                cpu_list.Add(cpu);

            }
            component_count = 0;

        }

        public void getGPUinfo()
        {


            using ManagementObjectSearcher mos = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_VideoController");

            using ManagementObjectCollection results = mos.Get();
            foreach (ManagementObject mo in results)
            {
                double VideoMemory = 0;


                Gpu gpu = new Gpu();
                component_count++;
                gpu.id = component_count;
                gpu.name = mo["Name"].ToString().Trim();

                // AdapterRAM is in bytes, so dividing by 1048576 gives MiB and by 1024 gives GiB
                // rounded to one decimal: 1610612736 gives "1.5GB", and 4294967296 gives "4GB"
                // because a whole double prints without ".0". A null value converts to 0.
                VideoMemory = Convert.ToDouble(mo["AdapterRAM"]);
                VideoMemory /= 1048576.0;
                VideoMemory = Math.Round(VideoMemory / 1024, 1);
                gpu.value = VideoMemory.ToString() + "GB";
                gpu_list.Add(gpu);
            }

            component_count = 0;
        }

        public void getRAMinfo()
        {

            using ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMemory");


            using ManagementObjectCollection results = mos.Get();
            foreach (ManagementObject mo in results)
            {
                double RamCapacity = 0;



                Ram ram = new Ram();
                component_count++;
                ram.id = component_count;
                // Manufacturer, PartNumber or Speed may be null, as on virtual machines; each then
                // gives an empty part.
                ram.name = Convert.ToString(mo["Manufacturer"]).Trim() + "-" + Convert.ToString(mo["PartNumber"]).Trim() + "-" + Convert.ToString(mo["Speed"]).Trim();


                // Capacity is in bytes, so 8589934592 becomes 8192 MiB and then "8GB".
                RamCapacity = Convert.ToDouble(mo["Capacity"]);
                RamCapacity /= 1048576.0;
                RamCapacity = Math.Round(RamCapacity / 1024, 1);

                ram.value = RamCapacity.ToString() + "GB";
                ram_list.Add(ram);

            }

            component_count = 0;
        }


        public void getHDDname()
        {

            using ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");


            using ManagementObjectCollection results = mos.Get();
            foreach (ManagementObject mo in results)
            {
                // Drives on USB or 1394 interfaces are skipped, while a null InterfaceType
                // converts to an empty string and is kept.
                if (Convert.ToString(mo["InterfaceType"]) != "USB" && Convert.ToString(mo["InterfaceType"]) != "1394")//USB removal
                {
                    double size = 0;


                    Hdd hdd = new Hdd();
                    component_count++;
                    hdd.id = component_count;
                    hdd.name = mo["Model"].ToString();


                    // Rounded to whole gigabytes, so 500107862016 bytes gives 476940 MiB, then
                    // 465.76 GiB, then "466GB".
                    size = Convert.ToDouble(mo["Size"]);
                    size /= 1048576.0;
                    size = Math.Round(size / 1024, 0);
                    hdd.value = size.ToString() + "GB";
                    hdd_list.Add(hdd);
                }
            }
            component_count = 0;
        }


        /// <summary>
        /// Divides the desktop's physical vertical resolution by the logical one, so 1080 over 864
        /// gives 1.25; a logical height of 0 would give infinity from the float division.
        /// </summary>
        private float getScalingFactor()
        {
            // This uses the desktop window's device context, released once both values are read.
            using Graphics g = Graphics.FromHwnd(IntPtr.Zero);
            IntPtr desktop = g.GetHdc();

            int LogicalScreenHeight = GetDeviceCaps(desktop, 10 /*VERTRES*/);
            int PhysicalScreenHeight = GetDeviceCaps(desktop, 117)/*DESKTOPVERTRES*/;
            g.ReleaseHdc(desktop);

            float ScreenScalingFactor = (float)PhysicalScreenHeight / LogicalScreenHeight;

            return ScreenScalingFactor; // 1.25 = 125%
        }


    }
}
