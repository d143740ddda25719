/*
 * Declares the integer codes that the MACI API exchanges with native code, each as a COM-visible
 * enum with a fixed Guid so COM clients see a stable type identity. Most enums here have no named
 * members, so their values exist only as casts from int, such as those the wrappers make on native
 * return codes. Each enum uses the default underlying type int, which matches the (int) and
 * (EnumType) casts used when values cross the P/Invoke boundary.
 */
using System;

namespace Ralsalio.ValsaRen.Maci
{
    /// <summary>
    /// With no named members, any AccessAuthorization value comes from an int cast, and ToString
    /// prints the bare number.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("5B2B87E7-9F3D-42B7-9AF2-99B2A224F606")]
	public enum AccessAuthorization
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3C4B4B0F-35FC-48E9-8E10-6807377B6600")]
	public enum AdvancedSecurityLevelsCompatibility
	{
	}

    /// <summary>
    /// PROTOCOL_MACI is the only named protocol and has the value 1, so the default 0 of an
    /// uninitialized field matches no name.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("62796AFE-3251-401B-9231-60A256CA937D")]
	public enum ApplicationProtocol
	{
		PROTOCOL_MACI = 1
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("6837BA28-5668-42B0-B442-4D768B6C9804")]
	public enum AttendanceActionType
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("922B5733-5C47-4DB8-BC49-B140B353A158")]
	public enum AuthenticationLogEvent
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("E5409896-C7DF-42F3-8BF0-DD126E69BE68")]
	public enum BaudRate
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("D9C5198F-E8C1-4951-88B7-6B30FEF3F523")]
	public enum BioDataDuress
	{
	}

    /// <summary>
    /// Only PK_COMP is named, with the value 1; other format codes can still be held through casts.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3041BE6B-50A4-406A-81AE-6D7C7BCF821C")]
	public enum BioDataFormat
	{
		PK_COMP = 1
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("DD8B84EF-449D-44ED-8314-874DAD971757")]
	public enum BioDataIdentifier
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("A3C9D411-9BF8-42BF-A9D6-82D8E48D0D0C")]
	public enum BioDataType
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("098220F9-9961-4D8C-B8E8-0AA1ACFA0F38")]
	public enum BiometricCoder
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("4D32F4CE-1322-44DF-B752-1CEA3E67155F")]
	public enum BiometricDatabaseLogEvent
	{
	}

    /// <summary>
    /// The named codes are 0, 1, 2 and 5; a native status of 3 or 4 casts without error but has no
    /// name, and Enum.IsDefined returns false for it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("EA04EFB9-D417-47D5-A21B-6249D56B2F93")]
	public enum BiometricStatus
	{
		/// <summary>
		/// Zero is the success code, so a default-initialized BiometricStatus reads as BIO_SUCCESS.
		/// </summary>
		BIO_SUCCESS = 0,
		BIO_NO_HIT = 1,
		BIO_TIMEOUT = 2,
		BIO_ALREADY_ENROLLED = 5
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("4D72E316-B740-4D84-90D8-9FE2013CF747")]
	public enum BuzzerType
	{
	}

    /// <summary>
    /// Profiles start at 1, so a zeroed value is not any named profile.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("0461E135-7B5D-4C5F-8CF9-A9B46DCB6D67")]
	public enum CardProfileType
	{
		MIFARE_PROFILE = 1,
		DESFIRE_PROFILE = 2,
		ICLASS_PROFILE = 3
	}

    /// <summary>
    /// ISO14443_CARD and PROX_CARD are 1 and 2; 0 matches no named card type.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("D6E6BCE9-CD95-4B93-83AD-8A846B97CE4B")]
	public enum CardType
	{
		ISO14443_CARD = 1,
		PROX_CARD = 2
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3A9CB48F-35F6-49E2-8E2D-B18C8582A4D6")]
	public enum CommunicationSystem
	{
	}

    /// <summary>
    /// CIPHER_DES is 0, so an unset ContactlessCipherAlgo field reads as CIPHER_DES.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("F460ED4C-68B8-414A-9DEC-91BDA0927590")]
	public enum ContactlessCipherAlgo
	{
		CIPHER_DES = 0
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("2F6D9375-55E5-46B9-B0AD-7B9AC1E2F1DF")]
	public enum ContactlessDesfireAppKeyNumber
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("83A3B588-2986-4715-B003-8554923BD698")]
	public enum ContactlessDesfireFileAccessRightType
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("F83548FC-F9C8-4359-9357-A7BCF5CE5C4B")]
	public enum ContactlessDesfireFileSecurity
	{
	}

    /// <summary>
    /// NO_DIVERSIFICATION is 0, so the default value of this enum selects no diversification.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("69AB7E7F-96CA-47EA-8412-CF6FA8F5B5CF")]
	public enum ContactlessDiversifyAlgo
	{
		NO_DIVERSIFICATION = 0
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("0683E91E-3C76-46AB-A8E8-91459E237A3C")]
	public enum ContactlessKeysType
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("A577293F-D22F-476E-9E30-2031683186D1")]
	public enum CryptoObjectType
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("08E690C7-6793-4417-A179-21004CEE6F90")]
	public enum CryptographicAlgorithm
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("85B4DCF3-C884-40FC-8C41-C0163F9CF57E")]
	public enum CryptographicOperationType
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("3A5AEC4A-2EE7-4F7F-A2E2-E9B39BA72EA5")]
	public enum DataBits
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("FC5EB6D7-EF77-4EAE-BA40-02602DDAAED1")]
	public enum DateDisplayFormat
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("C7A77EB5-3998-4B1B-8AF1-E902449F42C8")]
	public enum DayInWeek
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("87E74CC0-54B8-4674-9040-65B52FF662E5")]
	public enum DuplicateTemplateDetection
	{
	}

    [System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.Guid("C6AE40CB-2910-4CA9-9CCE-A7E366E83E8F")]
	public enum DynamicMessageType
	{
	}
}
