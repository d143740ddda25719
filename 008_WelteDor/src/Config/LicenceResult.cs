/*
 * Licence outcomes stored as integers; Okay and Expired are aliases; Unknown is -1.
 */
namespace WelteDor.Config
{
	public enum LicenceResult
	{
		Unknown = -1,

		Success = 0,
		Okay = Success,
		IncorrectProductKey = 1,
		IncorrectActivationKey = 2,
		ActivationEmpty = 3,
		AccountInsufficientFunds = 4,
		AccountSuspended = 5,
		XmlError = 6,

		DidNotContactServerIn14Days = 32,
		Expired = DidNotContactServerIn14Days
	}
}
