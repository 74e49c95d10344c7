// Stand-in for SQL Server (stubs/TdsServer): reads the typed parameter values of an RPC request.
using System;
using System.IO;
using System.Text;

namespace TdsServer
{
	public sealed class TdsReader
	{
		private static readonly DateTime BaseDate = new DateTime(1900, 1, 1);
		private readonly byte[] data;
		private int position;

		public TdsReader(byte[] data, int position)
		{
			this.data = data;
			this.position = position;
		}

		public bool AtEnd
		{
			get { return position >= data.Length; }
		}

		public byte Byte() { return data[position++]; }

		public int UShort()
		{
			position += 2;
			return BitConverter.ToUInt16(data, position - 2);
		}

		public int Int()
		{
			position += 4;
			return BitConverter.ToInt32(data, position - 4);
		}

		public byte[] Bytes(int count)
		{
			byte[] result = new byte[count];
			Buffer.BlockCopy(data, position, result, 0, count);
			position += count;
			return result;
		}

		public string Unicode(int characters)
		{
			return Encoding.Unicode.GetString(Bytes(characters * 2));
		}

		/// <summary>TYPE_INFO followed by the value; SQL NULL as DBNull.</summary>
		public object TypedValue()
		{
			byte type = Byte();
			// Types not listed below throw here, whereas SQL Server accepts further parameter
			// types, such as time, datetimeoffset, text, image and table-valued ones.
			switch (type)
			{
				case 0x26: // INTN
				{
					Byte();
					int length = Byte();
					if (length == 0) return DBNull.Value;
					byte[] value = Bytes(length);
					if (length == 1) return value[0];
					if (length == 2) return BitConverter.ToInt16(value, 0);
					if (length == 4) return BitConverter.ToInt32(value, 0);
					return BitConverter.ToInt64(value, 0);
				}
				case 0x68: // BITN
					Byte();
					return Byte() == 0 ? (object)DBNull.Value : Byte() != 0;
				case 0x6D: // FLTN
				{
					Byte();
					int length = Byte();
					if (length == 0) return DBNull.Value;
					byte[] value = Bytes(length);
					return length == 4 ? (double)BitConverter.ToSingle(value, 0) : BitConverter.ToDouble(value, 0);
				}
				case 0x6A: // DECIMALN
				case 0x6C: // NUMERICN
				{
					Byte();
					Byte();
					byte scale = Byte();
					int length = Byte();
					if (length == 0) return DBNull.Value;
					bool positive = Byte() == 1;
					byte[] magnitude = new byte[16];
					Buffer.BlockCopy(Bytes(length - 1), 0, magnitude, 0, length - 1);
					decimal value = new decimal(BitConverter.ToInt32(magnitude, 0), BitConverter.ToInt32(magnitude, 4), BitConverter.ToInt32(magnitude, 8), !positive, scale);
					return value;
				}
				case 0x24: // GUIDN
				{
					Byte();
					int length = Byte();
					return length == 0 ? (object)DBNull.Value : new Guid(Bytes(16));
				}
				case 0x6F: // DATETIMN
				{
					Byte();
					int length = Byte();
					if (length == 0) return DBNull.Value;
					if (length == 4)
					{
						int days = UShort();
						return BaseDate.AddDays(days).AddMinutes(UShort());
					}
					int day = Int();
					int ticks = Int();
					return BaseDate.AddDays(day).AddMilliseconds(Math.Round(ticks / 0.3));
				}
				case 0x2A: // DATETIME2N
				{
					byte scale = Byte();
					int length = Byte();
					if (length == 0) return DBNull.Value;
					byte[] value = Bytes(length);
					byte[] time = new byte[8];
					Buffer.BlockCopy(value, 0, time, 0, length - 3);
					long units = BitConverter.ToInt64(time, 0);
					for (int s = scale; s < 7; s++) units *= 10;
					int days = value[length - 3] | (value[length - 2] << 8) | (value[length - 1] << 16);
					return new DateTime(1, 1, 1).AddDays(days).AddTicks(units);
				}
				case 0xE7: // NVARCHAR
				case 0xEF: // NCHAR
				case 0xA7: // BIGVARCHAR
				case 0xAF: // BIGCHAR
				{
					int maxLength = UShort();
					// The collation is skipped and varchar values are always decoded as code page
					// 1252, whereas SQL Server decodes them by the collation they carry.
					Bytes(5); // collation
					byte[] value = maxLength == 0xFFFF ? Plp() : ShortLengthValue();
					if (value == null) return DBNull.Value;
					return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(value) : Encoding.GetEncoding(1252).GetString(value);
				}
				case 0xA5: // BIGVARBINARY
				case 0xAD: // BIGBINARY
				{
					int maxLength = UShort();
					byte[] value = maxLength == 0xFFFF ? Plp() : ShortLengthValue();
					return value == null ? (object)DBNull.Value : value;
				}
				default:
					throw new InvalidDataException("Unsupported parameter type 0x" + type.ToString("X2"));
			}
		}

		private byte[] ShortLengthValue()
		{
			int length = UShort();
			return length == 0xFFFF ? null : Bytes(length);
		}

		private byte[] Plp()
		{
			long total = BitConverter.ToInt64(data, position);
			position += 8;
			if (total == -1) return null;
			MemoryStream value = new MemoryStream();
			int chunk;
			while ((chunk = Int()) != 0)
			{
				value.Write(Bytes(chunk), 0, chunk);
			}
			return value.ToArray();
		}
	}
}
