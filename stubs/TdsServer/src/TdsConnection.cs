// Stand-in for SQL Server (stubs/TdsServer): one client connection. Reads the TDS requests that
// SqlClient sends (PRELOGIN, LOGIN7, SQL batch, RPC, transaction manager, attention) and answers
// them from a MariaDbSession.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

namespace TdsServer
{
	public sealed class TdsConnection
	{
		private const byte PacketBatch = 0x01, PacketRpc = 0x03, PacketReply = 0x04, PacketAttention = 0x06;
		private const byte PacketLogin = 0x10, PacketTransaction = 0x0E, PacketPreLogin = 0x12;
		private const ushort ProcExecuteSql = 10;

		private readonly TcpClient client;
		private readonly Stream stream;
		private readonly string mariaDbHost;
		private readonly int mariaDbPort;
		private int packetSize = 4096;
		private MariaDbSession session;

		public TdsConnection(TcpClient client, string mariaDbHost, int mariaDbPort)
		{
			this.client = client;
			this.stream = client.GetStream();
			this.mariaDbHost = mariaDbHost;
			this.mariaDbPort = mariaDbPort;
		}

		public void Run()
		{
			try
			{
				byte type, status;
				byte[] message;
				while ((message = ReadMessage(out type, out status)) != null)
				{
					if ((status & 0x08) != 0 && session != null) session.Reset();
					TdsWriter writer = new TdsWriter();
					try
					{
						Handle(type, message, writer);
					}
					catch (Exception e) when (!(e is IOException))
					{
						writer = new TdsWriter();
						writer.Error(50000, 16, e.Message);
						writer.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
					}
					writer.Send(stream, PacketReply, packetSize);
					// A failed login ends the connection.
					if (type == PacketLogin && session == null) return;
				}
			}
			catch (IOException)
			{
			}
			finally
			{
				if (session != null) session.Dispose();
				client.Close();
			}
		}

		private void Handle(byte type, byte[] message, TdsWriter writer)
		{
			switch (type)
			{
				case PacketPreLogin:
					PreLogin(writer);
					break;
				case PacketLogin:
					Login(message, writer);
					break;
				case PacketBatch:
					int start = SkipHeaders(message);
					Execute(Encoding.Unicode.GetString(message, start, message.Length - start), null, writer, false);
					break;
				case PacketRpc:
					Rpc(message, writer);
					break;
				case PacketTransaction:
					Transaction(message, writer);
					break;
				case PacketAttention:
					// SQL Server stops the running request on an attention. Here each request runs
					// to completion before the next message is read, so the attention is only
					// acknowledged.
					writer.DoneToken(TdsWriter.Done, TdsWriter.DoneAttention, 0, 0);
					break;
				default:
					writer.Error(40000, 20, "Unsupported TDS packet type " + type);
					writer.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
					break;
			}
		}

		/// <summary>Reads one message (all its packets up to end of message); null at end of stream.</summary>
		private byte[] ReadMessage(out byte type, out byte status)
		{
			MemoryStream message = new MemoryStream();
			byte[] header = new byte[8];
			type = 0;
			status = 0;
			bool first = true;
			while (true)
			{
				if (!ReadFully(header, 8)) return null;
				int length = (header[2] << 8) | header[3];
				byte[] payload = new byte[length - 8];
				if (!ReadFully(payload, payload.Length)) return null;
				message.Write(payload, 0, payload.Length);
				if (first)
				{
					type = header[0];
					status = header[1];
					first = false;
				}
				if ((header[1] & 0x01) != 0) return message.ToArray();
			}
		}

		private bool ReadFully(byte[] buffer, int count)
		{
			int read = 0;
			while (read < count)
			{
				int n = stream.Read(buffer, read, count - read);
				if (n <= 0) return false;
				read += n;
			}
			return true;
		}

		/// <summary>Offset after the ALL_HEADERS block that starts batch, RPC and transaction requests.</summary>
		private static int SkipHeaders(byte[] message)
		{
			return BitConverter.ToInt32(message, 0);
		}

		private void PreLogin(TdsWriter writer)
		{
			// VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then their data.
			byte[][] options =
			{
				new byte[] { 15, 0, 0x07, 0xD0, 0, 0 },
				new byte[] { 2 },
				new byte[] { 0 },
				new byte[0],
				new byte[] { 0 },
			};
			int offset = options.Length * 5 + 1;
			for (int i = 0; i < options.Length; i++)
			{
				writer.Byte((byte)i);
				writer.Byte((byte)(offset >> 8));
				writer.Byte((byte)offset);
				writer.Byte(0);
				writer.Byte((byte)options[i].Length);
				offset += options[i].Length;
			}
			writer.Byte(0xFF);
			foreach (byte[] option in options) writer.Bytes(option);
		}

		private void Login(byte[] message, TdsWriter writer)
		{
			int requestedPacketSize = BitConverter.ToInt32(message, 8);
			string user = LoginField(message, 40);
			string database = LoginField(message, 68);
			byte[] password = new byte[BitConverter.ToUInt16(message, 46) * 2];
			Buffer.BlockCopy(message, BitConverter.ToUInt16(message, 44), password, 0, password.Length);
			for (int i = 0; i < password.Length; i++)
			{
				int b = password[i] ^ 0xA5;
				password[i] = (byte)(((b << 4) & 0xF0) | (b >> 4));
			}

			try
			{
				session = new MariaDbSession(mariaDbHost, mariaDbPort, user, Encoding.Unicode.GetString(password), database);
			}
			catch (MySqlException e)
			{
				// Other MariaDB errors keep MariaDB's own number and text, which SQL Server would
				// not send.
				if (e.Number == 1049)
					writer.Error(4060, 11, string.Format("Cannot open database \"{0}\" requested by the login. The login failed.", database));
				else if (e.Number == 1045 || e.Number == 1044)
					writer.Error(18456, 14, string.Format("Login failed for user '{0}'.", user));
				else
					writer.Error(e.Number, 16, e.Message);
				writer.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
				return;
			}

			if (requestedPacketSize >= 512 && requestedPacketSize <= 32767) packetSize = requestedPacketSize;
			writer.EnvChange(1, session.Database ?? string.Empty, string.Empty);
			writer.EnvChange(7, TdsWriter.Collation, new byte[0]);
			writer.LoginAck("Microsoft SQL Server");
			writer.EnvChange(4, packetSize.ToString(), "4096");
			writer.DoneToken(TdsWriter.Done, 0, 0, 0);
		}

		private static string LoginField(byte[] message, int position)
		{
			int offset = BitConverter.ToUInt16(message, position);
			int length = BitConverter.ToUInt16(message, position + 2);
			return Encoding.Unicode.GetString(message, offset, length * 2);
		}

		private void Execute(string sql, IList<KeyValuePair<string, object>> parameters, TdsWriter writer, bool rpc)
		{
			byte done = rpc ? TdsWriter.DoneInProc : TdsWriter.Done;
			ushort status = 0;
			try
			{
				session.Execute(sql, parameters, writer, done);
			}
			catch (MySqlException e)
			{
				writer.Error(e.Number, 16, e.Message);
				writer.DoneToken(done, TdsWriter.DoneMore | TdsWriter.DoneError, 0, 0);
				status = TdsWriter.DoneError;
			}
			if (rpc)
			{
				writer.ReturnStatus(status == 0 ? 0 : -6);
				writer.DoneToken(TdsWriter.DoneProc, status, 0, 0);
			}
			else
			{
				writer.DoneToken(TdsWriter.Done, status, 0, 0);
			}
		}

		/// <summary>
		/// RPC: sp_executesql (statement, declarations, parameters) or a stored procedure by name,
		/// which is run as CALL name(@parameters...).
		/// </summary>
		private void Rpc(byte[] message, TdsWriter writer)
		{
			TdsReader reader = new TdsReader(message, SkipHeaders(message));
			int nameLength = reader.UShort();
			ushort procId = 0;
			string procName = null;
			if (nameLength == 0xFFFF) procId = (ushort)reader.UShort();
			else procName = reader.Unicode(nameLength);
			reader.UShort(); // option flags

			List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
			while (!reader.AtEnd)
			{
				string name = reader.Unicode(reader.Byte());
				// The status flags are dropped, so output parameters get no return value tokens as
				// they would from SQL Server.
				reader.Byte(); // status flags
				parameters.Add(new KeyValuePair<string, object>(name, reader.TypedValue()));
			}

			if (procId == ProcExecuteSql)
			{
				string sql = (string)parameters[0].Value;
				Execute(sql, parameters.GetRange(2, parameters.Count - 2), writer, true);
			}
			else if (procName != null)
			{
				List<string> names = new List<string>();
				for (int i = 0; i < parameters.Count; i++)
				{
					if (parameters[i].Key.Length == 0) parameters[i] = new KeyValuePair<string, object>("@p" + i, parameters[i].Value);
					names.Add(parameters[i].Key);
				}
				Execute("exec " + procName + " " + string.Join(", ", names), parameters, writer, true);
			}
			else
			{
				// Other procedure ids, such as those of sp_prepare and sp_execute, which SQL
				// Server serves, end here with an error.
				writer.Error(2812, 16, "Could not find stored procedure with id " + procId + ".");
				writer.DoneToken(TdsWriter.DoneProc, TdsWriter.DoneError, 0, 0);
			}
		}

		/// <summary>Transaction manager request: begin, commit or rollback.</summary>
		private void Transaction(byte[] message, TdsWriter writer)
		{
			int request = BitConverter.ToUInt16(message, SkipHeaders(message));
			try
			{
				if (request == 5)
				{
					// The isolation level and transaction name that a begin request carries are
					// ignored.
					session.BeginTransaction();
					writer.EnvChange(8, session.TransactionDescriptor, new byte[0]);
				}
				else if (request == 7 || request == 8)
				{
					byte[] descriptor = session.TransactionDescriptor;
					session.EndTransaction(request == 7);
					writer.EnvChange(request == 7 ? (byte)9 : (byte)10, new byte[0], descriptor);
				}
				else
				{
					// Savepoints, promotion and distributed transaction requests, which SQL Server
					// serves, get an error here.
					writer.Error(40000, 16, "Unsupported transaction request " + request);
					writer.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
					return;
				}
				writer.DoneToken(TdsWriter.Done, 0, 0, 0);
			}
			catch (MySqlException e)
			{
				writer.Error(e.Number, 16, e.Message);
				writer.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
			}
		}
	}
}
