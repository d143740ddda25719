/*
 * Sends a three-word payload that turns realtime monitor mode on or off with command 0x09BE.
 */
using System;

namespace AlroRio
{
    internal class SetRealtimeMonitorModeRequest : Request
    {
        protected override byte[] GetRequestSpecificData()
        {
            // Offset	Name        Type	Default	Notes
            // 0x0000	configMode	 Int	 0  Min:0;Max:1
            // 0x0004	mode	 Int	 0  Min:0;Max:1
            byte[] data = new byte[3 * 4];

            // Word 0 is always 1, and word 1 carries the on/off choice. Word 2 is left zero.
            data[0] = 0x01;
            // True sends 1 and false sends 0.
            data[4] = this.EnabledRealtimeMode ? (byte)1 : (byte)0;

            return data;

        }

        public SetRealtimeMonitorModeRequest()
        {
            CommandID = 0x09BE;
            RequestType = Ralsalio3DRequestEnum.SetRealtimeMonitorMode;
        }

        public bool EnabledRealtimeMode { get; set; }
    }
}
