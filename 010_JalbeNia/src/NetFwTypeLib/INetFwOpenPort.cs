using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
	/// <summary>
	/// An open port entry in the Windows Firewall. Each DispId must match the COM interface, since
	/// the members are dispatched by these ids and not by their order.
	/// </summary>
	[ComImport]
	[Guid("E0483BA0-47FF-4D9C-A6D6-7741D0B195F7")]
	[TypeIdentifier]
	public interface INetFwOpenPort
	{
		/// <summary>Gets or sets the descriptive name of an <c>INetFwOpenPort</c> object.</summary>
		[DispId(1)]
		string Name
		{
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>Gets or sets the IP protocol of an open port.</summary>
		[DispId(3)]
		NET_FW_IP_PROTOCOL_ Protocol
		{
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(3)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>Gets or sets the port number of an open port.</summary>
		[DispId(4)]
		int Port
		{
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(4)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>Gets or sets the scope of an INetFwOpenPort operation.</summary>
		[DispId(5)]
		NET_FW_SCOPE_ Scope
		{
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(5)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}

		/// <summary>Gets or sets a value that indicates whether the specified <c>INetFwOpenPort</c> is enabled.</summary>
		[DispId(7)]
		bool Enabled
		{
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
			[DispId(7)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[param: In]
			set;
		}
	}
}
