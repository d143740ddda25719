using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
	/// <summary>
	/// Firewall policy; CurrentProfile is the active profile.
	/// </summary>
	[ComImport]
	[Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC")]
	[TypeIdentifier]
	public interface INetFwPolicy
	{
		/// <summary>Retrieves an <c>INetFwProfile</c> object that corresponds to the current firewall profile.</summary>
		[DispId(1)]
		INetFwProfile CurrentProfile
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
