// Stand-in for the maker's DTM framework: what a dataset (file) read back from the drive changes in
// the project; every spelling the code uses, the same meaning with the same value.
namespace KernelInterfaces.Techno
{
    public enum TypeOfDatasetChange
    {
        NoChange = 0,
        None = NoChange,
        NONE = NoChange,
        UpdateConfiguration = 1,
        Modification = 2,
        HARDWARE = 3,
        HARDWARE_CHANGE = HARDWARE,
        MotorParameters = 4,
        IOScanning = 5,
        IOScanningAdvanceConfig = 6,
        IncorrectIoScanningDataSet = 7,
    }
}
