using System;
using System.Runtime.CompilerServices;
using IxsaTia.Seltalor3;

[assembly: InternalsVisibleTo("IxsaTia.Tests")]

namespace IxsaTia
{
	/// <summary>
	/// Asks the ZK push service for its status and its devices, then pings each device.
	/// </summary>
	static class Program
	{
		static void Main(string[] args)
		{
			string reply = null;
			var client = new PipeClient();
			client.OnLog += text => reply = text;

			client.RequestService();
			Console.WriteLine("Service status: " + reply);

			reply = null;
			client.RequestDevicesStatus();
			var infos = reply == null ? null : ZKDeviceInfo.Initialise(1, reply.Split('\n'));
			if (infos == null)
			{
				Console.WriteLine("No devices");
				return;
			}

			foreach (var info in infos.Values)
				Console.WriteLine("{0} {1} connected={2} {3} ping={4}", info.SerialNumber, info.IpAddress, info.Connected, info.DateTime, Tools.Seltalor3_VisitorPing(info.IpAddress));
		}
	}
}
