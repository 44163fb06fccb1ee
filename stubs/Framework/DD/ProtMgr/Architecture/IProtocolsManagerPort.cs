// Stand-in for the maker's DTM framework: a device's port to its communication protocols:
// communication services by id (ReadObjects, ReadParamsNonCons, WriteParamsNonCons, UploadFile,
// DownloadFile, OpenSession, ...), the link state, and the physical (Modbus TCP) connections
// that some code opens itself.
namespace DD.ProtMgr.Architecture
{
    public interface IProtocolsManagerPort
    {
        /// <summary>Runs a communication service on the drive; null when it is unknown or the link is down.</summary>
        object[] ExecuteCommunicationService(string serviceId, params object[] arguments);

        bool IsInTimeout();

        bool IsPrepareToReleaseCommunicationInProgress();

        /// <summary>Opens the link to the drive of the active protocol.</summary>
        bool Connect();

        /// <summary>Opens a physical connection ({ ip, port, unit id, timeout }); answers { connection id }.</summary>
        object[] Connect(bool physical, object[] arguments);

        void Disconnect();

        /// <summary>Closes a physical connection ({ connection id, timeout }).</summary>
        object[] Disconnect(bool physical, object[] arguments);

        /// <summary>Sends a request on a physical connection ({ connection id, ... }).</summary>
        object[] ExecutePhysicalRequest(string requestId, object[] arguments);

        /// <summary>The active protocol's id, null when none is chosen.</summary>
        string GetActiveProtocol();

        /// <summary>The id of the physical protocol under the active one.</summary>
        string GetWorkingPhysicalProtocol();

        /// <summary>The user's connection settings (Modbus TCP: { ip address, tcp port }).</summary>
        object[] GetUserConnectionInfoAsObjects();

        bool SetUserConnectionInfo(string connectionInfo);

        bool LockProtocol();

        void ReleaseProtocolLock();

        void SetCommunicationFrameSizeReduced(bool reduced);
    }
}
