using System;
using System.Text;

namespace MySSCOM
{
    public static class Utils
    {
        /// <summary>
        /// 把云端返回的Json拆成一行一个 key:value（去掉引号、括号和data键，按逗号分开）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string[] delstr(string str)
        {
            // "data": is removed before the quotes, then the text is split at every comma, so a
            // value containing a comma, quote or bracket is broken apart. Example:
            // {"code":200,"data":[{"id":7}]} gives "code:200" and "id:7". "" gives an empty array.
            StringBuilder sb = new StringBuilder(str.Replace("\"data\":", ""));
            foreach (char c in "\"{}[]")
            {
                sb.Replace(c.ToString(), "");
            }
            return sb.ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// 字节数组转成十六进制字符串（如 41 42 0D）
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static string ByteToHexStr(byte[] b)
        {
            return BitConverter.ToString(b).Replace('-', ' ');
        }

        /// <summary>
        /// 十六进制字符串转成字节数组（允许空格）
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte[] hexStringToByte(string hex)
        {
            hex = hex.Replace(" ", "");
            // With an odd digit count the last digit is dropped, and a non-hex pair throws
            // FormatException. Example: "41 420D" gives 41 42 0D.
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return b;
        }

        //字符串转成十六进制字符串
        public static string DecStringToHex(string text)
        {
            // Encoding.Default is the system code page, so text only round-trips through
            // HexStringToDec on the same machine setting.
            return ByteToHexStr(Encoding.Default.GetBytes(text));
        }

        //十六进制字符串转成字符串
        public static string HexStringToDec(string hex)
        {
            return Encoding.Default.GetString(hexStringToByte(hex));
        }
    }
}
