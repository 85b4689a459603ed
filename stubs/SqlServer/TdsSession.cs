// SQL Server stand-in: one client connection speaking the TDS protocol (MS-TDS), only as far as
// System.Data.SqlClient goes for CSDataAccess: PRELOGIN (encryption not supported), LOGIN7
// (accepted), and RPC by procedure name with NVarChar and Int parameters, run in PostgreSQL as
// SELECT * FROM name($1, ...) and answered with COLMETADATA, ROW... and DONEPROC, or an ERROR token.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Npgsql;

namespace SqlServer
{
    public class TdsSession
    {
        private const int PacketSize = 4096;
        // SQL_Latin1_General_CP1_CI_AS
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        private readonly TcpClient client;
        private readonly NetworkStream stream;
        private readonly string postgreSql;

        public TdsSession(TcpClient client, string postgreSql)
        {
            this.client = client;
            this.stream = client.GetStream();
            this.postgreSql = postgreSql;
        }

        public void Run()
        {
            using (client)
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(out type)) != null)
                    {
                        switch (type)
                        {
                            case 0x12: Send(PreLogin()); break;
                            case 0x10: Send(Login()); break;
                            case 0x03: Send(Rpc(message)); break;
                            // Any other message, such as a SQL batch (0x01), gets a bare DONE and
                            // nothing runs, where SQL Server would execute the batch.
                            default: Send(Done(0xFD, 0, 0)); break;
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Reads the packets of one message up to the one marked end of message; null when the
        /// client has closed the connection.
        /// </summary>
        private byte[] ReadMessage(out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (stream.ReadAtLeast(header, 8, false) < 8)
                    return null;
                type = header[0];
                byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
                stream.ReadExactly(data);
                message.Write(data);
                if ((header[1] & 0x01) != 0)
                    return message.ToArray();
            }
        }

        private void Send(byte[] payload)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, payload.Length - offset);
                bool last = offset + length == payload.Length;
                byte[] packet = new byte[length + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = packetId++;
                Array.Copy(payload, offset, packet, 8, length);
                stream.Write(packet);
                offset += length;
            } while (offset < payload.Length);
        }

        private static byte[] PreLogin()
        {
            // Options VERSION, ENCRYPTION (2: not supported), INSTOPT and MARS; offsets big-endian.
            return new byte[]
            {
                0x00, 0x00, 21, 0x00, 6,
                0x01, 0x00, 27, 0x00, 1,
                0x02, 0x00, 28, 0x00, 1,
                0x04, 0x00, 29, 0x00, 1,
                0xFF,
                0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00,
                0x02,
                0x00,
                0x00
            };
        }

        /// <summary>
        /// The LOGIN7 message is never read, so the packet size the client asks for is ignored and
        /// 4096 is reported as both the new and the old value.
        /// </summary>
        private static byte[] Login()
        {
            MemoryStream buffer = new MemoryStream();
            BinaryWriter w = new BinaryWriter(buffer);
            // ENVCHANGE: SQL collation, then packet size.
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + Collation.Length));
            w.Write((byte)7);
            w.Write((byte)Collation.Length);
            w.Write(Collation);
            w.Write((byte)0);
            string size = PacketSize.ToString();
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + 4 * size.Length));
            w.Write((byte)4);
            WriteBVarChar(w, size);
            WriteBVarChar(w, size);
            // LOGINACK: SQL interface, TDS 7.4, program name and version.
            string program = "SqlServer stand-in";
            w.Write((byte)0xAD);
            w.Write((ushort)(10 + 2 * program.Length));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            WriteBVarChar(w, program);
            w.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });
            w.Write(Done(0xFD, 0, 0));
            return buffer.ToArray();
        }

        private byte[] Rpc(byte[] message)
        {
            int pos = BitConverter.ToInt32(message, 0);
            int nameLength = BitConverter.ToUInt16(message, pos);
            string name = Encoding.Unicode.GetString(message, pos + 2, 2 * nameLength);
            pos += 2 + 2 * nameLength + 2;
            List<object> values = new List<object>();
            // Parameter names are skipped and values are bound by position, where SQL Server
            // matches RPC parameters by name; status flags such as output are ignored too.
            while (pos < message.Length)
            {
                pos += 1 + 2 * message[pos] + 1;
                byte type = message[pos++];
                if (type == 0x26)
                {
                    int length = message[pos + 1];
                    values.Add(length == 0 ? DBNull.Value : length == 8 ? BitConverter.ToInt64(message, pos + 2) : (object)BitConverter.ToInt32(message, pos + 2));
                    pos += 2 + length;
                }
                else if (type == 0xE7)
                {
                    int length = BitConverter.ToUInt16(message, pos + 7);
                    values.Add(length == 0xFFFF ? DBNull.Value : Encoding.Unicode.GetString(message, pos + 9, length));
                    pos += 9 + (length == 0xFFFF ? 0 : length);
                }
                else
                {
                    return Error("Parameter type 0x" + type.ToString("X2") + " is not supported");
                }
            }
            // Each dotted part loses its brackets, is lowercased and double-quoted, so
            // [dbo].[GetX] becomes "dbo"."getx".
            string function = string.Join(".", name.Split('.').Select(part => "\"" + part.Trim('[', ']').ToLowerInvariant().Replace("\"", "\"\"") + "\""));
            try
            {
                using (NpgsqlConnection connection = new NpgsqlConnection(postgreSql))
                using (NpgsqlCommand command = new NpgsqlCommand("SELECT * FROM " + function + "(" + string.Join(", ", values.Select((v, i) => "$" + (i + 1))) + ")", connection))
                {
                    foreach (object value in values)
                        command.Parameters.Add(new NpgsqlParameter { Value = value });
                    connection.Open();
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                    {
                        return Rows(reader);
                    }
                }
            }
            catch (PostgresException e)
            {
                return Error(e.MessageText);
            }
        }

        private static byte[] Rows(NpgsqlDataReader reader)
        {
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            MemoryStream buffer = new MemoryStream();
            BinaryWriter w = new BinaryWriter(buffer);
            Type[] types = Enumerable.Range(0, reader.FieldCount).Select(reader.GetFieldType).ToArray();
            byte[] scales = new byte[types.Length];
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (int i = 0; i < types.Length; i++)
            {
                w.Write(0);
                w.Write((ushort)0x0001);
                if (types[i] == typeof(int) || types[i] == typeof(long) || types[i] == typeof(short))
                    w.Write(new byte[] { 0x26, (byte)(types[i] == typeof(long) ? 8 : 4) });
                else if (types[i] == typeof(decimal))
                {
                    // Precision is fixed at 38, and the scale is the largest among the rows'
                    // values, with every value rescaled to it in WriteValue; SQL Server sends the
                    // column's declared precision and scale.
                    scales[i] = (byte)rows.Select(r => r[i] is decimal d ? d.Scale : 0).DefaultIfEmpty(0).Max();
                    w.Write(new byte[] { 0x6A, 17, 38, scales[i] });
                }
                else if (types[i] == typeof(bool))
                    w.Write(new byte[] { 0x68, 1 });
                else if (types[i] == typeof(DateTime))
                    w.Write(new byte[] { 0x2A, 7 });
                else if (types[i] == typeof(double))
                    w.Write(new byte[] { 0x6D, 8 });
                else
                {
                    w.Write((byte)0xE7);
                    w.Write((ushort)8000);
                    w.Write(Collation);
                }
                WriteBVarChar(w, reader.GetName(i));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < row.Length; i++)
                    WriteValue(w, types[i], scales[i], row[i]);
            }
            w.Write(Done(0xFE, 0x0010, rows.Count));
            return buffer.ToArray();
        }

        private static void WriteValue(BinaryWriter w, Type type, byte scale, object value)
        {
            bool isNull = value == DBNull.Value;
            if (type == typeof(int) || type == typeof(short))
            {
                w.Write((byte)(isNull ? 0 : 4));
                if (!isNull) w.Write(Convert.ToInt32(value));
            }
            else if (type == typeof(long))
            {
                w.Write((byte)(isNull ? 0 : 8));
                if (!isNull) w.Write((long)value);
            }
            else if (type == typeof(decimal))
            {
                w.Write((byte)(isNull ? 0 : 17));
                if (isNull) return;
                decimal d = (decimal)value;
                int[] bits = decimal.GetBits(d);
                BigInteger mantissa = (new BigInteger((uint)bits[2]) << 64 | new BigInteger((uint)bits[1]) << 32 | (uint)bits[0])
                    * BigInteger.Pow(10, scale - d.Scale);
                byte[] bytes = new byte[16];
                mantissa.ToByteArray(true).CopyTo(bytes, 0);
                w.Write((byte)(d < 0 ? 0 : 1));
                w.Write(bytes);
            }
            else if (type == typeof(bool))
            {
                w.Write((byte)(isNull ? 0 : 1));
                if (!isNull) w.Write((bool)value);
            }
            else if (type == typeof(DateTime))
            {
                // DATETIME2(7): 100 ns ticks of the day in 5 bytes, days since 0001-01-01 in 3.
                w.Write((byte)(isNull ? 0 : 8));
                if (isNull) return;
                DateTime dt = (DateTime)value;
                w.Write(BitConverter.GetBytes(dt.TimeOfDay.Ticks), 0, 5);
                w.Write(BitConverter.GetBytes((dt.Date - DateTime.MinValue).Days), 0, 3);
            }
            else if (type == typeof(double))
            {
                w.Write((byte)(isNull ? 0 : 8));
                if (!isNull) w.Write((double)value);
            }
            else if (isNull)
                w.Write((ushort)0xFFFF);
            else
            {
                byte[] text = Encoding.Unicode.GetBytes(value.ToString());
                w.Write((ushort)text.Length);
                w.Write(text);
            }
        }

        private static byte[] Error(string message)
        {
            MemoryStream buffer = new MemoryStream();
            BinaryWriter w = new BinaryWriter(buffer);
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 1 + 4));
            // Every error goes out as number 50000, state 1, class 16, with no server or procedure
            // name, whatever PostgreSQL reported.
            w.Write(50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            w.Write((byte)0);
            w.Write((byte)0);
            w.Write(0);
            w.Write(Done(0xFE, 0x0002, 0));
            return buffer.ToArray();
        }

        private static byte[] Done(byte token, ushort status, long rowCount)
        {
            byte[] done = new byte[13];
            done[0] = token;
            BitConverter.GetBytes(status).CopyTo(done, 1);
            BitConverter.GetBytes(rowCount).CopyTo(done, 5);
            return done;
        }

        private static void WriteBVarChar(BinaryWriter w, string value)
        {
            w.Write((byte)value.Length);
            w.Write(Encoding.Unicode.GetBytes(value));
        }
    }
}
