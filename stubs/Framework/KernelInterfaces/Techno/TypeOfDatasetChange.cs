// Stand-in for the maker's DTM framework: what a dataset (file) read back from the drive changes in
// the project; every spelling the code uses, the same meaning with the same value; the code combines them as flags.
namespace KernelInterfaces.Techno
{
    [System.Flags]
    public enum TypeOfDatasetChange
    {
        NoChange = 0,
        None = NoChange,
        NONE = NoChange,
        UpdateConfiguration = 1,
        Modification = 2,
        HARDWARE = 4,
        HARDWARE_CHANGE = HARDWARE,
        MotorParameters = 8,
        IOScanning = 16,
        IOScanningAdvanceConfig = 32,
        IncorrectIoScanningDataSet = 64,
    }
}
