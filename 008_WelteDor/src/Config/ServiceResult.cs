/*
 * Holds a licence result and error text. It starts at Unknown with empty text, Clear puts it back
 * in that state, and FromServiceResult copies both values from another instance.
 */
namespace WelteDor.Config
{
	public class ServiceResult
	{
		public LicenceResult LicenceResult { get; set; }
		public string Error { get; set; }
		public const LicenceResult SERVICE_LICENCE_ERROR = LicenceResult.Unknown;
		public const LicenceResult SERVICE_LICENCE_OK = LicenceResult.Success;

		public ServiceResult()
		{
			LicenceResult = LicenceResult.Unknown;
			Error = string.Empty;
		}

		public void Clear()
		{
			LicenceResult = LicenceResult.Unknown;
			Error = string.Empty;
		}

		/// <summary>
		/// Throws NullReferenceException when result is null.
		/// </summary>
		public void FromServiceResult(ServiceResult result)
		{
			this.LicenceResult = result.LicenceResult;
			this.Error = result.Error;
		}
	}
}
