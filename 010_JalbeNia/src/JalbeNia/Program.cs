using System.ServiceProcess;

namespace JalbeNia
{
    static class Program
    {
        static int Main(string[] args)
        {
            // /install or /uninstall (with /silent) registers the service instead of running it.
            if (args.Length > 0)
                return new Installer().Do(args);

            ServiceBase[] ServicesToRun = new ServiceBase[]
            {
                new MainService()
            };
            // Blocks until the service stops, and 0 is returned after that.
            ServiceBase.Run(ServicesToRun);

            return 0;
        }
    }
}
