// Stand-in for Microsoft SQL Server on 127.0.0.1: speaks the part of TDS 7.4 that SqlClient uses to
// log in and run SQL batches and sp_executesql calls. It runs no SQL: it accepts each batch, records
// it with the database of its connection and its parameters, and answers DONE; a batch containing
// FailOn is answered with an ERROR token carrying FailMessage instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public class Batch
    {
        public string Database { get; set; }
        public string Text { get; set; }
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();
    }

    public class Server : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly List<Batch> _batches = new List<Batch>();

        public int Port { get; private set; }
        public string FailOn { get; set; }
        public string FailMessage { get; set; } = "Incorrect syntax.";
        public event Action<Batch> Received;

        public Server(int port = 0)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public List<Batch> Batches
        {
            get { lock (_batches) { return new List<Batch>(_batches); } }
        }

        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            string database = "master";
            int packetSize = 4096;
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        int type;
                        byte[] message = ReadMessage(stream, out type);
                        if (message == null) { return; }
                        MemoryStream reply = new MemoryStream();
                        if (type == 0x12)
                        {
                            PreLogin(reply);
                        }
                        else if (type == 0x10)
                        {
                            // Any login is accepted: the user name and password in the LOGIN7
                            // record are never read, whereas SQL Server refuses a bad login with
                            // error 18456.
                            packetSize = BitConverter.ToInt32(message, 8);
                            int at = BitConverter.ToUInt16(message, 68), length = BitConverter.ToUInt16(message, 70);
                            // The database named in the login is used as given, whereas SQL Server
                            // fails the login when that database does not exist or cannot be
                            // opened.
                            if (length > 0) { database = Encoding.Unicode.GetString(message, at, length * 2); }
                            Login(reply, database, packetSize);
                        }
                        else if (type == 0x01 || type == 0x03)
                        {
                            int start = BitConverter.ToInt32(message, 0);
                            Batch batch = type == 0x01
                                ? new Batch { Text = Encoding.Unicode.GetString(message, start, message.Length - start) }
                                : Rpc(new BinaryReader(new MemoryStream(message, start, message.Length - start), Encoding.Unicode));
                            batch.Database = database;
                            Run(reply, batch, type == 0x03);
                        }
                        else if (type == 0x0E)
                        {
                            // An attention gets a DONE with status 0 here, whereas SQL Server
                            // acknowledges it with the DONE_ATTN bit (0x20) set in the status.
                            Done(reply, 0xFD, 0, 0);
                        }
                        else
                        {
                            continue;
                        }
                        WriteMessage(stream, reply.ToArray(), packetSize);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        private void Run(MemoryStream reply, Batch batch, bool rpc)
        {
            if (!string.IsNullOrEmpty(FailOn) && batch.Text.IndexOf(FailOn, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                // ERROR: number 50000, state 1, class 16
                MemoryStream error = new MemoryStream();
                BinaryWriter w = new BinaryWriter(error, Encoding.Unicode);
                w.Write(50000); w.Write((byte)1); w.Write((byte)16);
                w.Write((ushort)FailMessage.Length); w.Write(Encoding.Unicode.GetBytes(FailMessage));
                BVarChar(w, "127.0.0.1"); BVarChar(w, ""); w.Write(1);
                reply.WriteByte(0xAA);
                reply.Write(BitConverter.GetBytes((ushort)error.Length), 0, 2);
                error.WriteTo(reply);
                Done(reply, rpc ? 0xFE : 0xFD, 0x02, 0);
                return;
            }
            lock (_batches) { _batches.Add(batch); }
            Received?.Invoke(batch);
            if (rpc)
            {
                reply.WriteByte(0x79);
                reply.Write(BitConverter.GetBytes(0), 0, 4);
            }
            // Every accepted batch or call is reported with DONE_COUNT and a row count of 1,
            // whereas SQL Server reports the number of rows the statement actually affected.
            Done(reply, rpc ? 0xFE : 0xFD, 0x10, 1);
        }

        /// <summary>sp_executesql: statement, declarations, then the named values.</summary>
        private static Batch Rpc(BinaryReader r)
        {
            Batch batch = new Batch();
            // The procedure name or id is skipped, so every RPC is read as sp_executesql: the
            // first parameter becomes the text and the second, the declarations, is dropped,
            // whereas SQL Server runs whichever procedure the request names.
            ushort nameLength = r.ReadUInt16();
            if (nameLength == 0xFFFF) { r.ReadUInt16(); } else { r.ReadBytes(nameLength * 2); }
            r.ReadUInt16();
            int index = 0;
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                string name = new string(r.ReadChars(r.ReadByte()));
                r.ReadByte();
                object value = Value(r);
                if (index == 0) { batch.Text = (string)value; }
                else if (index > 1) { batch.Parameters[name] = value; }
                index++;
            }
            return batch;
        }

        private static object Value(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0xE7: case 0xA7: case 0xEF: case 0xAF:
                    ushort max = r.ReadUInt16();
                    r.ReadBytes(5);
                    // The five collation bytes are skipped and char and varchar data is decoded as
                    // UTF-8, whereas SQL Server decodes it by the code page of its collation.
                    Encoding encoding = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.UTF8;
                    if (max != 0xFFFF)
                    {
                        ushort length = r.ReadUInt16();
                        return length == 0xFFFF ? null : encoding.GetString(r.ReadBytes(length));
                    }
                    if (r.ReadUInt64() == ulong.MaxValue) { return null; }
                    MemoryStream plp = new MemoryStream();
                    for (uint chunk = r.ReadUInt32(); chunk > 0; chunk = r.ReadUInt32()) { plp.Write(r.ReadBytes((int)chunk), 0, (int)chunk); }
                    return encoding.GetString(plp.ToArray());
                case 0x26: case 0x68:
                    r.ReadByte();
                    byte size = r.ReadByte();
                    if (size == 0) { return null; }
                    byte[] data = r.ReadBytes(size);
                    if (type == 0x68) { return data[0] != 0; }
                    return size == 8 ? BitConverter.ToInt64(data, 0) : size == 4 ? BitConverter.ToInt32(data, 0) : size == 2 ? BitConverter.ToInt16(data, 0) : (object)data[0];
                default:
                    // Only character parameters and integer and bit parameters are read here; any
                    // other parameter type, which SQL Server accepts, ends the read with this
                    // exception.
                    throw new NotSupportedException(string.Format("parameter type 0x{0:X2}", type));
            }
        }

        private static void PreLogin(MemoryStream reply)
        {
            // VERSION 11.0, ENCRYPTION not supported, INSTOPT ok, THREADID, MARS off
            byte[][] options = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                reply.WriteByte((byte)i);
                reply.WriteByte((byte)(offset >> 8)); reply.WriteByte((byte)offset);
                reply.WriteByte(0); reply.WriteByte((byte)options[i].Length);
                offset += options[i].Length;
            }
            reply.WriteByte(0xFF);
            foreach (byte[] option in options) { reply.Write(option, 0, option.Length); }
        }

        private static void Login(MemoryStream reply, string database, int packetSize)
        {
            EnvChange(reply, 1, database, "master");
            // SQL collation Latin1_General_CI_AS
            reply.WriteByte(0xE3);
            reply.Write(BitConverter.GetBytes((ushort)8), 0, 2);
            reply.Write(new byte[] { 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 }, 0, 8);
            EnvChange(reply, 4, packetSize.ToString(), packetSize.ToString());

            MemoryStream ack = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ack, Encoding.Unicode);
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(w, "Microsoft SQL Server");
            w.Write(new byte[] { 11, 0, 0, 0 });
            reply.WriteByte(0xAD);
            reply.Write(BitConverter.GetBytes((ushort)ack.Length), 0, 2);
            ack.WriteTo(reply);
            Done(reply, 0xFD, 0, 0);
        }

        private static void EnvChange(MemoryStream reply, byte type, string newValue, string oldValue)
        {
            MemoryStream env = new MemoryStream();
            BinaryWriter w = new BinaryWriter(env, Encoding.Unicode);
            w.Write(type);
            BVarChar(w, newValue);
            BVarChar(w, oldValue);
            reply.WriteByte(0xE3);
            reply.Write(BitConverter.GetBytes((ushort)env.Length), 0, 2);
            env.WriteTo(reply);
        }

        private static void BVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }

        private static void Done(MemoryStream reply, int token, int status, long rows)
        {
            reply.WriteByte((byte)token);
            reply.Write(BitConverter.GetBytes((ushort)status), 0, 2);
            reply.Write(BitConverter.GetBytes((ushort)0), 0, 2);
            reply.Write(BitConverter.GetBytes(rows), 0, 8);
        }

        private static byte[] ReadMessage(Stream stream, out int type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFully(stream, header, 8)) { return null; }
                type = header[0];
                int length = (header[2] << 8 | header[3]) - 8;
                byte[] data = new byte[length];
                if (!ReadFully(stream, data, length)) { return null; }
                message.Write(data, 0, length);
                if ((header[1] & 0x01) != 0) { return message.ToArray(); }
            }
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) { return false; }
                read += n;
            }
            return true;
        }

        private static void WriteMessage(Stream stream, byte[] data, int packetSize)
        {
            int offset = 0;
            byte packet = 1;
            do
            {
                int length = Math.Min(packetSize - 8, data.Length - offset);
                bool last = offset + length >= data.Length;
                byte[] header = { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet++, 0 };
                stream.Write(header, 0, 8);
                stream.Write(data, offset, length);
                offset += length;
            }
            while (offset < data.Length);
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
