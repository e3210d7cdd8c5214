// Stand-in for the hardware-monitoring library's Computer, IHardware and IVisitor: the dashboard's
// sensors. The CPU load is measured from the OS's CPU times between two visits; the CPU temperature
// is the machine's ACPI thermal zone, read through WMI; the GPU temperature needs a sensor driver
// and reads "", so the dashboard falls back to its own WMI reading.
using System;
using System.Management;
using System.Runtime.InteropServices;

namespace OpenHardwareMonitor.Hardware
{
    public delegate void HardwareEventHandler(IHardware hardware);

    public interface IVisitor
    {
        void VisitComputer(Computer computer);
        void VisitHardware(IHardware hardware);
    }

    public interface IHardware
    {
        void Accept(IVisitor visitor);
        void Update();
    }

    public class Computer
    {
        private bool open, cpuEnabled;
        private ProcessorHardware cpu;

        public event HardwareEventHandler HardwareAdded;
        public event HardwareEventHandler HardwareRemoved;

        public bool CPUEnabled
        {
            get { return cpuEnabled; }
            set
            {
                cpuEnabled = value;
                if (open)
                    SetCpu();
            }
        }

        public void Open()
        {
            open = true;
            SetCpu();
        }

        // The CPU is added while open and enabled, and removed when disabled.
        private void SetCpu()
        {
            if (cpuEnabled && cpu == null)
            {
                cpu = new ProcessorHardware();
                HardwareAdded?.Invoke(cpu);
            }
            else if (!cpuEnabled && cpu != null)
            {
                HardwareRemoved?.Invoke(cpu);
                cpu = null;
            }
        }

        public void Accept(IVisitor visitor)
        {
            visitor.VisitComputer(this);
        }

        public void Traverse(IVisitor visitor)
        {
            cpu?.Accept(visitor);
        }

        // Whole-number percentage of the last interval between two visits; "0" before the second.
        public string HJ_Get_Hardware_CpuLoad()
        {
            return cpu == null ? "0" : cpu.Load.ToString();
        }

        // Whole °C of the first ACPI thermal zone (root\WMI, in tenths of a kelvin); "0" when the
        // machine gives no reading.
        public string HJ_Get_Hardware_CpuTemperature()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\WMI", "SELECT CurrentTemperature FROM MSAcpi_ThermalZoneTemperature"))
                {
                    foreach (ManagementBaseObject zone in searcher.Get())
                        return Math.Round(Convert.ToDouble(zone["CurrentTemperature"]) / 10 - 273.15).ToString();
                }
            }
            catch
            {
            }
            return "0";
        }

        // The GPU temperature: "" without a sensor driver.
        public string HJ_Get_HardwareNames()
        {
            return "";
        }
    }

    internal class ProcessorHardware : IHardware
    {
        private long lastIdle, lastTotal;

        public int Load { get; private set; }

        public void Accept(IVisitor visitor)
        {
            visitor.VisitHardware(this);
        }

        // Kernel time includes idle time, so busy = total - idle.
        public void Update()
        {
            GetSystemTimes(out long idle, out long kernel, out long user);
            long total = kernel + user;
            if (lastTotal != 0 && total > lastTotal)
                Load = (int)Math.Round(100.0 - 100.0 * (idle - lastIdle) / (total - lastTotal));
            lastIdle = idle;
            lastTotal = total;
        }

        [DllImport("kernel32.dll")]
        private static extern bool GetSystemTimes(out long idleTime, out long kernelTime, out long userTime);
    }
}
