// Stand-in for the Windows service control manager (System.ServiceProcess.ServiceController), which
// Mono does not implement. Here the service is an assembly run by mono-service: its state comes from
// the lock file mono-service writes (/tmp/<assembly file>.lock, holding the service's process id),
// Start runs mono-service, Stop sends the service process SIGTERM. On Windows every call goes to the
// real ServiceController.
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;

namespace RendaVan
{
    public class ServiceController : IDisposable
    {
        private static Process _starting;
        private static DateTime _dtStarting;
        private static bool _bStopping;

        private System.ServiceProcess.ServiceController _windows;
        private string _exePath;

        /// <summary>
        /// The service's assembly is JALBENIA_EXE when set, otherwise JalbeNia.exe next to this program.
        /// </summary>
        public ServiceController(string name)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                _windows = new System.ServiceProcess.ServiceController(name);
                return;
            }
            _exePath = Path.GetFullPath(Environment.GetEnvironmentVariable("JALBENIA_EXE") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JalbeNia.exe"));
        }

        private string LockFile
        {
            get { return string.Format("/tmp/{0}.lock", Path.GetFileName(_exePath)); }
        }

        /// <summary>
        /// Process id of the running service, 0 when none runs.
        /// </summary>
        private int RunningId()
        {
            int pid = 0;
            try
            {
                int.TryParse(File.ReadAllText(LockFile).Trim(), out pid);
            }
            catch (IOException) { }
            return (pid > 0 && Directory.Exists("/proc/" + pid)) ? pid : 0;
        }

        public ServiceControllerStatus Status
        {
            get
            {
                if (_windows != null) return _windows.Status;
                if (RunningId() > 0)
                {
                    _starting = null;
                    return _bStopping ? ServiceControllerStatus.StopPending : ServiceControllerStatus.Running;
                }
                _bStopping = false;
                // mono-service forks the service and ends; an early failure ends it with a non-zero code.
                bool bStarting = _starting != null && (!_starting.HasExited || _starting.ExitCode == 0)
                    && (DateTime.Now - _dtStarting).TotalSeconds < 30;
                return bStarting ? ServiceControllerStatus.StartPending : ServiceControllerStatus.Stopped;
            }
        }

        /// <summary>
        /// Services run by mono-service are never paused here (Status never reports Paused).
        /// </summary>
        public void Continue()
        {
            if (_windows != null) { _windows.Continue(); return; }
            throw new InvalidOperationException("The service is not paused");
        }

        public void Start()
        {
            if (_windows != null) { _windows.Start(); return; }
            if (RunningId() > 0) throw new InvalidOperationException("The service is already running");
            // A lock file left by a service that died keeps mono-service from starting.
            if (File.Exists(LockFile)) File.Delete(LockFile);
            ProcessStartInfo psi = new ProcessStartInfo("mono-service", string.Format("-d:\"{0}\" -l:\"{1}\" \"{2}\"", Path.GetDirectoryName(_exePath), LockFile, _exePath));
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            _dtStarting = DateTime.Now;
            _starting = Process.Start(psi);
        }

        public void Stop()
        {
            if (_windows != null) { _windows.Stop(); return; }
            int pid = RunningId();
            if (pid == 0) throw new InvalidOperationException("The service is not running");
            _bStopping = true;
            Terminate(pid);
        }

        private static void Terminate(int pid)
        {
            Mono.Unix.Native.Syscall.kill(pid, Mono.Unix.Native.Signum.SIGTERM);
        }

        public void Dispose()
        {
            if (_windows != null) _windows.Dispose();
        }
    }
}
