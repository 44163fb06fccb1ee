namespace NeraDeviceServicesV1.Common
{
    /// <summary>One input or output the operate service shows: its parameter id and model path.</summary>
    public class OperateIO
    {
        public OperateIO(string id, string path)
        {
            ID = id;
            Path = path;
        }

        public string ID { get; }

        public string Path { get; }
    }
}
