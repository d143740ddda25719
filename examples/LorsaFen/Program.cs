// Example host for 006 LorsaFen: starts the 3D face reader simulator (stubs/FaceReader) on
// 127.0.0.1 and does what the maker's programs do through COM with CLorsaFen_Command.
using System;
using FaceReader;
using LorsaFen;

namespace LorsaFenExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            using (FaceReaderSimulator reader = new FaceReaderSimulator())
            {
                reader.Start();
                CLorsaFen_Command cmd = new CLorsaFen_Command();
                int iError, lQuality;
                byte[] template;

                Console.WriteLine("COM_Connect: {0} (error {1})", cmd.COM_Connect("127.0.0.1", reader.CommandPort, out iError), iError);
                bool ok = cmd.COM_Enroll(IntPtr.Zero, false, 1, null, out template, out lQuality, out iError);
                Console.WriteLine("COM_Enroll user 1 without window: {0} (error {1}, template {2} bytes, quality {3})", ok, iError, template == null ? 0 : template.Length, lQuality);
                ok = cmd.COM_Enroll(IntPtr.Zero, true, 2, null, out template, out lQuality, out iError);
                Console.WriteLine("COM_Enroll user 2 with window: {0} (error {1}, template {2} bytes, quality {3})", ok, iError, template == null ? 0 : template.Length, lQuality);
                Console.WriteLine("COM_Disconnect: {0} (error {1})", cmd.COM_Disconnect(out iError), iError);
            }
        }
    }
}
