// Stand-in for the maker's DTM framework: an event or error the kernel passes to the frame.
using System;

namespace ArchitectureLayer.Services
{
    public class ServiceEventArgs : EventArgs
    {
        public ServiceEventArgs(string id, object data, ErrorLevel level = ErrorLevel.Information)
        {
            Id = id;
            Data = data;
            Level = level;
        }

        public string Id { get; }

        public object Data { get; }

        public ErrorLevel Level { get; }
    }
}
