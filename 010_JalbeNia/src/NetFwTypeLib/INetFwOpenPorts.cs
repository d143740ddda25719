/*
 * COM collection of globally open firewall ports, obtained from INetFwProfile.GloballyOpenPorts;
 * it can be enumerated, and Add registers a configured INetFwOpenPort.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
	[ComImport]
	[Guid("C0E9D7FA-E07E-430A-B19A-090CE82D92E2")]
	[TypeIdentifier]
	public interface INetFwOpenPorts : IEnumerable
	{
		/// <summary>Adds an <c>INetFwOpenPort</c> object to an <c>INetFwOpenPorts</c> collection.</summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Add([In] [MarshalAs(UnmanagedType.Interface)] INetFwOpenPort Port);
	}
}
