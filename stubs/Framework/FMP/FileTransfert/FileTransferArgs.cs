// Stand-in for the maker's DTM framework: a file to read from ("r") or write to ("w") the
// drive (UploadFile / DownloadFile), with the bytes sent and the progress of the transfer.
namespace FMP.FileTransfert
{
    public class FileTransferArgs
    {
        public string FileOpenMode { get; set; }

        public string FilePath { get; set; }

        public bool OperationAborted { get; set; }

        public byte[] DataToTransfer { get; set; }

        public uint NumberOfByteTransferred { get; set; }
    }
}
