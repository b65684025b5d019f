// Stand-in for Microsoft SQL Server, which can't be had on these machines: a small TDS server on
// 127.0.0.1 that answers the part of the protocol that the program's SqlClient sends (prelogin,
// login, SQL batches, sp_executesql calls and bulk loads) and hands the SQL to SQLite.
// Usage: SqlServer <port> <database file> [schema.sql]; a new database file is made from the schema.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string dbFile = args[1];
            string schema = args.Length > 2 ? args[2] : Path.Combine(AppContext.BaseDirectory, "schema.sql");
            bool isNew = !File.Exists(dbFile);
            var database = new Database("Data Source=" + dbFile);
            if (isNew) database.Run(File.ReadAllText(schema), null, new TdsWriter());

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var session = new TdsSession(client, database);
                // Each connection has its own thread, yet Database locks around every batch and
                // bulk load, so requests from all clients run one at a time, unlike in SQL Server.
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One client connection: reads TDS messages and answers them.</summary>
    class TdsSession
    {
        const byte MsgSqlBatch = 0x01, MsgRpc = 0x03, MsgReply = 0x04, MsgAttention = 0x06,
                   MsgBulk = 0x07, MsgLogin7 = 0x10, MsgPrelogin = 0x12;

        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly Database database;
        int packetSize = 4096;

        public TdsSession(TcpClient client, Database database)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.database = database;
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] message = ReadMessage(out type);
                    if (message == null) break;
                    var reply = new TdsWriter();
                    switch (type)
                    {
                        case MsgPrelogin: WritePrelogin(reply); break;
                        // LOGIN7 is answered with a login acknowledgement without checking the
                        // user or password, unlike SQL Server.
                        case MsgLogin7: WriteLoginAck(reply); break;
                        case MsgSqlBatch: database.Run(SqlBatchText(message), null, reply); break;
                        case MsgRpc: RunRpc(message, reply); break;
                        case MsgBulk: database.BulkLoad(message, reply); break;
                        case MsgAttention: reply.Done(TdsWriter.DoneAttention, 0, 0); break;
                        default: reply.Error("Unsupported TDS message " + type, 0); break;
                    }
                    Send(reply.ToArray());
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            finally { client.Close(); }
        }

        byte[] ReadMessage(out byte type)
        {
            var message = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] header = ReadExactly(8);
                if (header == null) return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = ReadExactly(length - 8);
                if (body == null) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        byte[] ReadExactly(int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return null;
                read += n;
            }
            return buffer;
        }

        void Send(byte[] data)
        {
            int offset = 0, packetId = 1;
            do
            {
                int chunk = Math.Min(packetSize - 8, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                byte[] packet = new byte[chunk + 8];
                packet[0] = MsgReply;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[6] = (byte)packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, chunk);
                stream.Write(packet, 0, packet.Length);
                offset += chunk;
            } while (offset < data.Length);
        }

        static void WritePrelogin(TdsWriter reply)
        {
            // Options VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS, terminator.
            byte[][] values = { new byte[] { 12, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                reply.Byte((byte)i);
                reply.Byte((byte)(offset >> 8)); reply.Byte((byte)offset);
                reply.Byte((byte)(values[i].Length >> 8)); reply.Byte((byte)values[i].Length);
                offset += values[i].Length;
            }
            reply.Byte(0xFF);
            foreach (byte[] value in values) reply.Bytes(value);
        }

        void WriteLoginAck(TdsWriter reply)
        {
            reply.EnvChange(1, "AnimalDrug", "master");
            reply.CollationChange();
            // The packet size stays 4096 whatever the client asked for in its login, while SQL
            // Server normally grants the requested size.
            reply.EnvChange(4, packetSize.ToString(), packetSize.ToString());
            var ack = new TdsWriter();
            ack.Byte(1);
            ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            ack.BVarChar("Microsoft SQL Server");
            ack.Bytes(new byte[] { 12, 0, 0, 0 });
            reply.Byte(0xAD);
            reply.UInt16(ack.Length);
            reply.Bytes(ack.ToArray());
            reply.Done(0, 0, 0);
        }

        static int SkipAllHeaders(byte[] message)
        {
            return message.Length >= 4 ? BitConverter.ToInt32(message, 0) : 0;
        }

        static string SqlBatchText(byte[] message)
        {
            int start = SkipAllHeaders(message);
            return Encoding.Unicode.GetString(message, start, message.Length - start);
        }

        /// <summary>An RPC call: sp_executesql with its statement and parameters.</summary>
        void RunRpc(byte[] message, TdsWriter reply)
        {
            var reader = new TdsReader(message, SkipAllHeaders(message));
            int nameLength = reader.UInt16();
            // The procedure name or id is skipped and every call is run as sp_executesql. The
            // first parameter is the statement and the parameters from the third on are bound,
            // where SQL Server would run the named procedure.
            if (nameLength == 0xFFFF) reader.UInt16();
            else reader.Skip(nameLength * 2);
            reader.UInt16();
            string statement = null;
            var parameters = new Dictionary<string, object>();
            int index = 0;
            while (!reader.End)
            {
                string name = reader.BVarChar();
                reader.Byte();
                object value = reader.TypedValue(reader.TypeInfo());
                if (index == 0) statement = (string)value;
                else if (index > 1) parameters[name] = value;
                index++;
            }
            database.Run(statement, parameters, reply);
        }
    }
}
