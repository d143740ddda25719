// The host's part for 005: list the slap components, bind the dummy driver, set its parameters and,
// where WPF runs (Windows), enroll a hand in the component's window.
using System;
using MultiFingerAcquisition;

static class Program
{
    [STAThread]
    static void Main()
    {
        var component = new SlapAcquisitionComponent();
        Console.WriteLine("Available components: " + string.Join(", ", component.CheckAvailableComponents()));

        component.BindEnrollmentDevice(DeviceType.DUMMYDEVICE);
        component.SetConnectionParameter("Port", "USB");
        component.SetBiometricParameter("Quality", 50);
        component.SetGUIParameter("HandType", HandType.LEFT);
        component.SetGUIParameter("Culture", "en-US");
        Console.WriteLine("Bound DUMMYDEVICE, parameters set");

        if (Type.GetType("Mono.Runtime") != null)
        {
            Console.WriteLine("RunEnrollment shows a WPF window: Windows only, skipped here");
            return;
        }
        var result = component.RunEnrollment();
        foreach (var image in result.FingerImage)
            Console.WriteLine("{0}: {1} x {2}", image.FingerId, image.Width, image.Height);
    }
}
