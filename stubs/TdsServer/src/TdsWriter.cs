// Stand-in for SQL Server (stubs/TdsServer): builds the TDS 7.4 tokens that SqlClient reads
// (LOGINACK, ENVCHANGE, ERROR, COLMETADATA, ROW, DONE) and sends them in packets.
using System;
using System.IO;
using System.Text;

namespace TdsServer
{
	/// <summary>TDS data types the stand-in sends in result sets.</summary>
	public enum TdsType : byte
	{
		IntN = 0x26,
		BitN = 0x68,
		DecimalN = 0x6A,
		FloatN = 0x6D,
		Guid = 0x24,
		DateTimeN = 0x6F,
		NVarChar = 0xE7,
		VarBinary = 0xA5,
	}

	public sealed class TdsColumn
	{
		public string Name;
		public TdsType Type;
		public byte Size;
		public byte Precision;
		public byte Scale;
	}

	public sealed class TdsWriter
	{
		public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
		public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
		public const ushort CmdSelect = 0xC1;

		// SQL_Latin1_General_CP1_CI_AS
		public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
		private static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

		private readonly MemoryStream buffer = new MemoryStream();

		public void Byte(byte value) { buffer.WriteByte(value); }
		public void Bytes(byte[] value) { buffer.Write(value, 0, value.Length); }
		public void UShort(int value) { Bytes(BitConverter.GetBytes((ushort)value)); }
		public void Int(int value) { Bytes(BitConverter.GetBytes(value)); }
		public void Long(long value) { Bytes(BitConverter.GetBytes(value)); }
		public void Unicode(string value) { Bytes(Encoding.Unicode.GetBytes(value)); }

		public void BVarChar(string value)
		{
			Byte((byte)value.Length);
			Unicode(value);
		}

		public void EnvChange(byte type, string newValue, string oldValue)
		{
			Byte(0xE3);
			UShort(3 + 2 * (newValue.Length + oldValue.Length));
			Byte(type);
			BVarChar(newValue);
			BVarChar(oldValue);
		}

		public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
		{
			Byte(0xE3);
			UShort(3 + newValue.Length + oldValue.Length);
			Byte(type);
			Byte((byte)newValue.Length);
			Bytes(newValue);
			Byte((byte)oldValue.Length);
			Bytes(oldValue);
		}

		public void LoginAck(string programName)
		{
			Byte(0xAD);
			// LOGINACK carries the same fixed interface and version bytes every time, whereas SQL
			// Server reports the TDS version agreed with the client and its own build.
			UShort(1 + 4 + 1 + 2 * programName.Length + 4);
			Byte(1);
			Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
			BVarChar(programName);
			Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
		}

		/// <summary>ERROR token (class 11 and above make SqlClient throw a SqlException).</summary>
		public void Error(int number, byte errorClass, string message)
		{
			// The server name, procedure name, state and line number are fixed here, whereas SQL
			// Server reports the real ones for each error.
			const string server = "TdsServer";
			if (message.Length > 4000) message = message.Substring(0, 4000);
			Byte(0xAA);
			UShort(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4);
			Int(number);
			Byte(1);
			Byte(errorClass);
			UShort(message.Length);
			Unicode(message);
			BVarChar(server);
			BVarChar(string.Empty);
			Int(1);
		}

		public void DoneToken(byte token, ushort status, ushort command, long rowCount)
		{
			Byte(token);
			UShort(status);
			UShort(command);
			Long(rowCount);
		}

		public void ReturnStatus(int value)
		{
			Byte(0x79);
			Int(value);
		}

		public void ColumnMetadata(TdsColumn[] columns)
		{
			Byte(0x81);
			UShort(columns.Length);
			foreach (TdsColumn column in columns)
			{
				Int(0);
				// Every column is declared nullable and updatable with user type 0, and nvarchar
				// and varbinary always as max types, whereas SQL Server describes each column's
				// real nullability and declared length.
				UShort(0x0001 | 0x0008); // nullable, read/write
				Byte((byte)column.Type);
				switch (column.Type)
				{
					case TdsType.IntN:
					case TdsType.FloatN:
					case TdsType.BitN:
					case TdsType.Guid:
					case TdsType.DateTimeN:
						Byte(column.Size);
						break;
					case TdsType.DecimalN:
						Byte(17);
						Byte(column.Precision);
						Byte(column.Scale);
						break;
					case TdsType.NVarChar:
						UShort(0xFFFF);
						Bytes(Collation);
						break;
					case TdsType.VarBinary:
						UShort(0xFFFF);
						break;
				}
				string name = column.Name.Length > 128 ? column.Name.Substring(0, 128) : column.Name;
				BVarChar(name);
			}
		}

		public void Row(TdsColumn[] columns, object[] values)
		{
			Byte(0xD1);
			for (int i = 0; i < columns.Length; i++)
			{
				Value(columns[i], values[i]);
			}
		}

		private void Value(TdsColumn column, object value)
		{
			bool isNull = value == null || value is DBNull;
			switch (column.Type)
			{
				case TdsType.IntN:
					if (isNull) { Byte(0); return; }
					Byte(column.Size);
					long number = Convert.ToInt64(value);
					if (column.Size == 1) Byte((byte)number);
					else if (column.Size == 2) Bytes(BitConverter.GetBytes((short)number));
					else if (column.Size == 4) Int((int)number);
					else Long(number);
					return;
				case TdsType.BitN:
					if (isNull) { Byte(0); return; }
					Byte(1);
					Byte(Convert.ToBoolean(value) ? (byte)1 : (byte)0);
					return;
				case TdsType.FloatN:
					if (isNull) { Byte(0); return; }
					Byte(column.Size);
					if (column.Size == 4) Bytes(BitConverter.GetBytes(Convert.ToSingle(value)));
					else Bytes(BitConverter.GetBytes(Convert.ToDouble(value)));
					return;
				case TdsType.Guid:
					if (isNull) { Byte(0); return; }
					Byte(16);
					Bytes(((Guid)value).ToByteArray());
					return;
				case TdsType.DateTimeN:
					if (isNull) { Byte(0); return; }
					DateTime date = (DateTime)value;
					int days = (date.Date - BaseDate).Days;
					long ticks = (long)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3);
					if (ticks >= 300L * 86400) { days++; ticks = 0; }
					Byte(8);
					Int(days);
					Int((int)ticks);
					return;
				case TdsType.DecimalN:
					if (isNull) { Byte(0); return; }
					decimal amount = Math.Round(Convert.ToDecimal(value), column.Scale);
					decimal unscaled = Math.Abs(amount);
					for (int s = 0; s < column.Scale; s++) unscaled *= 10;
					int[] bits = decimal.GetBits(decimal.Truncate(unscaled));
					Byte(17);
					Byte(amount < 0 ? (byte)0 : (byte)1);
					Int(bits[0]);
					Int(bits[1]);
					Int(bits[2]);
					Int(0);
					return;
				case TdsType.NVarChar:
					Plp(isNull ? null : Encoding.Unicode.GetBytes(value as string ?? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)));
					return;
				case TdsType.VarBinary:
					Plp(isNull ? null : (byte[])value);
					return;
			}
		}

		/// <summary>Partially length-prefixed value, as for nvarchar(max) and varbinary(max).</summary>
		private void Plp(byte[] data)
		{
			if (data == null)
			{
				Long(-1);
				return;
			}
			Long(data.Length);
			if (data.Length > 0)
			{
				Int(data.Length);
				Bytes(data);
			}
			Int(0);
		}

		/// <summary>Sends the tokens as one message, split into packets of packetSize bytes.</summary>
		public void Send(Stream stream, byte packetType, int packetSize)
		{
			byte[] data = buffer.ToArray();
			int chunk = packetSize - 8;
			int offset = 0;
			byte packetId = 1;
			do
			{
				int length = Math.Min(chunk, data.Length - offset);
				bool last = offset + length >= data.Length;
				byte[] packet = new byte[length + 8];
				packet[0] = packetType;
				packet[1] = last ? (byte)1 : (byte)0;
				packet[2] = (byte)((length + 8) >> 8);
				packet[3] = (byte)(length + 8);
				// The SPID and window bytes of the header stay zero, whereas SQL Server puts the
				// session's SPID there.
				packet[6] = packetId++;
				Buffer.BlockCopy(data, offset, packet, 8, length);
				stream.Write(packet, 0, packet.Length);
				offset += length;
			}
			while (offset < data.Length);
			stream.Flush();
			buffer.SetLength(0);
		}
	}
}
