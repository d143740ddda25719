/*
 * Runs the real service executable under mono-service and checks what it does from outside. The
 * test copies the host's Mono config tree into a fresh folder and leaves out its registry. It then
 * writes the service's settings as a bytearray registry value in that copy. The copy is handed to
 * Mono through MONO_CFG_DIR, so the service reads only the test's settings. While the process
 * runs, the test checks that a station gets a licence refusal and polls the named pipe until the
 * cloud link is reported. It then checks the cloud fixture's site count, stops the process and
 * reads the newest log for start and stop lines.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using WelteDor;
using WelteDor.Config;
using Xunit;

namespace JalbeNia.Tests
{
    /// <summary>
    /// The service process, started by the README command with its settings in a registry of its own.
    /// </summary>
    public class ServiceTests : IClassFixture<Cloud>
    {
        /// <summary>
        /// Class fixture shared by every test in the class; its Url goes into the service's
        /// settings and its State shows what the service registered.
        /// </summary>
        readonly Cloud _cloud;

        public ServiceTests(Cloud cloud)
        {
            _cloud = cloud;
        }

        /// <summary>
        /// Recursive copy that skips every directory named "registry" at any depth, so the copied
        /// config tree starts with no registry keys except the one this test creates.
        /// </summary>
        static void CopyTree(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from).Where(d => Path.GetFileName(d) != "registry"))
                CopyTree(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        /// <summary>
        /// Sends one ASCII request over the service's local named pipe and returns the reply;
        /// Connect(2000) throws a TimeoutException if the pipe is not served within two seconds.
        /// </summary>
        public static string AskPipe(string request)
        {
            using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", Tools.String_ServicePipeName, PipeDirection.InOut))
            {
                pipe.Connect(2000);
                byte[] data = Encoding.ASCII.GetBytes(request);
                pipe.Write(data, 0, data.Length);
                pipe.Flush();
                // A single Read of at most 100 bytes, so a longer reply would come back cut; only
                // the bytes actually read are decoded.
                byte[] reply = new byte[100];
                return Encoding.ASCII.GetString(reply, 0, pipe.Read(reply, 0, reply.Length));
            }
        }

        [Fact]
        public void Service_LoadsItsSettings_ServesStationAndPipe_AndStopsCleanly()
        {
            string folder = Site.NewFolder();
            int port = Site.FreePort();
            string cfg = Path.Combine(folder, "cfg");
            CopyTree("/etc/mono", Path.Combine(cfg, "mono"));
            // Mono's file-based registry keeps each key as a directory under the config dir's
            // registry/LocalMachine tree, with its values in values.xml.
            string key = Path.Combine(cfg, "mono", "registry", "LocalMachine", "software", "callarel_vistorscan");
            Directory.CreateDirectory(key);
            Config config = Site.Config(port, _cloud.Url, Path.Combine(folder, "db"));
            // The Settings value is stored as a base64 bytearray of the blob Site.RegistryBlob
            // builds from the same config the test uses for its port and cloud URL.
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values>\n<value name=\"Settings\"\ntype=\"bytearray\">" +
                Convert.ToBase64String(Site.RegistryBlob(config)) + "</value>\n</values>\n");

            string dir = Path.GetDirectoryName(typeof(ServiceTests).Assembly.Location);
            // --no-daemon keeps mono-service in the foreground so this Process is the service
            // itself, and -l puts the lock file in the test folder rather than a shared location.
            ProcessStartInfo info = new ProcessStartInfo("mono-service", string.Format("--no-daemon -l:{0}/service.lock \"{1}\"", folder, Path.Combine(dir, "JalbeNia.exe")))
            { UseShellExecute = false };
            // MONO_IOMAP=all makes Mono resolve file paths case-insensitively and accept
            // backslashes.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables["MONO_CFG_DIR"] = cfg;
            DateTime dtStart = DateTime.Now.AddSeconds(-1);
            using (Process service = Process.Start(info))
            {
                try
                {
                    // A station gets the licence refusal: nothing passes the check.
                    using (Socket station = Site.Connect(port))
                    {
                        Site.Send(station, Site.Command("RequestLicence", string.Empty));
                        XElement reply = Site.Receive(station);
                        Assert.Equal("Error", (string)reply.Element("MessageType"));
                        Assert.Equal((int)ErrorType.InvalidLicence, (int)reply.Element("ErrorType"));
                    }

                    // The permanent hub comes up and the pipe reports the cloud link to the configuration program.
                    Assert.True(Site.WaitFor(() => AskPipe(Tools.String_ServiceRequest) == Tools.String_ServiceRequest + " True", 60));
                    Assert.Equal("1", (string)_cloud.State().Element("Sites"));
                }
                finally
                {
                    // kill with no signal option sends SIGTERM, which mono-service handles by
                    // stopping the service; the wait then allows up to 60 seconds for a clean
                    // exit.
                    Process.Start("kill", service.Id.ToString()).WaitForExit();
                    Assert.True(service.WaitForExit(60000), "service did not stop");
                }
            }

            // Takes the last log file in name order, so the check relies on log file names sorting
            // in the order they were written.
            string log = File.ReadAllText(Directory.GetFiles(Path.Combine(dir, "Log")).OrderBy(f => f).Last());
            Assert.Contains("Service start", log);
            Assert.EndsWith("Service stopped", log.TrimEnd());
        }
    }
}
