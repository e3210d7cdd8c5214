namespace SystemDashboard
{
    /// <summary>
    /// The latest readings, written by the dashboard's timers on its UI thread and read by the
    /// widget bar on its own thread. isMaximize tells the dashboard, when the widget bar closes,
    /// whether to come back (true) or close (false).
    /// </summary>
    public static class GPULOADDATA
    {
        public static string CPULOAD, CPUTEMPERATURE, GPUTEMPERATURE, GPU1LOAD, MEMORYLOAD, FANSPEED;
        public static string ETHERNET, WIFI, POWERPLAN, BATTERYNAME, BATTERYTIME, BATTERYLOAD;
        public static bool isMaximize;
    }
}
