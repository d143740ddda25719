using System.ServiceProcess;

namespace JalbeNia
{
    static class Program
    {
        static int Main(string[] args)
        {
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
