/*
 * Declares the COM-facing contract for driving a terminal: enumerations of settings and event
 * codes, one callback delegate, and interfaces for biometric capture, configuration, card
 * encoding, user databases and crypto objects. Each enum and interface has ComVisible(true) and a
 * fixed Guid, so COM clients bind to a stable identity; renaming a member or changing a Guid or a
 * numeric value breaks clients built against the old one. Values are read and written through
 * Get/Set method pairs rather than properties. Many members take or return concrete classes such
 * as Record, DatabaseFormat or StatusSet, so data moves through those types while these interfaces
 * only describe the calls.
 */
using System;
using System.Collections.Generic;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// The Guid attribute pins the COM type identity, so it must stay unchanged for existing
    /// clients. Because CONSOLIDATED is 0, an EnrollmentType field that was never assigned reads as
    /// CONSOLIDATED.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("F38D8DEE-1009-4238-AA98-CD861DB9AE01")]
	public enum EnrollmentType
	{
		CONSOLIDATED = 0,
		NOT_CONSOLIDATED = 1
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("46615C3D-9452-456E-81DA-31CA2A5A6D67")]
	public enum EntryType
	{
		/// <summary>
		/// Zero is the C# default for any enum, so an entry type that was never set reads as
		/// UNKNOWN_ENTRY_TYPE rather than as one of the concrete kinds.
		/// </summary>
		UNKNOWN_ENTRY_TYPE = 0,
		MA2G_AUTHENTIFY_ENTRY = 1,
		MA2G_IDENTIFY_ENTRY = 2,
		MA2G_BIO_EVENTS_ENTRY = 3,
		MA5G_ENTRY = 4
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("0DDB7E30-EB9F-493C-BE54-738F799D2D14")]
	public enum ExportFingerprintQuality
	{
		/// <summary>
		/// Holds only 0 and 1, so it is in effect a named boolean; any other integer a COM client
		/// passes still converts to this type without an error.
		/// </summary>
		DONT_EXPORT_QUALITY = 0,
		EXPORT_QUALITY = 1
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("457FD205-E7D1-40B6-9825-345BC881427E")]
	public enum FFDSecurityLevel
	{
		FFD_SECURITY_LEVEL_STANDARD = 0,
		FFD_SECURITY_LEVEL_MEDIUM = 1,
		FFD_SECURITY_LEVEL_HIGH = 2,
		/// <summary>
		/// DISABLED is the highest value, so code that treats larger numbers as stricter levels
		/// would rank DISABLED above HIGH.
		/// </summary>
		FFD_SECURITY_LEVEL_DISABLED = 3
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("A6115B95-30B5-44BD-9515-F32A4DF86504")]
	public enum FVPSecurityLevel
	{
		/// <summary>
		/// These values are not in strength order: HIGH is 256 and MEDIUM is 512, so numeric
		/// comparison does not rank the levels. default(FVPSecurityLevel) is 0, which is STANDARD,
		/// not FVP_SECURITY_LEVEL_DEFAULT (65535).
		/// </summary>
		FVP_SECURITY_LEVEL_STANDARD = 0,
		FVP_SECURITY_LEVEL_HIGH = 256,
		FVP_SECURITY_LEVEL_MEDIUM = 512,
		FVP_SECURITY_LEVEL_DEFAULT = 65535
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("DE77A8B2-4312-47E4-BF02-189A2E53085B")]
	public enum FactoryResetSettings
	{
		/// <summary>
		/// The values run without gaps from 0 to 25, one per resettable area, so a caller can loop
		/// over the range 0 to 25 to name every member.
		/// </summary>
		FACTORY_CONFIGURATION_PARAMETERS = 0,
		FACTORY_DATE_TIME = 1,
		FACTORY_ETHERNET = 2,
		FACTORY_SERIAL = 3,
		FACTORY_WIFI = 4,
		FACTORY_VIDEO_PHONE = 5,
		FACTORY_CRYPTO_KEYS = 6,
		FACTORY_PASSWORDS = 7,
		FACTORY_SSL_COMPONENTS = 8,
		FACTORY_STOLEN_CARD_LIST = 9,
		FACTORY_JOB_CODE_LISTS = 10,
		FACTORY_ACCESS_SCHEDULES = 11,
		FACTORY_HOLIDAY_SCHEDULES = 12,
		FACTORY_DOOR_SCHEDULE = 13,
		FACTORY_AUTHORIZED_IP_LIST = 14,
		FACTORY_LOGS = 15,
		FACTORY_PASSPHRASES = 16,
		FACTORY_LANGUAGES = 17,
		FACTORY_MULTIMEDIA_FILES = 18,
		FACTORY_USER_DB = 19,
		FACTORY_WHITE_LIST = 20,
		FACTORY_DYNAMIC_MSG = 21,
		FACTORY_VIP_LIST = 22,
		FACTORY_EVENTS = 23,
		FACTORY_MIFARE_KEYS = 24,
		FACTORY_DESFIRE_KEYS = 25
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3ECBA3A6-EB5A-4839-9957-93D39FEA5501")]
	public enum FileAction
	{
		/// <summary>
		/// NOTHING is 0, so an unset action means no playback.
		/// </summary>
		NOTHING = 0,
		PLAY = 1
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("9D15B89D-EEC1-4CA7-A374-E372307B687A")]
	public enum FileSubType
	{
		/// <summary>
		/// The numbering is dense up to SSL_PROFILE_1 (9) and then jumps to FIRMWARE (13); values
		/// 10 to 12 have no name here, and casting them to this enum still succeeds but matches no
		/// member.
		/// </summary>
		UNKNOWN_SUB_TYPE = 0,
		AUDIO_VERIFICATION_FAILED = 1,
		AUDIO_VERIFICATION_SUCCEEDED = 2,
		AUDIO_MESSAGE_ATTENTION = 3,
		AUDIO_TAMPER = 4,
		AUDIO_TEST = 5,
		PICTURE_DYNAMIC_MESSAGE = 6,
		PICTURE_WALLPAPER = 7,
		SSL_PROFILE_0 = 8,
		SSL_PROFILE_1 = 9,
		FIRMWARE = 13
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("683899EE-C2C6-4CD7-86E3-C2B2630F664B")]
	public enum FileType
	{
		/// <summary>
		/// UNKNOWN_FILE_TYPE is 0, so a FileDetails whose type was never set reports it as unknown.
		/// </summary>
		UNKNOWN_FILE_TYPE = 0,
		VIDEO = 1,
		AUDIO = 2,
		PICTURE = 3,
		STOLEN_CARD_LIST = 4,
		DIAGNOSTIC_INFO = 5,
		SSL_COMPONENT = 6,
		LANGUAGE = 7,
		BIOMETRIC_SENSOR = 8
	}

    /// <summary>
    /// Unlike the types around it, this delegate has a Guid but no ComVisible attribute of its own,
    /// so its COM visibility follows the assembly-level setting. IBioManager.SetFingerCallback
    /// takes a delegate of this type.
    /// </summary>
    [System.Runtime.InteropServices.Guid("416ECF9F-A1C1-4F4A-A6FE-8BDC53269315")]
	public delegate void FingerEvent(FingerEventStatus finger_event);

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("DCBFCD21-BB96-41CF-9990-BEA4BE8E9841")]
	public enum FingerEventStatus
	{
		/// <summary>
		/// UNKNOWN is -1, not 0, so default(FingerEventStatus) is FINGER_EVENT_NO_FINGER; a status
		/// field that was never assigned reads as "no finger" rather than "unknown".
		/// </summary>
		FINGER_EVENT_UNKNOWN = -1,
		FINGER_EVENT_NO_FINGER = 0,
		FINGER_EVENT_MOVE_FINGER_UP = 1,
		FINGER_EVENT_MOVE_FINGER_DOWN = 2,
		FINGER_EVENT_MOVE_FINGER_LEFT = 3,
		FINGER_EVENT_MOVE_FINGER_RIGHT = 4,
		FINGER_EVENT_PRESS_FINGER_HARDER = 5,
		FINGER_EVENT_LATENT = 6,
		FINGER_EVENT_REMOVE_FINGER = 7,
		FINGER_EVENT_FINGER_OK = 8,
		FINGER_EVENT_FINGER_DETECTED = 9,
		FINGER_EVENT_FINGER_MISPLACED = 10,
		FINGER_EVENT_LIVE_OK = 11
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("4FC70975-49FA-4ED4-9D74-7A4357634CED")]
	public enum FingerprintLatentDetection
	{
		/// <summary>
		/// DISABLED is 0, so the default enum value turns latent detection off.
		/// </summary>
		LATENT_DETECTION_DISABLED = 0,
		LATENT_DETECTION_ENABLED = 1
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("ABFE856F-13C3-40ED-9B9C-5A470D01D21B")]
	public enum FirmwareFileFormat
	{
		/// <summary>
		/// These values name a file format, not a device; the prefixes match those in EntryType,
		/// but the two enums number them differently (MA5G is 1 here and 4 there).
		/// </summary>
		MA2G_FIRMWARE_FILE_FORMAT = 0,
		MA5G_FIRMWARE_FILE_FORMAT = 1,
		SENSOR_FIRMWARE_FILE_FORMAT = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("49E052C7-114E-4899-AB55-0F9961259164")]
	public interface IAccessSchedule
	{
		/// <summary>
		/// Schedule index and name are separate setters, so an implementation sees the two updates
		/// as two calls, and neither is checked against the other.
		/// </summary>
		uint GetScheduleIndex();
		string GetScheduleName();
		void SetScheduleIndex(uint schedule_index);
		void SetScheduleName(string schedule_name);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("21090A38-BD16-4C78-BBFF-5B571AE0C826")]
	public interface IAcquisitionResult
	{
		/// <summary>
		/// Pairs the captured Record with a BiometricStatus; callers should check the status before
		/// using the record.
		/// </summary>
		Record GetRecord();
		BiometricStatus GetStatus();
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("30A4FCE5-F55E-4B6E-9C06-A0536FEA51F6")]
	public interface IBioData
	{
		BioDataType GetBioDataType();
		byte[] GetData();
		BioDataDuress GetDuress();
		BioDataFormat GetFormat();
		BioDataIdentifier GetIdentifier();
		uint GetQuality();
		AdvancedSecurityLevelsCompatibility GetSecurityLevelsCompatibility();
		/// <summary>
		/// The four SetBioData overloads each add one trailing argument (identifier, then quality,
		/// then security-level compatibility), so the shorter forms leave those values to whatever
		/// the implementation uses by default.
		/// </summary>
		void SetBioData(byte[] data, BioDataType type, BioDataFormat format);
		void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier);
		void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality);
		void SetBioData(byte[] data, BioDataType type, BioDataFormat format, BioDataIdentifier identifier, uint quality, AdvancedSecurityLevelsCompatibility securityLevelsCompatibility);
		/// <summary>
		/// Duress has its own setter as well, so it can be changed after SetBioData without passing
		/// the data again.
		/// </summary>
		void SetDuress(BioDataDuress value);
	}
	
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("DDDC79D9-E7EF-4068-82BF-DAC7C1CCDC61")]
	public interface IBioManager
	{
		/// <summary>
		/// Acquire only captures and returns an AcquisitionResult, Enroll stores into a database
		/// (database_id, db_format), and Identify and Verify match against a database or a single
		/// Record. Only Acquire and Enroll name their timeout unit as seconds.
		/// </summary>
		AcquisitionResult Acquire(BioDataFormat biometric_format, uint export_minutiae_size, uint biometric_data_count, EnrollmentType enrollment_type, uint timeout_in_seconds);
		EnrollmentResult Enroll(Record record, DatabaseFormat db_format, BioDataFormat biometric_format, uint export_minutiae_size, uint biometric_data_count, uint database_id, uint timeout_in_seconds);
		bool GetAcquireDuressFinger();
		uint GetAcquisitionQualityThreshold();
		BiometricCoder GetBiometricCoder();
		/// <summary>
		/// The presence-detection mode is a bare uint, not an enum like the FFD and FVP levels, so
		/// no set of valid values is shown at this level.
		/// </summary>
		uint GetBioPresenceDetectionMode();
		ExportFingerprintQuality GetExportFingerprintQuality();
		FFDSecurityLevel GetFFDSecurityLevel();
		FingerprintLatentDetection GetFingerprintLatentDetection();
		FVPSecurityLevel GetFVPSecurityLevel();
		AdvancedSecurityLevelsCompatibility GetSecurityLevelCompatibility();
		IdentificationResult Identify(uint database_id, DatabaseFormat db_format, uint matching_threshold, ReturnMatchingScore return_matching_score, uint timeout);
		void SetAcquireDuressFinger(bool acquire_duress_finger);
		void SetAcquisitionQualityThreshold(uint acquisition_quality_threshold);
		void SetBiometricCoder(BiometricCoder biometric_coder);
		void SetBioPresenceDetectionMode(uint bio_presence_detection_mode);
		/// <summary>
		/// Each event kind (enrollment, finger, image, quality) can be registered in two ways: as a
		/// delegate through Set...Callback or as an interface object through Set...EventHandler,
		/// which COM clients that cannot pass a delegate can use. This contract does not say which
		/// one wins when both are set.
		/// </summary>
		void SetEnrollmentCallback(EnrollmentEvent action);
		void SetEnrollmentEventHandler(IEnrollmentEventHandler callback);
		void SetExportFingerprintQuality(ExportFingerprintQuality export_fingerprint_quality);
		void SetFFDSecurityLevel(FFDSecurityLevel security_level);
		void SetFingerCallback(FingerEvent action);
		void SetFingerEventHandler(IFingerEventHandler callback);
		void SetFingerprintLatentDetection(FingerprintLatentDetection fingerprint_latent_detection);
		void SetFVPSecurityLevel(FVPSecurityLevel security_level);
		void SetImageCallback(ImageEvent action);
		void SetImageEventHandler(IImageEventHandler callback);
		void SetQualityCallback(QualityEvent action);
		void SetQualityEventHandler(IQualityEventHandler callback);
		void SetSecurityLevelCompatibility(AdvancedSecurityLevelsCompatibility advanced_security_level_compatibility);
		VerificationResult Verify(Record record, uint matching_threshold, ReturnMatchingScore return_matching_score, uint timeout);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("D83CE823-AAD9-421B-ABE9-4246106C59A7")]
	public interface ICardInformation
	{
		CardType GetCardType();
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("DE079B3E-19B5-46A6-9C67-79848F48643C")]
	public interface ICardProfile
	{
		CardProfileType GetProfileType();
		/// <summary>
		/// Read data comes back as object[], so callers must cast each element; the element types
		/// are not fixed by this interface.
		/// </summary>
		object[] GetReadData();
		/// <summary>
		/// IsEqual compares against the concrete CardProfile class, so two profiles are compared
		/// through this method rather than through .NET Equals.
		/// </summary>
		bool IsEqual(CardProfile card_profile);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("8D8AD3D0-F86C-4DE2-BD03-85F680B778CB")]
	public interface ICardProfileSet
	{
		/// <summary>
		/// The set has Add, Contains and Remove but no iterator, unlike CryptoObjectSet; Remove
		/// reports through its bool whether anything was removed.
		/// </summary>
		void Add(CardProfile profile);
		void Clear();
		bool Contains(CardProfile profile);
		/// <summary>
		/// Count returns uint, so callers using int indexes must convert.
		/// </summary>
		uint Count();
		bool Remove(CardProfile profile);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("4A1A573D-742E-4628-A835-FF90E102BE35")]
	public interface IConfigProxy
	{
		void AddAuthorizedIp(string value);
		/// <summary>
		/// Authorized addresses come in two forms, single IP strings and IpRange objects, each with
		/// its own add, delete and retrieve calls filtered by IpVersion.
		/// </summary>
		void AddAuthorizedIpRanges(IpRange value);
		void DeleteAuthorizedIp(string value);
		void DeleteAuthorizedIpRanges(IpRange value);
		void LoadVideoPhoneConfiguration(VideoPhoneParameters[] video_phone_conf);
		/// <summary>
		/// Most Retrieve methods have a matching Update or Send method; parameter-set calls return
		/// a StatusSet, while the Update methods return nothing.
		/// </summary>
		StatusSet RetrieveAllRegistryKeys(ParameterSet parameter_set);
		IpRange[] RetrieveAuthorizedIpRanges(IpVersion value);
		string[] RetrieveAuthorizedIps(IpVersion value);
		ConfigurationEvent[] RetrieveConfigurationEvents(LogAction[] value);
		IpSettings RetrieveIpSettings(IpChannel channel, IpVersion version);
		DateTimeSettings RetrieveLocalDateTimeSettings();
		StatusSet RetrieveParameterSet(ParameterSet set);
		string[] RetrievePredefinedTimeZoneList();
		byte[] RetrieveRegistryFile(string filename);
		byte[] RetrieveRegistryFileDescription(string filename);
		SerialCommunicationSettings RetrieveSerialCommunicationSettings();
		VideoPhoneParameters[] RetrieveVideoPhoneConfiguration();
		WifiSettings RetrieveWifiSettings();
		WifiSettings[] ScanWifiNetworks();
		StatusSet SendParameterSet(ParameterSet set);
		void UpdateConfigurationEvents(ConfigurationEvent[] value);
		void UpdateIpSettings(IpSettings value);
		void UpdateLocalDateTimeSettings(DateTimeSettings value);
		void UpdateSerialCommunicationSettings(SerialCommunicationSettings value);
		void UpdateWifiSettings(WifiSettings value);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("97CD92FA-A51A-42E9-B629-F6B9AE5D026B")]
	public interface IConfigurationEvent
	{
		/// <summary>
		/// Each configuration event carries a LogAction id, an enable flag and separate flags for
		/// sending to the controller and for each of the three TTL outputs, all set one at a time.
		/// </summary>
		string GetClockNDataId();
		bool GetEnable();
		LogAction GetEventId();
		bool GetSendToController();
		bool GetTriggerTTL0();
		bool GetTriggerTTL1();
		bool GetTriggerTTL2();
		void SetClockNDataId(string value);
		void SetEnable(bool value);
		void SetEventId(LogAction value);
		void SetSendToController(bool value);
		void SetTriggerTTL0(bool value);
		void SetTriggerTTL1(bool value);
		void SetTriggerTTL2(bool value);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("F77C3A25-331A-4AC7-BA62-4E00185A62E5")]
	public interface IContactlessDesfireKey
	{
		/// <summary>
		/// Validity dates on this and the other key interfaces are plain strings, so nothing in the
		/// type enforces a date format or that start comes before end.
		/// </summary>
		ContactlessCipherAlgo GetCipherAlgo();
		uint GetKeyId();
		byte[] GetKeyValue();
		string GetValidityEndDate();
		string GetValidityStartDate();
		uint GetVersion();
		void SetCipherAlgo(ContactlessCipherAlgo algo);
		void SetKeyId(uint key_id);
		void SetKeyValue(byte[] key_value);
		void SetValidityEndDate(string validity_end_date);
		void SetValidityStartDate(string validity_start_date);
		void SetVersion(uint version);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("8F61C2FB-B85F-4632-AF3A-48CCE1DC5E29")]
	public interface IContactlessIclassKey
	{
		/// <summary>
		/// The two iClass keys are set separately and are tied to a page index, not to a sector
		/// number as the Mifare keys are.
		/// </summary>
		byte[] GetKey1();
		byte[] GetKey2();
		uint GetPageIndex();
		string GetValidityEndDate();
		string GetValidityStartDate();
		uint GetVersion();
		void SetKey1(byte[] key);
		void SetKey2(byte[] key);
		void SetPageIndex(uint index);
		void SetValidityEndDate(string validity_end_date);
		void SetValidityStartDate(string validity_start_date);
		void SetVersion(uint version);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("C53E50FB-B91E-47A5-A779-99DFC0D1CEF7")]
	public interface IContactlessL1Key
	{
		byte[] GetKey();
		uint GetSectorIndex();
		void SetKey(byte[] key);
		void SetSectorIndex(uint sector_index);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("75458E27-2B58-478A-B1D2-831D5601F4B9")]
	public interface IContactlessMifareKey
	{
		ContactlessCipherAlgo GetCipherAlgo();
		/// <summary>
		/// Key A and key B are separate byte arrays with separate setters; the interface sets no
		/// length for either.
		/// </summary>
		byte[] GetKeyA();
		byte[] GetKeyB();
		uint GetSectorNumber();
		string GetValidityEndDate();
		string GetValidityStartDate();
		uint GetVersion();
		void SetCipherAlgo(ContactlessCipherAlgo algo);
		void SetKeyA(byte[] key);
		void SetKeyB(byte[] key);
		void SetSectorNumber(uint sector_number);
		void SetValidityEndDate(string validity_end_date);
		void SetValidityStartDate(string validity_start_date);
		void SetVersion(uint version);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("39EFED41-556B-4C9B-9A21-FE4681C080DB")]
	public interface ICriteria
	{
		/// <summary>
		/// Every criterion has three members: a getter, an Is...Set query and a setter. The query
		/// lets an implementation tell a value left unset apart from one explicitly set to its
		/// default, such as an offset of 0 or a false photo status.
		/// </summary>
		int GetAccessLineOffset();
		int GetAccessNbLine();
		OperationLogStatus GetActionStatus();
		string GetDateFrom();
		string GetDateTo();
		int GetDbLineOffset();
		int GetDbNbLine();
		byte[] GetDbPattern();
		OperationLogFilter GetFilter();
		LogAction GetLogAction();
		bool GetPhotoStatus();
		string GetUserId();
		bool IsAccessLineOffsetSet();
		bool IsAccessNbLineSet();
		bool IsActionStatusSet();
		bool IsDateFromSet();
		bool IsDateToSet();
		bool IsDbLineOffsetSet();
		bool IsDbNbLineSet();
		bool IsDbPatternSet();
		bool IsFilterSet();
		bool IsLogActionSet();
		bool IsPhotoStatusSet();
		bool IsUserIdSet();
		void SetAccessLineOffset(int value);
		void SetAccessNbLine(int value);
		void SetActionStatus(OperationLogStatus value);
		void SetDateFrom(string value);
		void SetDateTo(string value);
		void SetDbLineOffset(int value);
		void SetDbNbLine(int value);
		void SetDbPattern(byte[] value);
		void SetFilter(OperationLogFilter value);
		void SetLogAction(LogAction value);
		void SetPhotoStatus(bool value);
		void SetUserId(string value);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("5B80FCDA-B9FA-48F1-A471-19D26BDD0F2F")]
	public interface ICryptoObject
	{
		/// <summary>
		/// The activation date and validity duration are plain uints, and the three access rights
		/// are independent flags, so any mix of read, write and execute can be stored.
		/// </summary>
		uint GetActivationDate();
		byte[] GetAdditionalData();
		byte[] GetData();
		uint GetIdentifier();
		string GetName();
		CryptoObjectType GetObjectType();
		uint GetValidityDuration();
		uint GetVersion();
		bool HasExecuteAccessRight();
		bool HasReadAccessRight();
		bool HasWriteAccessRight();
		/// <summary>
		/// reset is the one lower-case member in these interfaces; COM clients see the name exactly
		/// as written.
		/// </summary>
		void reset();
		void SetActivationDate(uint activation_date);
		void SetAdditionalData(byte[] additional_data);
		void SetData(byte[] data);
		void SetExecuteAccessRight(bool execute_access_right);
		void SetIdentifier(uint identifier);
		void SetName(string name);
		void SetObjectType(CryptoObjectType type);
		void SetReadAccessRight(bool read_access_right);
		void SetValidityDuration(uint validity_duration);
		void SetVersion(uint version);
		void SetWriteAccessRight(bool write_access_right);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("C231A58A-AB1A-4071-977B-3500D4F46391")]
	public interface ICryptoObjectSet
	{
		void Add(CryptoObject crypto_object);
		void Clear();
		bool Contains(CryptoObject crypto_object);
		uint Count();
		/// <summary>
		/// Iteration goes through a separate iterator object: call HasNext before each Next.
		/// </summary>
		CryptoObjectSetIterator Iterator();
		bool Remove(CryptoObject crypto_object);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("9BEB0726-BF67-4193-8FFE-81EBC972188F")]
	public interface ICryptoObjectSetIterator
	{
		bool HasNext();
		CryptoObject Next();
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("C70973FD-5D0E-40B0-8AD5-D9162B82242D")]
	public interface ICustomTimeZoneSettings
	{
		DayInWeek GetDaylightEndDayInWeek();
		uint GetDaylightEndHourOfDay();
		MonthInYear GetDaylightEndMonth();
		uint GetDaylightEndWeekInMonth();
		DayInWeek GetDaylightStartDayInWeek();
		uint GetDaylightStartHourOfDay();
		MonthInYear GetDaylightStartMonth();
		uint GetDaylightStartWeekInMonth();
		bool GetObserveDaylightSavingTime();
		/// <summary>
		/// The UTC offset is a signed int, so unlike the uint hour and week fields it can hold
		/// offsets west of UTC as negative values.
		/// </summary>
		int GetUtcOffsetInQuarter();
		void SetDaylightEndDayInWeek(DayInWeek value);
		void SetDaylightEndHourOfDay(uint value);
		void SetDaylightEndMonth(MonthInYear value);
		void SetDaylightEndWeekInMonth(uint value);
		void SetDaylightStartDayInWeek(DayInWeek value);
		void SetDaylightStartHourOfDay(uint value);
		void SetDaylightStartMonth(MonthInYear value);
		void SetDaylightStartWeekInMonth(uint value);
		void SetObserveDaylightSavingTime(bool value);
		void SetUtcOffsetInQuarter(int value);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("9BB5D12D-F485-48D4-9269-F393DE332F99")]
	public interface IDatabaseField
	{
		string GetName();
		uint GetSize();
		bool IsPrivate();
		/// <summary>
		/// The two-argument SetDatabaseField leaves the private flag to the implementation's
		/// default; use the three-argument form to set it explicitly.
		/// </summary>
		void SetDatabaseField(string name, uint size);
		void SetDatabaseField(string name, uint size, bool is_private);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("69C33C19-88D9-4AD3-AECF-D298BE8C6721")]
	public interface IDatabaseFormat
	{
		/// <summary>
		/// Fields are added as objects and then read or removed by uint index, so callers must
		/// track positions; the bio-data type here is a bare uint, not the BioDataType enum
		/// IBioData uses.
		/// </summary>
		void AddField(DatabaseField field);
		uint GetBioDataMaxCount();
		uint GetBioDataMinCount();
		uint GetBioDataType();
		DatabaseField GetField(uint index);
		uint GetFieldsCount();
		uint GetRecordIdMaxSize();
		void RemoveField(uint index);
		void SetBioDataMaxCount(uint max);
		void SetBioDataMinCount(uint min);
		void SetBioDataType(uint type);
		void SetRecordIdMaxSize(uint max);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("386CB268-2379-4E45-B361-9DE871E6F25D")]
	public interface IDatabaseProxy
	{
		/// <summary>
		/// User changes go through RecordSet and StringVector batches, and most return a StatusSet
		/// so results can be checked per record rather than as a single success.
		/// </summary>
		void AddDynamicMessages(DynamicMessageVector set);
		StatusSet AddUsers(RecordSet set);
		void CreateDatabase(DatabaseFormat db_format, uint max_person);
		void DestroyDatabase();
		void EraseDatabase();
		/// <summary>
		/// FindRecord searches one field (field_index) for a byte pattern, starting from
		/// record_offset, so repeated calls with a later offset can step through matches.
		/// </summary>
		Record FindRecord(uint field_index, uint record_offset, byte[] data);
		uint GetDatabaseId();
		uint GetFieldCount();
		DatabaseFormat GetFormat();
		uint GetFreeRecords();
		uint GetMaxBioDataCount();
		uint GetMaxRecords();
		string GetTimestamp();
		uint GetUsedRecords();
		bool IsValid();
		void RemoveDynamicMessages(StringVector record_ids);
		StatusSet RemoveUsers(StringVector record_ids);
		RecordSet RetrieveAllPublicFields(uint field_index);
		DynamicMessageVector RetrieveDynamicMessages(StringVector record_ids);
		/// <summary>
		/// Public fields can be read by user id (string) or by user index (uint); both return raw
		/// bytes that the caller must decode.
		/// </summary>
		byte[] RetrievePublicFieldByUserId(string user_id, uint field_index);
		byte[] RetrievePublicFieldByUserIndex(uint user_index, uint field_index);
		StatusSet RetrieveUsers(RecordSet set);
		StatusSet UpdatePublicFields(RecordSet set);
		StatusSet UpdateTerminal(RecordSet set);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("A8009EC6-2758-419E-808C-AE555DD89FA9")]
	public interface IDateTimeSettings
	{
		DateDisplayFormat GetDateDisplayFormat();
		/// <summary>
		/// The date and time are exchanged as a string, while the display formats and time zone are
		/// typed values.
		/// </summary>
		string GetDateTime();
		TimeHourDisplayFormat GetHourDisplayFormat();
		TimeDisplayFormat GetTimeDisplayFormat();
		TimeZoneSettings GetTimeZone();
		void SetDateDisplayFormat(DateDisplayFormat value);
		void SetDateTime(string value);
		void SetHourDisplayFormat(TimeHourDisplayFormat value);
		void SetTimeDisplayFormat(TimeDisplayFormat value);
		void SetTimeZone(TimeZoneSettings value);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("E7BA76B8-FB8B-47CF-B150-EE2EAF0A1E56")]
	public interface IDesfireApplication
	{
		void AddAccessKey(ContactlessDesfireAppKeyNumber key_number, uint key_id);
		void AddFile(DesfireFile file);
		/// <summary>
		/// Access keys come back as an array of pairs, not a dictionary, so nothing in the type
		/// stops the same key number from appearing twice.
		/// </summary>
		System.Collections.Generic.KeyValuePair<ContactlessDesfireAppKeyNumber, uint>[] GetAccessKeys();
		uint GetApplicationId();
		uint GetApplicationKeySettings();
		ContactlessCipherAlgo GetCipherAlgo();
		ContactlessDiversifyAlgo GetDiversifyAlgo();
		DesfireFile[] GetFiles();
		void SetApplicationId(uint application_id);
		void SetApplicationKeySettings(uint settings);
		void SetCipherAlgo(ContactlessCipherAlgo algo);
		void SetDiversifyAlgo(ContactlessDiversifyAlgo algo);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("4B7A655B-D6F7-4A3E-8A6C-122E5F9E241F")]
	public interface IDesfireFile
	{
		/// <summary>
		/// Access rights are read and written per access type, so each
		/// ContactlessDesfireFileAccessRightType has its own key-number setting.
		/// </summary>
		ContactlessDesfireAppKeyNumber GetAccessRights(ContactlessDesfireFileAccessRightType access_type);
		ContactlessDesfireFileSecurity GetCommunicationSettings();
		byte[] GetData();
		uint GetIdentifier();
		void SetAccessRights(ContactlessDesfireFileAccessRightType access_type, ContactlessDesfireAppKeyNumber rights);
		void SetCommunicationSettings(ContactlessDesfireFileSecurity communication_settings);
		void SetData(byte[] data);
		void SetIdentifier(uint identifier);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("EDF3196C-49C1-4BBB-A0CD-3BC43729B004")]
	public interface IDesfireProfile : ICardProfile
	{
		void AddApplication(DesfireApplication desfire_app);
		DesfireApplication[] GetApplications();
		uint GetCardKeySettings();
		uint GetCardMasterKeyId();
		ContactlessCipherAlgo GetCipherAlgo();
		ContactlessDiversifyAlgo GetDiversifyAlgo();
		uint GetSpecialParameters();
		void SetCardKeySettings(uint settings);
		void SetCardMasterKeyId(uint master_key_id);
		void SetCipherAlgo(ContactlessCipherAlgo algo);
		void SetDiversifyAlgo(ContactlessDiversifyAlgo algo);
		void SetSpecialParameters(uint special_parameters);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("16430D65-D827-42ca-A7BA-E37ABA5F8DA6")]
	public interface IDynamicMessage
	{
		DynamicMessageType GetDynamicMessageType();
		string GetFilename();
		string GetMessage();
		string GetRecordId();
		TimeRange GetTimeRange();
		void SetDynamicMessageType(DynamicMessageType dynamic_message_type);
		void SetFilename(string filename);
		/// <summary>
		/// Text can be set as a string or, through SetMessageEx, as raw bytes, but GetMessage only
		/// returns a string.
		/// </summary>
		void SetMessage(string text_message);
		void SetMessageEx(byte[] text_message);
		void SetRecordId(string record_id);
		void SetTimeRange(TimeRange time_range);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("2AE286B9-9A6E-4EF8-BF07-5925C9021A20")]
	public interface IEncoder
	{
		/// <summary>
		/// Read, write and erase each take a set of profiles; ReadCard returns a single
		/// CardProfile.
		/// </summary>
		void EraseCard(CardProfileSet card_to_erase);
		void ProcessSpecialCard(SpecialCardType card_type);
		CardProfile ReadCard(CardProfileSet card_to_read);
		CardInformation RetrieveCardInformation();
		void WriteCard(CardProfileSet card_to_write);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("62D08EF6-85DC-42C6-9438-EB3F26497FA8")]
	public interface IEnrollmentResult
	{
		BiometricStatus GetStatus();
		uint GetUserDbIndex();
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("644C2FAB-44BB-4C47-BC3C-70A53651D72D")]
	public interface IExternalLinks
	{
		/// <summary>
		/// Access is granted with a relay activation duration as a uint; SendData passes raw bytes
		/// with no framing defined at this level.
		/// </summary>
		void GrantAccess(AccessAuthorization access_authorization, uint relay_activation_duration);
		void SendData(byte[] data);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("41EF9886-2297-47FD-81DE-23866A68F891")]
	public interface IFileDetails
	{
		byte[] GetData();
		/// <summary>
		/// The details type has a getter but no setter here, unlike the file type, name and data.
		/// </summary>
		TerminalClass GetFileDetailsType();
		FileType GetFileType();
		string GetName();
		void SetData(byte[] value);
		void SetFileType(FileType value);
		void SetName(string value);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("E04746EB-0A0C-4B46-A29B-4E253D38BBBD")]
	public interface IHolidaySchedule
	{
		uint GetScheduleIndex();
		string GetScheduleName();
		/// <summary>
		/// Holiday schedules carry a TimeRange, which access schedules lack; both use the same
		/// index and name setters.
		/// </summary>
		TimeRange GetTimeRange();
		void SetScheduleIndex(uint schedule_index);
		void SetScheduleName(string schedule_name);
		void SetTimeRange(TimeRange time_range);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("4DE900C2-603F-4DD7-8001-04E432BA0B8A")]
	public interface IIclassProfile : ICardProfile
	{
		uint GetBookLayout();
		uint GetBookNumber();
		byte[] GetData();
		ContactlessDiversifyAlgo GetDiversifyAlgo();
		uint GetPageOffset();
		void SetBookLayout(uint book_layout);
		void SetBookNumber(uint book_number);
		void SetData(byte[] data);
		void SetDiversifyAlgo(ContactlessDiversifyAlgo algo);
		void SetPageOffset(uint page_offset);
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("0F6D047D-317E-417E-A3C5-DD012F615686")]
	public interface IIdentificationResult
	{
		/// <summary>
		/// The matching score sits next to the status and the matched record; Identify takes a
		/// ReturnMatchingScore argument, so this value is only meaningful when a score was
		/// requested.
		/// </summary>
		uint GetMatchingScore();
		Record GetRecord();
		BiometricStatus GetStatus();
		uint GetUserDbIndex();
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("449B34B3-7677-4539-AF33-3AC693F7C939")]
	public interface IIpRange
	{
		/// <summary>
		/// Start and end addresses are separate strings, so the interface itself does not check
		/// that they form a valid range or share an IP version.
		/// </summary>
		string GetEndIp();
		string GetStartIp();
		void SetEndIp(string value);
		void SetStartIp(string value);
	}
}
