namespace SystemDashboard.Properties
{
    /// <summary>
    /// The dashboard's settings. CollectionAddress is where serverTimer posts the collected system
    /// information: the collection server on this machine (stubs/CollectionServer).
    /// </summary>
    internal sealed class Settings
    {
        public static readonly Settings Default = new Settings();

        public string CollectionAddress = "http://localhost:5080/";
    }
}
