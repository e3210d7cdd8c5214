using OpenHardwareMonitor.Hardware;

namespace SystemDashboard
{
    /// <summary>
    /// Passed to computer.Accept by CpuApiTimer_Tick: visits each hardware item so that it
    /// refreshes its sensor values before they are read.
    /// </summary>
    public class UpdateVisitor : IVisitor
    {
        public void VisitComputer(Computer computer)
        {
            computer.Traverse(this);
        }

        public void VisitHardware(IHardware hardware)
        {
            hardware.Update();
        }
    }
}
