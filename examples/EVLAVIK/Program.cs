using System;
using EVLAVIK;
using SolnovanRelay;

// A caller's part: points EVLAVIK.Service at the relay on 127.0.0.1 (the stand-in, started here
// with one terminal) and makes each Service call.
class Program
{
    static void Main()
    {
        using (Relay relay = new Relay())
        {
            relay.AddTerminal("127.0.0.1", "EV-0001");
            Service service = new Service();
            service.SetConnectionData("127.0.0.1", relay.Port, "127.0.0.1", 10000);
            int code;
            string error;

            service.GetSerialNumber(out string serial, out code, out error);
            Console.WriteLine("GetSerialNumber: {0} ({1})", serial, error);
            service.GetCapacity(out int users, out int photos, out int fp, out int palm, out code, out error);
            Console.WriteLine("GetCapacity: users {0}, photos {1}, fingerprints {2}, palm {3} ({4})", users, photos, fp, palm, error);
            service.UpdateUser(false, true, false, "1", "Ann Lee", null, null, "dGVtcGxhdGUtMQ==", null, out code, out error);
            Console.WriteLine("UpdateUser 1: {0}", error);
            service.UpdateUser(false, true, true, "2", "Bob Kay", null, null, null, null, out code, out error);
            Console.WriteLine("UpdateUser 2: {0}", error);
            service.GetUserCount(out int count, out code, out error);
            Console.WriteLine("GetUserCount: {0} ({1})", count, error);
            service.DeleteUser("1", out code, out error);
            Console.WriteLine("DeleteUser 1: {0}", error);
            service.DeleteUser("", out code, out error);
            Console.WriteLine("DeleteUser blank: {0} ({1})", error, code);
            service.StartPalmEnrolment(out code, out error);
            Console.WriteLine("StartPalmEnrolment: {0}", error);
            service.GetPalmTemplates(out byte[] templates, out code, out error);
            Console.WriteLine("GetPalmTemplates: {0} bytes ({1})", templates == null ? 0 : templates.Length, error);
            service.ClearDatabase(out code, out error);
            service.GetUserCount(out count, out code, out error);
            Console.WriteLine("ClearDatabase, then GetUserCount: {0} ({1})", count, error);
        }
    }
}
