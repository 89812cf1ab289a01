// Part of the SQL Server stand-in (see Program.cs): the TCP listener and one TDS session per client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    public class StandInServer
    {
        readonly TcpListener listener;
        readonly List<TcpClient> clients = new List<TcpClient>();
        internal readonly Database Database = new Database();

        /// <summary>The port it listens on (the one given, or the one chosen for port 0).</summary>
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        StandInServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>Starts listening on 127.0.0.1:port with an empty database.</summary>
        public static StandInServer Start(int port)
        {
            var server = new StandInServer(port);
            server.listener.Start();
            new Thread(server.Accept) { IsBackground = true }.Start();
            return server;
        }

        /// <summary>Stops listening and drops every connection; the data is gone.</summary>
        public void Stop()
        {
            listener.Stop();
            lock (clients)
                foreach (var c in clients)
                    c.Close();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    lock (clients)
                        clients.Add(client);
                    new Thread(() => new Session(this, client.GetStream()).Run()) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }
    }

    /// <summary>One client connection: reads TDS messages and answers them.</summary>
    class Session
    {
        readonly StandInServer server;
        readonly Stream stream;
        byte packetId;
        long transactionId;
        /// <summary>
        /// When the login names no database, the session stays on RUIAN, whereas SQL Server uses
        /// the login's default database.
        /// </summary>
        string database = "RUIAN";

        /// <summary>Undo actions of the open transaction; null outside a transaction.</summary>
        public List<Action> Undo;
        /// <summary>Set by "insert bulk T": the table the next bulk load goes to.</summary>
        public string BulkTable;
        /// <summary>Named parameters of the current sp_executesql call.</summary>
        public Dictionary<string, object> Parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Session(StandInServer server, Stream stream)
        {
            this.server = server;
            this.stream = stream;
        }

        public void Run()
        {
            try
            {
                while (ReadMessage(out byte type, out byte status, out byte[] data))
                {
                    var w = new BinaryWriter(new MemoryStream());
                    lock (server.Database)
                    {
                        if ((status & 0x08) != 0) // RESETCONNECTION: a pooled connection is reused
                            Rollback();
                        var r = new BinaryReader(new MemoryStream(data));
                        switch (type)
                        {
                            case 0x12: PreLogin(w); break;
                            case 0x10: Login(r, w); break;
                            case 0x01: Batch(r, w); break;
                            case 0x03: Rpc(r, w); break;
                            case 0x0E: Transaction(r, w); break;
                            case 0x07: BulkLoad(r, w); break;
                            case 0x06: Done(w, 0xFD, 0x20, 0); break; // attention
                            default: throw new IOException("unknown packet type " + type);
                        }
                    }
                    Send(((MemoryStream)w.BaseStream).ToArray());
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                lock (server.Database)
                    Rollback();
                stream.Close();
            }
        }

        #region packets

        bool ReadMessage(out byte type, out byte status, out byte[] data)
        {
            var ms = new MemoryStream();
            var header = new byte[8];
            type = status = 0;
            data = null;
            do
            {
                if (!ReadExactly(header, 8))
                    return false;
                type = header[0];
                status |= header[1];
                var body = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadExactly(body, body.Length))
                    return false;
                ms.Write(body, 0, body.Length);
            } while ((header[1] & 0x01) == 0);
            data = ms.ToArray();
            return true;
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                    return false;
            return true;
        }

        void Send(byte[] data)
        {
            const int max = 4096 - 8;
            int offset = 0;
            do
            {
                int n = Math.Min(max, data.Length - offset);
                bool last = offset + n == data.Length;
                var packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = last ? (byte)1 : (byte)0;
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[5] = 0x33;
                packet[6] = ++packetId;
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
        }

        #endregion

        #region messages

        static void PreLogin(BinaryWriter w)
        {
            // options: VERSION (6 bytes), ENCRYPTION (1: NOT_SUP), INSTOPT (1), THREADID (4), MARS (1)
            byte[][] values = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                w.Write((byte)i);
                w.Write((byte)(offset >> 8)); w.Write((byte)offset);
                w.Write((byte)0); w.Write((byte)values[i].Length);
                offset += values[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (var v in values)
                w.Write(v);
        }

        void Login(BinaryReader r, BinaryWriter w)
        {
            // Only the database name is read from the LOGIN7 record: user name and password are
            // never checked, so every login succeeds, unlike SQL Server, which authenticates them.
            r.BaseStream.Position = 68;
            int dbOffset = r.ReadUInt16(), dbLength = r.ReadUInt16();
            if (dbLength > 0)
            {
                r.BaseStream.Position = dbOffset;
                database = Encoding.Unicode.GetString(r.ReadBytes(2 * dbLength));
            }
            EnvChange(w, 1, database, "master");
            EnvChange(w, 7, Tds.Collation, new byte[0]);
            EnvChange(w, 2, "us_english", "");
            var ack = new BinaryWriter(new MemoryStream());
            ack.Write((byte)1);
            ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            Tds.BVarChar(ack, "SQL Server stand-in");
            ack.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            var body = ((MemoryStream)ack.BaseStream).ToArray();
            w.Write((byte)0xAD); w.Write((ushort)body.Length); w.Write(body);
            // The packet size is always reported as 4096 whatever the client asks for, whereas SQL
            // Server accepts the size the client requests within its limits.
            EnvChange(w, 4, "8000", "4096");
            Done(w, 0xFD, 0, 0);
        }

        void Batch(BinaryReader r, BinaryWriter w)
        {
            SkipAllHeaders(r);
            string text = Encoding.Unicode.GetString(r.ReadBytes((int)(r.BaseStream.Length - r.BaseStream.Position)));
            Parameters.Clear();
            Execute(text, w, 0xFD);
        }

        /// <summary>Runs the statements of a batch, each answered with its result and a DONE
        /// token; the first error ends the batch.</summary>
        bool Execute(string text, BinaryWriter w, byte doneToken)
        {
            var statements = Sql.Statements(text);
            if (statements.Count == 0)
                Done(w, doneToken, 0, 0);
            for (int i = 0; i < statements.Count; i++)
            {
                ushort more = i < statements.Count - 1 ? (ushort)1 : (ushort)0;
                try
                {
                    var result = server.Database.Execute(statements[i], this);
                    if (result.Then != null)
                    {
                        statements.Insert(i + 1, result.Then);
                        more = 1;
                    }
                    if (result.Columns != null)
                    {
                        WriteColumns(w, result.Columns);
                        foreach (var row in result.Rows)
                        {
                            w.Write((byte)0xD1);
                            for (int c = 0; c < result.Columns.Count; c++)
                                Tds.WriteValue(w, result.Columns[c], row[c]);
                        }
                    }
                    Done(w, doneToken, (ushort)(more | (result.Count >= 0 ? 0x10 : 0)), Math.Max(result.Count, 0));
                }
                catch (StandInException e)
                {
                    Error(w, e);
                    Done(w, doneToken, 0x02, 0);
                    return false;
                }
            }
            return true;
        }

        void Rpc(BinaryReader r, BinaryWriter w)
        {
            SkipAllHeaders(r);
            int nameLength = r.ReadUInt16();
            // Of the numbered system procedures only ID 10 (sp_executesql) is recognised and any
            // other ID becomes "?", whereas SQL Server also runs procedures such as sp_prepare by
            // ID.
            string name = nameLength == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : Encoding.Unicode.GetString(r.ReadBytes(2 * nameLength));
            r.ReadUInt16();
            var names = new List<string>();
            var outputs = new List<bool>();
            var values = new List<object>();
            try
            {
                while (r.BaseStream.Position < r.BaseStream.Length)
                {
                    names.Add(Tds.ReadBVarChar(r));
                    outputs.Add((r.ReadByte() & 1) != 0);
                    values.Add(Tds.ReadValue(r, Tds.ReadTypeInfo(r)));
                }
                if (name == "sp_executesql")
                {
                    Parameters.Clear();
                    for (int i = 2; i < names.Count; i++)
                        Parameters[names[i]] = values[i];
                    bool ok = Execute((string)values[0], w, 0xFF);
                    w.Write((byte)0x79); w.Write(0); // RETURNSTATUS
                    Done(w, 0xFE, ok ? (ushort)0 : (ushort)0x02, 0);
                    return;
                }
                var result = server.Database.CallProcedure(Sql.Unquote(name), names, values, this);
                w.Write((byte)0x79); w.Write(0);
                for (int i = 0; i < names.Count; i++)
                {
                    if (!outputs[i]) continue;
                    // Every output parameter goes back as a bigint whatever type the client
                    // declared, while SQL Server returns it in its declared type.
                    var column = new Column { Name = names[i], Type = "bigint" };
                    w.Write((byte)0xAC); w.Write((ushort)i); Tds.BVarChar(w, names[i]); w.Write((byte)1);
                    w.Write(0); w.Write((ushort)1);
                    Tds.WriteTypeInfo(w, column, database);
                    Tds.WriteValue(w, column, result[names[i]]);
                }
                Done(w, 0xFE, 0, 0);
            }
            catch (StandInException e)
            {
                Error(w, e);
                Done(w, 0xFE, 0x02, 0);
            }
        }

        void Transaction(BinaryReader r, BinaryWriter w)
        {
            SkipAllHeaders(r);
            // Request types other than begin, commit and rollback, such as a save point, get only
            // a DONE and change nothing here, unlike SQL Server.
            switch (r.ReadUInt16())
            {
                case 5: // begin
                    // A BEGIN while a transaction is open replaces the undo list, so the earlier
                    // undo actions are lost instead of nesting as SQL Server does.
                    Undo = new List<Action>();
                    EnvChange(w, 8, BitConverter.GetBytes(++transactionId), new byte[0]);
                    break;
                case 7: // commit
                    Undo = null;
                    EnvChange(w, 9, new byte[0], BitConverter.GetBytes(transactionId));
                    break;
                case 8: // rollback
                    Rollback();
                    EnvChange(w, 10, new byte[0], BitConverter.GetBytes(transactionId));
                    break;
            }
            Done(w, 0xFD, 0, 0);
        }

        void BulkLoad(BinaryReader r, BinaryWriter w)
        {
            try
            {
                if (r.ReadByte() != 0x81)
                    throw new StandInException(4816, "Bulk load without column metadata.");
                var names = new string[r.ReadUInt16()];
                var types = new TdsTypeInfo[names.Length];
                for (int i = 0; i < names.Length; i++)
                {
                    r.ReadUInt32(); r.ReadUInt16();
                    types[i] = Tds.ReadTypeInfo(r);
                    names[i] = Tds.ReadBVarChar(r);
                }
                var rows = new List<object[]>();
                while (r.ReadByte() == 0xD1)
                {
                    var row = new object[names.Length];
                    for (int i = 0; i < names.Length; i++)
                        row[i] = Tds.ReadValue(r, types[i]);
                    rows.Add(row);
                }
                server.Database.BulkInsert(BulkTable, names, rows, this);
                Done(w, 0xFD, 0x10, rows.Count);
            }
            catch (StandInException e)
            {
                Error(w, e);
                Done(w, 0xFD, 0x02, 0);
            }
        }

        #endregion

        #region tokens

        void Rollback()
        {
            if (Undo != null)
                for (int i = Undo.Count - 1; i >= 0; i--)
                    Undo[i]();
            Undo = null;
        }

        static void SkipAllHeaders(BinaryReader r)
        {
            r.BaseStream.Position = r.ReadUInt32();
        }

        void WriteColumns(BinaryWriter w, List<Column> columns)
        {
            w.Write((byte)0x81);
            w.Write((ushort)columns.Count);
            foreach (var c in columns)
            {
                w.Write(0); // user type
                w.Write(c.Nullable ? (ushort)1 : (ushort)0);
                Tds.WriteTypeInfo(w, c, database);
                Tds.BVarChar(w, c.Name);
            }
        }

        static void Done(BinaryWriter w, byte token, ushort status, long count)
        {
            w.Write(token); w.Write(status); w.Write((ushort)0); w.Write(count);
        }

        static void Error(BinaryWriter w, StandInException e)
        {
            var b = new BinaryWriter(new MemoryStream());
            b.Write(e.Number); b.Write((byte)1); b.Write((byte)16);
            b.Write((ushort)e.Message.Length); b.Write(Encoding.Unicode.GetBytes(e.Message));
            Tds.BVarChar(b, "STANDIN"); Tds.BVarChar(b, ""); b.Write(1);
            var body = ((MemoryStream)b.BaseStream).ToArray();
            w.Write((byte)0xAA); w.Write((ushort)body.Length); w.Write(body);
        }

        static void EnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length))); w.Write(type);
            Tds.BVarChar(w, newValue); Tds.BVarChar(w, oldValue);
        }

        static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + newValue.Length + oldValue.Length)); w.Write(type);
            w.Write((byte)newValue.Length); w.Write(newValue);
            w.Write((byte)oldValue.Length); w.Write(oldValue);
        }

        #endregion

        /// <summary>1 inside a transaction, else 0 (@@trancount).</summary>
        public int TranCount => Undo == null ? 0 : 1;
    }
}
