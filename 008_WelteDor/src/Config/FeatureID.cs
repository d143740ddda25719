/*
 * Stored as integers; two aliases share Access's value 2.
 */
namespace WelteDor.Config
{
	public enum FeatureID
	{
		None = 0,

		Paperless = 1,

		Access = 2,

		BioFeatureAndAccessControl = Access,

		Illuminated_keypad = Access
	};
}
