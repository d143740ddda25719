/*
 * COM view of the current firewall profile, reached through INetFwPolicy.CurrentProfile, declaring
 * only GloballyOpenPorts, the collection where open ports are listed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
	[ComImport]
	[Guid("174A0DDA-E9F9-449D-993B-21AB667CA456")]
	[TypeIdentifier]
	public interface INetFwProfile
	{
		/// <summary>Retrieves an <c>INetFwOpenPorts</c> collection.</summary>
		[DispId(8)]
		INetFwOpenPorts GloballyOpenPorts
		{
			[DispId(8)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
