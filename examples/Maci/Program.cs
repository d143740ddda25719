// Example: a caller's part for the MACI binding (003). Connects a Terminal over TCP to 127.0.0.1
// (on this machine the simulated terminal of stubs/maci_dotnet_native), reads it, adds a user to
// its database, finds the user again and reads the terminal's log.
using System;
using System.Text;
using Ralsalio.ValsaRen.Maci;

namespace Maci.Example
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            ushort port = args.Length > 0 ? ushort.Parse(args[0]) : (ushort)11010;
            using (TcpConnectionParameters parameters = new TcpConnectionParameters("127.0.0.1", port))
            using (Terminal terminal = new Terminal())
            {
                terminal.Connect(parameters, ApplicationProtocol.PROTOCOL_MACI);
                Console.WriteLine("Terminal {0}, firmware {1}.{2}", terminal.GetSerialNumber(), terminal.GetMajorFirmwareVersion(), terminal.GetMinorFirmwareVersion());

                DatabaseProxy database = terminal.CreateDatabaseProxy(0);
                DatabaseFormat format = new DatabaseFormat();
                format.AddField(new DatabaseField("name", 32));
                database.CreateDatabase(format, 100);

                Record user = new Record("1001");
                user.SetUserDataField("name", new ByteVector(Encoding.ASCII.GetBytes("Ada Lovelace")));
                RecordSet users = new RecordSet();
                users.Add(user);
                Console.WriteLine("Add user 1001: {0}, {1} user(s) in database 0", database.AddUsers(users).GetGlobalStatus(), database.GetUsedRecords());

                Record found = database.FindRecord(0, 0, new ByteVector(Encoding.ASCII.GetBytes("1001")));
                ByteVector name = found.GetUserDataField("name");
                byte[] text = new byte[name.Count];
                name.CopyTo(text);
                Console.WriteLine("Found user {0}: {1}", found.GetRecordId(), Encoding.ASCII.GetString(text));

                LogIterator log = terminal.CreateLogProxy().RetrieveLogs(new Criteria(), new StringVector()).Iterator();
                while (log.HasNext())
                {
                    Ma5gTransactionLogEntry entry = log.Next() as Ma5gTransactionLogEntry;
                    if (entry != null)
                        Console.WriteLine("Log {0} {1} user {2}: {3}", entry.GetDate(), entry.GetAction(), entry.GetUserId(), entry.GetActionStatus());
                }
            }
            return 0;
        }
    }
}
