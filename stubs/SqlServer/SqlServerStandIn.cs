// Stand-in for Microsoft SQL Server, the host of 023_UpdateTool, which these machines cannot have.
// It speaks just enough of the TDS protocol for System.Data.SqlClient to log in (no encryption) and send
// batches, and answers each batch as SQL Server would answer the tool's one statement,
// [exec] sp_addextendedproperty N'MS_Description', N'<text>' (or null), N'user', N'dbo', N'table', N'<T>', N'column', N'<C>':
// it keeps each column's description and refuses a second one for the same column (error 15233), and
// refuses any other batch (error 102). Descriptions live in memory while it runs.
// Run: mono SqlServerStandIn.exe [port]   (default 1433, on 127.0.0.1)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Stubs
{
    public class SqlServerStandIn
    {
        private static readonly Regex AddDescription = new Regex(
            @"^\s*(exec\s+)?sp_addextendedproperty\s+N'MS_Description'\s*,\s*(?:N?'((?:[^']|'')*)'|null)\s*,\s*N'user'\s*,\s*N'dbo'\s*,\s*N'table'\s*,\s*N'(\w+)'\s*,\s*N'column'\s*,\s*N'(\w+)'\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly TcpListener listener;
        /// <summary>"dbo.Table.Column" -> description</summary>
        public readonly Dictionary<string, string> Descriptions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public SqlServerStandIn(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public static void Main(string[] args)
        {
            SqlServerStandIn server = new SqlServerStandIn(args.Length > 0 ? int.Parse(args[0]) : 1433);
            server.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = listener.AcceptTcpClient(); }
                    catch (SocketException) { return; }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Serve(TcpClient client)
        {
            client.NoDelay = true;
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte type;
                    for (byte[] message = ReadMessage(stream, out type); message != null; message = ReadMessage(stream, out type))
                    {
                        // Login is accepted whatever user name and password the client sends,
                        // unlike SQL Server, which checks them and refuses a wrong login with
                        // error 18456.
                        if (type == 0x12) Send(stream, PreLoginAnswer());
                        else if (type == 0x10) Send(stream, LoginAnswer());
                        else if (type == 0x01) Send(stream, BatchAnswer(message));
                        else if (type == 0x06) Send(stream, Done(0x0020, 0));
                    }
                }
                catch (IOException) { }
            }
        }

        /// <summary>Reads the packets of one message; null when the client has gone.</summary>
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            type = 0;
            while (true)
            {
                byte[] header = ReadExactly(stream, 8);
                if (header == null)
                    return null;
                type = header[0];
                byte[] body = ReadExactly(stream, ((header[2] << 8) | header[3]) - 8);
                if (body == null)
                    return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return message.ToArray();
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    return null;
                read += n;
            }
            return buffer;
        }

        /// <summary>Sends a tabular-result message (type 4) in one packet.</summary>
        private static void Send(Stream stream, byte[] payload)
        {
            int length = payload.Length + 8;
            // Every reply goes out as a single packet marked end of message, whatever its size,
            // whereas SQL Server splits a reply longer than the negotiated packet size (4096 here)
            // into several packets.
            byte[] header = { 0x04, 0x01, (byte)(length >> 8), (byte)length, 0, 0, 1, 0 };
            stream.Write(header, 0, 8);
            stream.Write(payload, 0, payload.Length);
            stream.Flush();
        }

        /// <summary>Version 10.0, encryption not supported, no instance, no MARS.</summary>
        private static byte[] PreLoginAnswer()
        {
            return new byte[] {
                0x00, 0, 21, 0, 6,   // VERSION at 21, 6 bytes
                0x01, 0, 27, 0, 1,   // ENCRYPTION
                0x02, 0, 28, 0, 1,   // INSTOPT
                0x04, 0, 29, 0, 1,   // MARS
                0xFF,
                10, 0, 0, 0, 0, 0,   // 10.0.0.0
                0x02,                // ENCRYPT_NOT_SUP
                0x00,
                0x00 };
        }

        private static byte[] LoginAnswer()
        {
            MemoryStream tokens = new MemoryStream();
            BinaryWriter w = new BinaryWriter(tokens);
            WriteEnvChange(w, 1, BVarChar("master"), BVarChar("master"));
            WriteEnvChange(w, 7, new byte[] { 5, 0x09, 0x04, 0xD0, 0x00, 0x34 }, new byte[] { 0 });
            WriteEnvChange(w, 4, BVarChar("4096"), BVarChar("4096"));
            byte[] program = BVarChar("Microsoft SQL Server");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + program.Length + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write(program);
            w.Write(new byte[] { 10, 0, 0, 0 });
            w.Write(Done(0, 0));
            return tokens.ToArray();
        }

        private byte[] BatchAnswer(byte[] message)
        {
            int headers = message.Length >= 4 ? BitConverter.ToInt32(message, 0) : 0;
            if (headers < 4 || headers > message.Length)
                headers = 0;
            string sql = Encoding.Unicode.GetString(message, headers, message.Length - headers);
            Match m = AddDescription.Match(sql);
            if (!m.Success)
                return Error(102, "Incorrect syntax near '" + sql.Trim().Split(' ')[0] + "'.");
            // Table and column names are taken as written and never looked up, so a description
            // for a table or column that does not exist is stored here, where SQL Server would
            // refuse it with an error.
            string key = "dbo." + m.Groups[3].Value + "." + m.Groups[4].Value;
            lock (Descriptions)
            {
                if (Descriptions.ContainsKey(key))
                    return Error(15233, "Property cannot be added. Property 'MS_Description' already exists for '" + key + "'.");
                Descriptions[key] = m.Groups[2].Success ? m.Groups[2].Value.Replace("''", "'") : null;
            }
            return Done(0, 0);
        }

        private static byte[] Error(int number, string text)
        {
            MemoryStream tokens = new MemoryStream();
            BinaryWriter w = new BinaryWriter(tokens);
            byte[] message = Encoding.Unicode.GetBytes(text);
            byte[] server = BVarChar("standin");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length + server.Length + 1 + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)text.Length);
            w.Write(message);
            w.Write(server);
            w.Write((byte)0);
            w.Write(1);
            w.Write(Done(0x0002, 0));
            return tokens.ToArray();
        }

        private static byte[] Done(ushort status, long rows)
        {
            MemoryStream token = new MemoryStream();
            BinaryWriter w = new BinaryWriter(token);
            w.Write((byte)0xFD);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(rows);
            return token.ToArray();
        }

        private static void WriteEnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        private static byte[] BVarChar(string text)
        {
            byte[] bytes = Encoding.Unicode.GetBytes(text);
            byte[] result = new byte[bytes.Length + 1];
            result[0] = (byte)text.Length;
            bytes.CopyTo(result, 1);
            return result;
        }
    }
}
