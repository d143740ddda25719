using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
	/// <summary>Specifies an address scope for the <c>Scope</c> properties of the <c>INetFwOpenPort</c>, <c>INetFwService</c>, and <c>INetFwRule</c> interfaces.</summary>
	[TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_SCOPE_")]
	public enum NET_FW_SCOPE_
	{
		/// <summary>
		/// Values run from 0 in order and must match the native enum; MAX is an upper bound, not a
		/// scope.
		/// </summary>
		NET_FW_SCOPE_ALL,
		NET_FW_SCOPE_LOCAL_SUBNET,
		NET_FW_SCOPE_CUSTOM,
		NET_FW_SCOPE_MAX
	}
}
