/*
 * Four enable flags, for FTP, HTTP and two ports, each paired with a matching Modified flag; all
 * eight are plain booleans that start false.
 */
using System;

namespace NeraSketchViewCommon
{
    /// <summary>
    /// Class to hold ethernet parameter info
    /// </summary>
    [Serializable]
    public class EthernetSecurityInfo
    {
        public bool EnableFTP { get; set; }
        public bool EnableHTTP { get; set; }
        public bool EnablePort1 { get; set; }
        public bool EnablePort2 { get; set; }
        public bool FTPModified { get; set; }
        public bool HTTPModified { get; set; }
        public bool Port1Modified { get; set; }
        public bool Port2Modified { get; set; }
    }
}
