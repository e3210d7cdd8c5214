/*
 * Fan-control helpers for the fan window, which they reach through MainWindow._Window1. They read
 * and write a 22-byte custom fan table with getfanTableValues and setfanTableValues, and hand
 * single fan levels over in its newPwm and newTemperature. The table is stored as a binary
 * registry value. Fan levels and fan modes go through the firmware's WMI get and set classes in
 * root\WMI, and each call uses only the first instance those classes return. It also saves the
 * window position and reads a WMI property such as the notebook model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Management;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Threading;

using WPF.ObneTia.Controls;
using Microsoft.Win32;


namespace new10LevelCustomFan
{
    public class Helper
    {
        /// <summary>
        /// Saves the window's Left + 120 and Top − 60 as strings under HKLM; a window at 500, 300
        /// is stored as 620 and 240. Writing HKLM needs admin rights, and any failure, access
        /// denied included, is swallowed.
        /// </summary>
        public void keepPosition()
        {
            try
            {
                int x = (int)MainWindow._Window1.Left + 120;
                int y = (int)MainWindow._Window1.Top - 60;


                RegistryKey system = Registry.LocalMachine;
                RegistryKey position = system.CreateSubKey("Software\\GigabyteTenLevel");
                position.SetValue("positionX", x.ToString());
                position.SetValue("positionY", y.ToString());
                position.Close();
                system.Close();

            }

            catch
            {

            }

        }
        /// <summary>
        /// Returns the named property of the first object the query yields in root\cimv2, or ""
        /// when the query matches nothing. There is no catch here, so WMI errors reach the caller.
        /// The property is cast to string, so a property of another type throws.
        /// </summary>
        public string GetModelName(string querystring, string itemstring)
        {
            ManagementScope ms = new ManagementScope("\\\\.\\ROOT\\cimv2");

            ObjectQuery oQuery = new ObjectQuery(querystring);

            using ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, oQuery);

            using ManagementObjectCollection results = searcher.Get();

            foreach (ManagementObject obj in results)
            {
                return (string)obj[itemstring];

            }

            return ("");
        }
        /// <summary>
        /// Copies table entries 0 to 21 into one binary value. The 64-bit registry view makes a
        /// 32-bit process use the same key a 64-bit reader sees. Failures are not caught.
        /// </summary>
        public void WriteFanTableRegistry()
        {
            RegistryKey system;

            system = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

            RegistryKey GigabyteFanTable = system.CreateSubKey(@"Software\Seltevia\SmartManager");
            byte[] data = new byte[22];
            for (int i = 0; i < 22; i++)
            {
                data[i] = MainWindow._Window1.getfanTableValues(i);
            }

            GigabyteFanTable.SetValue("CustomFanTable", data, RegistryValueKind.Binary);
            GigabyteFanTable.Close();
            system.Close();

        }

        /// <summary>
        /// The table is loaded only when its first byte is 0. In that case all 22 bytes are pushed
        /// into the window and the result is true. A nonzero first byte returns false and leaves
        /// the window's table as it was.
        /// </summary>
        public bool ReadFanTableRegistry()
        {
            try
            {
                RegistryKey system;

                system = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

                // CreateSubKey opens the key, or creates it when it is missing. If the value
                // itself is missing, data is null and data[0] throws; the catch below turns that
                // into false.
                RegistryKey GigabyteFanTable = system.CreateSubKey(@"Software\Seltevia\SmartManager");
                byte[] data = (byte[])GigabyteFanTable.GetValue("CustomFanTable");
                GigabyteFanTable.Close();
                system.Close();

                if (data[0] == 0)
                {
                    for (int i = 0; i < 22; i++)
                    {
                        MainWindow._Window1.setfanTableValues(i, data[i]);
                    }
                    return (true);
                }
                else
                {
                    return (false);
                }
            }

            catch
            {

            }

            return(false);
        }
        /// <summary>
        /// The table holds one pair per level: the temperature at the even index and the PWM at the
        /// next one. Level 3 reads its temperature from index 6 and its PWM from index 7, so 22
        /// bytes cover levels 0 to 10.
        /// </summary>
        public void getFanLevelInRegistry(int level)
        {
            MainWindow._Window1.newPwm = MainWindow._Window1.getfanTableValues((level * 2) + 1);
            MainWindow._Window1.newTemperature = MainWindow._Window1.getfanTableValues(level * 2);
        }

        /// <summary>
        /// Writes one table slot through SetFanIndexValue. It returns true whenever nothing throws,
        /// including when the class has no instances and so nothing is invoked.
        /// </summary>
        public bool setFanLevel(byte Index, byte Temperture, byte Value)
        {
            ConnectionOptions options;
            ManagementScope ms;
            ManagementPath path;

            ManagementClass ManageClass;
            ManagementBaseObject inParams;

            try
            {

                // Privileges and impersonation are turned on so the firmware method runs with the
                // caller's identity and its enabled privileges.
                options = new ConnectionOptions();
                options.EnablePrivileges = true;
                options.Impersonation = ImpersonationLevel.Impersonate;
                ms = new ManagementScope("root\\WMI", options);
                path = new ManagementPath("GB_WMIACPI_Set");
                ManageClass = new ManagementClass(ms, path, null);
                inParams = ManageClass.GetMethodParameters("SetFanIndexValue");
                // The keys must match the WMI method's parameter names exactly as the method
                // declares them.
                inParams["Index"] = Index;
                inParams["Temperture"] = Temperture;
                inParams["Value"] = Value;


                foreach (ManagementObject obj in ManageClass.GetInstances())
                {
                    obj.InvokeMethod("SetFanIndexValue", inParams, null);
                    break;
                }

                return (true);
            }

            catch
            {
                return(false);
            }

        }

        /// <summary>
        /// Puts the firmware's Value and Temperture for one level into newPwm and newTemperature.
        /// On any failure both become 100. With no instances, both keep their previous values.
        /// </summary>
        public void getFanLevel(int level)
        {
            try
            {
                ConnectionOptions options;

                options = new ConnectionOptions();
                options.EnablePrivileges = true;
                options.Impersonation = ImpersonationLevel.Impersonate;

                ManagementScope ms = new ManagementScope("root\\WMI", options);

                ManagementPath path = new ManagementPath("GB_WMIACPI_Get");

                ManagementClass ManageClass = new ManagementClass(ms, path, null);
                ManagementBaseObject inParams = ManageClass.GetMethodParameters("GetFanIndexValue");
                inParams["Index"] = level;
                foreach (ManagementObject obj in ManageClass.GetInstances())
                {
                    ManagementBaseObject InvokeMethod = obj.InvokeMethod("GetFanIndexValue", inParams, null);


                    // These are unboxing casts, so the WMI property must be a byte. Any other type
                    // throws, and the catch then applies the 100 fallback.
                    MainWindow._Window1.newPwm = ((byte)InvokeMethod.GetPropertyValue("Value"));
                    MainWindow._Window1.newTemperature = ((byte)InvokeMethod.GetPropertyValue("Temperture"));
                    break;
                }
            }

            catch
            {
                MainWindow._Window1.newPwm = Convert.ToByte(100);
                MainWindow._Window1.newTemperature = Convert.ToByte(100);
            }
        }

        public void zeroFanTable ()
        {
            // set to default adaptive mode
            ConnectionOptions options;

            options = new ConnectionOptions();
            options.EnablePrivileges = true;
            options.Impersonation = ImpersonationLevel.Impersonate;

            ManagementScope ms = new ManagementScope("root\\WMI", options);

            ManagementPath path = new ManagementPath("GB_WMIACPI_Set");

            ManagementClass ManageClass = new ManagementClass(ms, path, null);

            try
            {
                // Data is a UInt16, so WMI receives a 16-bit value.
                ManagementBaseObject inParams = ManageClass.Methods["SetStepFanStatus"].InParameters;
                UInt16 fan = 0;

                inParams["Data"] = fan;


                foreach (ManagementObject obj in ManageClass.GetInstances())
                {
                    obj.InvokeMethod("SetStepFanStatus", inParams, null);

                    break;
                }

            }

            catch
            {
                
            }
                        // This 500 ms pause runs whether or not the mode change succeeded.
                        Thread.Sleep(500);

        }

        /// <summary>
        /// Switches to the custom table in three steps, in this order: auto mode off, step mode on,
        /// fixed mode off. Each step has its own try block, so one failure does not skip the later
        /// steps. Each step is followed by a 500 ms sleep, which blocks the calling thread for
        /// about 1.5 s.
        /// </summary>
        public void SetCustomFan()
        {
            ConnectionOptions options;

            options = new ConnectionOptions();
            options.EnablePrivileges = true;
            options.Impersonation = ImpersonationLevel.Impersonate;

            ManagementScope ms = new ManagementScope("root\\WMI", options);

            ManagementPath path = new ManagementPath("GB_WMIACPI_Set");

            ManagementClass ManageClass = new ManagementClass(ms, path, null);

            try
            {
                ManagementBaseObject inParams = ManageClass.Methods["SetAutoFanStatus"].InParameters;
                UInt16 fan = 0;

                inParams["Data"] = fan;


                foreach (ManagementObject obj in ManageClass.GetInstances())
                {
                    obj.InvokeMethod("SetAutoFanStatus", inParams, null);

                    break;
                }
                
            }

            catch
            {
                
            }
            Thread.Sleep(500);

            try
            {
                // Data 1 turns step mode on; the steps before and after send 0.
                ManagementBaseObject inParams = ManageClass.Methods["SetStepFanStatus"].InParameters;
                UInt16 fan = 1;

                inParams["Data"] = fan;


                foreach (ManagementObject obj in ManageClass.GetInstances())
                {
                    obj.InvokeMethod("SetStepFanStatus", inParams, null);

                    break;
                }

            }

            catch
            {
                
            }
            Thread.Sleep(500);

            try
            {
                ManagementBaseObject inParams = ManageClass.Methods["SetFixedFanStatus"].InParameters;
                UInt16 fan = 0;

                inParams["Data"] = fan;


                foreach (ManagementObject obj in ManageClass.GetInstances())
                {
                    obj.InvokeMethod("SetFixedFanStatus", inParams, null);

                    break;
                }

            }

            catch
            {
                
            }
            Thread.Sleep(500);

        }



    }



}
