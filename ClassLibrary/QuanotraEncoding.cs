/*
 * Converts values to and from fixed-width byte fields in a buffer, in binary, ASCII, packed BCD
 * and packed date/time forms. ConvertData is the entry point: mode picks the direction, dtype
 * picks one private Write or Read helper, and each helper works on buf from offset for count
 * bytes. Most packing goes through hexadecimal text: a digit string is split into two-character
 * pairs and each pair is parsed as base 16 into one byte, so decimal digits land as nibbles. Reads
 * reverse this by printing each byte as two hex digits. Hi and Lo split a 16-bit value into its
 * high and low bytes.
 */
using velveRex;

using System;
using System.Text;
using System.Runtime.CompilerServices;

namespace ClassLibrary
{
	public class QuanotraEncoding
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte Hi(ushort val)
		{
			// Example: 0x1234 gives 0x12, and Lo gives 0x34.
			return (byte)((val & 0xFF00) >> 8);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte Lo(ushort val)
		{
			return (byte)(val & 0x00FF);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte Hi(int val)
		{
			// The cast keeps only the low 16 bits, so 0x12345 becomes 0x2345 and Hi returns 0x23.
			ushort val2 = (ushort)val;
			return Hi(val2);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte Lo(int val)
		{
			ushort val2 = (ushort)val;
			return Lo(val2);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool WriteBinary(long value, ref byte[] buf, int offset, int count, int idec)
		{
			// The value is written big-endian by padding its hex text to two digits per byte; for
			// example, 300 with count 2 becomes "012c", giving bytes 0x01 and 0x2C.
			var hexText = Convert.ToString(value, 16).PadLeft(count * 2, '0').ToString();

			for (int i = 0; i < count; i++)
			{

				string pair = hexText.Substring(i * 2, 2);
				buf[offset + i] = (byte)(Convert.ToInt16(pair, 16));
			}

			return true;
		}

		//STRING TO ASCII
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool WriteAscii(string value, ref byte[] buf, int offset, int count)
		{
			// A null value is treated as empty, and surrounding whitespace is removed before
			// copying.
			string msg = value == null ? "" : value.Trim();
           
			char[] charr = msg.ToCharArray(0, msg.Length);

            for (int i = 0; i < count; i++)
			{
				// Byte positions past the end of the text are filled with zero.
				if (i >= msg.Length)
				{
					buf[offset + i] = 0;
					continue;
				}
				// The cast keeps only the low 8 bits of each UTF-16 character.
				buf[offset + i] = (byte)charr[i];
			}
			return true;
		}
		//BCD to ASCII 
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool WriteBcd(string value, ref byte[] buf, int offset, int count)
		{
			// The digits are left-padded so each byte holds two of them; for example, "1234" with
			// count 3 becomes "001234", giving 0x00, 0x12, 0x34. A non-hex character makes
			// Convert.ToInt16 throw FormatException.
			value = value.PadLeft(count * 2, '0');
			string tempVal = value;
			for (int i = 0; i < count; i++)
			{
				if (i * 2 > value.Length) break;
				string pair = tempVal.Substring(i * 2, 2);
				buf[offset + i] = (byte)(Convert.ToInt16(pair, 16));
			}

			return true;
		}
		//BCD(F보정) to ASCII
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool WriteBcdE(string value, ref byte[] buf, int offset, int count)
		{
			char[] chStr = value.ToCharArray();
			int ii = 0;
			// Leading '0' digits become 'F' before padding; for example, "00123" with count 3
			// becomes "FF123", then "0FF123", giving 0x0F, 0xF1, 0x23.
			for (; ii < chStr.Length; ii++)
			{
				if (chStr[ii] != '0') break;
				chStr[ii] = 'F';
			}

			string resStr = new string(chStr);

			resStr = resStr.PadLeft(count * 2, '0');


			for (ii = 0; ii < count; ii++)
			{
				string pair = resStr.Substring(ii * 2, 2);
				buf[ii + offset] = (byte)(Convert.ToInt16(pair, 16));
			}

			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool WriteDate(DateTime value, ref byte[] buf, int offset, int count)
		{
			// Each two-digit field is packed into one byte as BCD, so count can be at most 3; a
			// larger count makes Substring throw.
			string str = value.ToString("yyMMdd");

			for (int ii = 0; ii < count; ii++)
			{
				string pair = str.Substring(ii * 2, 2);
				buf[offset + ii] = (byte)(Convert.ToInt16(pair, 16));
			}

			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool WriteTime(DateTime value, ref byte[] buf, int offset, int count)
		{
			// Hour, minute and second are packed one per byte, as in WriteDate.
			string str = value.ToString("HHmmss");

			for (int ii = 0; ii < count; ii++)
			{
				string pair = str.Substring(ii * 2, 2);
				buf[offset + ii] = (byte)(Convert.ToInt16(pair, 16));
			}

			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool WriteDateTime(DateTime value, ref byte[] buf, int offset, int count)
		{
			string str = "";
			// Count 5 packs the date with hour and minute, and 6 adds seconds; any other nonzero
			// count leaves str empty, so Substring throws.
			if (count == 5) str = value.ToString("yyMMddHHmm");
			if (count == 6) str = value.ToString("yyMMddHHmmss");

			for (int ii = 0; ii < count; ii++)
			{
				string pair = str.Substring(ii * 2, 2);
				buf[offset + ii] = (byte)(Convert.ToInt16(pair, 16));
			}

			return true;
		}
		

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ReadBinary(ref long value, byte[] buf, int offset, int count, int idec)
		{
			string Str_Make = null;

			for (int ii = 0; ii < count; ii++)
			{
				// Bytes are concatenated as two hex digits each and parsed as one base-16 number,
				// so 0x01, 0x2C gives "012c" and then 300.
				Str_Make += Convert.ToString(buf[offset + ii], 16).PadLeft(2, '0');
			}
			value = Convert.ToInt64(Str_Make, 16);

			return true;
		}
		//ASCII to STRING
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ReadAscii(ref string value, byte[] buf, int offset, int count)
		{
			byte[] tempbuf = new byte[count];
			Array.Clear(tempbuf, 0, count);

			for (int ii = 0; ii < count; ii++)
			{
				// A byte of 0xFF is treated as empty and left as 0 in the copy. The result keeps
				// all count characters, including NULs, and Encoding.ASCII turns bytes above 0x7F
				// into '?'.
				if (buf[offset + ii] != 0xFF)
				{
					tempbuf[ii] = buf[offset + ii];
				}
			}

			value = Encoding.ASCII.GetString(tempbuf, 0, count);
			return true;
		}
		//ASCII to DEC
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ReadBcd(ref string value, byte[] buf, int offset, int count)
		{
			string Temp = null;

			for (int ii = 0; ii < count; ii++)
			{
				// Each byte becomes two lowercase hex digits with leading zeros kept, so 0x00,
				// 0x12 gives "0012".
				Temp += Convert.ToString(buf[offset + ii], 16).PadLeft(2, '0');
			}
			value = Temp;
			return true;
		}
		//ASCII to DEC(F보정)
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ReadBcdE(ref string value, byte[] buf, int offset, int count)
		{
			string Temp = null;

			int ii = 0;
			for (; ii < count; ii++)
			{
				Temp += Convert.ToString(buf[offset + ii], 16).PadLeft(2, '0');
			}

			// This reverses WriteBcdE: 0x0F, 0xF1, 0x23 gives "0ff123", which becomes "123". A
			// buffer of only zero or 0xFF bytes yields an empty string.
			char[] chStr = Temp.ToCharArray();
			ii = 0;
			// Leading '0' and 'f' characters are stripped; the hex text is lowercase.
			for (; ii < chStr.Length; ii++)
			{
				if (chStr[ii] != '0' && chStr[ii] != 'f') break;
				chStr[ii] = ' ';
			}
			Temp = new string(chStr);
			value = Temp.Trim();
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ReadDate(ref DateTime value, byte[] buf, int offset, int count)
		{
			DateTime tempdt = new DateTime();

			// Printing a byte in hex and parsing that text as decimal undoes BCD packing: 0x15
			// gives "15", then 15. The year is offset by 2000, and count is ignored because
			// exactly three bytes are read. A nibble above 9 makes the parse throw.
			string ta = Convert.ToString(buf[offset], 16);
			string tb = Convert.ToString(buf[offset + 1], 16);
			string tc = Convert.ToString(buf[offset + 2], 16);

			tempdt = new DateTime(Convert.ToInt32(ta, 10) + 2000, Convert.ToInt32(tb, 10), Convert.ToInt32(tc, 10));

			value = tempdt;

			return true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ReadTime(ref DateTime value, byte[] buf, int offset, int count)
		{
			DateTime tempdt = new DateTime();

			string ta = Convert.ToString(buf[offset], 16);
			string tb = Convert.ToString(buf[offset + 1], 16);
			// Only hour and minute are read from two bytes; the date comes from the local current
			// date, and seconds are zero.
			tempdt = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
				Convert.ToInt32(ta, 10), Convert.ToInt32(tb, 10), 0);

			value = tempdt;

			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ReadDateTime(ref DateTime value, byte[] buf, int offset, int count)
		{
			string ta = Convert.ToString(buf[offset], 16);
			string tb = Convert.ToString(buf[offset + 1], 16);
			string tc = Convert.ToString(buf[offset + 2], 16);
			string td = Convert.ToString(buf[offset + 3], 16);
			string te = Convert.ToString(buf[offset + 4], 16);
			// Five bytes are read as year, month, day, hour and minute; seconds are always zero,
			// even when six bytes were written.
			DateTime tempdt = new DateTime(Convert.ToInt32(ta, 10) + 2000, Convert.ToInt32(tb, 10),
					Convert.ToInt32(tc, 10), Convert.ToInt32(td, 10), Convert.ToInt32(te, 10), 0);

			value = tempdt;

			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]	
		public bool ConvertData(ConvertType mode, DataType dtype, ref object value, ref byte[] buf, int offset, int count, int idec)
		{
			switch (mode)
			{
				case ConvertType.ctDATATOBUFFER:
					switch (dtype)
					{
						case DataType.dtBIN:
							// The number is scaled by 10^idec and floored before packing; for
							// example, 12.345 with idec 2 becomes 1234.5 and then 1234, and a
							// negative value rounds down, so -1.5 becomes -2.
							string convString = Math.Floor(Convert.ToDecimal(value) * (decimal)System.Math.Pow(10, Convert.ToDouble(idec))).ToString();

						   return WriteBinary(Convert.ToInt64(convString, 10), ref buf, offset, count, idec);

						case DataType.dtASC:
							// The casts need a string for ASC, BCD and BCDE, and a DateTime for
							// the date types; otherwise InvalidCastException is thrown.
							return WriteAscii((string)value, ref buf, offset, count);
						case DataType.dtBCD:
							return WriteBcd((string)value, ref buf, offset, count);
						case DataType.dtDATE:
							return WriteDate((DateTime)value, ref buf, offset, count);
						case DataType.dtDATETIME:
							return WriteDateTime((DateTime)value, ref buf, offset, count);
						case DataType.dtTIME:
							return WriteTime((DateTime)value, ref buf, offset, count);
						case DataType.dtBCDE:
							return WriteBcdE((string)value, ref buf, offset, count);
					}
					break;
				case ConvertType.CTBUFFERTODATA:
					switch (dtype)
					{
						case DataType.dtBIN:
							long tempdec = 0;
							if (ReadBinary(ref tempdec, buf, offset, count, idec))
							{
								// The stored integer is divided back by 10^idec and returned as a
								// double, so 1234 with idec 2 gives 12.34.
								value = tempdec / (double)System.Math.Pow(10, idec);
								return true;
							}
							break;
						case DataType.dtASC:
							string tempval = null;
							if (ReadAscii(ref tempval ,buf, offset, count))
							{
								value = (string)tempval;
								return true;
							}
							break;
						case DataType.dtBCD:
							var bcdValue = (string)null;
							if (ReadBcd(ref bcdValue, buf, offset, count))
							{
								value = (string)bcdValue;
								return true;
							}
							break;
						case DataType.dtDATE:

							// This initial value only satisfies the ref argument; ReadDate
							// replaces it.
							var dateValue = new DateTime(2000, 12, 30) ;
							if (ReadDate(ref dateValue, buf, offset, count))
							{
								value = (DateTime)dateValue;

								return true;
							}
							break;
						case DataType.dtDATETIME:
							var dateTimeValue = new DateTime(2000, 12, 30);
							if (ReadDateTime(ref dateTimeValue, buf, offset, count))
							{
								value = (DateTime)dateTimeValue;

								return true;
							}

							break;
						case DataType.dtTIME:
							var timeValue = new DateTime(2000, 12, 30);
							if (ReadTime(ref timeValue, buf, offset, count))
							{
								value = (DateTime)timeValue;
								return true;
							}

							break;
						case DataType.dtBCDE:
							var bcdeValue = (string)null;
							if (ReadBcdE(ref bcdeValue, buf, offset, count))
							{
								value = (string)bcdeValue;
								return true;
							}
							break;
					}
					break;
			}
			// This is reached when mode or dtype matches no case.
			return false;
		}
	}
}
