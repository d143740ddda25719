/*
 * Sends one ASCII request over a local named pipe, waits for a single reply and passes the reply
 * text to the OnLog event, or passes "0" when the connection fails. Both public request methods
 * call Run. Run creates a cancellation source under a lock, blocks on the async exchange, then
 * disposes and clears the source. Stop can be called from another thread to cancel the current
 * source, which ends a pending connect, write or read. The helper methods catch their own
 * exceptions and return false or 0, so the exchange simply stops at that point.
 */
using System;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;


namespace IxsaTia
{
    class PipeClient
    {
        /// <summary>
        /// The server must listen on this same pipe name on the local machine (".").
        /// </summary>
        private const string _pipeName = "A974A4E7-18CE-4B15-8174-FA48667F498B";

        // Cross-thread objects
        private CancellationTokenSource _cancelSource = null;
        /// <summary>
        /// Passed to every async pipe call, so cancelling the source makes those calls throw, and
        /// the helpers then return their failure values.
        /// </summary>
        private CancellationToken _cancellationToken;

        public delegate void Log(string text);
        public event Log OnLog;

        public void RequestService()
        {
            Run("Solnovan Service");
        }

        public void RequestDevicesStatus()
        {
            Run("Solnovan ZK Devices");
        }

        private void Run(string request)
        {
            // Start function.
			lock(this)
            {
                _cancelSource = new CancellationTokenSource();
                _cancellationToken = _cancelSource.Token;
            }

            // Run the main thread in wait mode.
            try
            {
                // Wait blocks the calling thread until the exchange ends. Any exception arrives
                // wrapped in an AggregateException and is dropped here, so callers see results
                // only through OnLog.
                RunPrivate(request).Wait();
            }
            catch (Exception ex)
            {
                var message = ex.Message;
            }

			// Release the cancellation token.
			lock(this)
            {
                // This runs under the same lock that Stop uses, and Stop checks for null first, so
                // a cleared source is never cancelled.
                _cancelSource.Dispose();
                _cancelSource = null;
            }


        }

        private async Task RunPrivate(string request)
        {
            _cancelSource = new CancellationTokenSource();
            _cancellationToken = _cancelSource.Token;

            // Connect to the pipe client.
            using (NamedPipeClientStream pipeClient = new NamedPipeClientStream(".", _pipeName, PipeDirection.InOut, PipeOptions.Asynchronous, System.Security.Principal.TokenImpersonationLevel.Impersonation))
            {
                // Connect.
				if (!await Connect(pipeClient))
                {
                    // A timeout or a cancellation during connect is reported the same way as any
                    // other connect failure.
                    if (OnLog != null)
                        OnLog("0"); // failed to connect
                }
                else
                {
                    // Server is ready.
                    if (!_cancelSource.IsCancellationRequested)
                    {
						// Request to server
						byte[] data = System.Text.Encoding.ASCII.GetBytes(request);
						await WriteData(pipeClient, data);

						// Wait for response.
						if(!_cancelSource.IsCancellationRequested)
                        {
							// Only one read is made, so a reply longer than this buffer keeps only
							// what that first read returns.
							var buffer = new byte[0x10001]; // 64KB + 1
	                        var len = await ReadData(pipeClient, buffer);
							if (!_cancelSource.IsCancellationRequested && len > 0)
							{
								// Invoke Event.
								var buff = new byte[len];
								// Only the len bytes actually read are copied, so a 37-byte reply
								// becomes a 37-character string.
								Buffer.BlockCopy(buffer, 0, buff, 0, len);
								var chunk = System.Text.Encoding.ASCII.GetString(buff);

								if (OnLog != null)
									OnLog(chunk);
							}
						}
					}
				}

				// Disconnect from Server.
				if (pipeClient.IsConnected)
					pipeClient.Close();
			}
		}

        private async Task<bool> Connect(NamedPipeClientStream pipeClient)
        {
            try
            {
                // Waits at most 5000 ms for the server. A timeout or a cancellation throws, and
                // the catch turns it into false.
                await pipeClient.ConnectAsync(5000, _cancellationToken); // 5 second connect timeout.
                 return pipeClient.IsConnected;
            }
            catch (Exception ex)
            {
                var message = ex.Message;
            }
             return false;
        }

        private async Task<int> ReadData(NamedPipeClientStream pipeClient, byte[] readData)
        {
            try
            {
                // Returns the number of bytes read. The result is 0 when the server closes the
                // pipe, and also 0 after any exception, including cancellation.
                return await pipeClient.ReadAsync(readData, 0, readData.Length, _cancellationToken);
            }
            catch (Exception ex)
            {
                var message = ex.Message;
            }
            return 0;
        }

        private async Task WriteData(NamedPipeClientStream pipeClient, byte[] writeData)
        {
            await Task.Delay(0);

            // Send request to server
            try
            {
                await pipeClient.WriteAsync(writeData, 0, writeData.Length, _cancellationToken);
                await pipeClient.FlushAsync(_cancellationToken);
            }
            catch (Exception ex)
            {
                var message = ex.Message;
            }
        }

        /// <summary>
        /// Does nothing if no source is set, that is, outside Run.
        /// </summary>
        public void Stop()
        {
            lock(this)
            {
                if (_cancelSource != null)
                    _cancelSource.Cancel();
			}
		}
    }
}
