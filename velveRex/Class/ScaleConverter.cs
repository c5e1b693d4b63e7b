/*
 * Static helpers that convert between byte arrays, hex or BCD text and scaled numbers, where
 * prices carry two implied decimals and weights three, plus routines that turn bitmaps grey or
 * black and white. Encoders build an Int64 with BitConverter, reverse it to most-significant-first
 * with SmallToMaxType and keep its low bytes. Decoders reverse the bytes back and read them
 * through ByteArr2Int64, so both sides must agree on that byte order. No state is shared between
 * calls. Several methods swallow exceptions and return zeroed or empty defaults. The image
 * routines expect greyscale input before thresholding, since they read a single colour channel.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Data.SQLite;
using System.Globalization;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;


namespace velveRex.Class
{
    /// <summary>
    /// Declared abstract and holding only static methods, so it is never instantiated and callers
    /// use ScaleConverter.Method directly.
    /// </summary>
    public abstract class ScaleConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int32 ByteArr2Int(Byte[] bytes)
        {
            // The cast keeps the low 32 bits of the Int64, so bytes beyond the fourth are ignored
            // on little-endian machines.
            return (int)ByteArr2Int64(bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int32 TByteArr2Int(Byte[] bytes)
        {
            // Reverses the caller's array in place before converting, so the caller's bytes stay
            // reversed afterwards. Example: {00,00,01,02} becomes {02,01,00,00}, read as 0x0102 =
            // 258.
            for (int i = 0; i < bytes.Length / 2; i++)
            {
                byte b = 0x00;
                b = bytes[i];
                bytes[i] = bytes[bytes.Length - (i + 1)];
                bytes[bytes.Length - (i + 1)] = b;
            }

            return (Int32)ByteArr2Int64(bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String StrToMac(byte[] bytes)
        {
            String str = string.Empty;
            // Example: {0x00,0x1A,0xFF} gives "00-1A-FF". The trailing dash is cut afterwards, so
            // an empty array makes Substring throw ArgumentOutOfRangeException.
            for (int i = 0; i < bytes.Length; i++)
            {
                str += Byte2HexStr(bytes[i]);
                str += "-";
            }
            return str = str.Substring(0, str.Length - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int64 ByteArr2Int64(Byte[] bytes)
        {
            Int64 temp = -1;
            Byte[] newBytes = new Byte[8];
            // Copies at most eight bytes into a zeroed buffer: shorter input is zero-extended at
            // the high end, and bytes past the eighth are ignored.
            Array.Copy(bytes, 0, newBytes, 0, newBytes.Length > bytes.Length ? bytes.Length : newBytes.Length);

            // BitConverter reads in machine byte order, so the first byte is least significant on
            // little-endian hardware.
            temp = BitConverter.ToInt64(newBytes, 0);

            return temp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String PByteArrP(string pricestr)
        {
            Byte[] bytes = new Byte[4];
            try
            {
                // Turns the price into whole cents. Example: "12.5" formats as "12.50", loses the
                // dot and parses as 1250.
                pricestr = Convert.ToDouble(pricestr).ToString("#########0.00");
                Byte[] tArr = BitConverter.GetBytes(Int64.Parse(pricestr.Replace(".", "")));

                byte[] tNewArr = SmallToMaxType(tArr);

                // After reversal the Int64 is most-significant-first, so offset 4 takes its low
                // four bytes. Example: 1250 = 0x04E2 gives {00,00,04,E2}.
                Array.Copy(tNewArr, 4, bytes, 0, bytes.Length);
            }
            catch { }

            // The result is eight hex digits with no spaces, such as "000004E2". On any parse
            // failure the untouched zero array yields "00000000".
            return ByteArr2HexStr(bytes).Replace(" ", "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ByteArr2String(byte[] bytes)
        {
            string buff = "";

            // Produces dash-separated uppercase pairs such as "0A-1B".
            buff = BitConverter.ToString(bytes);

            return buff;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Byte Int2Byte(Int32 num)
        {
            // For 0 through 255 this returns the value itself (255 → "ff" → 0xFF). A negative
            // number such as -1 gives "ffffffff", so the first pair 0xFF is returned. For a
            // four-digit hex value such as 0x1234, the leading byte 0x12 is returned.
            string hexStr = Convert.ToString(num, 16);
            if (hexStr.Length == 1)
                hexStr = "0" + hexStr;

            return HexStr2ByteArr(hexStr)[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Byte[] Int2ByteArr(Int32 num)
        {
            // Machine byte order: 258 gives {02,01,00,00} on little-endian hardware.
            return BitConverter.GetBytes(num);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String LongHexStr(long num)
        {
            // Always eight pairs, each followed by a space. Example: 1 gives "01 00 00 00 00 00 00
            // 00 " on little-endian hardware.
            Byte[] bytes = BitConverter.GetBytes(num);
            string s = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    s = s + bytes[i].ToString("X2") + " ";
                }
            }
            return s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String StrHexAsc(String character)
        {
            string s = "";
            // ASCIIEncoding turns characters outside ASCII into '?' (0x3F). Example: "AB" gives
            // "41 42 ".
            byte[] bytes = new System.Text.ASCIIEncoding().GetBytes(character);
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    s = s + bytes[i].ToString("X2") + " ";
                }
            }
            return s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string AscByteArrStr(Byte[] bytes)
        {
            string recvStr = string.Empty;

            recvStr = System.Text.Encoding.Default.GetString(bytes).TrimEnd('\0');

            // '#' or the zero padding marks the end of the text field, and anything after it is
            // dropped. Decoding uses the system default code page.
            int endIndex = recvStr.IndexOf("#");
            // Example: bytes of "AB#C" followed by zeros give "AB". With no '#', the whole trimmed
            // text is returned.
            if (endIndex > -1)
                recvStr = recvStr.Substring(0, endIndex);

            return recvStr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ByteArr2Bcd(Byte[] barr)
        {
            String str = string.Empty;
            try
            {
                // Example: {0x12,0x34} gives "1234". A null array throws inside the try, so an
                // empty string is returned.
                str = BitConverter.ToString(barr);
                str = str.Replace("-", "");
            }
            catch
            {

            }

            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ByteArr2Price(byte[] arrTemp)
        {
            double myrate = 0;
            // Input is most-significant-first, so it is reversed before the little-endian read.
            // Example: {00,00,04,E2} becomes 1250.
            arrTemp = SmallToMaxType(arrTemp);

            String ratestr = ByteArr2Int64(arrTemp).ToString();

            // Inserts the two implied decimals as text: 1250 → "12.50", 25 → "0.25", 5 → "0.05", 0
            // → "0.00".
            if (ratestr == "0")
                ratestr = "0.00";
            else if (ratestr.Length > 2)
                ratestr = ratestr.Substring(0, ratestr.Length - 2) + "." + ratestr.Substring(ratestr.Length - 2, 2);
            else if (ratestr.Length == 2)
                ratestr = "0." + ratestr;
            else if (ratestr.Length == 1)
                ratestr = "0.0" + ratestr;

            myrate = Convert.ToDouble(ratestr);

            return myrate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ByteArr2Weight(byte[] arrTemp)
        {
            double myrate = 0;
            arrTemp = SmallToMaxType(arrTemp);

            String ratestr = ByteArr2Int64(arrTemp).ToString();


            // Same scheme with three implied decimals: 1250 → "1.250", 250 → "0.250", 25 →
            // "0.025", 7 → "0.007".
            if (ratestr == "0")
                ratestr = "0.000";
            else if (ratestr.Length > 3)
                ratestr = ratestr.Substring(0, ratestr.Length - 3) + "." + ratestr.Substring(ratestr.Length - 3, 3);
            else if (ratestr.Length == 3)
                ratestr = "0." + ratestr;
            else if (ratestr.Length == 1)
                ratestr = "0.00" + ratestr;
            else if (ratestr.Length == 2)
                ratestr = "0.0" + ratestr;

            myrate = Convert.ToDouble(ratestr);

            return myrate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.DateTime ScaleToDate(Byte[] buffer)
        {
            DateTime dt = new DateTime();
            int nowyear = 0, nowmonth = 0, nowday = 0, nowhour = 0, nowmin = 0, nowsecond = 0;

            try
            {
                // Each byte holds two BCD digits, read as its hex text parsed as decimal. Byte 0
                // is skipped. Example: bytes 0x30 and 0x15 at positions 1 and 2 give year
                // 30*100+15 = 3015.
                nowyear = Convert.ToInt16(buffer[1].ToString("X2"));
                nowyear = Convert.ToInt16(nowyear * 100 + Convert.ToInt16(buffer[2].ToString("X2")));
                nowmonth = Convert.ToInt16(buffer[3].ToString("X2"));
                nowday = Convert.ToInt16(buffer[4].ToString("X2"));
                nowhour = Convert.ToInt16(buffer[5].ToString("X2"));
                nowmin = Convert.ToInt16(buffer[6].ToString("X2"));
                nowsecond = Convert.ToInt16(buffer[7].ToString("X2"));
                // A zero month or day leaves dt at its default value, DateTime.MinValue.
                if (Convert.ToInt16(nowmonth) > 0 && Convert.ToInt16(nowday) > 0)
                {
                    dt = new DateTime(nowyear, nowmonth, nowday, nowhour, nowmin, nowsecond);
                }
            }
            catch { }

            // A short buffer, a non-decimal nibble such as 0x1A, or an impossible date throws
            // inside the try, and the default DateTime is returned.
            return dt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Byte[] BcdStrByteArr(string asc)
        {
            Byte[] len_bp = new Byte[3];
            try
            {
                asc = asc.Trim();
                int len = asc.Length;
                int j = 2;
                string temp = string.Empty;

                // Packs hex digits right-aligned into three bytes, two digits per byte from the
                // right. Example: "12345" fills [2]=0x45 and [1]=0x23, then pads the lone "1" to
                // give [0]=0x01, so the result is {01,23,45}.
                while (len > 0)
                {
                    temp = asc[len - 1].ToString();
                    len--;

                    if (len > 0)
                    {
                        temp = asc[len - 1].ToString() + temp;
                        len_bp[j] = Convert.ToByte(temp, 16);
                        j--;
                        // Only the rightmost six digits fit. Example: "1234567" gives {23,45,67}.
                        // Invalid hex returns the bytes filled so far, and null or empty input
                        // returns {00,00,00}.
                        if (j < 0)
                        {
                            break;
                        }

                        temp = "";
                        len--;
                    }
                    else
                    {
                        temp = "0" + temp;
                        len_bp[j] = Convert.ToByte(temp, 16);
                        break;
                    }

                }
            }
            catch
            {
            }

            return len_bp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Int64 StrHexLong(String hexString)
        {
            // Parses pairs in string order, and the first pair becomes the least significant byte.
            // Example: "0102" gives 0x0201 = 513, and "5" is padded to "05" and gives 5.
            hexString = hexString.Replace(" ", "");
            if (hexString.Length == 1)
                hexString = "0" + hexString;
            if ((hexString.Length % 2) != 0)
                hexString += " ";

            Byte[] byts = new Byte[hexString.Length / 2];
            for (int i = 0; i < byts.Length; i++)
                byts[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);

            Int64 temp = -1;
            Byte[] newBytes = new Byte[8];
            Array.Copy(byts, 0, newBytes, 0, newBytes.Length > byts.Length ? byts.Length : newBytes.Length);

            temp = BitConverter.ToInt64(newBytes, 0);

            return temp;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String Int2HexStr(Int32 num)
        {
            // Four pairs with trailing spaces. Example: 258 gives "02 01 00 00 ".
            Byte[] bytes = BitConverter.GetBytes(num);
            string s = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    s = s + bytes[i].ToString("X2") + " ";
                }
            }
            return s;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String Byte2HexStr(byte bVal)
        {
            String str = "";
            // Always two uppercase digits, so 10 gives "0A".
            str = bVal.ToString("X2").PadLeft(2, '0');

            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ByteArr2HexStr(byte[] bytes)
        {
            String str = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Every pair is followed by a space, including the last. Callers such as
                    // PByteArrP strip them. A null array gives "".
                    str = str + bytes[i].ToString("X2") + " ";
                }
            }
            return str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] SmallToMaxType(byte[] Buffer)
        {
            // Returns a new reversed copy and leaves the input unchanged. Unlike TByteArr2Int, it
            // does not reverse in place.
            byte[] nBuffer = new byte[Buffer.Length];
            for (int i = 0; i < Buffer.Length; i++)
            {
                nBuffer[i] = Buffer[Buffer.Length - i - 1];
            }
            return nBuffer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConverToNetArr(string strData)
        {
            byte[] arr = new byte[4];

            // Each dot-separated part is parsed as a decimal byte. Fewer than four parts leave the
            // remaining bytes zero, a part above 255 throws OverflowException, and more than four
            // parts throw IndexOutOfRangeException.
            string[] subs = strData.Split('.');
            for (int i = 0; i < subs.Length; i++)
            {
                arr[i] = Convert.ToByte(subs[i]);
            }

            return arr;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] TByteArr(string weightstr)
        {
            Byte[] bytes = new Byte[6];

            try
            {
                // Only integer text parses. Example: "3" becomes 3000 = 0x0BB8, and "2.5" fails,
                // leaving six zero bytes.
                Byte[] tArr = BitConverter.GetBytes(Int64.Parse(weightstr) * 1000);

                Byte[] tNewArr = SmallToMaxType(tArr);

                // Offset 2 keeps the low six of the eight most-significant-first bytes: 3000 gives
                // {00,00,00,00,0B,B8}.
                Array.Copy(tNewArr, 2, bytes, 0, bytes.Length);
            }
            catch { }

            return bytes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Byte[] PByteArr(string pricestr)
        {
            Byte[] bytes = new Byte[6];

            try
            {
                // Same cents conversion as PByteArrP but kept as six bytes. Example: "12.5" gives
                // {00,00,00,00,04,E2}, and unparsable text leaves all zeros.
                pricestr = Convert.ToDouble(pricestr).ToString("#########0.00");
                Byte[] tArr = BitConverter.GetBytes(Int64.Parse(pricestr.Replace(".", "")));

                byte[] tNewArr = SmallToMaxType(tArr);

                Array.Copy(tNewArr, 2, bytes, 0, bytes.Length);
            }
            catch { }

            return bytes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] HexStr2ByteArr(String hexString)
        {
            // Spaces are dropped first, so "0A 1B" and "0A1B" both give {0x0A,0x1B}. An empty
            // string gives an empty array.
            hexString = hexString.Replace(" ", "");
            if (hexString.Length == 1)
                hexString = "0" + hexString;
            if ((hexString.Length % 2) != 0)
                hexString += " ";

            Byte[] byts = new Byte[hexString.Length / 2];
            for (int i = 0; i < byts.Length; i++)
                byts[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return byts;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte LRC(byte[] data)
        {
            byte bcc = 0;
            foreach (byte num in data)
            {
                bcc = (byte)(bcc + num);
            }
            // Returns the two's-complement negation of the byte sum, so the data plus this byte
            // sums to zero mod 256. Example: {01,02} sums to 3 and gives 0xFD. Empty data gives 0.
            return (byte)-bcc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte OneHexStr2Byte(string hexString)
        {
            // A single digit is padded, so "A" gives 10. Three or more digits that exceed 255
            // throw OverflowException.
            hexString = hexString.PadLeft(2, '0');
            Byte byt = Convert.ToByte(hexString, 16);

            return byt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String ToHex(string s, string charset, bool fenge)
        {
            // Pads odd-length text with a space before encoding with the given charset. Each byte
            // is written as two hex digits.
            if ((s.Length % 2) != 0)
            {
                s += " ";//空格 
            }
            Encoding chs = Encoding.GetEncoding(charset);
            byte[] bytes = chs.GetBytes(s);
            string str = "";
            for (int i = 0; i < bytes.Length; i++)
            {
                str += string.Format("{0:X2}", bytes[i]);
                if (fenge && (i != bytes.Length - 1))
                {
                    str += string.Format("{0}", "");
                }
            }
            // Digits are formatted uppercase and then lowercased. Example: "A" in ASCII becomes "A
            // " and then "4120".
            return str.ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String UnHex(string hex, string charset)
        {
            if (hex == null)
                hex = hex.Replace("", "");
            // Commas, newlines and spaces are removed before pairing, so "41,42" and "41 42" both
            // decode to "AB" in ASCII.
            hex = hex.Replace(",", "");
            hex = hex.Replace("\n", "");
            hex = hex.Replace(" ", "");
            if ((hex.Length % 2) != 0)
            {
                hex += "20";//空格 
            }

            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                // A pair that fails to parse is left as byte 0 rather than aborting the decode.
                try
                {
                    // 每两个字符是一个byte.  
                    bytes[i] = byte.Parse(hex.Substring(i * 2, 2),
                    System.Globalization.NumberStyles.HexNumber);
                }
                catch
                {
                    //异常处理 
                }
            }
            // The charset name must be one Encoding.GetEncoding recognises, or it throws.
            Encoding chs = Encoding.GetEncoding(charset);
            return chs.GetString(bytes);
        }

        #region

        //灰度化图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ToGrey(Bitmap img1)
        {
            // Works in place, pixel by pixel through GetPixel and SetPixel. The alpha channel
            // becomes 255 because FromArgb is given only three components.
            for (int i = 0; i < img1.Width; i++)//按水平从左,到右.
            {
                for (int j = 0; j < img1.Height; j++)//垂直从上到下
                {
                    //获取图片
                    Color temp = img1.GetPixel(i, j);
                    // Weighted luminance. Example: pure red (255,0,0) gives (int)76.245 = 76.
                    int ucData = (int)(0.299 * temp.R + 0.587 * temp.G + 0.114 * temp.B);
                    Color grey = Color.FromArgb(ucData, ucData, ucData);
                    img1.SetPixel(i, j, grey);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Thresholding(Bitmap img1)
        {

            //图像大小
            int image_Height = img1.Height;
            int image_Width = img1.Width;

            // Builds a histogram of the red channel only, so the image should already be grey, for
            // example after ToGrey.
            int[] histogramData = new int[256];
            int minValue = 255;
            int maxValue = 0;
            int minLevel;
            //找到图像中灰度值低于最小值与高于最大值的值，也就是我们所需要的信息
            for (int i = 0; i < image_Width; i++)
            {
                for (int j = 0; j < image_Height; j++)
                {
                    Color temp = img1.GetPixel(i, j);
                    histogramData[temp.R]++;
                    if (temp.R > maxValue) maxValue = temp.R;
                    if (temp.R < minValue) minValue = temp.R;
                }
            }
            int newTreshold = -1;
            // Starts from the midpoint of the darkest and brightest levels. Example: min 10 and
            // max 200 give 105.
            int threshold = (minValue + maxValue) / 2;

            int loopCnt = 0;                                //计数器
            // Each pass sets the threshold to the midpoint of the mean level below it and the mean
            // level above it. A side with no pixels falls back to minValue or maxValue. It stops
            // when the value repeats or after 100 passes.
            for (; newTreshold != threshold && loopCnt < 100; loopCnt++)
            {
                newTreshold = threshold;
                int loT1 = 0, loT2 = 0, loSum1 = 0, loSum2 = 0;
                //threshold左边的灰度平均值
                for (int i = minValue; i < newTreshold; i++)
                {
                    loT1 += histogramData[i] * i;
                    loSum1 += histogramData[i];
                }
                int lowV = loSum1 == 0 ? minValue : loT1 / loSum1;
                //thershold右边的平均值
                for (int i = newTreshold + 1; i < maxValue; i++)
                {
                    loT2 += histogramData[i] * i;
                    loSum2 += histogramData[i];
                }
                int higV = loSum2 == 0 ? maxValue : loT2 / loSum2;
                threshold = (lowV + higV) / 2;
            }

            minLevel = newTreshold;                 //将阀值存储

            //大于阀值的全部显示，低于阀值的直接变为黑色
            for (int i = 0; i < image_Width; i++)
            {
                for (int j = 0; j < image_Height; j++)
                {
                    Color temp = img1.GetPixel(i, j);
                    // Levels strictly above the threshold become white, and the rest become black,
                    // including pixels equal to it.
                    if (temp.R > minLevel) img1.SetPixel(i, j, Color.FromArgb(255, 255, 255));        //如果灰度值大于最佳阀值，直接变白。
                    else img1.SetPixel(i, j, Color.FromArgb(0, 0, 0));        //如果灰度值小于最佳阀值，则判断为黑。
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe Bitmap Grayscale(Bitmap bitmapSource)
        {
            Bitmap bitmapGrayscale = null;
            // Only 24bpp RGB and 32bpp RGB or ARGB are handled. Any other format, or a null
            // source, returns null. The caller owns the returned bitmap.
            if (bitmapSource != null &&
                (bitmapSource.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb ||
                bitmapSource.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppArgb ||
                bitmapSource.PixelFormat == System.Drawing.Imaging.PixelFormat.Format32bppRgb))
            {
                int widthBitmapSource = bitmapSource.Width;
                int heightBitmapSource = bitmapSource.Height;
                Rectangle rectangleBitmapSource = new Rectangle(0, 0, widthBitmapSource, heightBitmapSource);

                // An 8bpp indexed image needs a grey ramp palette so that index i displays as
                // (i,i,i).
                bitmapGrayscale = new Bitmap(widthBitmapSource, heightBitmapSource, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
                System.Drawing.Imaging.ColorPalette palette = bitmapGrayscale.Palette;
                for (int i = 0; i < palette.Entries.Length; i++)
                {
                    palette.Entries[i] = System.Drawing.Color.FromArgb(255, i, i, i);
                }
                // The Palette getter returns a copy, so the edited palette must be assigned back
                // to take effect.
                bitmapGrayscale.Palette = palette;

                System.Drawing.Imaging.BitmapData bitmapDataBitmapSource = bitmapSource.LockBits(rectangleBitmapSource, System.Drawing.Imaging.ImageLockMode.ReadOnly, bitmapSource.PixelFormat);
                System.Drawing.Imaging.BitmapData bitmapDataGrayscale = bitmapGrayscale.LockBits(rectangleBitmapSource, System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);

                // Rows can be padded, so each row start is computed from its own stride rather
                // than from width times bytes per pixel.
                int strideBitmapSource = bitmapDataBitmapSource.Stride;
                int strideGrayscale = bitmapDataGrayscale.Stride;

                byte* pointerBitmapSource = (byte*)bitmapDataBitmapSource.Scan0.ToPointer();
                byte* pointerGrayscale = (byte*)bitmapDataGrayscale.Scan0.ToPointer();

                if (bitmapSource.PixelFormat == System.Drawing.Imaging.PixelFormat.Format24bppRgb)
                {
                    for (int y = 0; y < heightBitmapSource; y++)
                    {
                        byte* pointerLineBitmapSource = pointerBitmapSource + strideBitmapSource * y;
                        byte* pointerLineGrayscale = pointerGrayscale + strideGrayscale * y;
                        for (int x = 0; x < widthBitmapSource; x++)
                        {
                            // GDI+ stores 24bpp pixels in memory as blue, green, red.
                            byte b = *pointerLineBitmapSource;
                            pointerLineBitmapSource++;
                            byte g = *pointerLineBitmapSource;
                            pointerLineBitmapSource++;
                            byte r = *pointerLineBitmapSource;
                            pointerLineBitmapSource++;

                            *pointerLineGrayscale = (byte)(0.114 * b + 0.587 * g + 0.299 * r);

                            pointerLineGrayscale++;
                        }
                    }
                }
                else
                {
                    for (int y = 0; y < heightBitmapSource; y++)
                    {
                        byte* pointerLineBitmapSource = pointerBitmapSource + strideBitmapSource * y;
                        byte* pointerLineGrayscale = pointerGrayscale + strideGrayscale * y;
                        for (int x = 0; x < widthBitmapSource; x++)
                        {
                            byte b = *pointerLineBitmapSource;
                            pointerLineBitmapSource++;
                            byte g = *pointerLineBitmapSource;
                            pointerLineBitmapSource++;
                            byte r = *pointerLineBitmapSource;
                            // 32bpp pixels carry a fourth byte (alpha or unused) after red, so the
                            // pointer advances by two here.
                            pointerLineBitmapSource += 2;

                            *pointerLineGrayscale = (byte)(0.114 * b + 0.587 * g + 0.299 * r);

                            pointerLineGrayscale++;
                        }
                    }
                }

                // Both locks must be released before either bitmap is used again.
                bitmapGrayscale.UnlockBits(bitmapDataGrayscale);
                bitmapSource.UnlockBits(bitmapDataBitmapSource);
            }
            return bitmapGrayscale;
        }




        #endregion

        /*二值化图像处理，主流算法*/
        /// <summary>
        /// 灰度图转为二值图,二值图图片的灰度值越接近0或1，图像就越具有均衡性，给人的感觉整张图像均衡柔和。数学上可以理解为：1、n个灰度值的总和基本相等；2、n个灰度值的置信区间随机均衡分布。
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap ConvertTo1Bpp1(Bitmap bmp)
        {
            // Averages the blue channel only over all pixels, then binarises the same bitmap in
            // place and returns it. A zero-sized image divides by zero.
            int averageRBG = 0;
            for (int i = 0; i < bmp.Width; i++)
            {
                for (int j = 0; j < bmp.Height; j++)
                {
                    Color col = bmp.GetPixel(i, j);
                    averageRBG += (int)col.B;
                }
            }
            averageRBG /= bmp.Width * bmp.Height;
            //获取总分布直方图的期望数
            for (int i = 0; i < bmp.Width; i++)
            {
                for (int j = 0; j < bmp.Height; j++)
                {
                    Color col = bmp.GetPixel(i, j);
                    int a = 255 - col.B;
                    // Compares the inverted blue value with the average. Example: with average
                    // 100, B=120 gives 135 and turns black, while B=200 gives 55 and turns white.
                    Color color = a > averageRBG ? System.Drawing.Color.FromArgb(0, 0, 0) : System.Drawing.Color.FromArgb(255, 255, 255);
                    bmp.SetPixel(i, j, color);
                }
            }
            return bmp;
        }

        /// <summary>
        /// 灰度图转为二值图,ConvertTo1Bpp2利用亮度阀值化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap ConvertTo1Bpp2(Bitmap img)
        {
            int w = img.Width;
            int h = img.Height;
            // Builds a new 1bpp bitmap and leaves the source unchanged.
            Bitmap bmp = new Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
            System.Drawing.Imaging.BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);
            for (int y = 0; y < h; y++)
            {
                // Packs eight pixels per byte, leftmost pixel in the high bit. Example: width 10
                // needs 2 bytes, and x=9 sets mask 0x40 in byte 1.
                byte[] scan = new byte[(w + 7) / 8];
                for (int x = 0; x < w; x++)
                {
                    // A brightness of 0.5 or more sets the bit, selecting palette entry 1.
                    if (img.GetPixel(x, y).GetBrightness() >= 0.5)
                        scan[x / 8] |= (byte)(0x80 >> (x % 8));
                }
                // Copies each row to Scan0 plus Stride times y, because Stride can exceed the
                // packed row length.
                System.Runtime.InteropServices.Marshal.Copy(scan, 0, new IntPtr(data.Scan0.ToInt64() + (long)data.Stride * y), scan.Length);

            }
            bmp.UnlockBits(data);
            return bmp;
        }
    }
}
