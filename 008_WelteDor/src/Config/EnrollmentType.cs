/*
 * Enrollment kinds, stored as integers; undefined values load as None.
 */
namespace WelteDor.Config
{
	public enum EnrollmentType
	{
		None = 0,
		RalsalioSigma = 1
	};
}
