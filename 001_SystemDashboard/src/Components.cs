namespace SystemDashboard
{
    // The components that getNETinfo, getCPUinfo, getGPUinfo, getRAMinfo and getHDDname collect
    // and serverTimer uploads; ids count from 1 within each list.
    public class Mac
    {
        public int id;
        public string name;
        public string value;
    }

    public class Cpu
    {
        public int id;
        public string name;
        public string value;
    }

    public class Gpu
    {
        public int id;
        public string name;
        public string value;
    }

    public class Ram
    {
        public int id;
        public string name;
        public string value;
    }

    public class Hdd
    {
        public int id;
        public string name;
        public string value;
    }

    public class Ip
    {
        public int id;
        public string value;
    }
}
