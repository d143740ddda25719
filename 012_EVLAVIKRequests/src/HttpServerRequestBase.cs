using System;
using System.Threading;
using System.Text;
using System.Net.Http;



namespace EVLAVIK.Requests
{
    /// <summary>
    /// One command round trip: posts the body, and if the terminal answers later, polls for the
    /// reply by package id, then deletes it.
    /// </summary>
    class HttpServerRequestBase
    {
        /// <summary>
        /// Starts as UnknownError and is only set to Success when a reply with Result=0 arrives.
        /// </summary>
        public SolnovanResult Result { get; set; }


        protected SolnovanType Type { get; set; }
        protected string URL { get; set; }
        protected string DeviceIP { get; set; }
        protected string Body { get; set; }
        protected int TimeoutSeconds { get; set; }




        public HttpServerRequestBase(int timeoutInMilliseconds, SolnovanType type, string url, string deviceIP)
        {
            URL = url;
            Type = type;
            DeviceIP = deviceIP;

            Result = SolnovanResult.UnknownError;

            // Milliseconds are turned into whole seconds and clamped to 10..300; e.g. 2500 ms
            // gives 2 s, raised to 10.
            TimeoutSeconds = timeoutInMilliseconds / 1000;
            if(TimeoutSeconds < 10)
            {
                TimeoutSeconds = 10;
            }
            else if(TimeoutSeconds > 5 * 60)
            {
                TimeoutSeconds = 5 * 60;
            }
        }




        protected string RequestURL
        {
            get
            {
                return GetURL(Type);
            }
        }



        protected string GetURL(SolnovanType type)
        {
            return string.Format("{0}/solnovan_command?{1}={2}&{3}={4}",
                URL,
                Constants.SolnovanParameter_IP,
                DeviceIP,
                Constants.SolnovanParameter_Type,
                type
                );
        }







        // to be overwritten on child classes
        protected virtual void TaskDone(HttpServerResult httpResult)
        { }







        // main function
        public void DoTask()
        {
            // no body 
            if (string.IsNullOrWhiteSpace(Body))
            {
                // An empty body is replaced, so every command posts some content.
                Body = "OK";
            }

            // create contents
            StringContent content = new StringContent(Body, UTF8Encoding.UTF8, "text/plain");

            // address
            string url = RequestURL;

            // response
            string response = string.Empty;

            // use inside a using so that it gets cleaned
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    // .Result blocks on the async call; a failed post or read ends in the catch
                    // and PushServerRequestError.
                    HttpResponseMessage message = client.PostAsync(url, content).Result;
                    if(message != null)
                    {
                        response = message.Content.ReadAsStringAsync().Result;
                        Response(response);
                    }
                    
                }
                catch(Exception ex)
                {
                    Result = SolnovanResult.PushServerRequestError;
                    ex.Message.ToString();
                    if (OnLog != null) { OnLog(ex.Message); }
                }
            }
        }




        // receiving the response

        private void Response(string result)
        {
            // process the result of the tast, set Result constant
            Result = SolnovanResult.UnknownError;





            // debug, when a question is made, we don't have an answer
            if (string.IsNullOrWhiteSpace(result)) { return; }
            // An empty reply leaves Result as UnknownError.
            if (OnLog != null) {  OnLog(result); }


            // analyze the response
            HttpServerResult serverResult = new HttpServerResult();
            serverResult.FromResult(result);

            // Result
            int ret = serverResult.Return;
            int packageId = serverResult.PackageId;

            // answer immediately
            if (ret == 0)
            {
                Result = SolnovanResult.Success;
                TaskDone(serverResult);
                return;
            }

            // can't answer immediately
            if (ret != (int)SolnovanResult.InProgess || packageId < 1)
            {
                if (Enum.IsDefined(typeof(SolnovanResult), ret))
                {
                    Result = (SolnovanResult)ret;
                }

                return;
            }

            // we have the package id, wait for the answer to be injected on the table
            result = WaitForAnswer(packageId);

            // response has a value
            if(!string.IsNullOrWhiteSpace(result))
            {
                // debug, when a question is made, we don't have an answer
                if (OnLog != null) { OnLog(result); }

                // Clear is needed because FromResult skips keys already present, so old values
                // would win.
                serverResult.Clear();
                serverResult.FromResult(result);
                // result value, 0 = success
                ret = serverResult.Return;
                // result is successful
                if(ret == 0)
                { 
                    Result = SolnovanResult.Success;
                    TaskDone(serverResult);
                }
                // result is not successful
                else if (Enum.IsDefined(typeof(SolnovanResult), ret))
                {
                    Result = (SolnovanResult)ret;
                }
            }

            // erase package request registed, otherwise it will use too much memory
            DeletePackage(packageId);

        }



        /// <summary>
        /// Polls every 10 ms until a reply with a final code arrives or the timeout passes;
        /// failures come back as a synthetic Result= line.
        /// </summary>
        string WaitForAnswer(int packageId)
        {
            
            string response = string.Empty;

            // analyze the response
            HttpServerResult serverResult = new HttpServerResult();

            // timeout
            int timeout = TimeoutSeconds;
            // Timeouts outside 1..300 s fall back to 10 s.
            if (timeout < 1 || timeout > 5 * 60)
            {
                timeout = 10;
            }

            // response
            response = string.Empty;

            // url
            string url = GetURL(SolnovanType.RequestResult);

            // start time
            DateTime start = DateTime.Now;

            do
            {
                // use inside a using so that it gets cleaned
                using (HttpClient client = new HttpClient())
                {
                    // request
                    try
                    {
                        // contents
                        StringContent content =
                            new StringContent(string.Format("{0}={1}", Constants.SolnovanParameter_PackageId, packageId),
                                UTF8Encoding.UTF8, "text/plain"
                                );

                        HttpResponseMessage message = client.PostAsync(url, content).Result;
                        if(message != null)
                        {
                            response = message.Content.ReadAsStringAsync().Result;
                        }
                    }
                    catch(Exception ex)
                    {
                        Result = SolnovanResult.PushServerRequestError;
                        ex.Message.ToString();
                        if (OnLog != null) { OnLog(ex.Message); }

                        // A transport error stops polling at once and reports NotConnected.
                        return string.Format("{0}={1}", Constants.SolnovanParameter_Result, (int)SolnovanResult.NotConnected);
                    }
                }
                    




                // got something and not a question
                if (!string.IsNullOrWhiteSpace(response))
                {
                    serverResult.Clear();
                    // Commas are turned into tabs, and the reply is returned in that form so it
                    // can be reparsed by tab alone.
                    response = response.Replace(",", "\t");
                    serverResult.FromResult(response);
                    // Returns on any code except 101, so errors end the wait as well as success.
                    if (serverResult.Return == 0 || serverResult.Return != (int)SolnovanResult.InProgess)
                    {
                        return response;
                    }
                }


                // timeout
                DateTime current = DateTime.Now;
                // Resets the start if the clock went backwards, so the wait cannot go negative and
                // run forever.
                if (current < start)
                {
                    start = current;
                }

                TimeSpan delta = current - start;
                if (delta.TotalSeconds >= timeout)
                {
                    break;
                }

                // halt 10mS
                Thread.Sleep(10);
                
            }
            while (true);
            // task failed
            return string.Format("{0}={1}", Constants.SolnovanParameter_Result, (int)SolnovanResult.Timeout);
        }



        /// <summary>
        /// Best effort: errors are only logged and never change Result.
        /// </summary>
        void DeletePackage(int packageId)
        {
            string url = GetURL(SolnovanType.DeletePackage);

            StringContent content = new StringContent(string.Format("{0}={1}", Constants.SolnovanParameter_PackageId, packageId), 
                                        UTF8Encoding.UTF8, "text/plain");

            // use inside a using so that it gets cleaned
            using (HttpClient client = new HttpClient())
            {
                // request
                try
                {
                    client.PostAsync(url, content).Wait();
                }
                catch (Exception ex)
                {
                    ex.Message.ToString();
                    if (OnLog != null) { OnLog(ex.Message); }
                }

            }
        }



        public delegate void Log(string text);
        public event Log OnLog;
        
    }
}
