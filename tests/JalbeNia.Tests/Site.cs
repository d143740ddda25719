/*
 * Builds a one-device site configuration, turns it into the packed registry blob, and exchanges
 * framed messages with the station listener over TCP. Each message is an XML command packed by
 * Tools.Seltalor3_CompactDataDevice and preceded by its packed length in four big-endian bytes.
 * Receive reads that header, then exactly that many bytes, then unpacks them. Cloud runs the
 * VS200Cloud program as a child dotnet process on a loopback port and polls its /state endpoint
 * until it answers. Connect and WaitFor retry every 200 ms, so a test can begin before a listener
 * is up.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using JalbeNia;
using WelteDor;
using WelteDor.Config;

namespace JalbeNia.Tests
{
    /// <summary>
    /// A site as a loaded config would hold it, a station talking the framed, packed protocol, and
    /// the VS200 cloud stand-in started by the tests.
    /// </summary>
    public static class Site
    {
        public const string ProductKey = "0123456789ABCDEF0123456789ABCDEF";
        public const string DeviceSN = "SCAN-01";

        public static string NewFolder()
        {
            // The "N" format gives 32 hex digits with no hyphens, so every call makes a new
            // folder. The caller deletes it.
            string folder = Path.Combine(Path.GetTempPath(), "jalbenia_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static int FreePort()
        {
            // Binding to port 0 lets the system pick an unused port, which is read back and then
            // released for the caller to bind.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Lane 1 enters, lane 2 exits (with enrolment when asked); VS200 on when a cloud URL is given.
        /// </summary>
        public static Config Config(int port, string cloudUrl, string dbFolder, bool bEnrolment = false)
        {
            Config config = new Config();
            config.Activation.ProductKey = ProductKey;
            config.Activation.ActivationKey = "FEDCBA9876543210FEDCBA9876543210";
            config.Account.Active = true;
            config.Account.SiteName = "Test site";
            config.Account.LicenceResult = LicenceResult.Success;
            // With no cloud URL the site runs VS100 alone, otherwise VS100 and VS200 together. A
            // null URL is stored as an empty string.
            config.Feature.VSOption = cloudUrl == null ? VSOption.VS100 : VSOption.VS100_VS200;
            config.Feature.VS200.URL = cloudUrl ?? string.Empty;
            config.Feature.VS100.FeatureID = FeatureID.Access;
            config.Feature.VS100.FeatureName = "Access";
            config.Feature.VS100.MaximumDevices = 2;
            Device device = new Device { SerialNumber = DeviceSN, Enabled = true };
            device.Lane1.AccessReader = 1;
            device.Lane1.AccessReaderType = ReaderType.Entry;
            device.Lane1.Enrolment = bEnrolment;
            // Reader 3 is given for enrolment only when enrolment is asked for. Otherwise 0 is
            // stored.
            device.Lane1.EnrolmentReader = bEnrolment ? 3 : 0;
            device.Lane2.AccessReader = 2;
            device.Lane2.AccessReaderType = ReaderType.Exit;
            // The device dictionary is keyed by the lower-cased serial, so "SCAN-01" is stored
            // under "scan-01".
            config.Feature.VS100.Devices.Add(DeviceSN.ToLower(), device);
            config.Settings.ScanListenerPort = port;
            config.Settings.Seltalor3_IP = "127.0.0.1";
            config.Settings.CardRangeReader = 1;
            config.Settings.AreaGroupType = 1;
            config.Settings.EnrollmentType = EnrollmentType.RalsalioSigma;
            // A null database folder is stored as an empty string.
            config.Settings.VS200_DbPath = dbFolder ?? string.Empty;
            config.Settings.VS200_DbPassword = string.Empty;
            return config;
        }

        /// <summary>
        /// The settings blob ConfigData keeps in the registry, as its SavePrivate writes it.
        /// </summary>
        public static byte[] RegistryBlob(Config config)
        {
            // Builds the same ConfigData/General/Devices tree the private SaveGeneral and
            // SaveDevices fill, calling them by reflection. If either method is renamed, GetMethod
            // returns null and the Invoke line throws.
            ConfigData configData = new ConfigData();
            XmlDocument doc = new XmlDocument();
            XmlNode root = doc.AppendChild(doc.CreateElement("ConfigData"));
            XmlNode general = root.AppendChild(doc.CreateElement("General"));
            XmlNode devices = root.AppendChild(doc.CreateElement("Devices"));
            typeof(ConfigData).GetMethod("SaveGeneral", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(configData, new object[] { doc, general, config });
            typeof(ConfigData).GetMethod("SaveDevices", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(configData, new object[] { doc, devices, config });
            // Packs the XML with the same call and arguments that ViewTests.StoredSite uses to
            // write the registry value.
            return Tools.Seltalor3_CompactDataWebService(false, config.Activation.ProductKey, doc.DocumentElement.OuterXml);
        }

        public static string Command(string messageType, string inner, string deviceSN = DeviceSN)
        {
            // DeviceSN goes before the inner XML and is left out when null. For example,
            // Command("RequestAG", "") gives
            // <Command><MessageType>RequestAG</MessageType><DeviceSN>SCAN-01</DeviceSN></Command>.
            return string.Format("<Command><MessageType>{0}</MessageType>{1}{2}</Command>", messageType,
                deviceSN == null ? string.Empty : "<DeviceSN>" + deviceSN + "</DeviceSN>", inner);
        }

        public static void Send(Socket socket, string xml)
        {
            socket.Send(Frame(xml));
        }

        public static byte[] Frame(string xml)
        {
            // Only the packed bytes are counted in the header, not the header itself.
            byte[] packed = Tools.Seltalor3_CompactDataDevice(xml);
            byte[] frame = new byte[packed.Length + 4];
            // The length is written most significant byte first. A packed length of 300 gives the
            // header 0, 0, 1, 44.
            frame[0] = (byte)(packed.Length >> 24);
            frame[1] = (byte)(packed.Length >> 16);
            frame[2] = (byte)(packed.Length >> 8);
            frame[3] = (byte)packed.Length;
            Buffer.BlockCopy(packed, 0, frame, 4, packed.Length);
            return frame;
        }

        public static XElement Receive(Socket socket, int timeoutMs = 20000)
        {
            // If nothing arrives within the timeout, Socket.Receive throws a SocketException.
            socket.ReceiveTimeout = timeoutMs;
            byte[] header = ReadExactly(socket, 4);
            // Rebuilds the big-endian length from the four header bytes, the reverse of Frame.
            byte[] packed = ReadExactly(socket, (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3]);
            string xml;
            // A reply that does not unpack throws InvalidOperationException, not a test-framework
            // failure.
            Assert(Tools.Seltalor3_ExtractDataDevice(packed, out xml) == ErrorType.Success, "reply does not unpack");
            return XElement.Parse(xml);
        }

        static byte[] ReadExactly(Socket socket, int size)
        {
            byte[] data = new byte[size];
            for (int read = 0; read < size;)
            {
                // Receive can return fewer bytes than asked for, so the loop keeps reading until
                // the whole block is in.
                int n = socket.Receive(data, read, size - read, SocketFlags.None);
                // A return of 0 means the peer closed the connection. Looping on it would never
                // end, so it throws instead.
                Assert(n > 0, "station connection closed");
                read += n;
            }
            return data;
        }

        public static Socket Connect(int port)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // The exception filter lets attempts 0 to 99 sleep and retry, up to about 20 seconds.
            // The exception from the 101st attempt reaches the caller.
            for (int i = 0; ; i++)
            {
                try
                {
                    socket.Connect(IPAddress.Loopback, port);
                    return socket;
                }
                catch (SocketException) when (i < 100)
                {
                    Thread.Sleep(200);
                }
            }
        }

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            // Checks the condition every 200 ms until the deadline.
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
            {
                if (condition())
                    return true;
            }
            // One last check after the deadline, so a condition that turned true during the final
            // sleep still counts.
            return condition();
        }

        static void Assert(bool condition, string message)
        {
            if (!condition)
                throw new InvalidOperationException(message);
        }
    }

    /// <summary>
    /// The VS200 cloud stand-in (stubs/VS200Cloud) on a port of its own; Stop and Start keep the port.
    /// </summary>
    public class Cloud : IDisposable
    {
        private Process _process;
        private readonly HttpClient _http = new HttpClient();
        /// <summary>
        /// The port is chosen once, when the object is built, so Stop followed by Start reuses the
        /// same Url.
        /// </summary>
        public int Port { get; } = Site.FreePort();
        public string Url { get { return "http://127.0.0.1:" + Port; } }

        public Cloud()
        {
            Start();
        }

        public void Start()
        {
            // The directory above the test output folder names the build configuration. For
            // example, …/bin/Debug/<framework> gives "Debug", and the cloud DLL is taken from the
            // same configuration.
            string testDir = Path.GetDirectoryName(typeof(Cloud).Assembly.Location);
            string configuration = new DirectoryInfo(testDir).Parent.Name;
            // Goes up five directories from the test output folder to reach the stubs folder at
            // the same level as tests.
            string dll = Path.GetFullPath(Path.Combine(testDir, "..", "..", "..", "..", "..", "stubs", "VS200Cloud", "bin", configuration, "net10.0", "VS200Cloud.dll"));
            ProcessStartInfo info = new ProcessStartInfo("dotnet", string.Format("\"{0}\" --urls {1}", dll, Url)) { UseShellExecute = false, RedirectStandardOutput = true };
            // The child dotnet process does not inherit this variable.
            info.EnvironmentVariables.Remove("MONO_IOMAP");
            _process = Process.Start(info);
            // Standard output is redirected and drained by an empty handler, so the child never
            // blocks on a full pipe.
            _process.OutputDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            // Ready means /state answers with XML that parses. Any exception during the wait,
            // including a refused connection, counts as not ready. The wait lasts up to 60
            // seconds.
            if (!Site.WaitFor(() => { try { State(); return true; } catch (Exception) { return false; } }, 60))
                throw new InvalidOperationException("VS200 cloud stand-in did not start: " + dll);
        }

        public void Stop()
        {
            // Safe to call again after the process has exited. WaitForExit makes sure the process
            // is gone before a later Start binds the same port.
            if (_process != null && !_process.HasExited)
            {
                _process.Kill();
                _process.WaitForExit();
            }
        }

        public XElement State()
        {
            // .Result blocks the caller. A failed request surfaces as an AggregateException.
            return XElement.Parse(_http.GetStringAsync(Url + "/state").Result);
        }

        public HttpStatusCode Post(string path, string body = "")
        {
            // Only the status code is returned. A non-success status comes back as a value, not an
            // exception.
            return _http.PostAsync(Url + path, new StringContent(body, Encoding.UTF8, "application/xml")).Result.StatusCode;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
