#pragma warning disable 1591 // Suppress warnings for missing XML comments on variables/methods/classes/etc.

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Runtime.InteropServices;

namespace AlroRio
{
    /// <summary>
    /// A .NET library/wrapper for Ralsalio's 3D Face reader API
    /// </summary>
    public static class Ralsalio3DFaceReader
    {
        #region DLL imports
        [DllImport("VSeries.dll")]
        static extern int BII_UR_Set_Extended_ID_512_MT(byte[] originalUserRecord, byte[] extendedIDValue, Int32 length, byte[] newUserRecord);

        [DllImport("VSeries.dll")]
        static extern int BII_UR_Set_Name_MT(byte[] userRecord, string name);

        [DllImport("VSeries.dll")]
        static extern int BII_UR_Set_Extended_ID_64_MT(byte[] originalUserRecord, byte[] extendedIDValue);

        [DllImport("VSeries.dll")]
        static extern int BII_UR_Get_Extended_512_Size_MT(byte[] userRecord, ref Int32 size);
        #endregion


        /// <summary>
        /// Return a user-friendly string version of Ralsalio3DRequestEnum
        /// </summary>
        /// <param name="translation">To support other languages, supply a dictionary containing string keys and their corresponding translations.</param>
        public static string Ralsalio3DFaceRequestTypeEnumToString(Ralsalio3DRequestEnum requestType, IDictionary<string, string> translation = null)
        {
            // Translation keys are "Ralsalio3DFaceRequest" followed by the enum member name. A null
            // dictionary or a missing key falls back to the English text. Request types not listed
            // throw NotSupportedException.
            switch (requestType)
            {
                case Ralsalio3DRequestEnum.StartEnrollment:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestStartEnrollment") ? "Start Enrollment" : translation["Ralsalio3DFaceRequestStartEnrollment"];
                case Ralsalio3DRequestEnum.GetNumberOfTransactionLogs:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetNumberOfTransactionLogs") ? "Get Number Of Transaction Logs" : translation["Ralsalio3DFaceRequestGetNumberOfTransactionLogs"];
                case Ralsalio3DRequestEnum.GetSSLConnectionMode:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetSSLConnectionMode") ? "Get SSL ConnectionMode" : translation["Ralsalio3DFaceRequestGetSSLConnectionMode"];
                case Ralsalio3DRequestEnum.GetDeviceType:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetDeviceType") ? "Get Device Type" : translation["Ralsalio3DFaceRequestGetDeviceType"];
                case Ralsalio3DRequestEnum.GetDeviceInformation:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetDeviceInformation") ? "Get Device Information" : translation["Ralsalio3DFaceRequestGetDeviceInformation"];
                case Ralsalio3DRequestEnum.SetSensorConfiguration:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetSensorConfiguration") ? "Set Sensor Configuration" : translation["Ralsalio3DFaceRequestSetSensorConfiguration"];
                case Ralsalio3DRequestEnum.GetFingerDataFormat:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetFingerDataFormat") ? "Get Finger Data Format" : translation["Ralsalio3DFaceRequestGetFingerDataFormat"];
                case Ralsalio3DRequestEnum.GetNetworkConfiguration:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetNetworkConfiguration") ? "Get Network Configuration" : translation["Ralsalio3DFaceRequestGetNetworkConfiguration"];
                case Ralsalio3DRequestEnum.GetLEDControlByPACS:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetLEDControlByPACS") ? "Get LED Control by PACS" : translation["Ralsalio3DFaceRequestGetLEDControlByPACS"];
                case Ralsalio3DRequestEnum.GetBiometricMode:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetBiometricMode") ? "Get Biometric Mode" : translation["Ralsalio3DFaceRequestGetBiometricMode"];
                case Ralsalio3DRequestEnum.ESIGetReadOnlyMode:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestESIGetReadOnlyMode") ? "ESI Get Read-only Mode" : translation["Ralsalio3DFaceRequestESIGetReadOnlyMode"];
                case Ralsalio3DRequestEnum.ESIHostMode:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestESIHostMode") ? "ESIHostMode" : translation["Ralsalio3DFaceRequestESIHostMode"];
                case Ralsalio3DRequestEnum.SetRealtimeMonitorMode:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetRealtimeMonitorMode") ? "Set Realtime Monitor Mode" : translation["Ralsalio3DFaceRequestSetRealtimeMonitorMode"];
                case Ralsalio3DRequestEnum.SetDateTime:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetDateTime") ? "SetDateTime" : translation["Ralsalio3DFaceRequestSetDateTime"];
                case Ralsalio3DRequestEnum.GetTransactionLog:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetTransactionLog") ? "Get Transaction Log" : translation["Ralsalio3DFaceRequestGetTransactionLog"];
                case Ralsalio3DRequestEnum.DownloadIndexedTemplate:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestDownloadIndexedTemplate") ? "Download Indexed Template" : translation["Ralsalio3DFaceRequestDownloadIndexedTemplate"];
                case Ralsalio3DRequestEnum.EraseTemplate:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestEraseTemplate") ? "Erase Template" : translation["Ralsalio3DFaceRequestEraseTemplate"];
                case Ralsalio3DRequestEnum.EraseTransactionLog:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestEraseTransactionLog") ? "Erase Transaction Log" : translation["Ralsalio3DFaceRequestEraseTransactionLog"];
                case Ralsalio3DRequestEnum.SoftReboot:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSoftReboot") ? "Soft Reboot" : translation["Ralsalio3DFaceRequestSoftReboot"];
                case Ralsalio3DRequestEnum.SetCustomWiegand:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetCustomWiegand") ? "Set Custom Wiegand" : translation["Ralsalio3DFaceRequestSetCustomWiegand"];
                case Ralsalio3DRequestEnum.ResetCustomWiegand:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestResetCustomWiegand") ? "Reset Custom Wiegand" : translation["Ralsalio3DFaceRequestResetCustomWiegand"];
                case Ralsalio3DRequestEnum.SetWiegandEventOutFormat:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetWiegandEventOutFormat") ? "Set Wiegand Event Out Format" : translation["Ralsalio3DFaceRequestSetWiegandEventOutFormat"];
                case Ralsalio3DRequestEnum.ResetWiegandEventOutFormat:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestResetWiegandEventOutFormat") ? "Reset Wiegand Event Out Format" : translation["Ralsalio3DFaceRequestResetWiegandEventOutFormat"];
                case Ralsalio3DRequestEnum.GetExtendedID:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetExtendedID") ? "Get Extended ID" : translation["Ralsalio3DFaceRequestGetExtendedID"];
                case Ralsalio3DRequestEnum.SetExtendedID:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetExtendedID") ? "Set Extended ID" : translation["Ralsalio3DFaceRequestSetExtendedID"];
                case Ralsalio3DRequestEnum.SetFingerFormat:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetFingerFormat") ? "Set Finger Format" : translation["Ralsalio3DFaceRequestSetFingerFormat"];
                case Ralsalio3DRequestEnum.SetPasswordMode:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetPasswordMode") ? "Set Password Mode" : translation["Ralsalio3DFaceRequestSetPasswordMode"];
                case Ralsalio3DRequestEnum.SetTimeAndAttendanceMode:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetTimeAndAttendanceMode") ? "Set Time and Attendance Mode" : translation["Ralsalio3DFaceRequestSetTimeAndAttendanceMode"];
                case Ralsalio3DRequestEnum.SetTimeAndAttendanceMessage:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetTimeAndAttendanceMessage") ? "Set Time and Attendance Message" : translation["Ralsalio3DFaceRequestSetTimeAndAttendanceMessage"];
                case Ralsalio3DRequestEnum.SetTimeAndAttendanceMessageTimeout:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetTimeAndAttendanceMessageTimeout") ? "Set Time and Attendance Message Timeout" : translation["Ralsalio3DFaceRequestSetTimeAndAttendanceMessageTimeout"];
                case Ralsalio3DRequestEnum.SetWiegandParameters:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestSetWiegandParameters") ? "Set Wiegand Parameters" : translation["Ralsalio3DFaceRequestSetWiegandParameters"];
                case Ralsalio3DRequestEnum.GetDeviceStatus:
                    return translation == null || !translation.ContainsKey("Ralsalio3DFaceRequestGetDeviceStatus") ? "Get Device Status" : translation["Ralsalio3DFaceRequestGetDeviceStatus"];
                default:
                    throw new NotSupportedException();
            }
        }


        /// <summary>
        /// Given a Response, create a error message that closely matches the ErrorCode
        /// </summary>
        /// <param name="translation">To support other languages, supply a dictionary containing string keys and their corresponding translations.</param>
        public static string BuildErrorMessage(Response response, IDictionary<string, string> translation = null)
        {
            // Returns an empty string for a null response and for InProgress or Success. Each text
            // is looked up in translation under the key shown, with English as the fallback.
            string msg = string.Empty;
            if (response != null)
            {
                if (response.Status == Response.StatusEnum.FailedCouldNotConnect)
                    msg = translation != null && translation.ContainsKey("FailedToConnect") ? translation["FailedToConnect"] : "Failed to connect to device";
                else if (response.Status == Response.StatusEnum.FailedError)
                {
                    if (response.ErrorCode == Ralsalio3DErrorCodeEnum.BII_ERR_3DF_ENROLLMENT_FAILED)
                        msg = translation != null && translation.ContainsKey("3DFaceEnrollmentFailed") ? translation["3DFaceEnrollmentFailed"] : "Failed to capture 3D Face biometric within the configured timeout";
                    else if (response.ErrorCode == Ralsalio3DErrorCodeEnum.BII_ERR_3DF_SIMILAR_FACE_FOUND)
                        msg = translation != null && translation.ContainsKey("3DFaceSimilarFaceFound") ? translation["3DFaceSimilarFaceFound"] : "A similar face has already been enrolled";
                    else
                    {
                        string deviceError = translation != null && translation.ContainsKey("DeviceError") ? translation["DeviceError"] : "A device error has occurred";
                        string currentOperationStr = translation != null && translation.ContainsKey("CurrentOperation") ? translation["CurrentOperation"] : "Current operation";
                        // The operation name comes from Ralsalio3DFaceRequestTypeEnumToString
                        // without the translation. That method throws NotSupportedException for
                        // request types outside its list, and the exception passes straight out of
                        // this method.
                        string currentOperation = Ralsalio3DFaceRequestTypeEnumToString(response.CurrentRquest);
                        string errorCodeStr = translation != null && translation.ContainsKey("ErrorCode") ? translation["ErrorCode"] : "Error code";
                        msg = string.Format("{0}.  {1}: {2}. {3}: {4}", deviceError, currentOperationStr, currentOperation, errorCodeStr, response.ErrorCode.ToString());
                    }
                }
                else if (response.Status == Response.StatusEnum.FailedNoResponse)
                {
                    string deviceDidNotRespond = translation != null && translation.ContainsKey("Ralsalio3DFaceNoResponse") ? translation["Ralsalio3DFaceNoResponse"] : "No response was recieved from the device";
                    string currentOperationStr = translation != null && translation.ContainsKey("CurrentOperation") ? translation["CurrentOperation"] : "Current operation";
                    string currentOperation = Ralsalio3DFaceRequestTypeEnumToString(response.CurrentRquest);
                    msg = string.Format("{0}.  {1}: {2}", deviceDidNotRespond, currentOperationStr, currentOperation);
                }
                else if (response.Status == Response.StatusEnum.FailedSocketError || response.Status == Response.StatusEnum.FailedUnhandledException)
                {
                    string description = response.Status == Response.StatusEnum.FailedUnhandledException ? translation != null && translation.ContainsKey("UnhandledException") ? translation["UnhandledException"] : "An unhandled exception has occurred" : translation != null && translation.ContainsKey("NetworkError") ? translation["NetworkError"] : "A network error has occurred";
                    // Exception is set on every FailedSocketError and FailedUnhandledException
                    // response built in this class.
                    msg = string.Format("{0}.  {1}", description, response.Exception.Message);
                }
            }
            return msg;
        }


        /// <summary>
        /// Responses queued when no handler was given, read by GetResponse and touched only under a
        /// lock on the list.
        /// </summary>
        static List<Response> responses = new List<Response>();
        /// <summary>
        /// Maps DeviceInfo.DeviceID to its open command socket; every access locks the dictionary.
        /// A device is present from a Connect that got a reply until Disconnect or a socket error
        /// removes it.
        /// </summary>
        static Dictionary<Guid, DeviceSocket> connectedDevices = new Dictionary<Guid, DeviceSocket>();
        

        /// <summary>
        /// Carries a command's arguments to the worker thread; commands with extra arguments cast
        /// state to their own subclass.
        /// </summary>
        private class RequestState
        {
            public Guid RequestID { get; set; }
            public DeviceInfo DeviceInfo { get; set; }
        }

        private class AddUserRequestState : RequestState
        {
            public int UserID { get; set; }
            public byte[] UserRecord { get; set; }
        }

        private class DeleteUserRequestState : RequestState
        {
            public int[] UserIDs { get; set; }
        }

        private class SetDateTimeRequestState : RequestState
        {
            public DateTime DateAndTime { get; set; }
        }

        private class StartTemplateCaptureRequestState : RequestState
        {
            public int UserID { get; set; }
        }

        private class DeleteLogsRequestState : RequestState
        {
            public int NumberOfLogsToDelete { get; set; }
        }

        private class ConfigureWiegandRequestState : RequestState
        {
            public int WiegandFrameLength { get; set; }
        }

        private class SetConfigurationRequestState : RequestState
        {
            public DeviceConfigurationParameters Config { get; set; }
        }

        private class UnlockedRequestState : RequestState
        {
        }

        /// <summary>
        /// Read state for one command socket: two buffers of equal length, one of them current, and
        /// the count of filled bytes. Replies are always parsed from index 0 of the current buffer,
        /// so consumed bytes are removed by copying the rest into the other buffer rather than by
        /// moving a start index.
        /// </summary>
        private class DeviceSocket
        {
            byte[] buffer1, buffer2, currentBuffer;

            public DeviceSocket()
            {
                // Both buffers start at 65536 bytes; ReceiveResponse doubles them as they fill.
                SetBufferSize(65536);
                currentBuffer = buffer1;
            }

            public void SetBufferSize(int bufferSize)
            {
                if (buffer1 == null)
                {
                    buffer1 = new byte[bufferSize];
                    buffer2 = new byte[bufferSize];
                }
                else
                {
                    // Array.Resize replaces both arrays, so which one was current is noted first
                    // and then reapplied; a reference comparison after resizing would match
                    // neither.
                    bool isBuffer1Current = currentBuffer == buffer1;
                    Array.Resize(ref buffer1, bufferSize);
                    Array.Resize(ref buffer2, bufferSize);
                    currentBuffer = isBuffer1Current ? buffer1 : buffer2;
                }
            }

            public void DiscardBufferElements(int bytesToDiscard)
            {
                // Copies the bytes after bytesToDiscard to the start of the other buffer. Using
                // newBuffer.Length - bytesToDiscard keeps the copy inside both arrays, since they
                // always share one length. With 65536-byte buffers and 300 discarded, 65236 bytes
                // move. bytesToDiscard must lie between 0 and the buffer length.
                byte[] newBuffer = currentBuffer == buffer1 ? buffer2 : buffer1;
                Array.Copy(currentBuffer, bytesToDiscard, newBuffer, 0, newBuffer.Length - bytesToDiscard);
                currentBuffer = newBuffer;
            }

            
            public byte[] Buffer { get { return currentBuffer; } }
            public int BufferOffset { get; set; }
            public Socket Socket { get; set; }
        }



        /// <summary>
        /// OperationComplete is false only on InProgress updates from enrollment previews and the
        /// log monitor; every other response built in this class sets it to true.
        /// </summary>
        public class Response
        {
            public Guid RequestID { get; internal set; }
            public StatusEnum Status { get; internal set; }
            public bool OperationComplete { get; internal set; }
            public DeviceInfo DeviceInfo { get; internal set; }
            public Ralsalio3DRequestEnum CurrentRquest { get; internal set; }
            public Ralsalio3DErrorCodeEnum ErrorCode { get; internal set; }
            public Exception Exception { get; internal set; }
            

            public enum StatusEnum
            {
                InProgress,
                Success,
                FailedCouldNotConnect,
                FailedSocketError,
                FailedError,
                FailedNoResponse,
                FailedUnhandledException
            }
        }


        public class StartTemplateCaptureResponse : Response
        {
            public int EnrollmentProgress { get; internal set; }
            public CaptureInstructionEnum CaptureInstruction { get; internal set; }
            public byte[] PreviewImage { get; internal set; }
            public int TemplateQuality { get; internal set; }
            public byte[] Template { get; internal set; }
            public byte[] TemplateImage { get; internal set; }
        }


        /// <summary>
        /// Values come from a device integer cast directly, so a value outside 0 to 4 yields an
        /// unnamed member rather than an error. Members take the implicit values 0 to 4 in
        /// declaration order, so reordering them changes what each device value means.
        /// </summary>
        public enum CaptureInstructionEnum
        {
            CenterYourImage,
            TooFar,
            ComeCloser,
            FaceDetected,
            GoFar
        }


        /// <summary>
        /// Created by Connect and filled from the device's information reply; AddUser and
        /// DeleteUsers refresh NumUsers and MaxUsers. DeviceID is the key into connectedDevices.
        /// </summary>
        public class DeviceInfo
        {
            internal Guid DeviceID { get; set; }
            internal bool RealtimeMonitorInProgress { get; set; }

            public string IP { get; internal set; }
            public int Port { get; internal set; }
            public int MaxUsers { get; internal set; }
            public int NumUsers { get; internal set; }
            public string SerialNumber { get; internal set; }
            public string FirmwareVersion { get; set; }
        }


        public class GetLogsResponse : Response
        {
            public bool RealtimeLog { get; internal set; }
            public TransactionLog[] Logs { get; internal set; }
        }


        public class DeviceConfigurationParameters
        {
            public enum BiometricModeEnum
            {
                Identification,
                VerificationByPIN,
                VerificationByWiegandIn
            }

            public enum OnScreenDisplayModeEnum
            {
                Normal,
                AccessControl,
                TandA
            }

            public ThresholdEnum VerificationThreshold { get; set; }
            public ThresholdEnum IdentificationThreshold { get; set; }
            public ImageTypeEnum ImageType { get; set; }
            public byte EnrollmentTimeout { get; set; }
            public byte AuthenticationTimeout { get; set; }
            public BiometricModeEnum BiometricMode { get; set; }
            public OnScreenDisplayModeEnum OnScreenMode { get; set; }
            public int OnscreenMessageTimeout { get; set; }
            public bool EnableRealtimeAccessLogs { get; set; }
        }


        /// <summary>
        /// Internal method to check that requestID is not an empty Guid
        /// </summary>
        private static void AssertValidRequestID(Guid requestID)
        {
            if (requestID == Guid.Empty)
                throw new ArgumentException("requestID cannot be an empty Guid");
        }


        /// <summary>
        /// Internal method to check that deviceInfo is not NULL and has not been disconnected
        /// </summary>
        private static void AssertValidDeviceInfo(DeviceInfo deviceInfo)
        {
            if (deviceInfo == null)
                throw new ArgumentNullException("deviceInfo cannot be NULL");

            // Membership is checked only at call time; the device can still be removed before the
            // queued work runs.
            DeviceSocket deviceSocket = null;
            lock (connectedDevices) if (connectedDevices.ContainsKey(deviceInfo.DeviceID)) deviceSocket = connectedDevices[deviceInfo.DeviceID];
            if (deviceSocket == null)
                throw new ArgumentException("deviceInfo is not valid.  Please use Connect prior to calling any other methods.");
        }


        /// <summary>
        /// With no handler, the response is kept for GetResponse under a lock on the list. A
        /// handler runs on the worker thread, and anything it throws is swallowed, so it cannot end
        /// that thread or make RunActionOnThread deliver a second response.
        /// </summary>
        private static void HandleResponse<TResponse>(TResponse response, Action<TResponse> responseHandler) where TResponse : Response
        {
            if (responseHandler == null)
            {
                lock (responses)
                    responses.Add(response);
            }
            else
            {
                try { responseHandler(response); }
                catch { }
            }
        }


        /// <summary>
        /// Turns a parsed device reply into a completed response. A null reply means nothing
        /// arrived and maps to FailedNoResponse; an error packet maps to FailedError with the
        /// device's code; anything else maps to Success with BII_ERR_OK. OperationComplete is
        /// always true, so this must be the last response for a request.
        /// </summary>
        private static void HandleRalsalioResponse<TResponse>(Ralsalio3DRequestEnum currentRequest, AlroRio.Response response, RequestState state, Action<TResponse> responseHandler) where TResponse : Response, new()
        {
            TResponse r = new TResponse
            {
                RequestID = state.RequestID,
                DeviceInfo = state.DeviceInfo,
                OperationComplete = true,
                Status = (response != null ? response.ErrorPacket ? Response.StatusEnum.FailedError : Response.StatusEnum.Success : Response.StatusEnum.FailedNoResponse),
                CurrentRquest = currentRequest,
                ErrorCode = response != null && response.ErrorPacket ? response.ErrorCode : Ralsalio3DErrorCodeEnum.BII_ERR_OK
            };
            HandleResponse<TResponse>(r, responseHandler);
        }


        /// <summary>
        /// Internal function to run actions on a thread
        /// </summary>
        private static void RunActionOnThread<TResponse>(Action<RequestState> actionToRun, RequestState state, Action<TResponse> responseHandler) where TResponse : Response, new()
        {
            // Runs actionToRun on a thread-pool thread and returns at once. Public commands
            // therefore report every outcome through the handler or the response list, never by
            // return value or exception, apart from argument checks made before queuing. An
            // exception escaping the action becomes one FailedUnhandledException response.
            if (actionToRun == null) throw new ArgumentNullException("actionToRun cannot be NULL");
            if (state == null) throw new ArgumentNullException("state cannot be NULL");

            //  Capture parameters and queue new thread
            Tuple<Action<RequestState>, RequestState, Action<TResponse>> parameters = new Tuple<Action<RequestState>, RequestState, Action<TResponse>>(actionToRun, state, responseHandler);
            // The tuple travels as the work item's state object and is unpacked inside the
            // callback.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                Tuple<Action<RequestState>, RequestState, Action<TResponse>> p = o as Tuple<Action<RequestState>, RequestState, Action<TResponse>>;
                // Commands on one connected device run one at a time, since they share its socket
                // and read buffer. The log monitor uses its own socket, and Disconnect ends a
                // running command by closing the socket, so neither is held back.
                DeviceSocket deviceLock = null;
                if (!(p.Item2 is UnlockedRequestState) && p.Item2.DeviceInfo != null)
                    lock (connectedDevices) connectedDevices.TryGetValue(p.Item2.DeviceInfo.DeviceID, out deviceLock);
                try { if (deviceLock == null) p.Item1(p.Item2); else lock (deviceLock) p.Item1(p.Item2); }
                catch (Exception ex) {TResponse r = new TResponse {RequestID = p.Item2.RequestID, OperationComplete = true, Status = Response.StatusEnum.FailedUnhandledException, Exception = ex}; HandleResponse<TResponse>(r, p.Item3);}
            }, parameters);
        }


        /// <summary>
        /// The indexer throws KeyNotFoundException when the device is absent, for example after a
        /// socket error or Disconnect removed it between the caller's check and this point. On a
        /// worker thread this surfaces as FailedUnhandledException. With removeFromDictionary set,
        /// lookup and removal happen under one lock.
        /// </summary>
        private static DeviceSocket GetConnectedDeviceSocket(Guid deviceID, bool removeFromDictionary = false)
        {
            DeviceSocket deviceSocket = null;
            lock (connectedDevices)
            {
                deviceSocket = connectedDevices[deviceID];
                if (removeFromDictionary)
                    connectedDevices.Remove(deviceID);
            }
            return deviceSocket;
        }


        /// <summary>
        /// On any exception the device is removed from connectedDevices, so later calls fail
        /// validation and need a new Connect, and a FailedSocketError response is delivered.
        /// Callers must stop on false without reporting again.
        /// </summary>
        private static bool SendRequest<TResponse>(DeviceSocket deviceSocket, Request requestToSend, RequestState state, Action<TResponse> responseHandler) where TResponse : Response, new()
        {
            bool result = false;
            try
            {
                deviceSocket.Socket.Send(requestToSend.ToByteArray());
                result = true;
            }
            catch (Exception ex)
            {
                GetConnectedDeviceSocket(state.DeviceInfo.DeviceID, removeFromDictionary: true);
                TResponse r = new TResponse
                {
                    RequestID = state.RequestID,
                    DeviceInfo = state.DeviceInfo,
                    OperationComplete = true,
                    Status = Response.StatusEnum.FailedSocketError,
                    Exception = ex
                };
                HandleResponse<TResponse>(r, responseHandler);
            }
            return result;
        }


        /// <summary>
        /// Polls the socket every 10 ms until expectedResponseCount replies are parsed, an error
        /// packet is parsed, or timeout passes. It returns true on timeout as well, so callers must
        /// check responses.Count. It returns false only after a socket exception; by then the
        /// device has been removed from connectedDevices and a FailedSocketError response
        /// delivered. Unparsed bytes stay in the device buffer through BufferOffset for the next
        /// call.
        /// </summary>
        private static bool ReceiveResponse<TResponse>(DeviceSocket deviceSocket, int expectedResponseCount, TimeSpan timeout, out List<AlroRio.Response> responses, RequestState state, Action<TResponse> responseHandler) where TResponse : Response, new()
        {
            bool result = false;

            responses = new List<AlroRio.Response>();
            
            Socket socket = deviceSocket.Socket;
            byte[] buffer = deviceSocket.Buffer;
            int bufferOffset = deviceSocket.BufferOffset;

            try
            {
                int totalResponseSize;
                DateTime startTime = DateTime.UtcNow;
                while (DateTime.UtcNow - startTime < timeout)
                {
                    if (socket.Available > 0)
                    {
                        bufferOffset += socket.Receive(buffer, bufferOffset, buffer.Length - bufferOffset, SocketFlags.None);
                        // When 100 bytes or fewer are free, both buffers double, for example from
                        // 65536 to 131072, and Array.Resize keeps the bytes already received. The
                        // local buffer must be fetched again because resizing replaces the arrays.
                        if (buffer.Length - bufferOffset <= 100)
                        {
                            deviceSocket.SetBufferSize(buffer.Length * 2);
                            buffer = deviceSocket.Buffer;
                        }
                    }
                    else
                    {
                        // Parsing waits until no bytes are waiting, so a reply split across
                        // several receives is parsed only once it has all arrived. At most one
                        // reply is parsed per pass, each followed by the 10 ms sleep.
                        if (responses.Count < expectedResponseCount && bufferOffset > 0)
                        {
                            AlroRio.Response response = AlroRio.Response.TryParse(buffer, bufferOffset, out totalResponseSize);
                            if (response != null)
                            {
                                responses.Add(response);
                                // The consumed bytes are shifted out so the next reply starts at
                                // index 0, and the local buffer is fetched again because
                                // DiscardBufferElements swaps arrays. For example, 500 bytes held
                                // with a 120-byte reply parsed leaves 380 bytes at the start.
                                if (bufferOffset >= totalResponseSize)
                                {
                                    deviceSocket.DiscardBufferElements(totalResponseSize);
                                    buffer = deviceSocket.Buffer;
                                    bufferOffset -= totalResponseSize;
                                }
                                // An error packet ends the wait early, so a caller expecting
                                // several replies can get fewer.
                                if (response.ErrorPacket)
                                    break;
                            }
                        }
                        else if (expectedResponseCount == responses.Count)
                        {
                            break;
                        }
                    }
                    Thread.Sleep(10);
                }
                result = true;
            }
            catch (Exception ex)
            {
                GetConnectedDeviceSocket(state.DeviceInfo.DeviceID, removeFromDictionary: true);
                TResponse r = new TResponse
                {
                    RequestID = state.RequestID,
                    DeviceInfo = state.DeviceInfo,
                    OperationComplete = true,
                    Status = Response.StatusEnum.FailedSocketError,
                    Exception = ex
                };
                HandleResponse<TResponse>(r, responseHandler);
            }
            // Written back on success and on failure, so the next call resumes after the bytes
            // already consumed.
            deviceSocket.BufferOffset = bufferOffset;
            return result;
        }


        /// <summary>
        /// Given a Ralsalio3DErrorCode, provide a user-friendly message
        /// </summary>
        private static string ErrorCodeEnumToFriendlyString(Ralsalio3DErrorCodeEnum errorCode)
        {
            // Returns null for any code other than these two.
            if (errorCode == Ralsalio3DErrorCodeEnum.BII_ERR_3DF_SIMILAR_FACE_FOUND)
                return "A similar face has already been enrolled";
            if (errorCode == Ralsalio3DErrorCodeEnum.BII_ERR_3DF_ENROLLMENT_FAILED)
                return "Failed to enroll 3D Face within configured timeout";
            return null;
        }

        
        /// <summary>
        /// Internal function to send preview images for enrollment on its own thread
        /// </summary>
        private static Task StartEnrollmentPreviewThread(Guid requestID, DeviceInfo deviceInfo, Action<Ralsalio3DFaceReader.StartTemplateCaptureResponse> responseHandler, CancellationToken cancelToken)
        {
            // Runs the live preview for one enrollment on its own task and on its own socket to
            // port 10004, apart from the command socket kept in connectedDevices. It only ever
            // delivers InProgress responses with OperationComplete left false; the completed
            // result comes from StartTemplateCapture. Every exception, including a failed connect,
            // is swallowed, so a preview failure never ends the enrollment, and the finally block
            // always closes the socket. If cancelToken is already cancelled when StartNew is
            // called, the body never runs.
            return Task.Factory.StartNew((state) =>
            {
                Socket enrollSocket = null;
                try
                {
                    const UInt32 RALSALIO_RESPONSE_SIGNATURE = 0xFE6B2844;
                    byte[] jpegHeaderBytes = new byte[] { 255, 216, 255, 224, 0, 16, 74, 70, 73, 70, 0 };
                    byte[] jpegEOIBytes = new byte[] { 255, 217, 0x44, 0x28, 0x6b, 0xfe };

                    // Two equal buffers let the bytes left after one image move to the start of
                    // the other. Each holds 65536 bytes and never grows, so one preview plus any
                    // bytes that follow it has to fit in that space.
                    byte[] dataBuffer1 = new byte[65536], dataBuffer2 = new byte[65536];
                    byte[] dataBuffer = dataBuffer1;
                    int numBytesRecieved = 0, frameProgress = 0, captureInstruction = 0;

                    Action<StartTemplateCaptureResponse> respHandler = state as Action<StartTemplateCaptureResponse>;

                    enrollSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    enrollSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, new LingerOption(true, 1));
                    enrollSocket.SendBufferSize = 1024000;
                    enrollSocket.ReceiveBufferSize = 1024000;
                    // The session opens by sending four bytes of jpegEOIBytes starting at index 2;
                    // nothing is read back before the loop starts.
                    enrollSocket.Connect(deviceInfo.IP, 10004);

                    //  Start Capture Preview (send session type image)
                    enrollSocket.Send(jpegEOIBytes, 2, 4, SocketFlags.None);

                    //  Receive/process loop
                    int previewsReceived = 0;
                    DateTime startTime = DateTime.UtcNow;
                    // Only cancellation ends this loop. When the device stops sending, Available
                    // stays 0 and the loop keeps sleeping, so the caller must cancel the token.
                    while (!cancelToken.IsCancellationRequested)
                    {
                        if (enrollSocket.Available > 0)
                        {
                            numBytesRecieved += enrollSocket.Receive(dataBuffer, numBytesRecieved, dataBuffer.Length - numBytesRecieved, SocketFlags.None);
                            // Nothing is parsed until at least 17 bytes are held, the 11 header
                            // bytes plus the 6 end bytes, the least that can contain both markers.
                            if (numBytesRecieved < (jpegHeaderBytes.Length + jpegEOIBytes.Length)) { Thread.Sleep(10); continue; }

                            //  Check for capture instruction response
                            UInt32 responseSignature = BitConverter.ToUInt32(dataBuffer, 0);
                            // A status message is a 12-byte block: the signature at offset 0, a
                            // status code at 4 and a value at 8, read in machine byte order.
                            // Status 1 carries enrollment progress and status 2 a capture
                            // instruction. Each value is kept and repeated in every later preview
                            // until the device sends a new one. A status of 0 after the signature
                            // means only 8 bytes come before the image data.
                            Int32 status = BitConverter.ToInt32(dataBuffer, 4), size = BitConverter.ToInt32(dataBuffer, 8);
                            if (responseSignature == RALSALIO_RESPONSE_SIGNATURE && status != 0)
                            {
                                //  Store values for use by next preview
                                if (status == 1) frameProgress = size;
                                else if (status == 2) captureInstruction = size;

                                StartTemplateCaptureResponse r = new StartTemplateCaptureResponse
                                {
                                    RequestID = requestID,
                                    DeviceInfo = deviceInfo,
                                    Status = Response.StatusEnum.InProgress,
                                    EnrollmentProgress = frameProgress,
                                    CaptureInstruction = (CaptureInstructionEnum)captureInstruction,
                                    PreviewImage = null
                                };
                                HandleResponse<StartTemplateCaptureResponse>(r, respHandler);
                            }

                            //  Search for JPEG header (if found, then an image is being received)
                            Int32 jpegStartIndex = -1;
                            // The search skips the signature block. It skips 12 bytes when the
                            // block carries a status value, 8 when the status is 0, and none when
                            // the buffer does not start with the signature. The bound i + 10 <
                            // numBytesRecieved keeps all 11 compared bytes inside the received
                            // data.
                            for (int i = responseSignature == RALSALIO_RESPONSE_SIGNATURE ? (status == 0 ? 8 : 12) : 0; jpegStartIndex == -1 && i + 10 < numBytesRecieved; i++)
                            {
                                if (dataBuffer[i + 0] == jpegHeaderBytes[0] && dataBuffer[i + 1] == jpegHeaderBytes[1] && dataBuffer[i + 2] == jpegHeaderBytes[2] && dataBuffer[i + 3] == jpegHeaderBytes[3] && dataBuffer[i + 4] == jpegHeaderBytes[4] && dataBuffer[i + 5] == jpegHeaderBytes[5] && dataBuffer[i + 6] == jpegHeaderBytes[6] && dataBuffer[i + 7] == jpegHeaderBytes[7] && dataBuffer[i + 8] == jpegHeaderBytes[8] && dataBuffer[i + 9] == jpegHeaderBytes[9] && dataBuffer[i + 10] == jpegHeaderBytes[10])
                                {
                                    jpegStartIndex = i;
                                    break;
                                }
                            }
                            if (jpegStartIndex != -1)
                            {
                                //  Search for end of JPEG image (EOI block)
                                int jpegEndIndex = -1;
                                // The end is two bytes matching jpegEOIBytes[0] and [1]. They
                                // count only if they are the last two bytes received, or if the
                                // next four bytes match the rest of jpegEOIBytes; any other match
                                // inside the image data is passed over. If no end is found yet,
                                // the buffer is kept and searched again after the next receive.
                                for (int i = jpegStartIndex + 11; jpegEndIndex == -1 && i + 1 < numBytesRecieved; i++)
                                {
                                    if (dataBuffer[i + 0] == jpegEOIBytes[0] && dataBuffer[i + 1] == jpegEOIBytes[1])
                                    {
                                        if (i + 2 == numBytesRecieved)
                                        {
                                            jpegEndIndex = i;
                                            break;
                                        }
                                        else if (i + 5 < numBytesRecieved && dataBuffer[i + 2] == jpegEOIBytes[2] && dataBuffer[i + 3] == jpegEOIBytes[3] && dataBuffer[i + 4] == jpegEOIBytes[4] && dataBuffer[i + 5] == jpegEOIBytes[5])
                                        {
                                            jpegEndIndex = i;
                                            break;
                                        }
                                    }
                                }
                                if (jpegEndIndex != -1)
                                {
                                    // The preview spans from the header to both end bytes
                                    // inclusive. With the header at 12 and the end at 1000, the
                                    // length is 1000 + 2 - 12 = 990 bytes.
                                    StartTemplateCaptureResponse r = new StartTemplateCaptureResponse
                                    {
                                        RequestID = requestID,
                                        DeviceInfo = deviceInfo,
                                        Status = Response.StatusEnum.InProgress,
                                        EnrollmentProgress = frameProgress,
                                        CaptureInstruction = (CaptureInstructionEnum)captureInstruction,
                                        PreviewImage = new byte[jpegEndIndex + 2 - jpegStartIndex]
                                    };
                                    Array.Copy(dataBuffer, jpegStartIndex, r.PreviewImage, 0, r.PreviewImage.Length);

                                    //  Rotate dataBuffers
                                    if (jpegEndIndex + 1 != numBytesRecieved - 1)
                                    {
                                        // Bytes after the two end bytes belong to the next message
                                        // and are moved to the start of the other buffer, so the
                                        // next search begins at index 0. With 1500 bytes received
                                        // and the end at 1000, 1500 - 1 - 1001 = 498 bytes are
                                        // carried over and numBytesRecieved becomes 498. When the
                                        // end bytes are the last thing received, the count is
                                        // simply reset to 0.
                                        byte[] newBuffer = dataBuffer == dataBuffer1 ? dataBuffer2 : dataBuffer1;
                                        Array.Copy(dataBuffer, jpegEndIndex + 2, newBuffer, 0, numBytesRecieved = numBytesRecieved - 1 - (jpegEndIndex + 1));
                                        dataBuffer = newBuffer;
                                    }
                                    else numBytesRecieved = 0;

                                    previewsReceived++;
                                    HandleResponse<StartTemplateCaptureResponse>(r, respHandler);
                                }
                            }
                        }


                        Thread.Sleep(10);
                    }

                    TimeSpan timeElapsed = DateTime.UtcNow - startTime;
                    Double previewsPerSecond = previewsReceived / timeElapsed.TotalSeconds;
                }
                catch (Exception) { }
                finally
                {
                    if (enrollSocket != null)
                    {
                        try
                        {
                            enrollSocket.Shutdown(SocketShutdown.Both);
                            enrollSocket.Close();
                            enrollSocket.Dispose();
                        }
                        catch { }
                    }
                }

            }, responseHandler, cancelToken);
        }

        /// <summary>
        /// Connect to a Sagem/Idemia/Ralsalio 3D Face biometric device
        /// </summary>
        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="ip">IP address of the device utilizing this request.  This is typically found within the device or via its packaging if previously utilized.</param>
        /// <param name="port">Port of the device utilizing this command.  This is typically found within the device or via its packaging if previously utilized, and should be identical for all devices.</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void Connect(Guid requestID, string ip, int port, Action<Response> responseHandler)
        {
            // Every Connect creates a new DeviceID, so connecting twice to one reader stores two
            // separate sockets.
            AssertValidRequestID(requestID);
            if (string.IsNullOrEmpty(ip)) throw new ArgumentException("ip cannot be NULL or empty");
            // Only zero is rejected here. The IP must be a literal address: for a host name,
            // IPAddress.Parse on the worker thread throws FormatException, which is reported as
            // FailedUnhandledException rather than FailedSocketError.
            if (port == 0) throw new ArgumentException("port");

            //  Run on thread
            RunActionOnThread<Response>(
                //  Action
                (state) =>
                {
                    //  State
                    Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    // A linger of one second makes Close wait up to one second for unsent data.
                    // The KeepAlive option takes a raw 12-byte value that is passed through
                    // unchanged.
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, new LingerOption(true, 1));
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, new byte[] { 0x01, 0x00, 0x00, 0x00, 0x40, 0x1f, 0x00, 0x00, 0xd0, 0x07, 0x00, 0x00 });
                    socket.SendBufferSize = 1024000;
                    socket.ReceiveBufferSize = 1024000;

                    try
                    {
                        //  Connect to device
                        socket.Connect(new IPEndPoint(IPAddress.Parse(state.DeviceInfo.IP), state.DeviceInfo.Port));

                        //  Create a DeviceSocket
                        DeviceSocket deviceSocket = new DeviceSocket { Socket = socket };

                        //  Send request
                        if (SendRequest<Response>(deviceSocket, new GetDeviceInformationRequest(), state, responseHandler))
                        {
                            //  Receive response
                            List<AlroRio.Response> responses;
                            // The device information request doubles as the connection test: the
                            // socket is kept only if some reply arrives within ten seconds.
                            if (ReceiveResponse<Response>(deviceSocket, 1, TimeSpan.FromSeconds(10), out responses, state, responseHandler))
                            {
                                //  Save socket so that it can be reused in future commands
                                if (responses.Count > 0)
                                {
                                    //  Store socket
                                    lock (connectedDevices) connectedDevices.Add(state.DeviceInfo.DeviceID, deviceSocket);

                                    //  Parse device response
                                    GetDeviceInformationResponse giResponse = responses[0] as GetDeviceInformationResponse;
                                    // The socket is kept even when the reply is an error packet.
                                    // In that case the DeviceInfo fields stay unset and the
                                    // response reports FailedError, yet the device stays usable
                                    // for later commands.
                                    if (giResponse != null && !giResponse.ErrorPacket)
                                    {
                                        state.DeviceInfo.SerialNumber = giResponse.SerialNumber;
                                        state.DeviceInfo.FirmwareVersion = giResponse.FirmwareVersion;
                                        state.DeviceInfo.NumUsers = giResponse.TemplatesOnDevice;
                                        state.DeviceInfo.MaxUsers = giResponse.MaxTemplatesOnDevice;
                                    }
                                    // The response carries state.DeviceInfo, whose DeviceID keys
                                    // connectedDevices; callers need this instance for every later
                                    // command.
                                    HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.GetDeviceInformation, giResponse, state, responseHandler);
                                }
                                else
                                {
                                    // With no reply within ten seconds, the socket is closed and
                                    // never stored, and the response is FailedNoResponse.
                                    socket.Shutdown(SocketShutdown.Both);
                                    socket.Close();
                                    socket.Dispose(); 
                                    HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.GetDeviceInformation, default(GetDeviceInformationResponse), state, responseHandler);
                                }
                            }
                        }
                    }
                    catch (SocketException sex)
                    {
                        // Only socket errors are caught here; any other exception goes to
                        // RunActionOnThread and becomes FailedUnhandledException.
                        Response r = new Response { RequestID = state.RequestID, OperationComplete = true, Status = Response.StatusEnum.FailedSocketError, Exception = sex };
                        HandleResponse<Response>(r, responseHandler);
                    }
                }
            ,
            //  State
            new RequestState
            {
                RequestID = requestID,
                DeviceInfo = new DeviceInfo { DeviceID = Guid.NewGuid(), IP = ip, Port = port }
            },
           responseHandler);
        }


        /// <summary>
        /// Capture a 3D Face biometric
        /// </summary>
        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="userID">Numeric ID of the user to enroll</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        /// <param name="extendedIDStr">Optional parameter; currently not used.</param>
        public static void StartTemplateCapture(Guid requestID, DeviceInfo deviceInfo, int userID, Action<StartTemplateCaptureResponse> responseHandler, string extendedIDStr = null)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<StartTemplateCaptureResponse>(
            //  Action
            (state) =>
            {
                //  State
                StartTemplateCaptureRequestState requestState = state as StartTemplateCaptureRequestState;

                //  Get socket
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID);
                // Resetting the offset turns bytes still held from an earlier exchange, such as a
                // late reply to a timed-out request, into free space, so parsing starts with this
                // request's reply. The other commands that use the stored socket reset it the same
                // way before sending.
                deviceSocket.BufferOffset = 0;//  Flush/clear the read buffer


                //  Start enrollment preview on different thread
                CancellationTokenSource ts = new CancellationTokenSource();
                // The preview task is started before the enrollment request is sent, so preview
                // frames can flow while the capture runs. It receives the same responseHandler, so
                // previews and the final result reach one handler.
                Task enrollThread = StartEnrollmentPreviewThread(state.RequestID, deviceInfo, responseHandler, ts.Token);

                //  Send request
                StartEnrollmentRequest enrollReq = new StartEnrollmentRequest { TemplateID = (uint)requestState.UserID, RequestAck = true, TransferImage = true };
                
                // TemplateID is the user ID cast to uint, so a negative userID wraps; for example,
                // -1 becomes 4294967295.
                if (SendRequest<StartTemplateCaptureResponse>(deviceSocket, enrollReq, state, responseHandler))
                {
                    //  Wait for ack
                    List<AlroRio.Response> responses = null;
                    if (ReceiveResponse<StartTemplateCaptureResponse>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(1), responses: out responses, state: state, responseHandler: responseHandler)) // Get the StartEnrollmentAck
                    {
                        // The first reply must be a StartEnrollmentResponse flagged as an ack and
                        // not an error, and it has one second to arrive. After it, three replies
                        // are awaited for up to 60 seconds, in this order: the capture result, the
                        // final image, then the template.
                        if (responses.Count > 0 && responses[0] is StartEnrollmentResponse && !responses[0].ErrorPacket && ((StartEnrollmentResponse)responses[0]).AckPacket)
                        {
                            //  Wait for Capture Result
                            if (ReceiveResponse<StartTemplateCaptureResponse>(deviceSocket, expectedResponseCount: 3, timeout: TimeSpan.FromSeconds(60), responses: out responses, state: state, responseHandler: responseHandler))
                            {
                                //  Cancel preview thread
                                ts.Cancel();
                                // Waiting for the preview task means no further InProgress preview
                                // can reach the handler after the completed response below.
                                enrollThread.Wait();

                                //  Forward response
                                StartEnrollmentResponse capResp = responses.Count == 3 ? responses[0] as StartEnrollmentResponse : null;
                                // Fewer than three replies are reported as FailedNoResponse, since a
                                // null reply is passed on, unless an early error packet stopped
                                // ReceiveResponse; that packet is passed on and reported as
                                // FailedError with its code.
                                if (capResp != null)
                                {
                                    StartEnrollmentResponse finalImageResponse = responses[1] as StartEnrollmentResponse, responseWithTemplate = responses[2] as StartEnrollmentResponse;
                                    if (!finalImageResponse.ErrorPacket && !responseWithTemplate.ErrorPacket)
                                    {
                                        byte[] template = responseWithTemplate.Template;
                                        //  Handle Response
                                        StartTemplateCaptureResponse r = new StartTemplateCaptureResponse
                                        {
                                            RequestID = state.RequestID,
                                            DeviceInfo = state.DeviceInfo,
                                            OperationComplete = true,
                                            Status = Response.StatusEnum.Success,
                                            TemplateQuality = responseWithTemplate.Quality,
                                            Template = template,
                                            TemplateImage = finalImageResponse.Image
                                        };
                                        HandleResponse<StartTemplateCaptureResponse>(r, responseHandler);
                                    }
                                    else
                                    {
                                        HandleRalsalioResponse<StartTemplateCaptureResponse>(Ralsalio3DRequestEnum.StartEnrollment, responseWithTemplate, state, responseHandler);
                                    }
                                }
                                else
                                {
                                    HandleRalsalioResponse<StartTemplateCaptureResponse>(Ralsalio3DRequestEnum.StartEnrollment, responses.LastOrDefault(x => x.ErrorPacket), state, responseHandler);
                                }
                            }
                        }
                        else
                        {
                            //  Stop the preview thread, as no capture will follow
                            ts.Cancel();
                            HandleRalsalioResponse<StartTemplateCaptureResponse>(Ralsalio3DRequestEnum.StartEnrollment, responses.FirstOrDefault(x => x.ErrorPacket), state, responseHandler);
                        }
                    }
                }
                //  Stop the preview thread whichever way the capture ends
                ts.Cancel();
            },
            //  State
            new StartTemplateCaptureRequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo,
                UserID = userID
            },
            responseHandler);
        }


        /// <summary>
        /// Add a user to the device (without using finger-on-sensor method)
        /// </summary>
        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="userRecord">Byte array containing a newly formatted user record (utilize BII_UR_* functions within VSeries.dll to manipulate User Records then pass to this function)</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void AddUser(Guid requestID, DeviceInfo deviceInfo, byte[] userRecord, Action<Response> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<Response>(
            //  Action
            (state) =>
            {
                //  State
                AddUserRequestState requestState = state as AddUserRequestState;

                //  Get socket
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID);
                deviceSocket.BufferOffset = 0;//  Flush/clear the read buffer

                //  Send request
                DownloadIndexedTemplateRequest request = new DownloadIndexedTemplateRequest { UserRecord = requestState.UserRecord };
                // The record is sent in two rounds on the same request object. The first round
                // goes without the record and waits one second for a
                // DownloadIndexedTemplateResponse. The second sets SendUseRecord and waits up to
                // 20 seconds. Any reply of that type to the first round, error or not, leads to
                // the second.
                if (SendRequest<Response>(deviceSocket, request, state, responseHandler))
                {
                    //  Wait for ack
                    List<AlroRio.Response> responses = null;
                    if (ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(1), responses: out responses, state: state, responseHandler: responseHandler)) // Try the DownloadIndexedTemplate version
                    {
                        DownloadIndexedTemplateResponse response = responses.Count > 0 ? responses[0] as DownloadIndexedTemplateResponse : null;
                        if (response != null)
                        {
                            request.SendUseRecord = true;
                            if (SendRequest<Response>(deviceSocket, request, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(20), responses: out responses, state: state, responseHandler: responseHandler))
                            {
                                response = responses.Count > 0 ? responses[0] as DownloadIndexedTemplateResponse : null;
                                if (response != null && !response.ErrorPacket)
                                {
                                    //  Update device info (number of users, etc)
                                    if (SendRequest<Response>(deviceSocket, new GetDeviceInformationRequest(), state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                                    {
                                        // After a successful add, the user counts are refreshed,
                                        // and the final response is the device-information reply,
                                        // so Success covers both the add and the refresh. An error
                                        // reply here leaves NumUsers and MaxUsers unchanged.
                                        if (responses.Count > 0 && !responses[0].ErrorPacket)
                                        {
                                            GetDeviceInformationResponse r = responses[0] as GetDeviceInformationResponse;
                                            deviceInfo.NumUsers = r.TemplatesOnDevice;
                                            deviceInfo.MaxUsers = r.MaxTemplatesOnDevice;
                                        }
                                        HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.GetDeviceInformation, responses.Count > 0 ? responses[0] : null, state, responseHandler);
                                    }
                                }
                                else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.DownloadIndexedTemplate, response, state, responseHandler);
                            }
                        }
                        else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.DownloadIndexedTemplate, null, state, responseHandler);
                    }
                }
            },
            //  State
            new AddUserRequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo,
                UserRecord = userRecord
            },
            responseHandler);
        }


        /// <summary>
        /// Delete users from the device
        /// </summary>
        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="userIDsToDelete">Array of integers representing IDs of users to delete.  All users will be deleted if this argument is left NULL.</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void DeleteUsers(Guid requestID, DeviceInfo deviceInfo, int[] userIDsToDelete, Action<Response> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<Response>(
            //  Action
            (state) =>
            {
                //  Get socket
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID);
                deviceSocket.BufferOffset = 0;//  Flush/clear the read buffer

                //  Send request
                EraseTemplatesRequest req = new EraseTemplatesRequest();
                // A null array leaves TemplateIDs as the request object sets it by default, while
                // an empty array sends an empty list. The erase is given up to 40 seconds.
                if (userIDsToDelete != null)
                    req.TemplateIDs = new List<int>(userIDsToDelete);
                if (SendRequest<Response>(deviceSocket, req, state, responseHandler))
                {
                    //  Wait for ack
                    List<AlroRio.Response> responses = null;
                    if (ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(40), responses: out responses, state: state, responseHandler: responseHandler))
                    {
                        //  Update device info (number of users, etc)
                        EraseTemplatesResponse response = responses.Count > 0 ? responses[0] as EraseTemplatesResponse : null;
                        // Counts are refreshed as in AddUser, and the final response reports
                        // GetDeviceInformation.
                        if (response != null && !response.ErrorPacket)
                        {
                            if (SendRequest<Response>(deviceSocket, new GetDeviceInformationRequest(), state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                            {
                                if (responses.Count > 0 && !responses[0].ErrorPacket)
                                {
                                    GetDeviceInformationResponse r = responses[0] as GetDeviceInformationResponse;
                                    deviceInfo.NumUsers = r.TemplatesOnDevice;
                                    deviceInfo.MaxUsers = r.MaxTemplatesOnDevice;
                                }
                                HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.GetDeviceInformation, responses.Count > 0 ? responses[0] : null, state, responseHandler);
                            }
                        }
                        else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.EraseTemplate, response, state, responseHandler);
                    }
                }
            },
            //  State
            new DeleteUserRequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo,
                UserIDs = userIDsToDelete
            },
            responseHandler);
        }


        /// <summary>
        /// Set the date/time on the device
        /// </summary>
        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void SetDateAndTime(Guid requestID, DeviceInfo deviceInfo, DateTime dateAndTime, Action<Response> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<Response>(
            //  Action
            (state) =>
            {
                //  State
                SetDateTimeRequestState requestState = state as SetDateTimeRequestState;

                //  Get socket
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID);
                deviceSocket.BufferOffset = 0;//  Flush/clear the read buffer
                
                //  Send request
                SetDateTimeRequest request = new SetDateTimeRequest { DateAndTime = requestState.DateAndTime };
                if (SendRequest<Response>(deviceSocket, request, state, responseHandler))
                {
                    //  Wait for ack
                    List<AlroRio.Response> responses = null;
                    if (ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                    {
                        SetDateTimeResponse response = responses.Count > 0 ? responses[0] as SetDateTimeResponse : null;
                        HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetDateTime, response, state, responseHandler);
                    }
                }
            },
            //  State
            new SetDateTimeRequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo,
                DateAndTime = dateAndTime
            },
            responseHandler);
        }


        /// <summary>
        /// Get transaction logs from the device
        /// </summary>
        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void GetLogs(Guid requestID, DeviceInfo deviceInfo, Action<GetLogsResponse> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<GetLogsResponse>(
            //  Action
            (state) =>
            {
                //  Get socket
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID);
                deviceSocket.BufferOffset = 0;//  Flush/clear the read buffer
                
                //  Send request
                GetTransactionLogRequest request = new GetTransactionLogRequest { ReturnReadEntries = true };
                if (SendRequest<GetLogsResponse>(deviceSocket, request, state, responseHandler))
                {
                    //  Wait for ack
                    List<AlroRio.Response> responses = null;
                    if (ReceiveResponse<GetLogsResponse>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(30), responses: out responses, state: state, responseHandler: responseHandler)) // Get the GetFaceTransactionLog
                    {
                        // Logs is null when the reply is an error packet. A reply of another type,
                        // or none within 30 seconds, goes through HandleRalsalioResponse.
                        if (responses.Count > 0 && responses[0] is GetTransactionLogResponse)
                        {
                            GetTransactionLogResponse logResponse = responses[0] as GetTransactionLogResponse;
                            GetLogsResponse r = new GetLogsResponse
                            {
                                RequestID = state.RequestID,
                                DeviceInfo = state.DeviceInfo,
                                OperationComplete = true,
                                Status = logResponse.ErrorPacket ? Response.StatusEnum.FailedError : Response.StatusEnum.Success,
                                Logs = logResponse.ErrorPacket ? null : logResponse.Logs.ToArray(),
                                CurrentRquest = Ralsalio3DRequestEnum.GetTransactionLog,
                                ErrorCode = logResponse.ErrorPacket ? logResponse.ErrorCode : Ralsalio3DErrorCodeEnum.BII_ERR_OK
                            };
                            HandleResponse<GetLogsResponse>(r, responseHandler);
                        }
                        else
                        {
                            HandleRalsalioResponse<GetLogsResponse>(Ralsalio3DRequestEnum.GetTransactionLog, responses.Count > 0 ? responses[0] : null, state, responseHandler);
                        }
                    }
                }
            },
            //  State
            new RequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo,
            },
            responseHandler);
        }


        /// <summary>
        /// Delete logs on the device
        /// </summary>
        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="numLogsToDelete">Number of logs to delete, starting with the oldest log on the device.</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void DeleteLogs(Guid requestID, DeviceInfo deviceInfo, int numLogsToDelete, Action<Response> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<Response>(
            //  Action
            (state) =>
            {
                //  State
                DeleteLogsRequestState requestState = state as DeleteLogsRequestState;

                //  Get socket
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID);
                deviceSocket.BufferOffset = 0;//  Flush/clear the read buffer

                

                //  Instead of reading a log one at a time (which was no guarantee that all would be deleted without reading additional logs that came in during this process), download them all; delete those that were read (this will guarantee that none are deleted without being read at the same time)
                GetTransactionLogRequest getLogReq = new GetTransactionLogRequest { ReturnReadEntries = true, MaxEntriesToReturn = requestState.NumberOfLogsToDelete, MarkReturnedEntriesAsRead=true};
                // MaxEntriesToReturn caps the read at numLogsToDelete and
                // MarkReturnedEntriesAsRead marks the returned entries. The entries themselves are
                // not passed back to the caller. The erase follows only when the read reply is not
                // an error.
                if (SendRequest<Response>(deviceSocket, getLogReq, state, responseHandler)) // Request Log from device
                {
                    //  Wait for ack
                    List<AlroRio.Response> responses = null;
                    if (ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(30), responses: out responses, state: state, responseHandler: responseHandler)) // Get the FaceTransactionLog
                    {
                        if (responses.Count > 0 && responses[0] is GetTransactionLogResponse)
                        {
                            GetTransactionLogResponse transLogResponse = responses[0] as GetTransactionLogResponse;
                            if (!transLogResponse.ErrorPacket)
                            {
                                //  Erase transaction log
                                EraseTransactionLogRequest req = new EraseTransactionLogRequest();
                                // The erase request carries no count; the final response reports
                                // EraseTransactionLog.
                                if (SendRequest<Response>(deviceSocket, req, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(30), responses: out responses, state: state, responseHandler: responseHandler))
                                    HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.EraseTransactionLog, responses.Count > 0 ? responses[0] : null, state, responseHandler);
                            }
                            else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.GetTransactionLog, transLogResponse, state, responseHandler);
                        }
                        else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.GetTransactionLog, responses.Count > 0 ? responses[0] : null, state, responseHandler);
                    }
                }
            },
            //  State
            new DeleteLogsRequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo,
                NumberOfLogsToDelete = numLogsToDelete
            },
            responseHandler);
        }


        /// <summary>
        /// Reboot the device
        /// </summary>
        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void Reboot(Guid requestID, DeviceInfo deviceInfo, Action<Response> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<Response>(
            //  Action
            (state) =>
            {
                //  Get socket
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID);
                //  Send request
                if (SendRequest<Response>(deviceSocket, new SoftRebootRequest(), state, responseHandler))
                {
                    //  Wait for ack
                    List<AlroRio.Response> responses = null;
                    // Only the acknowledgement within five seconds is awaited; the socket stays in
                    // connectedDevices after the reboot.
                    if (ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                    {
                        HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SoftReboot, responses.Count > 0 ? responses[0] : null, state, responseHandler);
                    }
                }
            },
            //  State
            new RequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo
            },
            responseHandler);
        }


        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void ConfigureWiegand(Guid requestID, DeviceInfo deviceInfo, int wiegandFrameLength, Action<Response> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<Response>(
            //  Action
            (state) =>
            {
                //  Loop variable
                List<AlroRio.Response> responses = null;
                //  State
                ConfigureWiegandRequestState requestState = state as ConfigureWiegandRequestState;

                //  Get socket
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID);
                deviceSocket.BufferOffset = 0;//  Flush/clear the read buffer

                //  Reset custom wiegand
                SendRequest<Response>(deviceSocket, new ResetWiegandEventOutFormatRequest() { EventType = WiegandEventTypeEnum.IdentificationPass }, state, responseHandler);
                // The steps run in a fixed order. First the event-out formats for identification
                // and verification passes are reset. Then, unless wiegandFrameLength is 0, the
                // custom format is reset, its frame length set, CustomFormat0 selected for input
                // and output, and that format assigned to both pass events. The first failing step
                // ends the sequence and is named in CurrentRquest; earlier steps are not undone
                // here.
                ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler);
                if (responses.Count != 1 || responses[0].ErrorPacket)
                {
                    HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.ResetWiegandEventOutFormat, responses.Count == 0 ? null : responses[0], state, responseHandler);
                    return;
                }
                SendRequest<Response>(deviceSocket, new ResetWiegandEventOutFormatRequest() { EventType = WiegandEventTypeEnum.VerificationPass }, state, responseHandler);
                ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler);
                // A frame length of 0 stops after the two resets and reports the second reset's
                // reply, leaving the reset formats in place.
                if (responses.Count != 1 || responses[0].ErrorPacket || requestState.WiegandFrameLength == 0)
                {
                    HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.ResetWiegandEventOutFormat, responses.Count == 0 ? null : responses[0], state, responseHandler);
                    return;
                }

                //  Set custom wiegand
                if (SendRequest<Response>(deviceSocket, new ResetCustomWiegandRequest() { CustomIndex = -1 }, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                {
                    if (responses.Count > 0)
                    {
                        if (!responses[0].ErrorPacket)
                        {
                            if (SendRequest<Response>(deviceSocket, new SetBioManagerWiegandRequest { WiegandFrameLength = requestState.WiegandFrameLength }, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                            {
                                if (responses.Count > 0)
                                {
                                    if (!responses[0].ErrorPacket)
                                    {
                                        //  Set wiegand event out format
                                        if (SendRequest<Response>(deviceSocket, new SetWiegandParametersRequest { InputFormat = WiegandFormatEnum.CustomFormat0, OutputFormat = WiegandFormatEnum.CustomFormat0 }, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                                        {
                                            if (responses.Count > 0)
                                            {
                                                if (!responses[0].ErrorPacket)
                                                {
                                                    //  Set identify/verify
                                                    if (SendRequest<Response>(deviceSocket, new SetWiegandEventOutFormatRequest { EventType = WiegandEventTypeEnum.IdentificationPass, Format = WiegandFormatEnum.CustomFormat0 }, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                                                    {
                                                        if (responses.Count > 0)
                                                        {
                                                            if (!responses[0].ErrorPacket)
                                                            {
                                                                //  Set identify/verify
                                                                if (SendRequest<Response>(deviceSocket, new SetWiegandEventOutFormatRequest { EventType = WiegandEventTypeEnum.VerificationPass, Format = WiegandFormatEnum.CustomFormat0 }, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                                                                {
                                                                    HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetWiegandEventOutFormat, responses.Count > 0 ? responses[0] : null, state, responseHandler);
                                                                }
                                                            }
                                                            else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetWiegandEventOutFormat, responses[0], state, responseHandler);
                                                        }
                                                        else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetWiegandEventOutFormat, null, state, responseHandler);
                                                    }
                                                }
                                                else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetWiegandParameters, responses[0], state, responseHandler);
                                            }
                                            else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetWiegandParameters, null, state, responseHandler);
                                        }
                                    }
                                    else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetCustomWiegand, responses[0], state, responseHandler);
                                }
                                else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetCustomWiegand, null, state, responseHandler);
                            }
                        }
                        else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.ResetCustomWiegand, responses[0], state, responseHandler);
                    }
                    else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.ResetCustomWiegand, null, state, responseHandler);
                }
            },
            //  State
            new ConfigureWiegandRequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo,
                WiegandFrameLength = wiegandFrameLength
            },
            responseHandler);
        }


        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void Disconnect(Guid requestID, DeviceInfo deviceInfo, Action<Response> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<Response>(
            //  Action
            (state) =>
            {
                // Removal comes first, so no new command passes validation while the socket
                // closes. Clearing RealtimeMonitorInProgress stops a running log monitor, but only
                // after its blocking receive returns. Disconnecting a device not in the dictionary
                // throws in the lookup and is reported as FailedUnhandledException.
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID, removeFromDictionary: true);
                Socket socket = deviceSocket.Socket;
                socket.Shutdown(SocketShutdown.Both);
                socket.Close();
                socket.Dispose();
                state.DeviceInfo.RealtimeMonitorInProgress = false;
                //  Build and handle response
                Response r = new Response
                {
                    RequestID = state.RequestID,
                    DeviceInfo = state.DeviceInfo,
                    OperationComplete = true,
                    Status = Response.StatusEnum.Success
                };
                HandleResponse<Response>(r, responseHandler);
            },
            //  State
            new UnlockedRequestState
            {
                DeviceInfo = deviceInfo,
                RequestID = requestID
            },
            responseHandler);
        }


        /// <summary>
        /// Set the configuration on the device
        /// </summary>
        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="config">Configuration information</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void SetConfiguration(Guid requestID, DeviceInfo deviceInfo, DeviceConfigurationParameters config, Action<Response> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<Response>(
            //  Action
            (state) =>
            {
                //  State
                SetConfigurationRequestState requestState = state as SetConfigurationRequestState;

                //  Get socket
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID);
                deviceSocket.BufferOffset = 0;//  Flush/clear the read buffer

                // Each step waits for an ack and stops at the first missing or error reply, naming
                // that step; earlier steps are not undone. The order is sensor configuration,
                // finger format (up to 40 seconds), realtime monitor mode, on-screen mode, and
                // then, for modes other than Normal, the message text and its timeout. For the
                // finger format, IdentificationMode is true only for Identification; both
                // verification modes send false.
                List<AlroRio.Response> responses;
                //  Send request for SetBioManagerConfiguration
                if (!SendRequest<Response>(deviceSocket, new SetSensorConfigurationRequest { AuthenticationTimeout = requestState.Config.AuthenticationTimeout, EnrollmentTimeout = requestState.Config.EnrollmentTimeout, IdentificationThreshold = requestState.Config.IdentificationThreshold, ImageType = requestState.Config.ImageType, VerificationThreshold = requestState.Config.VerificationThreshold }, state, responseHandler)) return;
                if (!ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler)) return;
                if (responses.Count == 0) { HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetSensorConfiguration, null, state, responseHandler); return; }
                if (responses[0].ErrorPacket) { HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetSensorConfiguration, responses[0], state, responseHandler); return; }


                //  Set Finger format
                if (SendRequest<Response>(deviceSocket, new SetFingerFormatRequest { IdentificationMode = requestState.Config.BiometricMode == DeviceConfigurationParameters.BiometricModeEnum.Identification }, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(40), responses: out responses, state: state, responseHandler: responseHandler))
                {
                    //  Verify Ack
                    if (responses.Count == 0) { HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetFingerFormat, null, state, responseHandler); return; }
                    if (responses[0].ErrorPacket) { HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetFingerFormat, responses[0], state, responseHandler); return; }

                    //  Enable Realtime access
                    if (SendRequest<Response>(deviceSocket, new SetRealtimeMonitorModeRequest { EnabledRealtimeMode = requestState.Config.EnableRealtimeAccessLogs }, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                    {
                        //  Verify Ack
                        if (responses.Count == 0) { HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetRealtimeMonitorMode, null, state, responseHandler); return; }
                        if (responses[0].ErrorPacket) { HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetRealtimeMonitorMode, responses[0], state, responseHandler); return; }

                        //  Enable/Disable onscreen modes
                        if (SendRequest<Response>(deviceSocket, new SetTimeAndAttendanceModeRequest { Mode = requestState.Config.OnScreenMode == DeviceConfigurationParameters.OnScreenDisplayModeEnum.Normal ? TimeAndAttendanceModeEnum.Disabled : TimeAndAttendanceModeEnum.SoftKeys }, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                        {
                            //  Verify Ack
                            if (responses.Count == 0) { HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetTimeAndAttendanceMode, null, state, responseHandler); return; }
                            if (responses[0].ErrorPacket) { HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetTimeAndAttendanceMode, responses[0], state, responseHandler); return; }
                            // Normal mode disables the on-screen keys and ends here, with the mode
                            // reply as the result.
                            if (requestState.Config.OnScreenMode == DeviceConfigurationParameters.OnScreenDisplayModeEnum.Normal) { HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetTimeAndAttendanceMode, responses[0], state, responseHandler); return; }

                            //  Set on-screen messages
                            SetTimeAndAttendanceMessageTextRequest onScreenMessageReq = new SetTimeAndAttendanceMessageTextRequest();
                            // AccessControl sends the message-text request with its default texts.
                            // TandA labels F1 and F2 "Start" and F3 and F4 "Stop".
                            if (requestState.Config.OnScreenMode == DeviceConfigurationParameters.OnScreenDisplayModeEnum.TandA)
                            {
                                onScreenMessageReq.F1Text = onScreenMessageReq.F2Text = "Start"; onScreenMessageReq.F3Text = onScreenMessageReq.F4Text = "Stop";
                            }
                            if (SendRequest<Response>(deviceSocket, onScreenMessageReq, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                            {
                                // Any reply to the text step, error or not, moves on to the
                                // timeout step. OnscreenMessageTimeout is cast to byte, keeping
                                // only its low 8 bits; for example, 300 becomes 44.
                                if (responses.Count > 0)
                                {
                                    //  Set on-screen messages timeout
                                    if (SendRequest<Response>(deviceSocket, new SetTimeAndAttendanceMessageTimeoutRequest { MessageTimeout = (byte)requestState.Config.OnscreenMessageTimeout }, state, responseHandler) && ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler))
                                        HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetTimeAndAttendanceMessageTimeout, responses.Count > 0 ? responses[0] : null, state, responseHandler);
                                }
                                else HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.SetTimeAndAttendanceMessage, responses.Count > 0 ? responses[0] : null, state, responseHandler);
                            }
                        }
                    }
                }
            },
            //  State
            new SetConfigurationRequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo,
                Config = config
            },
            responseHandler);
        }


        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void StartRealtimeLogMonitor(Guid requestID, DeviceInfo deviceInfo, Action<GetLogsResponse> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);
            if (deviceInfo.RealtimeMonitorInProgress) throw new NotSupportedException("Real-time Log Monitoring is already running.");

            //  Run on thread
            RunActionOnThread<GetLogsResponse>(
            //  Action
            (state) =>
            {
                // This flag on DeviceInfo is the only stop signal for the loop below;
                // StopRealtimeLogMonitor and Disconnect clear it.
                state.DeviceInfo.RealtimeMonitorInProgress = true;

                UInt32 START_ACK = 0xFE6B2843;
                UInt32 END_ACK = 0xFE6B2842;

                // Each log arrives as a 68-byte frame: a 4-byte marker followed by 64 bytes that
                // TransactionLog.FromByteArray reads from offset 4.
                byte[] dataBuffer = new byte[68];

                // The monitor opens its own socket to port 10003 instead of the stored command
                // socket, so commands can run while logs stream.
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Linger, new LingerOption(true, 1));
                    //  Connect to device
                    try
                    {
                        socket.Connect(state.DeviceInfo.IP, 10003);
                        // In the handshake, the four bytes of START_ACK go out, and the device
                        // must answer with four bytes that read as 0. A shorter reply or another
                        // value ends the monitor with FailedNoResponse.
                        socket.Send(BitConverter.GetBytes(START_ACK));
                        int bytesReceived = socket.Receive(dataBuffer, 4, SocketFlags.None);
                        if (bytesReceived == 4 && BitConverter.ToInt32(dataBuffer, 0) == 0)
                        {
                            bytesReceived = 0;
                            // Receive blocks until data arrives, so a cleared flag is seen only
                            // after the next frame or when the socket fails.
                            while (state.DeviceInfo.RealtimeMonitorInProgress)
                            {
                                //  Blocking method call. Will wait until log is available.
                                int received = socket.Receive(dataBuffer, bytesReceived, dataBuffer.Length - bytesReceived, SocketFlags.None);
                                // A count of 0 means the device closed the connection, which ends the monitor.
                                if (received == 0) break;
                                bytesReceived += received;
                                if (bytesReceived == dataBuffer.Length)
                                {
                                    UInt32 parsedAckResult = BitConverter.ToUInt32(dataBuffer, 0);
                                    // Frames whose marker is not END_ACK are dropped whole. The
                                    // count is reset either way, so the next frame starts at index
                                    // 0.
                                    if (parsedAckResult == END_ACK)
                                    {
                                        TransactionLog l = TransactionLog.FromByteArray(dataBuffer, 4);
                                        HandleResponse<GetLogsResponse>(new GetLogsResponse
                                        {
                                            RequestID = state.RequestID,
                                            DeviceInfo = state.DeviceInfo,
                                            Status = Response.StatusEnum.InProgress,
                                            Logs = new TransactionLog[] { l },
                                            RealtimeLog = true
                                        }, responseHandler);
                                    }
                                    bytesReceived = 0;
                                }
                            }
                            // After a stop, one last Success response with an empty Logs array and
                            // OperationComplete set to true marks the end of the stream.
                            HandleResponse<GetLogsResponse>(new GetLogsResponse { RequestID = state.RequestID, DeviceInfo = state.DeviceInfo, Status = Response.StatusEnum.Success, Logs = new TransactionLog[] { }, RealtimeLog = true, OperationComplete = true}, responseHandler);
                        }
                        else
                        {
                            HandleResponse<GetLogsResponse>(new GetLogsResponse { RequestID = state.RequestID, DeviceInfo = state.DeviceInfo, Status = Response.StatusEnum.FailedNoResponse, CurrentRquest = Ralsalio3DRequestEnum.SetRealtimeMonitorMode, RealtimeLog = true, OperationComplete = true}, responseHandler);
                        }
                        state.DeviceInfo.RealtimeMonitorInProgress = false;
                        socket.Close();
                    }
                    catch (SocketException)
                    {
                        // A socket error also clears the flag, so the monitor can be started
                        // again.
                        state.DeviceInfo.RealtimeMonitorInProgress = false;
                        HandleResponse<GetLogsResponse>(new GetLogsResponse { RequestID = state.RequestID, DeviceInfo = state.DeviceInfo, Status = Response.StatusEnum.FailedCouldNotConnect, CurrentRquest = Ralsalio3DRequestEnum.SetRealtimeMonitorMode, RealtimeLog = true, OperationComplete = true}, responseHandler);
                    }
                }
            },
            //  State
            new UnlockedRequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo
            },
            responseHandler);
        }

        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void StopRealtimeLogMonitor(Guid requestID, DeviceInfo deviceInfo, Action<Response> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            // This runs on the calling thread and only clears the flag. The Success response it
            // delivers does not mean the monitor has ended; the monitor's own final response
            // signals that.
            deviceInfo.RealtimeMonitorInProgress = false;

            //  Build and handle response
            Response r = new Response
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo,
                OperationComplete = true,
                Status = Response.StatusEnum.Success
            };
            HandleResponse<Response>(r, responseHandler);
        }


        /// <summary>
        /// Send a ping to the device
        /// </summary>
        /// <param name="requestID">An internal reference number used to identify requests.  Cannot be an empty Guid.</param>
        /// <param name="deviceInfo">You can obtain an instance of DeviceInfo from Connect's responseHandler</param>
        /// <param name="responseHandler">Method to call after the device responds to this request.  If null, then the response will be stored within a Queue -- which can be obtained from subsequent calls to GetResponse</param>
        public static void Ping(Guid requestID, DeviceInfo deviceInfo, Action<Response> responseHandler)
        {
            AssertValidRequestID(requestID);
            AssertValidDeviceInfo(deviceInfo);

            //  Run on thread
            RunActionOnThread<Response>(
            //  Action
            (state) =>
            {
                //  Loop variable
                List<AlroRio.Response> responses = new List<AlroRio.Response>();

                //  Get socket
                DeviceSocket deviceSocket = GetConnectedDeviceSocket(state.DeviceInfo.DeviceID);
                deviceSocket.BufferOffset = 0;//  Flush/clear the read buffer

                //  Get device info
                if (!SendRequest<Response>(deviceSocket, new GetDeviceStatusRequest(), state, responseHandler)) return;
                // The ping is a device status request with five seconds to answer.
                if (!ReceiveResponse<Response>(deviceSocket, expectedResponseCount: 1, timeout: TimeSpan.FromSeconds(5), responses: out responses, state: state, responseHandler: responseHandler)) return;
                HandleRalsalioResponse<Response>(Ralsalio3DRequestEnum.GetDeviceStatus, responses.Count > 0 ? responses[0] : null, state, responseHandler);
            },
            //  State
            new RequestState
            {
                RequestID = requestID,
                DeviceInfo = deviceInfo
            },
            responseHandler);
        }


        

        /// <summary>
        /// Obtain the oldest response within the queue of responses.  Responses are added to the queue when they are not handled by a user-supplied callback method.
        /// </summary>
        /// <typeparam name="TResponse">The type of response you're expecting</typeparam>
        /// <param name="requestID">An internal reference number used to identify requests.</param>
        public static TResponse GetResponse<TResponse>(Guid requestID) where TResponse : Response
        {
            //  Check that requestID is valid
            AssertValidRequestID(requestID);

            // Returns and removes the first queued response with this RequestID, or null when none has arrived
            // yet or the match is not a TResponse.
            TResponse response = default(TResponse);
            lock (responses)
            {
                response = responses.FirstOrDefault(x => x.RequestID == requestID) as TResponse;
                if (response != null) responses.Remove(response);
            }
            return response;
        }
    }
}
