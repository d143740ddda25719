// Stand-in for the 3D face reader device: runs the reader simulator until Enter is pressed.
// Usage: mono FaceReader.exe [commandPort]   (default 10001; preview 10004, log monitor 10003)
using System;

namespace FaceReader
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (FaceReaderSimulator reader = new FaceReaderSimulator(args.Length > 0 ? int.Parse(args[0]) : FaceReaderSimulator.DefaultCommandPort))
            {
                reader.Start();
                Console.WriteLine("3D face reader simulator on 127.0.0.1:{0} (preview 10004, log monitor 10003). Enter stops it.", reader.CommandPort);
                if (Console.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}
