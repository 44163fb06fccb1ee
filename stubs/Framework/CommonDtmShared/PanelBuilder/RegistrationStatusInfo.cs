// Stand-in for the maker's shared DTM panels: the drive's registration (APM) status an
// information panel shows.
using System;

namespace CommonDtmShared.PanelBuilder
{
    [Serializable]
    public class RegistrationStatusInfo
    {
        public DeviceStatusDrive DeviceStatus { get; set; }

        public bool ShowRegistraionStatus { get; set; }

        public string Unique4DigitCode { get; set; }
    }
}
