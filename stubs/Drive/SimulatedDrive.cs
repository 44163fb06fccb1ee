// Stand-in for the drive (a device that is not rebuilt): a simulated drive holding its parameters
// by address and mnemonic, its objects, status words and files in memory. It acts on commands
// (run, stop, direction, reset change the status word) and on its password protection: a locked
// drive refuses writes and file transfers until it is unlocked with the right password.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using CommonDtmShared.Protection;
using DriveTransportServices.DriveTransportTypes;

namespace Drive
{
    public class SimulatedDrive
    {
        /// <summary>Status object: status word (bytes 0-3), fault value (4-5), last fault code (6).</summary>
        public const ushort StatusObjectId = 0x0101;

        /// <summary>Configuration object: the VGP (bytes 0-1, the VGP parameter's value), Cgty (bytes 4-5), Psst (6-7), Ulr (8-9), Dlr (10-11).</summary>
        public const ushort ConfigurationObjectId = 0x0081;

        /// <summary>The current fault's context record, written when the drive trips, emptied by a reset.</summary>
        public const ushort CurrentFaultObjectId = 0x1200;

        /// <summary>The fault history's records 1 to F (objects 0x1202 ... 0x121E), the latest first.</summary>
        public const ushort FaultHistoryObjectId = 0x1202;
        public const int FaultHistoryLength = 15;

        /// <summary>The current fault code parameter (PS30: 0 when the drive is not in fault).</summary>
        public const ushort Ps30Address = 7121;

        /// <summary>The last fault (LFT): the fault code of the fault history's latest record, kept after a reset.</summary>
        public const ushort LftAddress = 13781;

        /// <summary>The last fault (DP0): the fault code of the current fault's record (record 0), emptied by a reset.</summary>
        public const ushort Dp0Address = 7200;

        /// <summary>Protection states (Psst): no password, locked, unlocked with a password.</summary>
        public const short NoProtection = 1;
        public const short Locked = 2;
        public const short Unlocked = 3;

        public const ushort EtaAddress = 3201;
        public const ushort EtiAddress = 3206;
        public const ushort HmisAddress = 3240;
        public const ushort CmdAddress = 8501;
        public const ushort LfrAddress = 8502;
        public const ushort SpdAddress = 12004;
        public const ushort RfrAddress = 3202;
        public const ushort FcsAddress = 8001;
        public const ushort VgpAddress = 3302;
        public static readonly ushort[] PasswordAddresses = { 8051, 8052, 8053 };

        /// <summary>
        /// The auto tests: the control mode parameter (MODE: "TP" test mode, "OK" normal), the diagnostic command
        /// (DIAC) and its status (DIAS: 2 once the test has run). The results are the drive's result parameters.
        /// </summary>
        public const ushort ModeAddress = 1500;
        public const ushort DiacAddress = 13702;
        public const ushort DiasAddress = 13728;
        public const uint TestMode = 0x5450;
        public const uint DiagnosticDone = 2;

        /// <summary>
        /// The autotune: its command TUN (YES starts it, CLR clears its result; back to NO once done) and its state TUS
        /// (not done, in progress, done). It runs for AutotuneTime ms of the drive's time, HMIS showing TUN meanwhile.
        /// </summary>
        public const ushort TunAddress = 9608;
        public const ushort TusAddress = 9609;
        public const uint TuneNo = 0;
        public const uint TuneYes = 1;
        public const uint TuneClear = 2;
        public const uint TuneNotDone = 0;
        public const uint TuneInProgress = 2;
        public const uint TuneDone = 4;
        public const int AutotuneTime = 1500;

        /// <summary>
        /// The FDR: a transfer command written to FDRC (503) sets the state FDRS (490) in progress (bit 0) for FdrTime ms,
        /// then done (bit 15); a command of no transfer (0) is not a valid action (bit 1).
        /// </summary>
        public const ushort FdrcAddress = 503;
        public const ushort FdrsAddress = 490;
        public const uint FdrInProgress = 0x0001;
        public const uint FdrInvalidAction = 0x0002;
        public const uint FdrDone = 0x8000;
        public const int FdrTime = 1000;

        private const int HmisTuning = 0;
        private const int HmisReady = 2;
        private const int HmisRunning = 4;
        private const int HmisFault = 23;

        private readonly object sync = new object();
        private readonly Dictionary<ushort, DriveParameter> parameters = new Dictionary<ushort, DriveParameter>();
        private readonly Dictionary<string, DriveParameter> byMnemonic = new Dictionary<string, DriveParameter>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<ushort, byte[]> objects = new Dictionary<ushort, byte[]>();
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private string password = string.Empty;
        private ConfigurationPackage configurationPackage = new ConfigurationPackage();
        private bool previousReset;
        private int autotuneStart;
        private bool fdrTransferring;
        private int fdrStart;

        public bool Running { get; private set; }

        public bool Tuning { get; private set; }

        public bool Reverse { get; private set; }

        public short SpeedTarget { get; private set; }

        public byte FaultCode { get; private set; }

        public short ProtectionState { get; private set; } = NoProtection;

        public short UploadRight { get; set; } = 3;

        public short DownloadRight { get; set; } = 4;

        public short ConfigurationType { get; set; }

        /// <summary>The DTM took the command channel (LockDevice) and not yet gave it back.</summary>
        public bool ControlledByTool { get; private set; }

        public bool Localizing { get; private set; }

        public int OpenSessions { get; private set; }

        /// <summary>False when the drive does not answer (powered off, cable pulled).</summary>
        public bool Reachable { get; set; } = true;

        /// <summary>The drive's I/O (logic and analog inputs and outputs), reported in its I/O status objects.</summary>
        public DriveIO IO { get; } = new DriveIO();

        /// <summary>Loads the drive's parameters, objects, files and password from its description.</summary>
        public static SimulatedDrive Load(string path)
        {
            var drive = new SimulatedDrive();
            var root = XDocument.Load(path).Root;
            foreach (var xml in root.Elements("Parameter"))
            {
                drive.AddParameter(new DriveParameter
                {
                    Address = ushort.Parse((string)xml.Attribute("address"), CultureInfo.InvariantCulture),
                    Mnemonic = (string)xml.Attribute("mnemonic"),
                    Type = (eType)Enum.Parse(typeof(eType), (string)xml.Attribute("type") ?? "Word"),
                    Value = ParseNumber((string)xml.Attribute("value") ?? "0"),
                    FactoryValue = ParseNumber((string)xml.Attribute("value") ?? "0"),
                    Minimum = ParseNumber((string)xml.Attribute("min") ?? "0"),
                    Maximum = xml.Attribute("max") == null ? uint.MaxValue : ParseNumber((string)xml.Attribute("max")),
                    ReadOnly = (bool?)xml.Attribute("readOnly") ?? false,
                });
            }
            foreach (var xml in root.Elements("Object"))
            {
                var id = (ushort)ParseNumber((string)xml.Attribute("id"));
                drive.objects[id] = xml.Attribute("ascii") != null
                    ? System.Text.Encoding.ASCII.GetBytes((string)xml.Attribute("ascii"))
                    : HexToBytes((string)xml.Attribute("hex"));
            }
            foreach (var xml in root.Elements("File"))
            {
                drive.files[(string)xml.Attribute("path")] = xml.Attribute("hex") != null
                    ? HexToBytes((string)xml.Attribute("hex"))
                    : System.Text.Encoding.UTF8.GetBytes(xml.Value);
            }
            for (int i = 0; i < FaultHistoryLength; i++)
            {
                // A history record the description does not give is empty (no fault).
                var id = (ushort)(FaultHistoryObjectId + 2 * i);
                if (!drive.objects.ContainsKey(id))
                {
                    drive.objects[id] = new byte[90];
                }
            }
            var fault = root.Element("Fault");
            if (fault != null && ParseNumber((string)fault.Attribute("code") ?? "0") != 0)
            {
                // The drive's setting starts it in that fault.
                drive.Trip((byte)ParseNumber((string)fault.Attribute("code")));
            }
            drive.configurationPackage = ConfigurationPackage.Load(root);
            drive.IO.Load(root);
            var protection = root.Element("Protection");
            if (protection != null && !string.IsNullOrEmpty((string)protection.Attribute("password")))
            {
                drive.SetPassword((string)protection.Attribute("password"), (bool?)protection.Attribute("locked") ?? true);
            }
            drive.Refresh();
            return drive;
        }

        private static uint ParseNumber(string text)
        {
            text = text.Trim();
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return uint.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return text.StartsWith("-") ? unchecked((uint)int.Parse(text, CultureInfo.InvariantCulture)) : uint.Parse(text, CultureInfo.InvariantCulture);
        }

        private static byte[] HexToBytes(string hex)
        {
            hex = (hex ?? string.Empty).Replace(" ", string.Empty);
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
        }

        public void AddParameter(DriveParameter parameter)
        {
            lock (sync)
            {
                parameters[parameter.Address] = parameter;
                if (!string.IsNullOrEmpty(parameter.Mnemonic))
                {
                    byMnemonic[parameter.Mnemonic] = parameter;
                }
            }
        }

        public DriveParameter GetParameter(ushort address)
        {
            lock (sync)
            {
                parameters.TryGetValue(address, out var parameter);
                return parameter;
            }
        }

        public DriveParameter GetParameter(string mnemonic)
        {
            lock (sync)
            {
                byMnemonic.TryGetValue(mnemonic ?? string.Empty, out var parameter);
                return parameter;
            }
        }

        /// <summary>The drive's own status word (bits 0-15 of the status object).</summary>
        public ushort StatusWord
        {
            get
            {
                lock (sync)
                {
                    int word = 1 << 1;                                   // high power present
                    if (Running) word |= 1 << 2;                          // motor running
                    if (Running && Reverse) word |= 1 << 4;               // running in reverse
                    if (FaultCode != 0) word |= 1 << 5;                   // drive in fault
                    if (ControlledByTool) word |= 1 << 8;                 // controlled by this tool
                    if (FaultCode == 0 && !Running) word |= 1 << 10;      // ready for a run order
                    return (ushort)word;
                }
            }
        }

        /// <summary>Brings the state parameters in line with the drive's state.</summary>
        private void Refresh()
        {
            SetValue(Ps30Address, FaultCode);
            SetValue(LftAddress, objects.TryGetValue(FaultHistoryObjectId, out var last) && last.Length > 0 ? last[0] : 0u);
            SetValue(Dp0Address, objects.TryGetValue(CurrentFaultObjectId, out var record0) && record0.Length > 0 ? record0[0] : 0u);
            SetValue(HmisAddress, (uint)(FaultCode != 0 ? HmisFault : Tuning ? HmisTuning : Running ? HmisRunning : HmisReady));
            uint eta = FaultCode != 0 ? 0x0238u : Running ? 0x0237u : 0x0233u;
            if (Reverse) eta |= 0x8000;
            SetValue(EtaAddress, eta);
            var speed = Running ? (uint)Math.Abs((int)SpeedTarget) : 0u;
            SetValue(SpdAddress, speed);
            SetValue(RfrAddress, speed);
            SetValue(LfrAddress, unchecked((uint)(ushort)SpeedTarget));
            uint cmd = Running ? 0x000Fu : 0x0007u;
            if (Reverse) cmd |= 0x0800;
            SetValue(CmdAddress, cmd);
        }

        /// <summary>The drive's time goes on: an autotune that has run its time is done, TUN back to NO; so is an FDR transfer.</summary>
        private void Advance()
        {
            if (Tuning && unchecked(System.Environment.TickCount - autotuneStart) >= AutotuneTime)
            {
                Tuning = false;
                SetValue(TunAddress, TuneNo);
                SetValue(TusAddress, TuneDone);
                Refresh();
            }
            if (fdrTransferring && unchecked(System.Environment.TickCount - fdrStart) >= FdrTime)
            {
                fdrTransferring = false;
                SetValue(FdrsAddress, FdrDone);
            }
        }

        private void SetValue(ushort address, uint value)
        {
            if (parameters.TryGetValue(address, out var parameter))
            {
                parameter.Value = value;
            }
        }

        private byte[] StatusObject()
        {
            var word = StatusWord;
            return new byte[]
            {
                0, (byte)(ControlledByTool ? 3 : 0), (byte)(word >> 8), (byte)word,
                0, FaultCode, FaultCode, 0,
            };
        }

        /// <summary>
        /// The current fault's context record (object 0x1200, 90 bytes): the fault code (byte 0),
        /// the HMI state (byte 14), and the state (ETA, bytes 16-17) and ETI word (bytes 19-20) at the trip.
        /// </summary>
        private byte[] FaultRecord()
        {
            var record = new byte[90];
            record[0] = FaultCode;
            record[14] = (byte)HmisFault;
            Put(record, 16, (short)(parameters.TryGetValue(EtaAddress, out var eta) ? eta.Value : 0));
            Put(record, 19, (short)(parameters.TryGetValue(EtiAddress, out var eti) ? eti.Value : 0));
            return record;
        }

        private byte[] ConfigurationObject()
        {
            var value = new byte[12];
            Put(value, 0, (short)(parameters.TryGetValue(VgpAddress, out var vgp) ? vgp.Value : 0));
            Put(value, 4, ConfigurationType);
            Put(value, 6, ProtectionState);
            Put(value, 8, UploadRight);
            Put(value, 10, DownloadRight);
            return value;
        }

        private static void Put(byte[] buffer, int offset, short value)
        {
            buffer[offset] = (byte)(value >> 8);
            buffer[offset + 1] = (byte)value;
        }

        private bool IsLocked { get { return ProtectionState == Locked; } }

        public bool ReadParameters(IEnumerable<ushort> addresses, out ReadParamResult[] results)
        {
            lock (sync)
            {
                Advance();
                results = addresses.Select(address =>
                {
                    var found = parameters.TryGetValue(address, out var parameter);
                    return new ReadParamResult
                    {
                        address = address,
                        value = found ? parameter.Value : 0,
                        result = found ? eReadWriteParam.Success : eReadWriteParam.UnknownAddress,
                    };
                }).ToArray();
                return results.All(r => r.result == eReadWriteParam.Success);
            }
        }

        public bool WriteParameters(IEnumerable<KeyValuePair<ushort, WriteParamArgs>> values, out eReadWriteParam[] results)
        {
            lock (sync)
            {
                var list = new List<eReadWriteParam>();
                foreach (var pair in values)
                {
                    list.Add(WriteParameter(pair.Key, pair.Value));
                }
                results = list.ToArray();
                return list.All(r => r == eReadWriteParam.Success);
            }
        }

        private eReadWriteParam WriteParameter(ushort address, WriteParamArgs args)
        {
            if (IsLocked)
            {
                return eReadWriteParam.AccessDenied;
            }
            if (!parameters.TryGetValue(address, out var parameter))
            {
                return eReadWriteParam.UnknownAddress;
            }
            if (parameter.ReadOnly || PasswordAddresses.Contains(address))
            {
                return eReadWriteParam.AccessDenied;
            }
            uint value;
            try
            {
                var number = Convert.ToInt64(args?.value, CultureInfo.InvariantCulture);
                value = args != null && (args.type == eType.DWord) ? unchecked((uint)number)
                    : args != null && args.type == eType.Byte ? (uint)(byte)number
                    : number < 0 ? (uint)(ushort)number : (uint)number;
            }
            catch (Exception)
            {
                return eReadWriteParam.ValueOutOfRange;
            }
            if (value < parameter.Minimum || value > parameter.Maximum)
            {
                return eReadWriteParam.ValueOutOfRange;
            }
            parameter.Value = value;
            if (configurationPackage.Holds(parameter.Mnemonic))
            {
                ConfigurationChanged(SavedCounter);
            }
            if (address == FcsAddress && (value & 1) != 0)
            {
                RestoreFactorySettings();
                ConfigurationChanged(ResetCounter);
            }
            if (address == DiacAddress)
            {
                // A diagnostic command runs its test in test mode only; the results are already the drive's.
                SetValue(DiasAddress, parameters.TryGetValue(ModeAddress, out var mode) && mode.Value == TestMode ? DiagnosticDone : 0u);
            }
            if (address == FdrcAddress)
            {
                fdrTransferring = value != 0;
                fdrStart = System.Environment.TickCount;
                SetValue(FdrsAddress, value != 0 ? FdrInProgress : FdrInvalidAction);
            }
            if (parameter.Mnemonic == FastScope.CommandMnemonic && value == FastScope.SingleCommand)
            {
                new FastScope(this).Start();
            }
            if (address == TunAddress && value == TuneYes)
            {
                Tuning = true;
                autotuneStart = System.Environment.TickCount;
                SetValue(TusAddress, TuneInProgress);
                Refresh();
            }
            else if (address == TunAddress && value == TuneClear)
            {
                Tuning = false;
                SetValue(TunAddress, TuneNo);
                SetValue(TusAddress, TuneNotDone);
                Refresh();
            }
            return eReadWriteParam.Success;
        }

        /// <summary>The configuration counters (object 2465: reset, loaded, saved, big-endian words at these offsets) and signature (2466).</summary>
        public const ushort CountersObjectId = 2465;
        public const ushort SignatureObjectId = 2466;
        private const int ResetCounter = 0;
        private const int LoadedCounter = 2;
        private const int SavedCounter = 4;

        /// <summary>A change of the drive's configuration, as a drive counts it: the counter at <paramref name="counter"/>
        /// goes up by one and the configuration is signed anew (the CRC-32 of its configuration files' CRCs).</summary>
        private void ConfigurationChanged(int counter)
        {
            if (objects.TryGetValue(CountersObjectId, out var counters) && counters.Length >= counter + 2)
            {
                var count = (ushort)(((counters[counter] << 8) | counters[counter + 1]) + 1);
                counters[counter] = (byte)(count >> 8);
                counters[counter + 1] = (byte)count;
            }
            if (objects.ContainsKey(SignatureObjectId))
            {
                objects[SignatureObjectId] = configurationPackage.Signature(GetParameter);
            }
        }

        /// <summary>The factory settings command: every parameter back to its factory value, fault cleared.</summary>
        private void RestoreFactorySettings()
        {
            foreach (var parameter in parameters.Values.Where(p => !PasswordAddresses.Contains(p.Address)))
            {
                parameter.Value = parameter.FactoryValue;
            }
            FaultCode = 0;
            Running = false;
            Refresh();
        }

        public ReadObjectResult ReadObject(ushort id)
        {
            lock (sync)
            {
                Advance();
                byte[] value = null;
                if (id == StatusObjectId) value = StatusObject();
                else if (id == ConfigurationObjectId) value = ConfigurationObject();
                else if (IO.Reports(id)) value = IO.StatusObject(id);
                else if (objects.TryGetValue(id, out var stored)) value = (byte[])stored.Clone();
                return new ReadObjectResult
                {
                    id = id,
                    value = value,
                    length = value?.Length ?? 0,
                    result = value != null ? eReadWriteObj.Success : eReadWriteObj.UnknownObject,
                };
            }
        }

        public bool WriteObject(ushort id, byte[] value)
        {
            lock (sync)
            {
                if (IsLocked || id == StatusObjectId || id == ConfigurationObjectId)
                {
                    return false;
                }
                objects[id] = (byte[])value.Clone();
                return true;
            }
        }

        /// <summary>
        /// The command word and speed target the DTM writes every cycle: while the tool holds the command, run starts
        /// the motor unless the drive is in fault, reverse sets the direction; a reset order clears the fault.
        /// </summary>
        public void WriteCommand(bool run, bool reset, bool reverse, short speed)
        {
            lock (sync)
            {
                if (reset && !previousReset && FaultCode != 0)
                {
                    FaultCode = 0;
                    objects[CurrentFaultObjectId] = new byte[90];
                }
                previousReset = reset;
                // Run, direction and speed come from the command channel, which the tool holds only once it took the command.
                if (ControlledByTool)
                {
                    Reverse = reverse;
                    SpeedTarget = speed;
                    Running = run && FaultCode == 0;
                }
                Refresh();
            }
        }

        /// <summary>The drive trips: the motor stops and the fault code shows in the status.</summary>
        public void Trip(byte faultCode)
        {
            lock (sync)
            {
                FaultCode = faultCode;
                Running = false;
                Refresh();
                objects[CurrentFaultObjectId] = FaultRecord();
                // The fault goes at the head of the history, the older records one place further.
                for (int i = FaultHistoryLength - 1; i > 0; i--)
                {
                    if (objects.TryGetValue((ushort)(FaultHistoryObjectId + 2 * (i - 1)), out var older))
                    {
                        objects[(ushort)(FaultHistoryObjectId + 2 * i)] = older;
                    }
                }
                objects[FaultHistoryObjectId] = FaultRecord();
                Refresh();
            }
        }

        public bool TakeCommand()
        {
            lock (sync)
            {
                ControlledByTool = true;
                return true;
            }
        }

        public bool ReleaseCommand()
        {
            lock (sync)
            {
                ControlledByTool = false;
                Running = false;
                Refresh();
                return true;
            }
        }

        public bool ToggleLocalization()
        {
            lock (sync)
            {
                Localizing = !Localizing;
                return true;
            }
        }

        /// <summary>Sets the drive's password (stored encrypted in its password parameters).</summary>
        public void SetPassword(string newPassword, bool locked)
        {
            lock (sync)
            {
                password = ProtectionUtilities.GetFullLengthPassword(newPassword ?? string.Empty);
                var encrypted = string.IsNullOrEmpty(newPassword) ? new byte[6] : ProtectionUtilities.GetEncryptedPassword(password);
                for (int i = 0; i < PasswordAddresses.Length; i++)
                {
                    if (!parameters.ContainsKey(PasswordAddresses[i]))
                    {
                        AddParameter(new DriveParameter { Address = PasswordAddresses[i], Mnemonic = "PSW" + (i + 1), Type = eType.Word });
                    }
                    parameters[PasswordAddresses[i]].Value = BitConverter.ToUInt16(encrypted, i * 2);
                }
                ProtectionState = string.IsNullOrEmpty(newPassword) ? NoProtection : locked ? Locked : Unlocked;
            }
        }

        /// <summary>
        /// The right password locks an unlocked drive and unlocks a locked one; a wrong one changes
        /// nothing and is refused.
        /// </summary>
        public bool LockUnlock(string enteredPassword)
        {
            lock (sync)
            {
                if (ProtectionState == NoProtection || string.IsNullOrEmpty(enteredPassword)
                    || ProtectionUtilities.GetFullLengthPassword(enteredPassword) != password)
                {
                    return false;
                }
                ProtectionState = ProtectionState == Locked ? Unlocked : Locked;
                return true;
            }
        }

        public bool OpenSession()
        {
            lock (sync)
            {
                OpenSessions++;
                return true;
            }
        }

        public bool CloseSession()
        {
            lock (sync)
            {
                OpenSessions = Math.Max(0, OpenSessions - 1);
                return true;
            }
        }

        public bool UploadFile(string path, out byte[] data, out string message)
        {
            lock (sync)
            {
                data = null;
                message = null;
                if (IsLocked)
                {
                    message = "The drive is locked";
                    return false;
                }
                if (configurationPackage.IsPackage(path))
                {
                    data = configurationPackage.Build(GetParameter);
                    return true;
                }
                if (!files.TryGetValue(Normalize(path), out var content))
                {
                    message = "File not found: " + path;
                    return false;
                }
                data = (byte[])content.Clone();
                return true;
            }
        }

        public bool DownloadFile(string path, byte[] data, out string message)
        {
            lock (sync)
            {
                message = null;
                if (IsLocked)
                {
                    message = "The drive is locked";
                    return false;
                }
                if (configurationPackage.IsPackage(path))
                {
                    var applied = configurationPackage.Apply(data ?? new byte[0], GetParameter, out message);
                    if (applied)
                    {
                        ConfigurationChanged(LoadedCounter);
                    }
                    return applied;
                }
                files[Normalize(path)] = (byte[])(data ?? new byte[0]).Clone();
                ConfigurationChanged(LoadedCounter);
                return true;
            }
        }

        public bool DeleteFile(string path)
        {
            lock (sync)
            {
                return !IsLocked && files.Remove(Normalize(path));
            }
        }

        /// <summary>The drive's preset set: the file a preset apply downloads.</summary>
        public const string PresetConfigPath = "Proc:/Drive/Preset/ConfPreset.ini";

        /// <summary>Deletes the drive's preset set (none afterwards, whether there was one or not); refused while locked.</summary>
        public bool DeletePresetConfig()
        {
            lock (sync)
            {
                if (IsLocked)
                {
                    return false;
                }
                files.Remove(Normalize(PresetConfigPath));
                return true;
            }
        }

        public byte[] GetFile(string path)
        {
            lock (sync)
            {
                files.TryGetValue(Normalize(path), out var content);
                return content;
            }
        }

        private static string Normalize(string path)
        {
            return (path ?? string.Empty).Replace('\\', '/');
        }
    }
}
