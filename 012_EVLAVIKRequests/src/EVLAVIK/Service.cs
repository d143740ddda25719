using EVLAVIK.Requests;

namespace EVLAVIK
{
    /// <summary>
    /// Thin facade over the request classes: each call builds one request, runs it synchronously
    /// and maps its result to a bool plus an error code and name.
    /// </summary>
    public class Service
    {
        private string HttpServerIP { get; set; }
        private int HttpServerPort { get; set; }
        private string DeviceIP { get; set; }
        private int TimeoutInMilliseconds { get; set; }


        /// <summary>
        /// Must be called before any request; until then the URL is built from a null host and port
        /// 0.
        /// </summary>
        public void SetConnectionData(string httpServerIP, int httpServerPort, string deviceIP, int timeoutInMilliseconds)
        {
            HttpServerIP = httpServerIP;
            HttpServerPort = httpServerPort;
            DeviceIP = deviceIP;
            TimeoutInMilliseconds = timeoutInMilliseconds;
        }




        /// <summary>
        /// Base address of the relay server only; the command path and query are added by the
        /// request classes.
        /// </summary>
        private string URL
        {
            get
            {
                return string.Format("http://{0}:{1}", HttpServerIP, HttpServerPort);
            }
        }





        /// <summary>
        /// Returns true only when the terminal reported success; count stays 0 on any failure.
        /// </summary>
        public bool GetUserCount(out int count, out int errorCode, out string error)
        {
            // out parameters
            errorCode = 0;
            error = string.Empty;
            count = 0;

            // request an update
            HttpServerRequestCounts cRequest = new HttpServerRequestCounts(
                TimeoutInMilliseconds, URL, DeviceIP
                );
            // Blocks the calling thread until the relay answers or the polling timeout runs out.
            cRequest.DoTask();

            // check result 
            if (cRequest.Result == SolnovanResult.Success)
            {
                count = cRequest.CountUser;
            }

            // allow the upper level to verify the result of the task
            errorCode = (int)cRequest.Result;
            // The error text is the enum name, so it matches errorCode one to one; 0 is Success.
            error = cRequest.Result.ToString();

            // clean object
            cRequest =  null;

            // return sucess or not
            return errorCode == 0;
        }




        /// <summary>
        /// All four capacities stay 0 unless the whole request succeeds.
        /// </summary>
        public bool GetCapacity(out int users, out int bioPhotos, out int fingerPrints, out int palm, out int errorCode, out string error)
        {
            // out parameters
            errorCode = 0;
            error = string.Empty;
            users = 0;
            bioPhotos = 0;
            fingerPrints = 0;
            palm = 0;

            // request an update
            HttpServerRequestCapacity cRequest = new HttpServerRequestCapacity(TimeoutInMilliseconds, URL, DeviceIP);
            cRequest.DoTask();

            // check result 
            if (cRequest.Result == SolnovanResult.Success)
            {
                users = cRequest.Users;
                bioPhotos = cRequest.BioPhotos;
                fingerPrints = cRequest.FingerPrints;
                palm = cRequest.Palm;
            }

            // allow the upper level to verify the result of the task
            errorCode = (int)cRequest.Result;
            error = cRequest.Result.ToString();

            // clean object
            cRequest = null;

            // return sucess or not
            return errorCode == 0;
        }




        /// <summary>
        /// Sends a delete with the wildcard user id, not the DeleteAll type, so the terminal
        /// removes every user.
        /// </summary>
        public bool ClearDatabase(out int errorCode, out string error)
        {
            // out parameters
            errorCode = 0;
            error = string.Empty;

            // request an update
            HttpServerRequestDeleteAll cRequest = new HttpServerRequestDeleteAll(TimeoutInMilliseconds, URL, DeviceIP);
            cRequest.DoTask();

            // allow the upper level to verify the result of the task
            errorCode = (int)cRequest.Result;
            error = cRequest.Result.ToString();

            // clean object
            cRequest = null;

            // return sucess or not
            return (errorCode == 0);
        }





        public bool DeleteUser(string userId, out int errorCode, out string error)
        {
            // out parameters
            errorCode = 0;
            error = string.Empty;

            // request an update
            HttpServerRequestDeleteUser cRequest = new HttpServerRequestDeleteUser(TimeoutInMilliseconds, URL, DeviceIP);

            // do some check
            SolnovanResult check = cRequest.SetUserId(userId);
            // A blank user id is rejected locally and never reaches the server; errorCode is then
            // InvalidUserId.
            if(check == SolnovanResult.Success)
            {
                // request
                cRequest.DoTask();
                check = cRequest.Result;
            }

            // allow the upper level to verify the result of the task
            errorCode = (int)check;
            error = check.ToString();

            // clean object
            cRequest = null;

            // return sucess or not
            return (errorCode == 0);
        }






        /// <summary>
        /// Validation in SetUserData runs first; on a blank id or name nothing is sent and that
        /// code is returned.
        /// </summary>
        public bool UpdateUser(
            bool bDeleteBeforeUpdate,
            bool bUsingFingerPrint,
            bool bAdministrator, 
            string userId, 
            string userName, 
            byte[] photo,
            byte[] palm,
            string fingerPrintTemplate1,
            string fingerPrintTemplate2,
            out int errorCode,
            out string error
            )
        {
            // out parameters
            errorCode = 0;
            error = string.Empty;

            // request an update
            HttpServerRequestUpdate cRequest = new HttpServerRequestUpdate(TimeoutInMilliseconds, URL, DeviceIP);


            SolnovanResult check = cRequest.SetUserData(
                bDeleteBeforeUpdate, bUsingFingerPrint, bAdministrator, userId, userName, photo, palm, fingerPrintTemplate1, fingerPrintTemplate2
                );
            if (check == SolnovanResult.Success)
            {
                // request
                cRequest.DoTask();
                check = cRequest.Result;
            }

            // allow the upper level to verify the result of the task
            errorCode = (int)check;
            error = check.ToString();

            // clean object
            cRequest = null;

            // return sucess or not
            return (errorCode == 0);
        }








        /// <summary>
        /// serialNumber stays empty on failure or when the reply carries no sn entry.
        /// </summary>
        public bool GetSerialNumber(out string serialNumber, out int errorCode, out string error)
        {
            // out parameters
            serialNumber = string.Empty;
            errorCode = 0;
            error = string.Empty;

            // request an update
            HttpServerRequestSerialNumber cRequest = new HttpServerRequestSerialNumber(
                TimeoutInMilliseconds, URL, DeviceIP
                );
            cRequest.DoTask();

            // check result 
            if (cRequest.Result == SolnovanResult.Success)
            {
                // get the serial number
                serialNumber = cRequest.SerialNumber;
            }

            // allow the upper level to verify the result of the task
            errorCode = (int)cRequest.Result;
            error = cRequest.Result.ToString();

            // clean object
            cRequest = null;

            // return sucess or not
            return errorCode == 0;
        }



        /// <summary>
        /// Only starts enrolment on the terminal; the captured data is read later with
        /// GetPalmTemplates.
        /// </summary>
        public bool StartPalmEnrolment(out int errorCode, out string error)
        {
            // out parameters
            errorCode = 0;
            error = string.Empty;

            // request an update
            HttpServerRequestStartPalmEnrolment cRequest = new HttpServerRequestStartPalmEnrolment(
                TimeoutInMilliseconds, URL, DeviceIP
                );
            cRequest.DoTask();

            // allow the upper level to verify the result of the task
            errorCode = (int)cRequest.Result;
            error = cRequest.Result.ToString();

            // clean object
            cRequest = null;

            // return sucess or not
            return errorCode == 0;
        }




        /// <summary>
        /// templates may be non-null even on failure, since it is assigned before the length check.
        /// </summary>
        public bool GetPalmTemplates(out byte[] templates, out int errorCode, out string error)
        {
            // out parameters
            templates = null;
            errorCode = 0;
            error = string.Empty;

            // request an update
            HttpServerRequestGetPalmTemplates cRequest = new HttpServerRequestGetPalmTemplates(
                TimeoutInMilliseconds, URL, DeviceIP
                );
            cRequest.DoTask();

            // check result 
            if (cRequest.Result == SolnovanResult.Success)
            {
                // get the templates
                templates = cRequest.Templates;
                // A reply shorter than 41 bytes is treated as unreadable and downgrades a success
                // to ReadDataError.
                if(templates == null || templates.Length < 41)
                {
                    cRequest.Result = SolnovanResult.ReadDataError;
                }
            }

            // allow the upper level to verify the result of the task
            errorCode = (int)cRequest.Result;
            error = cRequest.Result.ToString();

            // clean object
            cRequest = null;

            // return sucess or not
            return errorCode == 0;
        }








    }
}
