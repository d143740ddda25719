using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
	/// <summary>Specifies an IP protocol for the <c>Protocol</c> property of the <c>INetFwOpenPort</c> and <c>INetFwService</c> interfaces.</summary>
	[TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_IP_PROTOCOL_")]
	public enum NET_FW_IP_PROTOCOL_
	{
		/// <summary>
		/// These are IP protocol numbers: 6 is TCP, 0x11 (17) is UDP, and 0x100 means any protocol.
		/// </summary>
		NET_FW_IP_PROTOCOL_TCP = 6,
		NET_FW_IP_PROTOCOL_UDP = 0x11,
		NET_FW_IP_PROTOCOL_ANY = 0x100
	}
}
