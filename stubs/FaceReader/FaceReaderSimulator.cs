// Stand-in for the 3D face reader device that 004 AlroRio (Ralsalio3DFaceReader) talks to: a
// simulator on 127.0.0.1 speaking the frame protocol of 004's Request.cs/Response.cs.
// Command port (default 10001): device information and status, enrollment (ack, then capture
// result, final image and template), template download and erase, date/time, logs, reboot,
// Wiegand and configuration commands. Preview port 10004: during an enrollment, JPEG frames each
// led by a status block (progress or capture instruction). Log monitor port 10003: each new log
// record while real-time mode is on. Templates, logs and settings live in memory.
// The person presenting for user N always shows face N: a template holds the user ID and the
// features of the final image, and enrolling a face already stored reports a similar face.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FaceReader
{
    public class FaceReaderSimulator : IDisposable
    {
        public const int DefaultCommandPort = 10001, PreviewPort = 10004, LogMonitorPort = 10003, MaxUsers = 1000;
        const uint SyncWord = 0xFE6B2840, PreviewSignature = 0xFE6B2844, MonitorStart = 0xFE6B2843, MonitorLog = 0xFE6B2842;
        // Ralsalio3DErrorCodeEnum values
        const int ErrSimilarFace = 2;
        const int PreviewFrames = 20, FeatureBytes = 128;

        class LogEntry
        {
            public int UserID;
            public DateTime Time;
            public bool Read;
        }

        readonly object sync = new object();
        readonly Dictionary<int, byte[]> users = new Dictionary<int, byte[]>();
        readonly List<LogEntry> logs = new List<LogEntry>();
        readonly List<Socket> sockets = new List<Socket>(), previews = new List<Socket>(), monitors = new List<Socket>();
        readonly List<TcpListener> listeners = new List<TcpListener>();
        TimeSpan clockOffset;
        bool capturing;
        int pendingRecordLength;

        public FaceReaderSimulator(int commandPort = DefaultCommandPort)
        {
            CommandPort = commandPort;
            Settings = new Dictionary<string, object>();
        }

        public int CommandPort { get; private set; }

        /// <summary>What the configuration and Wiegand commands have set, by name.</summary>
        public Dictionary<string, object> Settings { get; private set; }

        public void Start()
        {
            Listen(CommandPort, ServeCommands);
            Listen(PreviewPort, s => { if (ReadInt(s) == PreviewSignature) lock (previews) previews.Add(s); });
            Listen(LogMonitorPort, s =>
            {
                if (ReadInt(s) != MonitorStart) return;
                bool on;
                lock (sync) on = Settings.ContainsKey("RealtimeMode") && (bool)Settings["RealtimeMode"];
                s.Send(BitConverter.GetBytes(on ? 0 : 1));
                if (on) lock (monitors) monitors.Add(s);
            });
        }

        public void Dispose()
        {
            lock (listeners) { foreach (TcpListener l in listeners) l.Stop(); listeners.Clear(); }
            lock (sockets) { foreach (Socket s in sockets) s.Close(); sockets.Clear(); }
        }

        void Listen(int port, Action<Socket> serve)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            lock (listeners) listeners.Add(listener);
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        Socket s = listener.AcceptSocket();
                        lock (sockets) sockets.Add(s);
                        new Thread(() => { try { serve(s); } catch (Exception) { } }) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        static bool ReadFully(Socket s, byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int n = s.Receive(buffer, offset, count, SocketFlags.None);
                if (n == 0) return false;
                offset += n;
                count -= n;
            }
            return true;
        }

        static uint ReadInt(Socket s)
        {
            byte[] b = new byte[4];
            return ReadFully(s, b, 0, 4) ? BitConverter.ToUInt32(b, 0) : 0;
        }

        static int SumBytes(byte[] b, int offset, int count)
        {
            int sum = 0;
            for (int i = offset; i < offset + count; i++) sum += b[i];
            return sum;
        }

        void ServeCommands(Socket s)
        {
            byte[] header = new byte[12];
            while (ReadFully(s, header, 0, 12) && BitConverter.ToUInt32(header, 0) == SyncWord)
            {
                ushort command = BitConverter.ToUInt16(header, 8);
                byte[] packet = new byte[4 + BitConverter.ToUInt16(header, 10) * 4];
                Array.Copy(header, packet, 12);
                if (!ReadFully(s, packet, 12, packet.Length - 12)) break;
                // Negated byte sum of everything after the sync word up to the checksum word.
                if (SumBytes(packet, 4, packet.Length - 8) + BitConverter.ToInt32(packet, packet.Length - 4) != 0) continue;
                byte[] payload = new byte[packet.Length - 20];
                Array.Copy(packet, 12, payload, 0, payload.Length);
                Handle(s, (ushort)(command & 0xFFF), (command & 0x1000) != 0, payload);
            }
            s.Close();
        }

        static void Reply(Socket s, ushort command, bool ack, int error, byte[] payload)
        {
            if (error != 0) payload = BitConverter.GetBytes(error);
            payload = payload ?? new byte[0];
            byte[] raw = new byte[20 + (payload.Length + 3) / 4 * 4];
            BitConverter.GetBytes(SyncWord).CopyTo(raw, 0);
            BitConverter.GetBytes((ushort)1).CopyTo(raw, 4);
            BitConverter.GetBytes((ushort)1).CopyTo(raw, 6);
            BitConverter.GetBytes((ushort)(command | (ack ? 0x8000 : 0) | (error != 0 ? 0x4000 : 0))).CopyTo(raw, 8);
            BitConverter.GetBytes((ushort)(raw.Length / 4 - 1)).CopyTo(raw, 10);
            payload.CopyTo(raw, 12);
            BitConverter.GetBytes(-SumBytes(raw, 4, raw.Length - 8)).CopyTo(raw, raw.Length - 4);
            s.Send(raw);
        }

        void Handle(Socket s, ushort command, bool ack, byte[] p)
        {
            byte[] reply = null;
            int error = 0;
            lock (sync)
            {
                switch (command)
                {
                    case 0x0706: // GetDeviceInformation
                        reply = new byte[67 * 4];
                        Encoding.ASCII.GetBytes("SIM3DF-0001").CopyTo(reply, 12);
                        Encoding.ASCII.GetBytes("SIM-01.00.000").CopyTo(reply, 92);
                        BitConverter.GetBytes(CommandPort).CopyTo(reply, 172);
                        BitConverter.GetBytes(users.Count).CopyTo(reply, 200);
                        BitConverter.GetBytes(MaxUsers).CopyTo(reply, 204);
                        break;
                    case 0x0300: // GetDeviceStatus
                        reply = new byte[] { (byte)(capturing ? 1 : 0), 0, 0, 0 };
                        break;
                    case 0x04B8: // StartEnrollment: runs outside the lock
                        break;
                    case 0x046C: // DownloadIndexedTemplate: first the record length, then the record
                        if (p.Length == 4)
                            pendingRecordLength = BitConverter.ToInt32(p, 0);
                        else if (users.Count >= MaxUsers || pendingRecordLength < 4 || p.Length < 4 + pendingRecordLength)
                            error = 3;
                        else
                            users[BitConverter.ToInt32(p, 4)] = p.Skip(4).Take(pendingRecordLength).ToArray();
                        reply = new byte[4];
                        break;
                    case 0x0469: // EraseTemplates: count, then (ID, -1) pairs; -1 erases all
                        int count = BitConverter.ToInt32(p, 0);
                        if (count < 0) users.Clear();
                        for (int i = 0; i < count; i++) users.Remove(BitConverter.ToInt32(p, 4 + i * 8));
                        reply = new byte[] { 1, 0, 0, 0 };
                        break;
                    case 0x0822: // SetDateTime
                        clockOffset = new DateTime(BitConverter.ToInt32(p, 0), BitConverter.ToInt32(p, 4), BitConverter.ToInt32(p, 8), BitConverter.ToInt32(p, 12), BitConverter.ToInt32(p, 16), BitConverter.ToInt32(p, 20)) - DateTime.Now;
                        break;
                    case 0x08E2: // GetTransactionLog: byte 0 = 1 unread only, byte 4 = mark as read, int 8 = max (-1 all)
                        List<LogEntry> selected = logs.Where(l => p[0] == 0 || !l.Read).ToList();
                        int max = BitConverter.ToInt32(p, 8);
                        if (max >= 0) selected = selected.Take(max).ToList();
                        reply = new byte[selected.Count * 64];
                        for (int i = 0; i < selected.Count; i++)
                        {
                            LogRecord(selected[i]).CopyTo(reply, i * 64);
                            if (p[4] == 1) selected[i].Read = true;
                        }
                        break;
                    case 0x0740: // EraseTransactionLog: byte 0 = 0 all, 1 those read
                        logs.RemoveAll(l => p[0] == 0 || l.Read);
                        break;
                    case 0x0305: // SoftReboot
                        break;
                    case 0x07E8: // ResetWiegandEventOutFormat
                        Settings.Remove("WiegandEventOut" + p[0]);
                        break;
                    case 0x07E2: // ResetCustomWiegand: -1 resets all
                        foreach (string key in Settings.Keys.Where(k => k.StartsWith("CustomWiegand") && (BitConverter.ToInt32(p, 0) < 0 || k == "CustomWiegand" + BitConverter.ToInt32(p, 0))).ToList()) Settings.Remove(key);
                        break;
                    case 0x07E0: // SetBioManagerWiegand: format index, name, frame length
                        Settings["CustomWiegand" + BitConverter.ToInt32(p, 0)] = BitConverter.ToInt32(p, 36);
                        break;
                    case 0x048C: // SetWiegandParameters
                        Settings["WiegandInputFormat"] = BitConverter.ToInt32(p, 0);
                        Settings["WiegandOutputFormat"] = BitConverter.ToInt32(p, 4);
                        break;
                    case 0x07E6: // SetWiegandEventOutFormat: event type, format
                        Settings["WiegandEventOut" + p[0]] = (int)p[4];
                        break;
                    case 0x09F2: // SetSensorConfiguration
                        Settings["VerificationThreshold"] = (int)p[4];
                        Settings["IdentificationThreshold"] = (int)p[8];
                        Settings["ImageType"] = (int)p[12];
                        Settings["EnrollmentTimeout"] = (int)p[16];
                        Settings["AuthenticationTimeout"] = (int)p[20];
                        break;
                    case 0x079B: // SetFingerFormat
                        Settings["FingerFormat"] = (int)p[0];
                        break;
                    case 0x09BE: // SetRealtimeMonitorMode
                        Settings["RealtimeMode"] = p[4] == 1;
                        break;
                    case 0x0860: // SetTimeAndAttendanceMode
                        Settings["TimeAndAttendanceMode"] = (int)p[4];
                        break;
                    case 0x0866: // SetTimeAndAttendanceMessageText: four texts of 40 bytes
                        for (int i = 0; i < 4; i++) Settings["F" + (i + 1) + "Text"] = Encoding.ASCII.GetString(p, 4 + i * 40, 40).TrimEnd('\0');
                        break;
                    case 0x0863: // SetTimeAndAttendanceMessageTimeout
                        Settings["MessageTimeout"] = (int)p[0];
                        break;
                    default:
                        return;
                }
            }
            Reply(s, command, ack, error, reply);
            if (command == 0x04B8) Enroll(s, (int)BitConverter.ToUInt32(p, 0), p[4] == 1);
        }

        /// <summary>
        /// Streams the preview while the face comes into place, then sends the capture result, the
        /// final image and the template, which is an error packet when the face is already stored.
        /// </summary>
        void Enroll(Socket s, int userID, bool transferImage)
        {
            lock (sync) capturing = true;
            // Capture instructions: TooFar, then CenterYourImage, then FaceDetected.
            for (int i = 1; i <= PreviewFrames; i++)
            {
                int instruction = i <= PreviewFrames / 3 ? 1 : i <= PreviewFrames * 2 / 3 ? 0 : 3;
                byte[] frame;
                using (Bitmap face = DrawFace(userID, 0.5 + 0.5 * i / PreviewFrames))
                    frame = Jpeg(face);
                byte[] message = new byte[12 + frame.Length];
                BitConverter.GetBytes(PreviewSignature).CopyTo(message, 0);
                BitConverter.GetBytes(i % 2 == 0 ? 1 : 2).CopyTo(message, 4);
                BitConverter.GetBytes(i % 2 == 0 ? i * 100 / PreviewFrames : instruction).CopyTo(message, 8);
                frame.CopyTo(message, 12);
                lock (previews)
                    foreach (Socket preview in previews.ToList())
                    {
                        try { preview.Send(message); }
                        catch (Exception) { previews.Remove(preview); }
                    }
                Thread.Sleep(100);
            }

            byte[] image, template = new byte[4 + FeatureBytes];
            using (Bitmap face = DrawFace(userID, 1))
            {
                image = Jpeg(face);
                using (Bitmap small = new Bitmap(face, 8, 16))
                    for (int i = 0; i < FeatureBytes; i++)
                        template[4 + i] = (byte)(small.GetPixel(i % 8, i / 8).GetBrightness() * 255);
            }
            BitConverter.GetBytes(userID).CopyTo(template, 0);

            bool similar;
            lock (sync)
            {
                capturing = false;
                similar = users.Values.Any(r => r.Length == template.Length && Enumerable.Range(4, FeatureBytes).Sum(i => Math.Abs(r[i] - template[i])) < 2 * FeatureBytes);
                if (!similar) AddLog(userID);
            }

            byte[] templateReply = new byte[8 + template.Length];
            BitConverter.GetBytes((ushort)(60 + new Random(userID).Next(40))).CopyTo(templateReply, 0);
            BitConverter.GetBytes((ushort)1).CopyTo(templateReply, 2);
            template.CopyTo(templateReply, 8);
            Reply(s, 0x04B8, false, 0, new byte[4]);
            Reply(s, 0x04B8, false, 0, transferImage ? image : null);
            Reply(s, 0x04B8, false, similar ? ErrSimilarFace : 0, templateReply);
        }

        /// <summary>
        /// The face of the person presenting for userID, at the given scale (1 = in place).
        /// </summary>
        static Bitmap DrawFace(int userID, double scale)
        {
            Random person = new Random(userID);
            Color skin = Color.FromArgb(150 + person.Next(100), 100 + person.Next(100), 60 + person.Next(100));
            int w = (int)(120 * scale) + person.Next(40), h = (int)(170 * scale) + person.Next(40);
            Bitmap bmp = new Bitmap(240, 320);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush brush = new SolidBrush(skin))
            {
                g.Clear(Color.FromArgb(person.Next(256), person.Next(256), person.Next(256)));
                g.FillEllipse(brush, 120 - w / 2, 160 - h / 2, w, h);
                g.FillEllipse(Brushes.Black, 120 - w / 4 - 8, 160 - h / 6, 16, 10);
                g.FillEllipse(Brushes.Black, 120 + w / 4 - 8, 160 - h / 6, 16, 10);
                g.FillRectangle(Brushes.DarkRed, 120 - w / 5, 160 + h / 4, w * 2 / 5, 6);
            }
            return bmp;
        }

        static byte[] Jpeg(Bitmap bmp)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        byte[] LogRecord(LogEntry log)
        {
            byte[] record = new byte[64];
            int[] fields = { log.UserID, log.Time.Year, log.Time.Month, log.Time.Day, log.Time.Hour, log.Time.Minute, log.Time.Second };
            for (int i = 0; i < fields.Length; i++) BitConverter.GetBytes(fields[i]).CopyTo(record, i * 4);
            return record;
        }

        /// <summary>Logs an event at the device's time and pushes it to the log monitors.</summary>
        void AddLog(int userID)
        {
            LogEntry log = new LogEntry { UserID = userID, Time = DateTime.Now + clockOffset };
            logs.Add(log);
            byte[] frame = new byte[68];
            BitConverter.GetBytes(MonitorLog).CopyTo(frame, 0);
            LogRecord(log).CopyTo(frame, 4);
            lock (monitors)
                foreach (Socket monitor in monitors.ToList())
                {
                    try { monitor.Send(frame); }
                    catch (Exception) { monitors.Remove(monitor); }
                }
        }
    }
}
