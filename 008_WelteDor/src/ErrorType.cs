/*
 * Result codes grouped by thousands: 1000s general, 2000s access server, 3000s enrolment, 4000s
 * activation, 5000s station replies, 9000s call errors. Success is 1, not 0, so a default None
 * value does not equal Success. Okay and Ok are aliases of Success, so they pass the same checks.
 */
namespace WelteDor
{
	public enum ErrorType
	{
		None = 0,

		Success = 1,
		Okay = Success,
		Ok = Success,

		// General 
		UnknownError = 1001,
		IncorrectMessage = 1002,
		DeviceNotFound = 1003,
		DeviceInactive = 1004,
		Error = 1005,

		// Access Server
		AccessServerNoConnection = 2001,
		AccessServerFailedToSave = 2002,
		VerificationFailed = 2003,
		RequestToAccessServerFailed = 2004,

		// Enrolment
		EnrolmentDeviceNoConnection = 3001,
		EnrolmentFailed = 3002,

		// Activation
		LicenceCouldNotRetrieve = 4001,
		LicenceInvalid = 4002,
		InvalidLicence = LicenceInvalid,

		// Station replies
		SeltalorBusiness = 5001,
		MessageSyntax = 5002,
		DbFailure = 5003,
		InvalidFormat = 5004,
		InvalidIdentifier = 5005,
		AsccessMessage = 5006,
		RalsalioTab = 5007,
		SeltalorUI = 5008,

		// Call errors
		IncorrectRequestParameter = 9001,
		MismatchLibrariesCall = 9002
	}
}
