/*
 * Asks a local named-pipe server for the cloud connection state and reports the answer through
 * OnReportCloudConnection. RequestCloudConnectionStatus calls Run, which creates a cancellation
 * source and then blocks on RunPrivate until the exchange ends. RunPrivate connects, writes the
 * request as ASCII, reads one reply and raises the event. Stop may cancel the shared source from
 * another thread, which ends a pending connect, write or read. Each pipe step swallows its errors
 * and returns a default.
 */
using Microsoft.Win32;
using WelteDor;
using System;
using System.IO.Pipes;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace RendaVan.PipeLine
{
    internal class PipeClient
    {
        /// <summary>
        /// Gets true only when the reply starts with the request text and the rest reads as true to
        /// Tools.ToBool; a failed connect or a reply that does not match gives false.
        /// </summary>
        public delegate void ReportCloudConnection(bool bConnected);

        public event ReportCloudConnection OnReportCloudConnection;

        /// <summary>
        /// These are shared by Run, RunPrivate and the pipe helpers, which pass the token to every
        /// pipe call.
        /// </summary>
        private CancellationTokenSource _cancelSource;
        private CancellationToken _cancellationToken;
       
        public void RequestCloudConnectionStatus()
        {
            Run(Tools.String_ServiceRequest);
        }

        private void Run(string request)
        {
            lock (this)
            {
                _cancelSource = new CancellationTokenSource();
                _cancellationToken = _cancelSource.Token;
            }
            try
            {
                // Blocks the caller until the whole exchange ends, and drops any exception,
                // including a wrapped cancellation.
                RunPrivate(request).Wait();
            }
            catch (Exception pe)
            {
                _ = pe.Message;
            }
            lock (this)
            {
                _cancelSource.Dispose();
                _cancelSource = null;
            }
        }

        private async Task RunPrivate(string request)
        {
            _cancelSource = new CancellationTokenSource();
            _cancellationToken = _cancelSource.Token;
            string sPipeName = Tools.String_ServicePipeName;
            // "." names the local machine, and the Impersonation level lets the server act with
            // the client's identity.
            using (NamedPipeClientStream pipeClient = new NamedPipeClientStream(".", sPipeName, 
                PipeDirection.InOut, PipeOptions.Asynchronous, TokenImpersonationLevel.Impersonation))
            {
                bool bConnected = await Connect(pipeClient);
                if(!bConnected)
                {
                    if (OnReportCloudConnection != null)
                    {
                        OnReportCloudConnection(false);
                    }
                }
                else if (!_cancelSource.IsCancellationRequested)
                {
                    // Nothing is sent after a cancellation, and in that case no event fires.
                    byte[] data = Encoding.ASCII.GetBytes(request);
                    await WriteData(pipeClient, data);
                    if (!_cancelSource.IsCancellationRequested)
                    {
                        // Only one read is made, so at most 65537 bytes of the reply count; a
                        // zero-byte read or a cancellation raises no event.
                        byte[] readData = new byte[65536 + 1];
                        int readBytes = await ReadData(pipeClient, readData);
                        if (!_cancelSource.IsCancellationRequested && readBytes > 0)
                        {
                            byte[] readData2 = new byte[readBytes];
                            Buffer.BlockCopy(readData, 0, readData2, 0, readBytes);
                            string sData = Encoding.ASCII.GetString(readData2);
                            bConnected = false;
                            // For example, the request text followed by " true" leaves " true".
                            // TrimStart with an empty set trims whitespace, so "true" goes to
                            // Tools.ToBool.
                            if (!string.IsNullOrWhiteSpace(sData) && sData.IndexOf(Tools.String_ServiceRequest) == 0)
                            {
                                sData = sData.Substring(Tools.String_ServiceRequest.Length).TrimStart(new char[] { });
                                bConnected = Tools.ToBool(sData);
                            }
                            if (OnReportCloudConnection != null)
                            {
                                OnReportCloudConnection(bConnected);
                            }
                        }
                    }
                }
                if (pipeClient.IsConnected)
                {
                    pipeClient.Close();
                }
            }
        }

        /// <summary>
        /// Waits at most 5000 ms; a timeout, a cancellation or any other failure gives false
        /// instead of an exception.
        /// </summary>
        private async Task<bool> Connect(NamedPipeClientStream pipeClient)
        {
            try
            {
                await pipeClient.ConnectAsync(5000, _cancellationToken);
                return pipeClient.IsConnected;
            }
            catch (Exception pex)
            {
                _ = pex.Message;
            }
            return false;
        }

        private async Task<int> ReadData(NamedPipeClientStream pipeClient, byte[] readData)
        {
            try
            {
                return await pipeClient.ReadAsync(readData, 0, readData.Length, _cancellationToken);
            }
            catch (Exception pex)
            {
                _ = pex.Message;
            }
            return 0;
        }

        /// <summary>
        /// Failures are swallowed, so RunPrivate goes on to read even when the write failed.
        /// </summary>
        private async Task WriteData(NamedPipeClientStream pipeClient, byte[] writeData)
        {
            await Task.Delay(0);
            try
            {
                await pipeClient.WriteAsync(writeData, 0, writeData.Length, _cancellationToken);
                await pipeClient.FlushAsync(_cancellationToken);
            }
            catch (Exception pex)
            {
                _ = pex.Message;
            }
        }

        /// <summary>
        /// Uses the same lock Run takes to create and dispose the source; once Run has set it to
        /// null, this call does nothing.
        /// </summary>
        public void Stop()
        {
            lock (this)
            {
                if (_cancelSource != null)
                {
                    _cancelSource.Cancel();
                }
            }
        }
    }
}
