/*
 * Serves status queries over a named pipe on a BackgroundWorker thread. Start launches the worker,
 * which creates a fresh cancellation source and accepts one client at a time. For each client it
 * reads one ASCII message and, if it equals Tools.String_ServiceRequest, writes back that text
 * plus the cloud connection flag. It then disconnects and waits for the next client.
 * SetCloudConnectionStatus changes the flag those replies report. Stop cancels, wakes any pending
 * wait, blocks until the worker ends, then clears the source so Start can run again.
 */
using WelteDor;
using System;
using System.ComponentModel;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace JalbeNia.PipeLine
{
    class PipeServer
    {
        private CancellationToken _cancellationToken;
        private CancellationTokenSource _cancelSource;
        private BackgroundWorker _backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Reported in each reply as True or False; it stays false until SetCloudConnectionStatus
        /// is called.
        /// </summary>
        private bool _bCloudConnectionStatus;

        public PipeServer()
        {
            _backgroundWorker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            _backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private void Worker_DoWork(object sender, DoWorkEventArgs args)
        {
            _cancelSource = new CancellationTokenSource();
            _cancellationToken = _cancelSource.Token;
           
            try
            {
                // Wait blocks the worker until the loop breaks; any exception, wrapped or not, is
                // swallowed so the worker still completes and Stop's IsBusy poll can end.
                RunPrivate().Wait();
            }
            catch (Exception)
            {
            }
        }

        private async Task RunPrivate()
        {
            string pipeServerName = Tools.String_ServicePipeName;
            // A limit of one instance in byte mode means clients are served strictly one at a
            // time, and messages carry no framing.
            using (NamedPipeServerStream pipeServer =
                new NamedPipeServerStream(pipeServerName, PipeDirection.InOut, 1,
                PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
            {
                while (true)
                {
                    // Cancellation surfaces here only as a swallowed exception, so the explicit
                    // check below is what ends the loop.
                    await WaitForConnection(pipeServer);

                    if (_cancelSource.IsCancellationRequested == true) break;

                    // Only one read of at most 64 bytes is taken; a longer request, or one split
                    // across several writes, arrives cut and will not match.
                    byte[] readData = new byte[64];
                    int bytes_read = await ReadData(pipeServer, readData);

                    if (_cancelSource.IsCancellationRequested == true) break;

                    string strPipeMsg = string.Empty;
                    bool bRequest = false;
                    if (bytes_read > 0)
                    {
                        byte[] data1 = new byte[bytes_read];
                        Buffer.BlockCopy(readData, 0, data1, 0, bytes_read);
                                
                        strPipeMsg = Encoding.ASCII.GetString(data1);

                        if (!string.IsNullOrWhiteSpace(strPipeMsg))
                        {
                            // The match is exact and case-sensitive with no trimming, so a
                            // trailing newline from the client means no reply is sent.
                            bRequest = strPipeMsg.Equals(Tools.String_ServiceRequest);
                        }
                    }

                    if (bRequest)
                    {
                        // For example, the request text followed by " True" when connected, or by
                        // " False" otherwise.
                        string strStatus = string.Format("{0} {1}", strPipeMsg, _bCloudConnectionStatus);
                        byte[] writeData = Encoding.ASCII.GetBytes(strStatus);
                        await WriteData(pipeServer, writeData);
                    }

                    if (_cancelSource.IsCancellationRequested == true) break;
                    // Disconnect frees the single instance so the next wait can accept a new
                    // client; unmatched messages are dropped here without a reply.
                    pipeServer.Disconnect();
                }
            }
        }

        private async Task WaitForConnection(NamedPipeServerStream pipeServer)
        {
            try
            {
                await pipeServer.WaitForConnectionAsync(_cancellationToken);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Any failure, including cancellation, yields 0, which the loop treats as an empty
        /// message.
        /// </summary>
        private async Task<int> ReadData(NamedPipeServerStream pipeServer, byte[] readData)
        {
            int bytes = 0;
            try
            {
                bytes = await pipeServer.ReadAsync(readData, 0, readData.Length, _cancellationToken);
            }
            catch (Exception)
            {
                bytes = 0;
            }
            return bytes;
        }

        private async Task WriteData(NamedPipeServerStream pipeServer, byte[] writeData)
        {
            try
            {
                await pipeServer.WriteAsync(writeData, 0, writeData.Length, _cancellationToken);
                await pipeServer.FlushAsync(_cancellationToken);
            }
            catch (Exception)
            {
            }
        }

        public void Start()
        {
            if (_cancelSource == null)
                _backgroundWorker.RunWorkerAsync();
        }

        public void Stop()
        {
            if (_cancelSource == null) return;

            _cancelSource.Cancel();
            // Under Mono a wait for a client ignores the cancellation; a client connecting ends it.
            try
            {
                // Connects to the local machine with a 500 ms timeout; failure is ignored because
                // the wait may already have ended.
                using (NamedPipeClientStream client = new NamedPipeClientStream(".", Tools.String_ServicePipeName))
                    client.Connect(500);
            }
            catch (Exception)
            {
            }

            while (_backgroundWorker.IsBusy)
            {
                Thread.Sleep(100);
            }

            // The source is disposed only after the worker has finished with it; setting it to
            // null lets Start launch the worker again.
            _cancelSource.Dispose();
            _cancelSource = null;
        }

        public void SetCloudConnectionStatus(bool bConnected)
        {
            _bCloudConnectionStatus = bConnected;
        }
    }
}
