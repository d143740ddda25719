/*
 * Declares the Windows Firewall manager COM interface, exposing only LocalPolicy, from which the
 * current profile and its open-port collection are reached.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
	[ComImport]
	[Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2")]
	[TypeIdentifier]
	public interface INetFwMgr
	{
		/// <summary>Exposes the local firewall application COM object.</summary>
		[DispId(1)]
		INetFwPolicy LocalPolicy
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
