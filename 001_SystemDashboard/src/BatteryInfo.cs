using System.Linq;
using System.Management;

namespace SystemDashboard
{
    public class BatteryInformation
    {
        public uint CurrentCapacity, FullChargeCapacity, DesignedMaxCapacity;   // mWh
        public int DischargeRate;   // mW, negative while discharging
    }

    /// <summary>
    /// Reads the first battery from the root\WMI battery classes. With no battery the query finds
    /// no instance and First throws; getBatteryPowerConsumption catches that.
    /// </summary>
    public static class BatteryInfo
    {
        public static BatteryInformation GetBatteryInformation()
        {
            ManagementObject status = First("BatteryStatus");
            return new BatteryInformation
            {
                CurrentCapacity = (uint)status["RemainingCapacity"],
                FullChargeCapacity = (uint)First("BatteryFullChargedCapacity")["FullChargedCapacity"],
                DesignedMaxCapacity = (uint)First("BatteryStaticData")["DesignedCapacity"],
                DischargeRate = (bool)status["Discharging"] ? -(int)status["DischargeRate"] : (int)status["ChargeRate"]
            };
        }

        private static ManagementObject First(string className)
        {
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\WMI", "SELECT * FROM " + className))
                return searcher.Get().Cast<ManagementObject>().First();
        }
    }
}
