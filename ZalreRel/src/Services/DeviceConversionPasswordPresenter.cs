using CommonDtmPresenter.DiagnosticServices;

namespace ZalreRel.Services
{
    /// <summary>
    /// Business Presenter for Device Conversion
    /// </summary>
    public class DeviceConversionPasswordPresenter : DiagnosticServicesPasswordPresenter
    {
        /// <summary>
        /// Get the path of file used for export/import
        /// </summary>
        /// <returns> name of file</returns>
        public override string GetFileName()
        {
            return "AltivarProcessDriveModernization.ser";
        }
    }
}
