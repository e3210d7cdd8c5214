using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;

namespace SystemDashboard
{
    /// <summary>
    /// Measures every network adapter from the monitor's creation: a thread-pool timer samples the
    /// adapters' byte counters once a second, and each adapter keeps the speeds of the last second.
    /// </summary>
    public class NetworkMonitor
    {
        public NetworkAdapter[] Adapters { get; }
        private readonly Timer timer;

        public NetworkMonitor()
        {
            Adapters = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => new NetworkAdapter(n)).ToArray();
            timer = new Timer(delegate { foreach (NetworkAdapter adapter in Adapters) adapter.Refresh(); }, null, 1000, 1000);
        }
    }

    public class NetworkAdapter
    {
        private readonly NetworkInterface networkInterface;
        private long received, sent;

        // The description, which names the hardware, e.g. "Realtek PCIe GbE Family Controller".
        public string Name { get; }
        public double DownloadSpeedKbps { get; private set; }
        public double UploadSpeedKbps { get; private set; }

        public NetworkAdapter(NetworkInterface networkInterface)
        {
            this.networkInterface = networkInterface;
            Name = networkInterface.Description;
            IPInterfaceStatistics statistics = networkInterface.GetIPStatistics();
            received = statistics.BytesReceived;
            sent = statistics.BytesSent;
        }

        // Called once a second: the bytes since the last call, in kilobits. An adapter that has gone
        // away keeps its last speeds.
        internal void Refresh()
        {
            IPInterfaceStatistics statistics;
            try
            {
                statistics = networkInterface.GetIPStatistics();
            }
            catch
            {
                return;
            }
            DownloadSpeedKbps = (statistics.BytesReceived - received) * 8 / 1000.0;
            UploadSpeedKbps = (statistics.BytesSent - sent) * 8 / 1000.0;
            received = statistics.BytesReceived;
            sent = statistics.BytesSent;
        }
    }
}
