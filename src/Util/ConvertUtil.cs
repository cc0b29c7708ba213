/*
 * Converts hexadecimal text to int, optionally from a substring and optionally after reversing
 * byte order, where each byte is two hex characters. The reverse variants pass through
 * ConvertStringEndian before the plain parse.
 */
using System.Linq;
using System.Text;

namespace Emu4RemoteMonitor.Util
{
    public static class ConvertUtil
    {
        /// <summary>
        /// 16進数のStringをintへ変換します。
        /// </summary>
        /// <param name="target">現在のStringインスタンス</param>
        /// <returns>変換したInt</returns>
        public static int HexStringToInt(string target)
        {
            // HexNumber takes no prefix or sign. Eight digits with the high bit set come out
            // negative, so "FFFFFFFF" gives -1, and more than eight significant digits overflow.
            return int.Parse(target, System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// 16進数をintに変換、start,lengthで指定できる
        /// </summary>
        /// <param name="target">現在のStringインスタンス</param>
        /// <param name="startIndex">開始位置</param>
        /// <param name="length">長さ</param>
        /// <returns></returns>
        public static int HexStringToInt(string target, int startIndex, int length)
        {
            string str = target.Substring(startIndex, length);
            return HexStringToInt(str);
        }

        /// <summary>
        /// 逆順か
        /// </summary>
        /// <param name="target">値</param>
        /// <returns>変換結果</returns>
        public static int ReverseHexStringToInt(string target)
        {
            // Example: "3412" becomes "1234", which parses to 4660.
            target = ConvertStringEndian(target);
            return HexStringToInt(target);
        }
        
        /// <summary>
        /// 逆順か
        /// </summary>
        /// <param name="target">値</param>
        /// <param name="startIndex">開始位置</param>
        /// <param name="length">長さ</param>
        /// <returns>変換結果</returns>
        public static int ReverseHexStringToInt(string target, int startIndex, int length)
        {
            string str = target.Substring(startIndex, length);
            return ReverseHexStringToInt(str);
        }

        /// <summary>
        /// エンディアンを逆にした文字列を返します
        /// </summary>
        /// <param name="target">現在の文字列</param>
        /// <returns>Endian逆の文字列</returns>
        public static string ConvertStringEndian(string target)
        {
            StringBuilder result = new StringBuilder();

            int targetStringLength = target.Length;

            // 文字列が奇数の場合は偶数に変換する
            if (targetStringLength % 2 == 1)
            {
                // The leading zero keeps the last character in the lowest byte: "ABC" becomes
                // "0ABC".
                target = "0" + target;
                targetStringLength++;
            }

            // バイト毎にEndianを逆転させる
            for (int i = (targetStringLength - 1); i >= 0; i -= 2)
            {
                // Walks pairs from the end: "012345" appends "45", "23", then "01", giving
                // "452301". An empty string yields an empty result.
                result.Append(target.Substring(i - 1, 2));
            }
            return result.ToString();
        }
    }
}
