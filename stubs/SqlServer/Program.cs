// Starts the SQL Server stand-in on 127.0.0.1 (port from the first argument, 14330 by default)
// and prints every batch it receives.
using System;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            Server server = new Server(args.Length > 0 ? int.Parse(args[0]) : 14330);
            server.Received += batch =>
            {
                Console.WriteLine("-- [{0}]{1}", batch.Database, batch.Parameters.Count == 0 ? "" : " " + string.Join(", ", batch.Parameters));
                Console.WriteLine(batch.Text.Trim());
            };
            Console.WriteLine("SQL Server stand-in on 127.0.0.1,{0}", server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
