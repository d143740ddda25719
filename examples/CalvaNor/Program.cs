// Example: the host's part for the CalvaNor.Acquisition component. Enrolls a finger in the
// capture dialog (on this machine the dummy sensor in stubs/RalsalioAcquisition), compares the
// template with itself and saves the enrolled image as a BMP.
using System;
using CALLAREL_IRalsalioKit;

namespace CalvaNor.Example
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            IAcquisition acquisition = new Acquisition();
            acquisition.WindowCaption = "Visitor fingerprint";
            acquisition.NO_FINGER = "Place your finger on the sensor";
            acquisition.TemplateFormat = TemplateFormat.Pk;
            acquisition.Consolidation = false;
            acquisition.PrivateAppDomain = true;

            bool enrolled = acquisition.Enroll(IntPtr.Zero, false);
            Console.WriteLine("Enroll: {0}", enrolled);
            if (!enrolled)
                return 1;
            Console.WriteLine("Template: {0} bytes, format {1}, quality {2}", acquisition.Template.Length, acquisition.TemplateFormat, acquisition.Quality);
            Console.WriteLine("Authenticate with itself: {0}", acquisition.Authenticate(acquisition.Template, acquisition.Template, 80));

            string file = args.Length > 0 ? args[0] : "finger.bmp";
            Console.WriteLine("SaveBitmap {0}: {1}", file, acquisition.SaveBitmap(file));
            return 0;
        }
    }
}
