using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using WelteDor;
using WelteDor.Config;
using WelteDor.Database;
using JalbeNia.VS100;
using JalbeNia.VS200;
using JalbeNia.VS200.Replies;
using JalbeNia.VS200.SignalR;
using JalbeNia.VS200.Tags;

namespace JalbeNia
{
    /// <summary>
    /// Holds per-connection state shared by the worker loop, the socket callbacks and the request
    /// handlers that call back in: the current Visitor, serial, lane, reader type and reply queue.
    /// </summary>
    public class ThreadSocket
    {
        /// <summary>
        /// Turns each BeginReceive/BeginSend into a blocking call: the caller resets it and waits,
        /// and the callback or the failure path sets it.
        /// </summary>
        private readonly ManualResetEvent _eventDone = new ManualResetEvent(false);
        private readonly BackgroundWorker _backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Filled from the DeviceSN element of each received request and put into every reply and
        /// error built afterwards.
        /// </summary>
        private string _deviceSN = string.Empty;
        
        /// <summary>
        /// Buffer for the frame being read; sized to the expected length and kept across partial
        /// reads until the frame is complete.
        /// </summary>
        private byte[] _byteReceive;
        private ThreadListener _listener;
        private Socket _socket;
        private bool _bRunning;
        private bool _bOnlyVS100;
        private string _visitorID = string.Empty;
        private int _iLaneNo;
        private ReaderType _readerType = ReaderType.None;
        private int _iExpectableReceiveSize;
        /// <summary>
        /// Upper bound, 1 MiB, on a declared body length; ReceivedMessageLength disconnects above
        /// it.
        /// </summary>
        private const int _iMaximumReceiveSize = 1024 * 1024;
        /// <summary>
        /// Bytes of the current frame read so far; reset to 0 once the frame is complete or
        /// overflows.
        /// </summary>
        private int _iReceivedSize;
        private int _iId;
        /// <summary>
        /// FIFO of fully framed replies; the head is removed only after EndSend succeeds, so at
        /// most one message is in flight.
        /// </summary>
        private readonly List<byte[]> _listSendMessage = new List<byte[]>();
        /// <summary>
        /// Set to ReplyVisitorEnrolment by ReceivedVisitor to make the worker loop run DoEnrollment
        /// on its next pass.
        /// </summary>
        private MessageType CurrentMessageType { get; set; }

        public TaskMain TaskMain { get; set; }
        public VS100.Visitor Visitor { get; set; }
        /// <summary>
        /// Shared result slot for the visitor-confirmation wait: ConfirmVisitor() waits on its
        /// ErrorCode and the ConfirmVisitor overload with arguments writes the outcome into it.
        /// </summary>
        private TagError TagError { get; set; }

        /// <summary>
        /// Only wires the worker handlers; nothing is read or sent until Start runs the worker.
        /// </summary>
        public ThreadSocket(TaskMain taskMain, int iId, ThreadListener listener, Socket socket)
        {
            TaskMain = taskMain;
            Visitor = new VS100.Visitor();
            TagError = new TagError();
            _iId = iId;
            _listener = listener;
            _socket = socket;
            _backgroundWorker.DoWork += backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        }

        public int GetId()
        {
            return _iId;
        }

        public bool IsOnlyVS100
        {
            get { return _bOnlyVS100; }
        }

        /// <summary>
        /// Builds the application-type code sent to the access server as 100 times the VS option
        /// plus the VS100 feature id. When the device is only VS100, option 3 becomes 1 and 5
        /// becomes 4. With option 5 in that mode, the code is 400 plus the feature id.
        /// </summary>
        private int MinimumApplicationType
        {
            get
            {
                int iApp = (int) TaskMain.Config.Feature.VSOption;
                if (_bOnlyVS100)
                {
                    if (iApp == 3)
                        iApp = 1;
                    else if (iApp == 5)
                        iApp = 4;
                }
                return 100 * iApp + (int) TaskMain.Config.Feature.VS100.FeatureID;
            }
        }

        /// <summary>
        /// Completes a pending confirmation started by ConfirmVisitor(). It acts only when the host
        /// record id and ID number match the stored Visitor, then queues an error or the
        /// confirmation reply. It clears the Visitor and copies the outcome into TagError, which
        /// ends the waiting loop. bDoConfirm is true only when the incoming result was Success and
        /// saving it also succeeded.
        /// </summary>
        internal void ConfirmVisitor(TagConfirmVisitor tagConfirm, TagError tagError, out bool bDoConfirm)
        {
            bDoConfirm = false;
            // Nothing pending: the visitor was never loaded or was already cleared, so the
            // confirmation is ignored and bDoConfirm stays false.
            if(Visitor.HostRecordId < 1 || string.IsNullOrWhiteSpace(Visitor.VisitorID) || tagError == null || tagConfirm == null )
                return;
            if ((Visitor.HostRecordId == tagConfirm.HostRecordId.ToLong()) && Visitor.VisitorID.Equals(tagConfirm.TagTagVisitor.ID_Number))
            {
                if (tagError.ErrorCode != ErrorCode.Success)
                {
                    AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.SeltalorBusiness, tagError.FriendlyDescription));
                }
                else if (!SaveConfirmation(tagConfirm))
                {
                    // Overwrites the caller's error so both the caller and the waiting loop see
                    // the save failure rather than Success.
                    tagError.ErrorCode = ErrorCode.DatabaseError;
                    AddSendMessage(MessageType.Error,
                        XmlTools.GenerateError(_deviceSN, ErrorType.SeltalorBusiness,
                            "An error occured while updating VS200 database"));
                }
                else
                {
                    bDoConfirm = true;
                    AddSendMessage(MessageType.RequestVisitorConfirm,
                        XmlTools.GenerateVisitorConfirmation(_deviceSN, _iLaneNo, Visitor, tagConfirm));
                }
                // Clearing here makes a second confirmation for the same visitor fail the
                // HostRecordId check above.
                Visitor.Clear();
                // Any code other than WaitVisitorConfirmation ends the polling loop in
                // ConfirmVisitor().
                TagError.ErrorCode = tagError.ErrorCode;
                TagError.Description = tagError.Description;
            }
        }

        /// <summary>
        /// Called from the worker, the socket callbacks and failed checks; the null test makes
        /// later calls do nothing once the socket is gone. Handlers are unhooked first so
        /// RunWorkerCompleted does not call back in a second time.
        /// </summary>
        private void Disconnect()
        {
            if (_socket == null)
                return;
            _backgroundWorker.DoWork -= backgroundWorker_DoWork;
            _backgroundWorker.RunWorkerCompleted -= backgroundWorker_RunWorkerCompleted;
            try
            {
                _socket.Shutdown(SocketShutdown.Both);
                // Short pause between shutdown and close, with any socket exception swallowed
                // since the connection is being dropped anyway.
                Thread.Sleep(10);
                _socket.Close();
            }
            catch { }
            _socket = null;
            // Lets the listener drop this connection from its list.
            if(_listener != null)
                _listener.RemoveThreadSocket(this);
        }
        
        /// <summary>
        /// Runs after the worker loop ends, for example after Stop, so the socket is closed even
        /// when no read or send failed.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Disconnect();
        }
        /// <summary>
        /// Main loop: each pass does at most one read and one send, then sleeps 5 ms. It ends when
        /// Stop clears _bRunning or any Disconnect nulls the socket.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs args)
        {
            _bRunning = true;
            CurrentMessageType = MessageType.None;
            while (_bRunning && (_socket != null))
            {
                // Enrolment runs here on the worker thread rather than inside the request handler;
                // exceptions are caught so a failed enrolment does not stop the loop.
                if (CurrentMessageType == MessageType.ReplyVisitorEnrolment)
                {
                    try
                    {
                        DoEnrollment();
                    }
                    catch (Exception e)
                    {
                        string s = e.Message;
                    }
                }
                // Checked before both the read and the send so a peer that closed is noticed
                // before the next blocking call.
                CheckSocketConnection();
                Receive();
                CheckSocketConnection();
                Send();
                Thread.Sleep(5);
            }
            _bRunning = false;
        }

        public void Start()
        {
            _backgroundWorker.RunWorkerAsync();
            // Start returns only after a fixed 100 ms pause following RunWorkerAsync.
            Thread.Sleep(100);
        }

        /// <summary>
        /// Only clears the flag; the loop exits at the end of its current pass and
        /// RunWorkerCompleted then disconnects.
        /// </summary>
        public void Stop()
        {
            _bRunning = false;
        }

        /// <summary>
        /// A readable socket with no bytes available means the peer closed or reset the connection.
        /// Any exception from Poll or Available also leaves bSocketConnected false and disconnects.
        /// </summary>
        private void CheckSocketConnection()
        {
            if (_socket == null)
                return;
            bool bSocketConnected = false;
            try
            {
                // Waits up to 1000 microseconds for readability.
                bool bAllBlocked = _socket.Poll(1000, SelectMode.SelectRead);
                bool bNoData = ((_socket.Available == 0));
                bSocketConnected = !(bAllBlocked && bNoData);
            }
            catch (Exception e)
            {
                string s = e.Message;
            }
            if (!bSocketConnected)
            {
                Disconnect();
            }
        }
        
        /// <summary>
        /// Reads only when bytes are waiting, so the loop never blocks on an idle socket. It blocks
        /// on _eventDone until ReadData or the failure path signals.
        /// </summary>
        private void Receive()
        {
            bool bKO = false;
            try
            {
                if (_socket == null || !_socket.Connected || _socket.Available < 1)
                    return;
                // ReceiveXML sets -1 after handling a message, so from then on this connection
                // reads no more data.
                if (_iExpectableReceiveSize < 0)
                    return;
            }
            catch (Exception e)
            {
                bKO = true;
                string exeption = e.Message;
            }
            if (bKO)
            {
                Disconnect();
                return;
            }
            Thread.Sleep(1);
            // Reset before BeginReceive so a callback finishing on another thread cannot be missed
            // by WaitOne.
            _eventDone.Reset();
            ReceivePrivate();
            _eventDone.WaitOne();
        }

        /// <summary>
        /// Each call asks only for the bytes still missing from the current frame. The first read
        /// of a frame is a 4-byte length header, because 0 is mapped to 4.
        /// </summary>
        private void ReceivePrivate()
        {
            bool bKO = false;

            if (_iExpectableReceiveSize == 0)
                _iExpectableReceiveSize = 4;
            // A new buffer is made only at the start of a frame; partial reads keep filling the
            // same buffer at offset _iReceivedSize.
            if (_iReceivedSize == 0)
                _byteReceive = new byte[_iExpectableReceiveSize];
            try
            {
                // Example: 300 expected and 120 already read gives BeginReceive offset 120, count
                // 180.
                _socket.BeginReceive(_byteReceive, _iReceivedSize, _iExpectableReceiveSize - _iReceivedSize, SocketFlags.None,
                    ReadData, null);
            }
            catch (Exception e)
            {
                bKO = true;
                string s = e.Message;
            }

            // Without this Set the WaitOne in Receive would block, since ReadData never runs when
            // BeginReceive throws.
            if (bKO)
            {
                Disconnect();
                _eventDone.Set();
            }
        }

        /// <summary>
        /// Socket callback: adds the bytes read to the frame and, when the frame is complete,
        /// processes it before signalling Receive. A zero-byte read leaves the frame unchanged.
        /// </summary>
        private void ReadData(IAsyncResult ar)
        {
            bool bKO = false;
            int iBytesRead = 0;
            try
            {
                iBytesRead = _socket.EndReceive(ar);
            }
            catch (Exception e)
            {
                bKO = true;
                string s = e.Message;
            }
            if (bKO)
            {
                Disconnect();
            }
            else
            {
                if (iBytesRead > 0)
                    ReceiveMessage(iBytesRead);
            }
            // _iReceivedSize is 0 only after a complete frame, or no data yet, so the finished
            // buffer is dropped and the next frame allocates a fresh one.
            if (_iReceivedSize == 0)
                _byteReceive = null;
            _eventDone.Set();
        }
        
        /// <summary>
        /// Sends a copy of the queue head, taken under the lock; the original stays queued until
        /// SendData confirms it.
        /// </summary>
        private void Send()
        {
            byte[] byte_Data = null;
            lock (this)
            {
                if (_listSendMessage.Count > 0)
                {
                    byte_Data = new byte[_listSendMessage[0].Length];
                    Buffer.BlockCopy(_listSendMessage[0], 0, byte_Data, 0, byte_Data.Length);
                }
            }
            Send(byte_Data);
        }
        /// <summary>
        /// Blocks until SendData or the failure path sets _eventDone, so sends never overlap.
        /// </summary>
        private void Send(byte[] byteData)
        {
            if (byteData == null)
                return;
            if (_socket != null)
            {
                _eventDone.Reset();
                SendPrivate(byteData);
                _eventDone.WaitOne();
            }
        }

        /// <summary>
        /// If BeginSend throws, the message stays queued, the socket is closed and _eventDone is
        /// set so Send does not wait forever.
        /// </summary>
        private void SendPrivate(byte[] byteData)
        {
            bool bKO = false;
            try
            {
                _socket.BeginSend(byteData, 0, byteData.Length, SocketFlags.None, new AsyncCallback(SendData), null);
            }
            catch (Exception e)
            {
                bKO = true;
                string s = e.Message;
            }
            if (bKO)
            {
                Disconnect();
                _eventDone.Set();
            }
        }

        /// <summary>
        /// Completes a send; only on success is the head of the queue removed, so a failed send
        /// never drops a message silently, it closes the connection instead.
        /// </summary>
        private void SendData(IAsyncResult ar)
        {
            bool bKO = false;
            try
            {
                _socket.EndSend(ar);
            }
            catch (Exception e)
            {
                bKO = true;
                string s = e.Message;
            }
            if (bKO)
            {
                Disconnect();
            }
            else
            {
                lock (this)
                {
                    if (_listSendMessage.Count > 0)
                        _listSendMessage.RemoveAt(0);
                }
            }
            _eventDone.Set();
        }

        /// <summary>
        /// Enrols the current visitor's finger and face on a reader found through the access
        /// server, then continues with VisitorVS100 using the first fingerprint template. Errors
        /// from the access server, reader connect or enrol are queued as replies. Other early exits
        /// queue nothing.
        /// </summary>
        private void DoEnrollment()
        {
            // Cleared first so the worker loop runs enrolment once per ReplyVisitorEnrolment, even
            // if a step below throws.
            CurrentMessageType = MessageType.None;
            int iGroupNo = 0;
            // Enrolment is rechecked for this serial and lane because configuration may have
            // changed since ReceivedVisitor.
            bool bCanDo = TaskMain.Config.CanDoEnrollment(_deviceSN, _iLaneNo, out iGroupNo);
            if (!bCanDo)
                return;
            int iCardReader = TaskMain.Config.Settings.CardRangeReader;
            if (iCardReader < 1)
            {
                AddSendMessage(MessageType.Error,
                    XmlTools.GenerateError(_deviceSN, ErrorType.SeltalorBusiness, "Unknown card range reader ref"));
                return;
            }
            // Reset so a failure below does not leave a card reference from an earlier visitor.
            Visitor.CardRef = 0;

            // The two builders and capacities are in/out buffers: their capacities go in, and the
            // lengths actually written come back through the ref ints.
            StringBuilder sbReaderIP = new StringBuilder(50);
            int iReaderIPCapacity = sbReaderIP.Capacity;
            StringBuilder sbEnrolID = new StringBuilder(50);
            int iEnrolIDCapacity = sbEnrolID.Capacity;
            int iVisitorRef = 0;
            bool bMustDelete = false;
            int iReaderPort = 0;
            string sMessage = string.Empty;
            int iMinimumApplicationType = MinimumApplicationType;
            ErrorType errResult = Tools.Seltalor3_GetEnrolmentData(iCardReader,
                TaskMain.Config.Settings.Seltalor3_IP,
                iGroupNo,
                iMinimumApplicationType,
                Visitor.VisitorID,
                ref iVisitorRef,
                sbReaderIP,
                ref iReaderIPCapacity,
                ref iReaderPort,
                sbEnrolID,
                ref iEnrolIDCapacity,
                ref bMustDelete,
                ref sMessage);
            if (errResult != ErrorType.Success)
            {
                if (string.IsNullOrWhiteSpace(sMessage))
                    sMessage = "Can't get enrolment data from asccess server";
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.AsccessMessage, sMessage));
                return;
            }

            Visitor.CardRef = iVisitorRef;
            // Uses only the returned length, so unused builder capacity is not part of the address
            // or id.
            string sIP = sbReaderIP.ToString(0, iReaderIPCapacity);
            string sVisitorNumber = sbEnrolID.ToString(0, iEnrolIDCapacity);
            IPAddress ipAddress;
            // Port must be 1 to 65534 and the address must parse; otherwise enrolment stops
            // without a reply.
            if (!IPAddress.TryParse(sIP, out ipAddress) || iReaderPort < 1 || iReaderPort > 65534)
                return;
            Biofinger_enroll_operation_reply enrolReply = null;
            AlleTroTFP.Services.Service RalsalioService = new AlleTroTFP.Services.Service();
            RalsalioService.SetConnectionData(ipAddress.ToString(), iReaderPort, 0);
            sMessage = string.Empty;
            if (!RalsalioService.Connect(out sMessage))
            {
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.RalsalioTab, sMessage));
                return;
            }
            string sFirstName = Visitor.VisitorFirstName;
            string sSurname = Visitor.VisitorSurname;
            // Names are cut to 20 characters, and a visitor with neither name is enrolled as
            // "Visitor"; empty halves become empty strings.
            if (!string.IsNullOrWhiteSpace(sFirstName) && sFirstName.Length > 20)
                sFirstName = sFirstName.Substring(0, 20);
            if (!string.IsNullOrWhiteSpace(sSurname) && sSurname.Length > 20)
                sSurname = sSurname.Substring(0, 20);
            if(string.IsNullOrWhiteSpace(sFirstName) && string.IsNullOrWhiteSpace(sSurname))
                sFirstName = "Visitor";
            if (string.IsNullOrWhiteSpace(sFirstName))
                sFirstName = string.Empty;
            if (string.IsNullOrWhiteSpace(sSurname))
                sSurname = string.Empty;
            // When the access server says so, any existing record under this enrol id is removed
            // first; its result and message are discarded.
            if (bMustDelete)
            {
                Dictionary<string, bool> ablResults = null;
                List<string> lstIds = new List<string>();
                lstIds.Add(sVisitorNumber);
                RalsalioService.UserDB_DeleteRecords(out ablResults, out sMessage, lstIds);
                lstIds = null;
                ablResults = null;
                sMessage = string.Empty;
            }
            // Requests both finger and face with Index and Middle fingers; on failure the reader's
            // message is returned as an AsccessMessage error.
            if (!RalsalioService.Enroll(out enrolReply, out sMessage, Enrollment_type.BothFingerAndFace, sVisitorNumber, sFirstName, sSurname, AlleTroTFP.Services.enumFinger.Index, AlleTroTFP.Services.enumFinger.Middle, 1, true, 30,
                Biofinger_template_type.STANDARD, AlleTroTFP.Services.enumFaceAuthRule.STANDARD))
            {
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.AsccessMessage, sMessage));
                return;
            }
            // Only a reply with at least one fingerprint template carries on to the access update;
            // otherwise no reply is queued here.
            if (enrolReply != null && enrolReply.Final_result != null && enrolReply.Final_result.Fp_templates != null && enrolReply.Final_result.Fp_templates.Count > 0)
            {
                Visitor.FingerTemplate = enrolReply.Final_result.Fp_templates[0].Template_data;
                VisitorVS100();
            }
        }

        /// <summary>
        /// Frame accounting: fewer bytes than expected waits for another read, and more than
        /// expected discards the frame and disconnects. Exactly the expected count dispatches on
        /// size: 4 is treated as a header, anything else as a body.
        /// </summary>
        private void ReceiveMessage(int ibytesRead)
        {
            _iReceivedSize += ibytesRead;
            if (_iReceivedSize != _iExpectableReceiveSize)
            {
                if (_iReceivedSize < _iExpectableReceiveSize)
                    return;
                _iReceivedSize = 0;
                Disconnect();
                return;
            }
            _iReceivedSize = 0;
            if (_iExpectableReceiveSize == 4)
                ReceivedMessageLength();
            else
                ReceiveXML();
        }

        /// <summary>
        /// Decodes the 4-byte big-endian length header into the body size for the next read. Bytes
        /// 00 00 01 2C give 256 + 44 = 300.
        /// </summary>
        private void ReceivedMessageLength()
        {
            byte[] byte_Data = new byte[4];

            Buffer.BlockCopy(_byteReceive, 0, byte_Data, 0, 4);

            _iExpectableReceiveSize = 0;
            _iExpectableReceiveSize = byte_Data[3];
            _iExpectableReceiveSize |= (byte_Data[2] << 8);
            _iExpectableReceiveSize |= (byte_Data[1] << 16);
            _iExpectableReceiveSize |= (byte_Data[0] << 24);
            // A station's request is a few fields of text, so a longer length closes the
            // connection before a buffer is made for it.
            if (_iExpectableReceiveSize > _iMaximumReceiveSize)
                Disconnect();
        }

        /// <summary>
        /// Frames a reply as a 4-byte big-endian length followed by the compacted bytes; the same
        /// layout ReceivedMessageLength decodes. Empty XML or a null compaction result queues
        /// nothing. The type argument is not used in the frame.
        /// </summary>
        public void AddSendMessage(MessageType type, string xml)
        {
            if(string.IsNullOrWhiteSpace(xml))
                return;
            byte[] bytesCompactInfo = Tools.Seltalor3_CompactDataDevice(xml);
            if (bytesCompactInfo == null)
                return;
            int iSizeCompact = bytesCompactInfo.Length;
            byte[] byte_Data = new byte[iSizeCompact + 4];
            Buffer.BlockCopy(bytesCompactInfo, 0, byte_Data, 4, iSizeCompact);

            // A 300-byte payload gets header bytes 00 00 01 2C.
            byte_Data[0] = (byte)(iSizeCompact >> 24);
            byte_Data[1] = (byte)(iSizeCompact >> 16);
            byte_Data[2] = (byte)(iSizeCompact >> 8);
            byte_Data[3] = (byte)iSizeCompact;

            _listSendMessage.Add(byte_Data);
        }
        /// <summary>
        /// Decodes one complete body frame and validates it step by step. Every check except
        /// extraction and the root element answers the station with an Error reply. A request that
        /// passes all checks is run through its handler with this connection as context.
        /// </summary>
        private void ReceiveXML()
        {
            // Output buffer gets 10 more than the compressed size as its starting capacity;
            // iResultSize passes that capacity in and returns the extracted length.
            StringBuilder sbResult = new StringBuilder(_iExpectableReceiveSize + 10);
            int iResultSize = sbResult.Capacity;
            ErrorType errResult = Tools.Seltalor3_ExtractDataDevice(_byteReceive, _byteReceive.Length, sbResult, ref iResultSize);
            // Set before any check, so even a rejected message stops further reads on this
            // connection.
            _iExpectableReceiveSize = -1;
            if (errResult != ErrorType.Success || iResultSize < 1)
            {
                TaskMain.WriteMessage("Incorrect received message (Extract)");
                return;
            }
            
            string sXml = sbResult.ToString(0, iResultSize);
            XmlDocument xmldoc = new XmlDocument();
            string sMessage = string.Empty;
            try
            {
                xmldoc.LoadXml(sXml);
            }
            catch (Exception exception)
            {
                TaskMain.WriteMessage("Incorrect received message (Xml)");
                sMessage = exception.Message;
                TaskMain.WriteMessage(sMessage);
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.MessageSyntax, sMessage));
                return;
            }
            if (xmldoc.DocumentElement == null || string.IsNullOrWhiteSpace(xmldoc.DocumentElement.Name) || !xmldoc.DocumentElement.Name.Equals("Command"))
            {
                TaskMain.WriteMessage("Incorrect received message (Xml)");
                sMessage = "Incorrect xml root element";
                TaskMain.WriteMessage(sMessage);
                return;
            }
            
            // The serial is required before any error reply can name the device; when the element
            // is blank the error goes out with an empty serial.
            XmlNodeList xmlNodes = xmldoc.SelectNodes(@"/Command/DeviceSN");
            if (xmlNodes == null || xmlNodes.Count < 1)
            {
                TaskMain.WriteMessage("Incorrect received message (Xml)");
                sMessage = "Unknown device serial number";
                TaskMain.WriteMessage(sMessage);
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.MessageSyntax, sMessage));
                return;
            }
            if (xmlNodes[0].InnerText == null || xmlNodes[0].InnerText.Trim().Length < 1)
            {
                TaskMain.WriteMessage("Incorrect received message (Xml)");
                sMessage = "Unknown device serial number";
                TaskMain.WriteMessage(sMessage);
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(string.Empty, ErrorType.MessageSyntax, sMessage));
                return;
            }

            // Stored for this connection and used by all later replies, configuration lookups and
            // confirmations.
            _deviceSN = xmlNodes[0].InnerText.Trim();

            xmlNodes = xmldoc.SelectNodes(@"/Command/MessageType");
            if (xmlNodes == null || xmlNodes.Count < 1)
            {
                TaskMain.WriteMessage("Incorrect received message (Xml)");
                sMessage = "Incorrect xml messageType (not found)";
                TaskMain.WriteMessage(sMessage);
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.MessageSyntax, sMessage));
                return;
            }
            MessageType receivedMessageType;
            // Create returns null for an unknown message type; that case is reported after the
            // common checks, with MessageSyntax.
            Request_Base request = Request_Base.Create(xmlNodes[0].InnerText, out receivedMessageType);
            // Lane is reset for every message and filled only for Visitor and
            // RequestVisitorConfirm, the two types that must name lane 1 or 2.
            _iLaneNo = 0;

            if (receivedMessageType == MessageType.Visitor || receivedMessageType == MessageType.RequestVisitorConfirm)
            {
                xmlNodes = xmldoc.SelectNodes(@"/Command/Lane");
                if (xmlNodes == null || xmlNodes.Count < 1)
                {
                    TaskMain.WriteMessage("Incorrect received message (Xml)");
                    sMessage = "Unknown lane number";
                    TaskMain.WriteMessage(sMessage);
                    AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.MessageSyntax, sMessage));
                    return;
                }
                if (xmlNodes[0].InnerText == null || xmlNodes[0].InnerText.Trim().Length < 1)
                {
                    TaskMain.WriteMessage("Incorrect received message (Xml)");
                    sMessage = "Unknown lane number";
                    TaskMain.WriteMessage(sMessage);
                    AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.MessageSyntax, sMessage));
                    return;
                }
                _iLaneNo = xmlNodes[0].InnerText.ToInt();
                if (_iLaneNo != 1 && _iLaneNo != 2)
                {
                    TaskMain.WriteMessage("Incorrect received message (Xml)");
                    sMessage = string.Format("Incorrect lane number ({0})", _iLaneNo);
                    TaskMain.WriteMessage(sMessage);
                    AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.MessageSyntax, sMessage));
                    return;
                }
                int iGroupNo = 0;
                bool bMustDoAccess = false;
                int iLaneSettings = 0;
                _readerType = ReaderType.None;
                // Only the reader type is kept from this call; it later decides whether the
                // handler runs in exit mode.
                TaskMain.Config.CanDoAccess(_deviceSN, _iLaneNo, out iGroupNo, out bMustDoAccess, out iLaneSettings, out _readerType);
                bool bSettingsOK = TaskMain.Config.CheckDeviceAccessSettings(_deviceSN, _iLaneNo, out sMessage);
                if (!bSettingsOK)
                {
                    if (string.IsNullOrWhiteSpace(sMessage))
                        sMessage = "Incorrect access settings";
                    TaskMain.WriteMessage(sMessage);
                    AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.SeltalorBusiness, sMessage));
                    return;
                }
            }
            // The device's last-active date is saved once its serial, type and lane pass, before
            // the licence and site checks can reject the request.
            ConfigData database = new ConfigData();
            database.SaveDeviceLastActiveDate(_deviceSN);

            if (!TaskMain.Config.IsValid(out sMessage))
            {
                if (string.IsNullOrWhiteSpace(sMessage))
                {
                    sMessage = "Invalid licence - device " + _deviceSN;
                    TaskMain.WriteMessage(sMessage);
                }
                else
                    TaskMain.WriteMessage("Device " + _deviceSN + ": " + sMessage);
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.InvalidLicence, sMessage));
                return;
            }
            if (!TaskMain.Config.IsSettingsCorrect(out sMessage))
            {
                if (string.IsNullOrWhiteSpace(sMessage))
                {
                    sMessage = "Invalid site settings";
                    TaskMain.WriteMessage(sMessage);
                }
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.SeltalorBusiness, sMessage));
                return;
            }
            ErrorType errDevice = ErrorType.Success;
            // A licence request is allowed from an inactive device; for every other type this also
            // refreshes _bOnlyVS100.
            if (receivedMessageType != MessageType.RequestLicence && !TaskMain.Config.IsDeviceActive(_deviceSN, out _bOnlyVS100, out errDevice, out sMessage))
            {
                TaskMain.WriteMessage(sMessage);
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, errDevice, sMessage));
                return;
            }
            // Only-VS100 mode is kept only where the configuration is VS200.
            _bOnlyVS100 = _bOnlyVS100 && TaskMain.Config.IsVS200;
            // The type is recorded before Do runs, so code called by the handler can replace it,
            // as ReceivedVisitor does.
            if(request != null)
                CurrentMessageType = receivedMessageType;
            if (request == null || !request.Do(_readerType == ReaderType.Exit, xmldoc, this, out errDevice, out sMessage))
            {
                TaskMain.WriteMessage("Incorrect received message (Xml)");
                if (request == null)
                {
                    TaskMain.WriteMessage(string.Format("Unknown xml messageType {0}", xmlNodes[0].InnerText));
                    errDevice = ErrorType.MessageSyntax;
                }
                TaskMain.WriteMessage(string.Format("Error code: {0}, message: {1}", (int)errDevice, sMessage));
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, errDevice, sMessage));
            }
        }
        /// <summary>
        /// Visitors on a lane without enrolment go straight to the access update. Otherwise the
        /// station is told to enrol and the worker loop is flagged to run DoEnrollment.
        /// </summary>
        public void ReceivedVisitor()
        {
            int iGroupNo = 0;
            bool bEnrollment = TaskMain.Config.CanDoEnrollment(_deviceSN, _iLaneNo, out iGroupNo);
            if (!bEnrollment)
            {
                VisitorVS100();
            }
            else
            {
                AddSendMessage(MessageType.ReplyVisitorEnrolment, XmlTools.GenerateVisitorEnrolment(_deviceSN, Visitor.VisitorID));
                CurrentMessageType = MessageType.ReplyVisitorEnrolment;
            }
        }
        
        public void ReplyLicence()
        {
            AddSendMessage(MessageType.ReplyLicence, XmlTools.GenerateLicence(_deviceSN, TaskMain));
        }

        public void ReplyAreaGroups(string xml)
        {
            AddSendMessage(MessageType.ReplyAG, XmlTools.GenerateAreaGroups(_deviceSN, xml));
        }

        /// <summary>
        /// Sends the visitor to the access server with flags packed into its arguments, then
        /// updates VS200 data and replies ReplyVisitor, or replies Error.
        /// </summary>
        private void VisitorVS100()
        {
            int iWhiteGroupNo = 0;
            int iAccessMode = 0;
            int iLaneSettings = 0;
            bool bEnrollment = TaskMain.Config.CanDoEnrollment(_deviceSN, _iLaneNo, out iWhiteGroupNo);
            ReaderType readerType = ReaderType.None;
            // iAccessMode receives the group number output of CanDoAccess and is passed on as the
            // access mode.
            bool bAccess = TaskMain.Config.CanDoAccess(_deviceSN, _iLaneNo, out iAccessMode, out bool bMustDoAccess, out iLaneSettings, out readerType);
            if (bAccess && TaskMain.Config.Settings.CardRangeReader < 1)
            {
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.SeltalorBusiness, "Unknown card range reader ref"));
                return;
            }
            string sMessage = string.Empty;
            // Entry readers add expiry fields. On non-entry readers in paperless VS200, the
            // departure is checked against the arrival and the access flag is dropped.
            if (readerType == ReaderType.Entry)
            {
                Visitor.AddExpiryFields();
            }
            else if (bMustDoAccess && !_bOnlyVS100 && TaskMain.Config.IsVS200 &&
                     TaskMain.Config.Feature.VS100.FeatureID == FeatureID.Paperless)
            {
                if (!Visitor.VS200_CompareDepartureVsArrival(out sMessage))
                {
                    AddSendMessage(MessageType.Error,
                        XmlTools.GenerateError(_deviceSN, ErrorType.SeltalorUI, sMessage));
                    return;
                }
                bMustDoAccess = false;
            }
            // Flags stack on the base code: with base 401, enrolment and access give 401 + 10000 +
            // 100000 = 110401.
            int iMinimumApplicationType = MinimumApplicationType;
            if (bEnrollment)
                iMinimumApplicationType += 10000;
            if (bMustDoAccess)
                iMinimumApplicationType += 100000;
            // When the access call below is skipped, the result stays Success and the card
            // reference becomes 0.
            ErrorType errResult = ErrorType.Success;
            int iCardRefResult = 0;
            // Lane is packed into the settings value: lane 2 with settings 35 gives 20000035.
            if (bAccess || !TaskMain.Config.IsVS100 || !TaskMain.Config.IsVS200 || TaskMain.Config.IsVS300)
            {
                errResult = Tools.Seltalor3_VisitorVS100(TaskMain.Config.Settings.CardRangeReader, 
                    TaskMain.Config.Settings.Seltalor3_IP, 
                    Visitor.ToXML(),
                    Visitor.FingerTemplate, 
                    (int) TaskMain.Config.Settings.EnrollmentType, 
                    iMinimumApplicationType, 
                    Visitor.CardRef, 
                    iWhiteGroupNo,
                    iLaneSettings + (_iLaneNo * 10000000), 
                    iAccessMode,
                    Visitor.VisitorRecordId,
                    Visitor.VisitorVisitDate,
                    ref iCardRefResult, 
                    ref sMessage);
            }
            if (errResult == ErrorType.Success)
            {
                Visitor.CardRef = iCardRefResult;
                // VS200 data is updated only when the device is not only VS100; a failure replaces
                // the OK reply with an error.
                if (!_bOnlyVS100 && TaskMain.Config.IsVS200 && !Visitor.VS200_UpdateVisitorData(_listener, out sMessage))
                {
                    AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.SeltalorBusiness, sMessage));
                    return;
                }
                AddSendMessage(MessageType.ReplyVisitor, XmlTools.GenerateVisitorOK(_deviceSN, Visitor.VisitorID));
            }
            else
            {
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, errResult, sMessage));
            }
        }

        /// <summary>
        /// Sends the visitor's details to the host over a SignalR hub and blocks the calling thread
        /// until the other ConfirmVisitor overload records an outcome, or until 60 seconds pass.
        /// </summary>
        public void ConfirmVisitor()
        {
            TagTagVisitor tag = new TagTagVisitor();
            tag.Notify = true;
            tag.ID_Number = Visitor.VisitorID;
            tag.Name = Visitor.VisitorFirstName;
            tag.Surname = Visitor.VisitorSurname;
            tag.Phone = Visitor.VisitorPhone;
            tag.VehicleRegistrationNo = Visitor.VisitorCarRegistrationNumber;
            tag.VehicleDescription = Visitor.VisitorCarDescription;
            tag.Passengers = Visitor.VisitorPassengers.ToInt();
            tag.TagTimeStamp.SetDateTime(DateTime.Now);
            // Produces <VS200_Confirm>, then the header, HostRecordId, AddressRecordId and the
            // visitor tag XML, in that order.
            string sXml = string.Format("<{0}>{1}<{2}>{3}</{2}><{4}>{5}</{4}>{6}</{0}>", "VS200_Confirm",
                VS200.Requests.Request.HeaderTag, "HostRecordId", Visitor.HostRecordId, "AddressRecordId",
                Visitor.HostAddressRecordId, tag.ToXmlString());
            SignalRHubConnection signalRHubConnection = new SignalRHubConnection(false);
            TagError tagError;
            bool bOk = signalRHubConnection.SendWithResult(sXml, out tagError);
            // The hub is closed right after one send-with-result; the confirmation itself arrives
            // later through the other ConfirmVisitor overload.
            signalRHubConnection.CloseHub();
            if (!bOk)
            {
                AddSendMessage(MessageType.Error,
                    XmlTools.GenerateError(_deviceSN, ErrorType.SeltalorBusiness, "Can't contact the host!"));
                return;
            }
            // Set before waiting; the loop below runs while this value is unchanged.
            TagError.ErrorCode = ErrorCode.WaitVisitorConfirmation;
            TagError.Description = string.Empty;
            // Fixed start of the 60-second window; it is moved only if the clock goes backwards.
            DateTime dtLastCheck = DateTime.Now;
            while(TagError.ErrorCode == ErrorCode.WaitVisitorConfirmation)
            {
                DateTime dtNow = DateTime.Now;
                // If the system clock moves back, the window restarts from now instead of waiting
                // extra time.
                if (dtLastCheck > dtNow)
                    dtLastCheck = dtNow;
                TimeSpan ts = dtNow - dtLastCheck;
                // On timeout the pending visitor is cleared, so a late confirmation no longer
                // matches and is ignored.
                if (ts.TotalSeconds > 60)
                {
                    Visitor.Clear();
                    TagError.ErrorCode = ErrorCode.Timeout;
                    AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, ErrorType.SeltalorBusiness, TagError.FriendlyDescription));
                    return;
                }
                Thread.Sleep(100);
            }
        }
        
        /// <summary>
        /// Maps the host's confirmation into a visitor record and saves it. Returns true only if
        /// Save leaves the error code at Success.
        /// </summary>
        private bool SaveConfirmation(TagConfirmVisitor tagConfirm)
        {
            TagVisitor tagVisitor = new TagVisitor();
            tagVisitor.HostRecordId = tagConfirm.HostRecordId;
            tagVisitor.VisitorRecordId = tagConfirm.VisitorRecordId;
            tagVisitor.Cancelled = false;
            // A confirmation without a date is saved for today.
            tagVisitor.Date = tagConfirm.Date ?? DateTime.Today;
            tagVisitor.Name = tagConfirm.TagTagVisitor.Name;
            tagVisitor.Surname = tagConfirm.TagTagVisitor.Surname;
            tagVisitor.Phone = tagConfirm.TagTagVisitor.Phone;
            tagVisitor.TimeStamp = tagConfirm.TagTagVisitor.TagTimeStamp.ToDateTime(true);
            tagVisitor.OTP = tagConfirm.OTP;
            tagVisitor.AreaGroup = tagConfirm.AreaGroup;

            TagError tagError = new TagError(ErrorCode.Success, string.Empty);
            ReplyGetVisitors.Save(tagVisitor, tagError);
            bool bOK = (tagError.ErrorCode == ErrorCode.Success);
            tagError = null;
            return bOK;
        }
        
        public void ReplyGetHostRecordId(List<DbTableHostAndAddresses_Record> list)
        {
            AddSendMessage(MessageType.RequestGetHostRecordId, XmlTools.GenerateGetHostRecordId(_deviceSN, list));
        }

        /// <summary>
        /// Sets the device's activation to bActive and saves the change. Returns false when nothing
        /// changes or the change succeeded, and true only when ActivateDevice fails and an error
        /// reply is queued.
        /// </summary>
        public bool SendDeviceActivationReplyLicence(bool bActive)
        {

            ErrorType errDevice = ErrorType.Success;
            string sMessage = string.Empty;
            bool bOnlyVS100;
            bool bState = TaskMain.Config.IsDeviceActive(_deviceSN, out bOnlyVS100, out errDevice, out sMessage);
            // Already in the requested state: nothing is written and false is returned.
            if ((bState && bActive) || (!bState && !bActive))
                return false;
            if (!TaskMain.Config.ActivateDevice(_deviceSN, bActive, out errDevice, out sMessage))
            {
                TaskMain.WriteMessage(sMessage);
                AddSendMessage(MessageType.Error, XmlTools.GenerateError(_deviceSN, errDevice, sMessage));
                return true;
            }
            // The database record is written only after the configuration change succeeded.
            ConfigData database = new ConfigData();
            database.SaveActivateDevice(_deviceSN, bActive);
            return false;
        }
    }
}
