using System;

namespace Ralsalio.ValsaRen.Maci
{
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("5B2B87E7-9F3D-42B7-9AF2-99B2A224F606")]
	public enum AccessAuthorization
	{
		ACCESS_DENIED = 0,
		ACCESS_GRANTED = 1
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3C4B4B0F-35FC-48E9-8E10-6807377B6600")]
	public enum AdvancedSecurityLevelsCompatibility
	{
		ADV_SECURITY_LEVELS_NOT_COMPATIBLE = 0,
		ADV_SECURITY_LEVELS_COMPATIBLE = 1
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("62796AFE-3251-401B-9231-60A256CA937D")]
	public enum ApplicationProtocol
	{
		PROTOCOL_UNKNOWN = 0,
		PROTOCOL_MACI = 1,
		PROTOCOL_ILV = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("6837BA28-5668-42B0-B442-4D768B6C9804")]
	public enum AttendanceActionType
	{
		NO_ATTENDANCE_ACTION = 0,
		ATTENDANCE_ARRIVAL = 1,
		ATTENDANCE_DEPARTURE = 2,
		ATTENDANCE_BREAK_START = 3,
		ATTENDANCE_BREAK_END = 4
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("922B5733-5C47-4DB8-BC49-B140B353A158")]
	public enum AuthenticationLogEvent
	{
		UNKNOWN_AUTH = 0,
		AUTH_SUCCESS = 1,
		AUTH_FAILED = 2,
		AUTH_TIMEOUT = 3
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("E5409896-C7DF-42F3-8BF0-DD126E69BE68")]
	public enum BaudRate
	{
		BAUD_RATE_9600 = 0,
		BAUD_RATE_19200 = 1,
		BAUD_RATE_38400 = 2,
		BAUD_RATE_57600 = 3,
		BAUD_RATE_115200 = 4
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("D9C5198F-E8C1-4951-88B7-6B30FEF3F523")]
	public enum BioDataDuress
	{
		NOT_DURESS = 0,
		DURESS = 1
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3041BE6B-50A4-406A-81AE-6D7C7BCF821C")]
	public enum BioDataFormat
	{
		BIO_FORMAT_UNKNOWN = 0,
		PK_COMP = 1,
		PK_MAT = 2,
		ISO_FMR = 3,
		ANSI_378 = 4,
		ISO_FMC_CS = 5
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("DD8B84EF-449D-44ED-8314-874DAD971757")]
	public enum BioDataIdentifier
	{
		UNKNOWN_FINGER = 0,
		RIGHT_THUMB = 1,
		RIGHT_INDEX = 2,
		RIGHT_MIDDLE = 3,
		RIGHT_RING = 4,
		RIGHT_LITTLE = 5,
		LEFT_THUMB = 6,
		LEFT_INDEX = 7,
		LEFT_MIDDLE = 8,
		LEFT_RING = 9,
		LEFT_LITTLE = 10
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("A3C9D411-9BF8-42BF-A9D6-82D8E48D0D0C")]
	public enum BioDataType
	{
		BIO_DATA_UNKNOWN = 0,
		BIO_DATA_FINGER_TEMPLATE = 1,
		BIO_DATA_FACE_TEMPLATE = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("098220F9-9961-4D8C-B8E8-0AA1ACFA0F38")]
	public enum BiometricCoder
	{
		CODER_DEFAULT = 0,
		CODER_V9 = 1,
		CODER_V10 = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("4D32F4CE-1322-44DF-B752-1CEA3E67155F")]
	public enum BiometricDatabaseLogEvent
	{
		UNKNOWN_BIO_DB_EVENT = 0,
		BIO_DB_RECORD_ADDED = 1,
		BIO_DB_RECORD_REMOVED = 2,
		BIO_DB_ERASED = 3
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("EA04EFB9-D417-47D5-A21B-6249D56B2F93")]
	public enum BiometricStatus
	{
		BIO_SUCCESS = 0,
		BIO_NO_HIT = 1,
		BIO_TIMEOUT = 2,
		BIO_CANCELLED = 3,
		BIO_BAD_QUALITY = 4,
		BIO_ALREADY_ENROLLED = 5,
		BIO_ERROR = 6
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("4D72E316-B740-4D84-90D8-9FE2013CF747")]
	public enum BuzzerType
	{
		BUZZER_OFF = 0,
		BUZZER_SHORT = 1,
		BUZZER_LONG = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("0461E135-7B5D-4C5F-8CF9-A9B46DCB6D67")]
	public enum CardProfileType
	{
		UNKNOWN_PROFILE = 0,
		MIFARE_PROFILE = 1,
		DESFIRE_PROFILE = 2,
		ICLASS_PROFILE = 3
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("D6E6BCE9-CD95-4B93-83AD-8A846B97CE4B")]
	public enum CardType
	{
		UNKNOWN_CARD = 0,
		ISO14443_CARD = 1,
		PROX_CARD = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3A9CB48F-35F6-49E2-8E2D-B18C8582A4D6")]
	public enum CommunicationSystem
	{
		RS422 = 0,
		RS485 = 1,
		RS232 = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("F460ED4C-68B8-414A-9DEC-91BDA0927590")]
	public enum ContactlessCipherAlgo
	{
		CIPHER_DES = 0,
		CIPHER_3DES = 1,
		CIPHER_3K3DES = 2,
		CIPHER_AES = 3
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("2F6D9375-55E5-46B9-B0AD-7B9AC1E2F1DF")]
	public enum ContactlessDesfireAppKeyNumber
	{
		APP_KEY_0 = 0,
		APP_KEY_1 = 1,
		APP_KEY_2 = 2,
		APP_KEY_3 = 3,
		APP_KEY_4 = 4,
		APP_KEY_5 = 5,
		APP_KEY_6 = 6,
		APP_KEY_7 = 7,
		APP_KEY_8 = 8,
		APP_KEY_9 = 9,
		APP_KEY_10 = 10,
		APP_KEY_11 = 11,
		APP_KEY_12 = 12,
		APP_KEY_13 = 13,
		APP_KEY_FREE = 14,
		APP_KEY_DENIED = 15
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("83A3B588-2986-4715-B003-8554923BD698")]
	public enum ContactlessDesfireFileAccessRightType
	{
		READ_ACCESS = 0,
		WRITE_ACCESS = 1,
		READ_WRITE_ACCESS = 2,
		CHANGE_ACCESS_RIGHTS = 3
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("F83548FC-F9C8-4359-9357-A7BCF5CE5C4B")]
	public enum ContactlessDesfireFileSecurity
	{
		PLAIN_COMMUNICATION = 0,
		MACED_COMMUNICATION = 1,
		ENCIPHERED_COMMUNICATION = 3
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("69AB7E7F-96CA-47EA-8412-CF6FA8F5B5CF")]
	public enum ContactlessDiversifyAlgo
	{
		NO_DIVERSIFICATION = 0,
		DIVERSIFY_AN10922 = 1,
		DIVERSIFY_PROPRIETARY = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("0683E91E-3C76-46AB-A8E8-91459E237A3C")]
	public enum ContactlessKeysType
	{
		MIFARE_KEYS = 0,
		DESFIRE_KEYS = 1,
		ICLASS_KEYS = 2,
		L1_KEYS = 3,
		RSA_KEYS = 4,
		USB_SCRIPT_KEYS = 5
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("A577293F-D22F-476E-9E30-2031683186D1")]
	public enum CryptoObjectType
	{
		UNKNOWN_CRYPTO_OBJECT = 0,
		CRYPTO_CERTIFICATE = 1,
		CRYPTO_PRIVATE_KEY = 2,
		CRYPTO_SYMMETRIC_KEY = 3
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("08E690C7-6793-4417-A179-21004CEE6F90")]
	public enum CryptographicAlgorithm
	{
		ALGO_3DES = 0,
		ALGO_AES = 1,
		ALGO_RSA = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("85B4DCF3-C884-40FC-8C41-C0163F9CF57E")]
	public enum CryptographicOperationType
	{
		OPERATION_ENCRYPT = 0,
		OPERATION_DECRYPT = 1,
		OPERATION_SIGN = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3A5AEC4A-2EE7-4F7F-A2E2-E9B39BA72EA5")]
	public enum DataBits
	{
		DATA_BITS_7 = 7,
		DATA_BITS_8 = 8
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("FC5EB6D7-EF77-4EAE-BA40-02602DDAAED1")]
	public enum DateDisplayFormat
	{
		DATE_FORMAT_NOT_SET = 0,
		DATE_DD_MM_YYYY = 1,
		DATE_MM_DD_YYYY = 2,
		DATE_YYYY_MM_DD = 3
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("C7A77EB5-3998-4B1B-8AF1-E902449F42C8")]
	public enum DayInWeek
	{
		NO_DAY_IN_WEEK = 0,
		SUNDAY = 1,
		MONDAY = 2,
		TUESDAY = 3,
		WEDNESDAY = 4,
		THURSDAY = 5,
		FRIDAY = 6,
		SATURDAY = 7
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("87E74CC0-54B8-4674-9040-65B52FF662E5")]
	public enum DuplicateTemplateDetection
	{
		DUPLICATE_DETECTION_DISABLED = 0,
		DUPLICATE_DETECTION_ENABLED = 1
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("C6AE40CB-2910-4CA9-9CCE-A7E366E83E8F")]
	public enum DynamicMessageType
	{
		TEXT_MESSAGE = 0,
		PICTURE_MESSAGE = 1
	}
}
