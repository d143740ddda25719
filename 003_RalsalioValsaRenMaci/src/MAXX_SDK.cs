/*
 * Declares the COM-visible contracts and enums through which a client drives a terminal: network
 * and serial settings, connection parameters, key management, logs, user records, schedules, user
 * interface and card data. ITerminal is the hub. Connect takes connection parameters, and its
 * Create methods hand out the managers and proxies whose shapes are declared here. Collections and
 * results are exposed as set interfaces with separate iterator interfaces offering HasNext and
 * Next, not .NET enumerators, so COM clients can walk them. Each type carries a fixed Guid, which
 * COM clients use as its identity, so changing one breaks callers already bound to it.
 */
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// Network addressing settings as get/set pairs. The net mask or prefix length is typed as a
    /// plain string, so its format is not checked at this boundary; read it together with
    /// GetIpVersion.
    /// </summary>
    [ComVisible(true)]
    [Guid("D94103CD-A9A2-4C86-A05C-9116B094198C")]
    public interface IIpSettings
    {
        string GetAlternateDnsAddress();
        string GetGatewayAddress();
        string GetHostName();
        string GetIpAddress();
        IpChannel GetIpChannel();
        IpVersion GetIpVersion();
        bool GetIsDhcpMode();
        string GetNetMaskOrPrefixLength();
        string GetPreferredDnsAddress();
        void SetAlternateDnsAddress(string value);
        void SetGatewayAddress(string value);
        void SetHostName(string value);
        void SetIpAddress(string value);
        void SetIpChannel(IpChannel value);
        void SetIpVersion(IpVersion value);
        void SetIsDhcpMode(bool value);
        void SetNetMaskOrPrefixLength(string value);
        void SetPreferredDnsAddress(string value);
    }

    /// <summary>
    /// Card information for ISO 14443 cards. It adds the raw serial number as bytes and a user id
    /// as a string to the shared ICardInformation contract.
    /// </summary>
    [ComVisible(true)]
    [Guid("C04D9C6E-9820-4531-96B5-494278A1194B")]
    public interface IIso14443CardInformation
        : ICardInformation
    {
        byte[] GetSerialNumber();
        string GetUserId();
    }

    /// <summary>
    /// A job code category with a numeric id, a title and an array of codes. ITerminal adds,
    /// retrieves and removes these, and checks a user against one job code with CheckUserInJobcode.
    /// </summary>
    [ComVisible(true)]
    [Guid("CAAE140B-746F-4AA1-8E1C-D6B07F46791D")]
    public interface IJobcodeCategory
    {
        uint[] GetCodes();
        uint GetId();
        string GetTitle();
        void SetCodes(uint[] value);
        void SetId(uint value);
        void SetTitle(string value);
    }

    /// <summary>
    /// Key and credential management, obtained from ITerminal.CreateKeyManagementSystem. Keys are
    /// loaded as arrays grouped by technology (DESFire, iCLASS, L1, MIFARE, RSA, USB script), while
    /// passwords are addressed by a uint id and passphrases by a PassphraseId value.
    /// </summary>
    [ComVisible(true)]
    [Guid("FC0A7279-CF18-4BE1-921A-1357C757F198")]
    public interface IKeyManagementSystem
    {
        void ChangePassphrase(PassphraseId id, string value);
        /// <summary>
        /// Takes both the old and the new value, so a change needs the current password;
        /// CheckPassword tests a value without changing it.
        /// </summary>
        void ChangePassword(uint id, string old_value, string new_value);
        bool CheckPassword(uint id, string value);
        void LoadDesfireKeys(ContactlessDesfireKey[] keys);
        void LoadIclassKeys(ContactlessIclassKey[] keys);
        void LoadL1Keys(ContactlessL1Key[] keys);
        void LoadMifareKeys(ContactlessMifareKey[] keys);
        void LoadRsaKeys(RsaKey[] keys);
        void LoadUsbScriptKeys(UsbScriptKey[] keys);
        /// <summary>
        /// Takes a terminal key identifier rather than key bytes, so the key used is chosen by id,
        /// and only the input data crosses the interface; the output comes back as a new byte
        /// array.
        /// </summary>
        byte[] PerformCryptoOperation(CryptographicOperationType op_type, CryptographicAlgorithm algo, uint terminal_key_id, byte[] data);
        /// <summary>
        /// Resets contactless keys by type, so a single call can cover several key families named
        /// in the array.
        /// </summary>
        void ResetContactlessKeys(ContactlessKeysType[] keys_types);
        void ResetPassphrase(PassphraseId id);
        void ResetPassword(uint id);
        CryptoObject RetrieveCryptoObject(uint identifier);
        /// <summary>
        /// Reports its outcome as a StatusSet, which the caller reads through GetGlobalStatus or
        /// its error and warning iterators.
        /// </summary>
        StatusSet SendCryptoObjects(CryptoObjectSet set);
        void SetTerminalKey(byte[] key);
    }

    /// <summary>
    /// Exposes only the entry type; the field-bearing log entry interfaces below do not derive from
    /// it, so this tag is all that is shared at this level.
    /// </summary>
    [ComVisible(true)]
    [Guid("71C343D1-B790-46F4-BA17-B87285EE9F91")]
    public interface ILogEntry
    {
        EntryType GetLogEntryType();
    }

    /// <summary>
    /// Log information carrying only a TerminalClass tag, the same shape IUsersDetailedStatus uses
    /// for its type.
    /// </summary>
    [ComVisible(true)]
    [Guid("B0FC9BAB-1C2E-4FEC-89F3-F1538579CEE9")]
    public interface ILogInformation
    {
        TerminalClass GetLogInformationType();
    }

    /// <summary>
    /// Returned by ILogProxy.RetrieveLogs. It offers three iterators (all entries, authentication
    /// entries only, identification entries only) and can hand the log back raw or serialized as
    /// text or XML bytes.
    /// </summary>
    [ComVisible(true)]
    [Guid("1AD4E973-5891-4CDB-8D7B-404144DED744")]
    public interface ILogInterpreter
    {
        LogIterator AuthenticationIterator();
        /// <summary>
        /// Returns the raw log as an object array, a type COM can marshal as a variant array.
        /// </summary>
        object[] GetLogAsRawBinary();
        LogIterator IdentificationIterator();
        LogIterator Iterator();
        /// <summary>
        /// The text layout is picked by format_version, so the same log can be serialized in more
        /// than one text format.
        /// </summary>
        byte[] SerializeAsText(TextLogFormat format_version);
        byte[] SerializeAsXml();
    }

    /// <summary>
    /// A loop that calls HasNext and then Next for each entry is the shape this iterator offers.
    /// </summary>
    [ComVisible(true)]
    [Guid("D5CD9CC1-D187-467F-81E3-294129E24071")]
    public interface ILogIterator
    {
        bool HasNext();
        LogEntry Next();
    }

    /// <summary>
    /// Obtained from ITerminal.CreateLogProxy. GetAvailableLogFields supplies the names
    /// RetrieveLogs accepts in fields_to_return, and the Criteria argument selects which part of
    /// the log is read or described.
    /// </summary>
    [ComVisible(true)]
    [Guid("D594025E-DCBF-4348-9301-D2550903756F")]
    public interface ILogProxy
    {
        void EraseLog();
        void EraseLogLegacy();
        string[] GetAvailableLogFields();
        LogInformation RetrieveLogInformation(Criteria value);
        /// <summary>
        /// fields_to_return limits the columns fetched; the names come from GetAvailableLogFields.
        /// </summary>
        LogInterpreter RetrieveLogs(Criteria value, string[] fields_to_return);
    }

    /// <summary>
    /// One authentication log entry. Dates come as strings, durations in seconds, and matching and
    /// quality thresholds as unsigned integers alongside the result.
    /// </summary>
    [ComVisible(true)]
    [Guid("6403E832-147C-4DF2-AE5C-1221DEE71B3E")]
    public interface IMa2gAuthenticationLogEntry
    {
        AuthenticationLogEvent GetActionType();
        AttendanceActionType GetActionTypeAttendance();
        uint GetBiometricDataCount();
        string GetDate();
        uint GetDurationInSeconds();
        uint GetMatchBiometricId();
        uint GetMatchingThreshold();
        PressedKey GetPressedKey();
        uint GetQualityThreshold();
        LogResult GetResult();
        uint GetTimeout();
        string GetUserId();
    }

    /// <summary>
    /// One biometric database event, naming both the administrator and the user by id and by
    /// database number.
    /// </summary>
    [ComVisible(true)]
    [Guid("F6B74203-B498-4B7F-B35C-A73880195776")]
    public interface IMa2gBioEventsLogEntry
    {
        BiometricDatabaseLogEvent GetActionType();
        uint GetAdminDatabase();
        string GetAdminId();
        string GetDate();
        uint GetUserDatabase();
        string GetUserId();
    }

    /// <summary>
    /// One identification log entry; unlike authentication it reports a database name and a person
    /// index instead of thresholds.
    /// </summary>
    [ComVisible(true)]
    [Guid("1837B0B0-4654-4362-8618-73556F45AB60")]
    public interface IMa2gIdentificationLogEntry
    {
        IdentificationLogEvent GetActionType();
        AttendanceActionType GetActionTypeAttendance();
        string GetDatabaseName();
        string GetDate();
        uint GetDurationInSeconds();
        uint GetFlashType();
        uint GetPersonIndex();
        PressedKey GetPressedKey();
        LogResult GetResult();
        uint GetTimeout();
        string GetUserId();
    }

    /// <summary>
    /// Describes a log made of fixed-size lines: line size, maximum line count and the current line
    /// index, plus flags for whether logging is enabled and whether a bio events log exists.
    /// </summary>
    [ComVisible(true)]
    [Guid("F7673A1D-3906-493B-8A05-48E2C90F1097")]
    public interface IMa2gLogInformation
    {
        uint GeBioEventsNumberOfLines();
        bool GetBaseState();
        uint GetCurrentLineIndex();
        bool GetIsBioEventsLogExist();
        bool GetIsLogEnabled();
        uint GetLineSize();
        uint GetMaxNumberOfLines();
        uint GetVersion();
    }

    /// <summary>
    /// File details with an action and a subtype added to IFileDetails, for use with
    /// ITerminal.UploadFile, DownloadFile and DeleteFile, which take FileDetails.
    /// </summary>
    [ComVisible(true)]
    [Guid("0032882E-41DD-445F-893E-40BB37612B95")]
    public interface IMa5gFileDetails
        : IFileDetails
    {
        FileAction GetAction();
        FileSubType GetSubType();
        void SetAction(FileAction value);
        void SetSubType(FileSubType value);
    }

    /// <summary>
    /// Log fill level as a size against a capacity.
    /// </summary>
    [ComVisible(true)]
    [Guid("34A9B489-3452-4B3B-97DC-5E88DACF80E9")]
    public interface IMa5gLogInformation
    {
        uint GetCapacity();
        uint GetSize();
    }

    /// <summary>
    /// One transaction log entry. The matching score is a signed long while the other numeric
    /// fields are unsigned, and the picture and action data come as raw bytes.
    /// </summary>
    [ComVisible(true)]
    [Guid("94FE541E-6799-4B18-AC6E-305E99C732CE")]
    public interface IMa5gTransactionLogEntry
    {
        LogAction GetAction();
        byte[] GetActionData();
        OperationLogStatus GetActionStatus();
        uint GetChannel();
        string GetCsn();
        string GetDate();
        uint GetDurationInSeconds();
        uint GetErrorCode();
        string GetFirstName();
        uint GetJobCode();
        uint GetMatchBiometricId();
        /// <summary>
        /// Signed, unlike the unsigned matching score in IVerificationResult.
        /// </summary>
        long GetMatchingScore();
        string GetName();
        byte[] GetPicture();
        uint GetPressedKey();
        string GetUserId();
        uint GetUserRole();
    }

    /// <summary>
    /// A user access rule built from boolean flags in three groups: trigger checks, reference
    /// checks and control checks, plus a bio substitution flag. Serialize and Deserialize turn the
    /// whole rule into and out of a ByteVector, so set the flags before serializing and read them
    /// after deserializing.
    /// </summary>
    [ComVisible(true)]
    [Guid("19FF1655-57B5-4255-9C42-486120B8FCA2")]
    public interface IMa5gUserAccessRule
    {
        /// <summary>
        /// Fills the flags from a buffer produced by Serialize.
        /// </summary>
        void Deserialize(ByteVector buffer);
        bool GetAllowBioSubstitution();
        bool GetControlCheckFingerBioControl();
        bool GetControlCheckPinControl();
        bool GetReferenceCheckSmartCard();
        bool GetReferenceCheckTerminal();
        bool GetTriggerCheckContactless();
        bool GetTriggerCheckExternalPort();
        bool GetTriggerCheckFingerBio();
        bool GetTriggerCheckKeyboard();
        ByteVector Serialize();
        void SetAllowBioSubstitution(bool value);
        void SetControlCheckFingerBioControl(bool value);
        void SetControlCheckPinControl(bool value);
        void SetReferenceCheckSmartCard(bool value);
        void SetReferenceCheckTerminal(bool value);
        void SetTriggerCheckContactless(bool value);
        void SetTriggerCheckExternalPort(bool value);
        void SetTriggerCheckFingerBio(bool value);
        void SetTriggerCheckKeyboard(bool value);
    }

    /// <summary>
    /// Size and capacity pairs for three user lists: enrolled, VIP and white list.
    /// </summary>
    [ComVisible(true)]
    [Guid("491AEDB0-C2BA-45D1-B435-762FEF750881")]
    public interface IMa5gUsersDetailedStatus
    {
        uint GetEnrolledDbCapacity();
        uint GetEnrolledUsersDbSize();
        uint GetVipUsersDbCapacity();
        uint GetVipUsersDbSize();
        uint GetWhiteListUsersDbCapacity();
        uint GetWhiteListUsersDbSize();
    }

    /// <summary>
    /// A MIFARE card profile. The starting block and the number of blocks set the block range, the
    /// data holds the bytes for it, and the cipher, diversification and security policy settings
    /// say how that range is protected.
    /// </summary>
    [ComVisible(true)]
    [Guid("1683648D-BEB2-4B93-8F9F-137EBDC373EA")]
    public interface IMifareProfile
        : ICardProfile
    {
        ContactlessCipherAlgo GetCipherAlgo();
        byte[] GetData();
        ContactlessDiversifyAlgo GetDiversifyAlgo();
        uint GetNumberOfBlocks();
        SecurityPolicy GetSecurityPolicy();
        uint GetStartingBlock();
        void SetCipherAlgo(ContactlessCipherAlgo algo);
        void SetData(byte[] data);
        void SetDiversifyAlgo(ContactlessDiversifyAlgo algo);
        void SetNumberOfBlocks(uint number_of_blocks);
        void SetSecurityPolicy(SecurityPolicy policy);
        void SetStartingBlock(uint starting_block);
    }

    /// <summary>
    /// A key/value pair of strings; SetParameter sets both in one call where SetKey and SetValue
    /// set one each.
    /// </summary>
    [ComVisible(true)]
    [Guid("E6BB9347-A2F5-45B3-988E-AFE354CCFC53")]
    public interface IParameter
    {
        string GetKey();
        string GetValue();
        void SetKey(string key);
        void SetParameter(string key, string value);
        void SetValue(string value);
    }

    /// <summary>
    /// Parameters keyed by string. Contains and Remove answer with a bool, GetParameter returns the
    /// value for a key, and Count is unsigned.
    /// </summary>
    [ComVisible(true)]
    [Guid("75F3B727-E188-438F-9CFA-1EADED47041A")]
    public interface IParameterSet
    {
        void Add(Parameter param);
        void Clear();
        bool Contains(string key);
        uint Count();
        string GetParameter(string key);
        ParameterSetIterator Iterator();
        bool Remove(string key);
    }

    /// <summary>
    /// HasNext followed by Next walks the parameters one at a time.
    /// </summary>
    [ComVisible(true)]
    [Guid("A7DB3175-DE7F-45C2-B350-1A04D18BFE06")]
    public interface IParameterSetIterator
    {
        bool HasNext();
        Parameter Next();
    }

    /// <summary>
    /// A time zone chosen by name, with a separate flag for daylight saving time.
    /// </summary>
    [ComVisible(true)]
    [Guid("5C2A2976-41E1-40CF-9CB8-EDABB50CCDC6")]
    public interface IPredefinedTimeZoneSettings
    {
        bool GetObserveDaylightSavingTime();
        string GetPredefinedTimeZone();
        void SetObserveDaylightSavingTime(bool value);
        void SetPredefinedTimeZone(string value);
    }

    /// <summary>
    /// Information for a proximity card read through a Wiegand interface: the port id, the protocol
    /// type and the raw Wiegand data bytes, plus the serial number and user id.
    /// </summary>
    [ComVisible(true)]
    [Guid("B79DDA2F-F61B-4DB2-804C-4645CB673EE9")]
    public interface IProxCardInformation
        : ICardInformation
    {
        uint GetPortId();
        byte[] GetSerialNumber();
        string GetUserId();
        WiegandInterfaceProtocolType GetWiegandProtocolYype();
        byte[] GetWiegandString();
    }

    /// <summary>
    /// A user record: an id, a list of biometric data addressed by index, and named user data
    /// fields holding raw bytes. Check validates the record against a DatabaseFormat and returns
    /// the result as a StatusSet.
    /// </summary>
    [ComVisible(true)]
    [Guid("735D5736-2058-4B54-9A79-85AFAF49340F")]
    public interface IRecord
    {
        void AddBioData(BioData bioData);
        StatusSet Check(DatabaseFormat format);
        void DeleteUserDataField(string name);
        BioData GetBioData(uint index);
        /// <summary>
        /// Gives the list size to bound the index used with GetBioData and RemoveBioData.
        /// </summary>
        uint GetBioDataListSize();
        DuplicateTemplateDetection GetNoCheckOnTemplate();
        string GetRecordId();
        byte[] GetUserDataField(string name);
        string[] GetUserDataNamesList();
        void RemoveBioData(uint index);
        /// <summary>
        /// Sets the duplicate template detection mode for this record.
        /// </summary>
        void SetNoCheckOnTemplate(DuplicateTemplateDetection noCheck);
        void SetRecordId(string recordId);
        void SetUserDataField(string name, byte[] value);
    }

    /// <summary>
    /// Records keyed by record id. Check validates the whole set against a format and a maximum
    /// record count and returns a StatusSet.
    /// </summary>
    [ComVisible(true)]
    [Guid("584A7221-6335-4080-9513-C3B3594873ED")]
    public interface IRecordSet
    {
        void Add(Record rec);
        StatusSet Check(DatabaseFormat format, uint max_num_records);
        void Clear();
        bool Contains(string recordId);
        uint Count();
        Record GetRecord(string recordId);
        RecordSetIterator Iterator();
        bool Remove(string recordId);
    }

    /// <summary>
    /// HasNext followed by Next walks the records one at a time.
    /// </summary>
    [ComVisible(true)]
    [Guid("172C96B9-D9BA-4F70-88A6-249E55166EBB")]
    public interface IRecordSetIterator
    {
        bool HasNext();
        Record Next();
    }

    /// <summary>
    /// An RSA key as raw byte arrays for the modulus and both exponents, with validity dates as
    /// strings, an index and a version. Arrays of these go to IKeyManagementSystem.LoadRsaKeys.
    /// </summary>
    [ComVisible(true)]
    [Guid("903DAB67-AC1F-4BFC-BFEE-7B33847F128E")]
    public interface IRsaKey
    {
        uint GetIndex();
        byte[] GetModulo();
        byte[] GetPrivateExponent();
        byte[] GetPublicExponent();
        string GetValidityEndDate();
        string GetValidityStartDate();
        uint GetVersion();
        void SetIndex(uint index);
        void SetModulo(byte[] modulo);
        void SetPrivateExponent(byte[] private_exponent);
        void SetPublicExponent(byte[] public_exponent);
        void SetValidityEndDate(string validity_end_date);
        void SetValidityStartDate(string validity_start_date);
        void SetVersion(uint version);
    }

    /// <summary>
    /// Stores, retrieves and deletes schedules. Access and holiday schedules are addressed by
    /// arrays of indexes, while the door open schedule is a single WeekSchedule with no index.
    /// </summary>
    [ComVisible(true)]
    [Guid("209FEE54-1898-4E31-87D5-03F89E994AE7")]
    public interface IScheduleManager
    {
        void DeleteAccessSchedule(uint[] schedule_indexes);
        void DeleteDoorOpenSchedule();
        void DeleteHolidaySchedule(uint[] schedule_indexes);
        AccessSchedule[] RetrieveAccessScheduleByIndex(uint[] schedule_indexes);
        WeekSchedule RetrieveDoorOpenSchedule();
        HolidaySchedule[] RetrieveHolidayScheduleByIndex(uint[] schedule_indexes);
        void StoreAccessSchedule(AccessSchedule[] schedule_data);
        void StoreDoorOpenSchedule(WeekSchedule schedule_data);
        void StoreHolidaySchedule(HolidaySchedule[] schedule_data);
    }

    /// <summary>
    /// Serial communication settings as get/set pairs, including a network id alongside the usual
    /// baud rate, data bits, parity and stop bits.
    /// </summary>
    [ComVisible(true)]
    [Guid("601FC918-0113-45C7-9423-056A1135EDF6")]
    public interface ISerialCommunicationSettings
    {
        BaudRate GetBaudRate();
        CommunicationSystem GetCommunicationSystem();
        DataBits GetDataBits();
        uint GetNetId();
        ParityBit GetParityBit();
        StopBits GetStopBits();
        void SetBaudRate(BaudRate value);
        void SetCommunicationSystem(CommunicationSystem value);
        void SetDataBits(DataBits value);
        void SetNetId(uint value);
        void SetParityBit(ParityBit value);
        void SetStopBits(StopBits value);
    }

    /// <summary>
    /// Serial connection parameters for Connect. The port is read with GetPort but set with
    /// SetPortIdentifier, and the character size is a plain uint.
    /// </summary>
    [ComVisible(true)]
    [Guid("9925788E-79C6-42AA-8BFE-74596C47FBA2")]
    public interface ISerialConnectionParameters
        : IConnectionParameters
    {
        SerialPortBaudRate GetBaudRate();
        uint GetCharacterSize();
        SerialPortParity GetParity();
        string GetPort();
        SerialPortStopBits GetStopBits();
        void SetBaudRate(SerialPortBaudRate baud_rate);
        void SetCharacterSize(uint character_size);
        void SetParity(SerialPortParity parity);
        void SetPortIdentifier(string port);
        void SetStopBits(SerialPortStopBits stop_bits);
    }

    /// <summary>
    /// TLS connection parameters: the address and port come from ITcpConnectionParameters, and this
    /// adds the client certificate path and passphrase and the terminal CA path.
    /// </summary>
    [ComVisible(true)]
    [Guid("A1E1C803-F015-4F2F-9D6A-A9D832C2D142")]
    public interface ISslConnectionParameters
        : ITcpConnectionParameters
        , IConnectionParameters
    {
        string GetClientCertPassphrase();
        string GetClientCertPath();
        string GetTerminalCaPath();
        void SetClientCertPassphrase(string client_cert_passphrase);
        void SetClientCertPath(string client_cert_path);
        void SetTerminalCaPath(string terminal_ca_path);
    }

    /// <summary>
    /// One status: a string identifier and its value.
    /// </summary>
    [ComVisible(true)]
    [Guid("A02351E8-0E84-42DC-B3BA-9CB4A939D812")]
    public interface IStatus
    {
        string GetIdentifier();
        StatusValue GetValue();
    }

    /// <summary>
    /// A result set with one overall status and three iterators: all statuses, errors only and
    /// warnings only.
    /// </summary>
    [ComVisible(true)]
    [Guid("CEB462F2-40E3-423C-A0FA-F52E104A1D17")]
    public interface IStatusSet
    {
        StatusSetIterator ErrorsIterator();
        StatusValue GetGlobalStatus();
        StatusSetIterator Iterator();
        StatusSetIterator WarningsIterator();
    }

    [ComVisible(true)]
    [Guid("32A5DD39-2D4C-434D-9838-8B1A53B5F700")]
    public interface IStatusSetIterator
    {
        bool HasNext();
        Status Next();
    }

    /// <summary>
    /// TCP connection parameters. The port is a ushort, so it holds 0 to 65535, and its setter is
    /// SetPortNumber while its getter is GetPort.
    /// </summary>
    [ComVisible(true)]
    [Guid("2D7E893A-A22B-484A-9085-0BBE6AD98BDE")]
    public interface ITcpConnectionParameters
        : IConnectionParameters
    {
        string GetIpAddress();
        ushort GetPort();
        void SetIpAddress(string ip_address);
        void SetPortNumber(ushort port);
    }

    /// <summary>
    /// The terminal connection and command surface. Connect takes connection parameters and an
    /// application protocol; the Create methods return the managers and proxies for biometrics,
    /// cards, configuration, databases, external links, keys, logs, schedules and the user
    /// interface; the Get methods report hardware and version data.
    /// </summary>
    [ComVisible(true)]
    [Guid("ACBAC476-3727-44F1-9228-1AB07247A4E9")]
    public interface ITerminal
    {
        void AddJobcodeCategories(JobcodeCategory[] value);
        bool CheckUserInJobcode(string user_id, uint job_code);
        void CloseDistantSession();
        /// <summary>
        /// Takes the ConnectionParameters base type, so serial, TCP or TLS parameters can be passed
        /// here.
        /// </summary>
        void Connect(ConnectionParameters parameters, ApplicationProtocol application);
        BioManager CreateBioManager();
        /// <summary>
        /// The card detection timeout is passed when the encoder is created, not per read.
        /// </summary>
        Encoder CreateCardEncoder(uint card_detection_timeout);
        ConfigProxy CreateConfigProxy();
        /// <summary>
        /// Selects a database by id; GetDatabaseCount reports how many databases there are.
        /// </summary>
        DatabaseProxy CreateDatabaseProxy(uint db_id);
        ExternalLinks CreateExternalLinks();
        KeyManagementSystem CreateKeyManagementSystem();
        LogProxy CreateLogProxy();
        ScheduleManager CreateScheduleManager();
        UserInterface CreateUserInterface();
        /// <summary>
        /// Opens a user log proxy bound to the named file.
        /// </summary>
        UserLogProxy CreateUserLogProxy(string file_name);
        void DeleteFile(FileDetails value);
        /// <summary>
        /// Takes a FileDetails describing the file and returns a FileDetails as the result.
        /// </summary>
        FileDetails DownloadFile(FileDetails value);
        void EraseJobcodeCategories();
        void FactoryReset(FactoryResetSettings[] settings);
        string GetBioApplicationComment();
        string GetBioApplicationName();
        string GetBioApplicationVersion();
        string GetBioSensorProductInfo();
        string GetBioSensorSensorInfo();
        string GetBioSensorSoftwareInfo();
        string GetBioSensorVersionInfo();
        BuzzerType GetBuzzerType();
        string GetContactlessVersion();
        uint GetDatabaseCount();
        string[] GetDescriptors();
        string GetDescriptorValue(string descriptor);
        string[] GetDiskContent(string disk_name);
        string GetEmbeddedMaciVersion();
        string GetExtendedSerialNumber();
        KeyboardType GetKeyboardType();
        /// <summary>
        /// The firmware version comes as two separate unsigned parts, major and minor.
        /// </summary>
        uint GetMajorFirmwareVersion();
        uint GetMaxNumberOfUsersPerBase();
        uint GetMinorFirmwareVersion();
        TerminalPeripheral[] GetPeripherals();
        PlatformType GetPlatformType();
        ReaderType GetReaderType();
        uint GetReceiptBufferSize();
        ScreenType GetScreenType();
        uint GetSendBufferSize();
        string GetSerialNumber();
        TerminalType GetTerminalType();
        uint GetTimeoutInMs();
        /// <summary>
        /// Paired with CloseDistantSession.
        /// </summary>
        void OpenDistantSession();
        /// <summary>
        /// Sends echo bytes and returns the bytes that come back.
        /// </summary>
        byte[] Ping(byte[] echo);
        void Reboot();
        StatusSet RemoveJobcodeCategories(uint[] value);
        FileDetails[] RetrieveAvailableFiles(FileType value);
        JobcodeCategory[] RetrieveJobcodeCategories(uint[] value);
        JobcodeCategory[] RetrieveJobcodeCategoriesIndexes();
        void RetrieveVersion();
        /// <summary>
        /// Sends a raw command as bytes and returns the raw answer.
        /// </summary>
        byte[] SendCommand(byte[] command);
        /// <summary>
        /// The timeout is in milliseconds, unlike IUserInterface.ReadKey, which takes seconds.
        /// </summary>
        void SetTimeoutInMs(uint timeout);
        /// <summary>
        /// is_reboot_required is passed with the binary and its file format, and the outcome comes
        /// back as a StatusSet.
        /// </summary>
        StatusSet UpdateSoftware(byte[] binary_update, FirmwareFileFormat file_format, bool is_reboot_required);
        void UploadFile(FileDetails value);
    }

    /// <summary>
    /// A time range whose start and end are strings.
    /// </summary>
    [ComVisible(true)]
    [Guid("A06630B5-C8D8-4C6E-8E1A-6046F32C9185")]
    public interface ITimeRange
    {
        string GetEndTime();
        string GetStartTime();
        void SetEndTime(string end_time);
        void SetStartTime(string start_time);
    }

    /// <summary>
    /// Exposes only the time zone type.
    /// </summary>
    [ComVisible(true)]
    [Guid("ECFBF41C-A6E4-418D-B53A-466E09AF236E")]
    public interface ITimeZoneSettings
    {
        TimeZoneType GetTimeZoneType();
    }

    /// <summary>
    /// A USB script key held as raw bytes; arrays of these go to
    /// IKeyManagementSystem.LoadUsbScriptKeys.
    /// </summary>
    [ComVisible(true)]
    [Guid("D1093B77-02B3-436D-A453-2869154F8ECB")]
    public interface IUsbScriptKey
    {
        byte[] GetKey();
        void SetKey(byte[] key);
    }

    /// <summary>
    /// Read-only flags for which checks apply to a user, such as PIN, biometric, schedules, expiry
    /// and the VIP, white and stolen card lists.
    /// </summary>
    [ComVisible(true)]
    [Guid("BA5D37E0-9F3F-45DA-90AC-643A2AC90E1B")]
    public interface IUserControlCheck
    {
        bool GetAccessScheduleCheck();
        bool GetBioCheck();
        bool GetBiopinCheck();
        bool GetDuressCheck();
        bool GetExpiryDateCheck();
        bool GetFaceDetectionCheck();
        bool GetFaceDetectionMandatory();
        bool GetFaceDetectionPhotoCheck();
        bool GetHolidayScheduleCheck();
        bool GetIdCheckDB();
        bool GetIdCheckSC();
        bool GetJobCodeListCheck();
        bool GetMultiUsrCheck();
        bool GetPinCheck();
        bool GetStolenSCListCheck();
        bool GetTnaExtModeCheck();
        bool GetUsrRuleCheck();
        bool GetVIPListCheck();
        bool GetWhiteListCheck();
    }

    /// <summary>
    /// Read-only flags for where each reference is kept: in the database (RefInDB) or on the smart
    /// card (RefOnSC).
    /// </summary>
    [ComVisible(true)]
    [Guid("29E442E1-DD78-479D-A816-C854EAE6AA0F")]
    public interface IUserControlReference
    {
        bool GetAccessScheduleRefInDB();
        bool GetControlModeRefInDB();
        bool GetExpiryDateRefInDB();
        bool GetFingerRefInDB();
        bool GetHolidayScheduleRefInDB();
        bool GetIdCheckRefInDB();
        bool GetIdCheckRefOnSC();
        bool GetPinRefInDB();
        bool GetUserRecordRefInDB();
    }

    /// <summary>
    /// Screen, keypad and language file operations. DisplayScreen places a message at pixel offsets
    /// for a set duration; language files move as raw bytes.
    /// </summary>
    [ComVisible(true)]
    [Guid("DDA41B3B-B383-4299-AA6D-28CCF2737F1D")]
    public interface IUserInterface
    {
        void DisplayScreen(uint horizontal_pixel_offset, uint vertical_pixel_offset, uint display_duration, string message);
        void EraseLanguageFile(string language);
        /// <summary>
        /// The timeout is in seconds, unlike the millisecond timeout on ITerminal.
        /// </summary>
        string ReadKey(string prompt_line, uint timeout_in_sec);
        byte[] ReadLanguageFile(string language);
        /// <summary>
        /// Looks a language up by its position in a sorted file list, not by name.
        /// </summary>
        string ReadLanguageName(uint sorted_file_number);
        void UploadLanguageFile(byte[] language_file);
    }

    /// <summary>
    /// Each entry comes back as raw bytes.
    /// </summary>
    [ComVisible(true)]
    [Guid("E1C6D6E0-1DCC-4EB6-93D1-14C372640FB4")]
    public interface IUserLogIterator
    {
        bool HasNext();
        byte[] Next();
    }

    /// <summary>
    /// Obtained from ITerminal.CreateUserLogProxy for one named file. CreateLogFile sets its size
    /// in bytes, and both retrieval methods filter entries with a byte pattern.
    /// </summary>
    [ComVisible(true)]
    [Guid("44996EB5-300B-4FB9-8B8E-FCD68137F531")]
    public interface IUserLogProxy
    {
        StatusSet AddLogEntries(object[] log_entries);
        void CreateLogFile(uint log_file_size_in_bytes);
        void DeleteLogFile();
        /// <summary>
        /// Reads up to max_logs entries starting at offset, so entries can be paged by moving the
        /// offset.
        /// </summary>
        UserLogIterator RetrieveLogEntries(uint offset, uint max_logs, byte[] pattern);
        /// <summary>
        /// Takes the same kind of pattern as RetrieveLogEntries, so it can size pages before they
        /// are read.
        /// </summary>
        uint RetrieveNumberOfLogEntries(byte[] pattern);
    }

    /// <summary>
    /// Overall user database size and capacity, tagged with a TerminalClass.
    /// </summary>
    [ComVisible(true)]
    [Guid("BAD4662C-5B42-4388-8138-1CF3DC7CB6FF")]
    public interface IUsersDetailedStatus
    {
        uint GetAllUsersDbCapacity();
        uint GetAllUsersDbSize();
        TerminalClass GetUsersDetailedStatusType();
    }

    /// <summary>
    /// A verification result: a status and an unsigned matching score.
    /// </summary>
    [ComVisible(true)]
    [Guid("2C9A00D6-B189-4A52-A991-C5844B66779C")]
    public interface IVerificationResult
    {
        uint GetMatchingScore();
        BiometricStatus GetStatus();
    }

    /// <summary>
    /// Video phone parameters. The port is a uint here, where ITcpConnectionParameters uses a
    /// ushort.
    /// </summary>
    [ComVisible(true)]
    [Guid("82692E03-64DF-4324-A8A8-038998199D97")]
    public interface IVideoPhoneParameters
    {
        string GetIpAddress();
        uint GetPortNumber();
        string GetProfileName();
        void SetIpAddress(string ip_address);
        void SetPortNumber(uint port_number);
        void SetProfileName(string profile_name);
    }

    /// <summary>
    /// A weekly schedule held as an array of TimeRange per ScheduleDay.
    /// </summary>
    [ComVisible(true)]
    [Guid("097599AC-767C-4CD4-AD6C-3B4F93B69606")]
    public interface IWeekSchedule
    {
        TimeRange[] GetDaySchedule(ScheduleDay day);
        void SetDaySchedule(ScheduleDay day, TimeRange[] entries);
    }

    /// <summary>
    /// Wi-Fi settings as get/set pairs; the WEP key index is kept beside the password and
    /// encryption type.
    /// </summary>
    [ComVisible(true)]
    [Guid("3B3562DF-AD28-44CF-B3CC-8A30B2BA0D9E")]
    public interface IWifiSettings
    {
        string GetBSSID();
        WifiEncryptionType GetEncryptionType();
        uint GetFrequency();
        string GetPassword();
        uint GetSignalLevel();
        string GetSSID();
        uint GetWepKeyIndex();
        void SetBSSID(string value);
        void SetEncryptionType(WifiEncryptionType value);
        void SetFrequency(uint value);
        void SetPassword(string value);
        void SetSignalLevel(uint value);
        void SetSSID(string value);
        void SetWepKeyIndex(uint value);
    }

    /// <summary>
    /// Zero is UNKNOWN_IDENT, so a default value reads as unknown.
    /// </summary>
    [ComVisible(true)]
    [Guid("295DAD32-5E1A-4B7A-9561-94B957ECC4B1")]
    public enum IdentificationLogEvent
    {
        UNKNOWN_IDENT = 0,
        IDENT = 1,
    }

    /// <summary>
    /// UNKNOWN uses -1, so the underlying type must be signed; default(ImageCompressionAlgorithm)
    /// is COMPRESSION_NONE (0), not COMPRESSION_UNKNOWN.
    /// </summary>
    [ComVisible(true)]
    [Guid("BC2460B9-7290-47F0-83B1-F76FEF42139E")]
    public enum ImageCompressionAlgorithm
    {
        COMPRESSION_UNKNOWN = -1,
        COMPRESSION_NONE = 0,
        COMPRESSION_V1 = 1,
        COMPRESSION_WSQ = 2,
    }

    /// <summary>
    /// Delivers an image buffer with its width, height, both resolutions, bits per pixel and the
    /// compression value that says how the buffer is encoded.
    /// </summary>
    [Guid("D84005F1-1DE5-4DFC-9BBD-55B214BD5D24")]
    public delegate void ImageEvent(byte[] vecbuffer, int width, int horizontal_resolution, int height, int vertical_resolution, ImageCompressionAlgorithm compression_algorithm, int bits_per_pixel);

    /// <summary>
    /// Zero is NO_IP_CHANNEL, so an unset value means no channel.
    /// </summary>
    [ComVisible(true)]
    [Guid("442B7BCE-1B85-4E78-BFF0-996F529AEDE9")]
    public enum IpChannel
    {
        NO_IP_CHANNEL = 0,
        ETHERNET = 1,
        WIFI = 2,
        GPRS = 3,
    }

    /// <summary>
    /// Zero is NO_IP_VERSION, so an unset value means no version.
    /// </summary>
    [ComVisible(true)]
    [Guid("FE589656-2749-4F39-910F-EE80579C66ED")]
    public enum IpVersion
    {
        NO_IP_VERSION = 0,
        IP_V4 = 1,
        IP_V6 = 2,
    }

    /// <summary>
    /// The values are explicit and not contiguous, so casting an integer that matches none of them
    /// yields an unnamed value rather than an error.
    /// </summary>
    [ComVisible(true)]
    [Guid("09184136-C814-459B-879C-E67EFA0C44C9")]
    public enum KeyboardType
    {
        NO_KEYBOARD = 0,
        KBD_16_KEYS = 16,
        KBD_16_KEYS_1000 = 17,
        KBD_18_KEYS = 18,
        KBD_24_KEYS = 24,
        KBD_TOUCH = 32769,
    }
}
