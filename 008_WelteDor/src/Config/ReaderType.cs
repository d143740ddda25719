/*
 * Access reader direction per lane; undefined stored values load as None.
 */
namespace WelteDor.Config
{
	public enum ReaderType
	{
		None = 0,
		Entry = 1,
		Exit = 2
	};
}
