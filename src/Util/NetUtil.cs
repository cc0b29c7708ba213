/*
 * Parses a dotted IPv4 string into an IPAddress. It returns null unless there are exactly four
 * integer parts and the rebuilt text is a valid address.
 */
using System;
using System.Net;

namespace Emu4RemoteMonitor.Util
{
    /// <summary>
    /// ネットワークのユーティリティクラス
    /// </summary>
    public static class NetUtil
    {
        /// <summary>
        /// IPアドレスを変換
        /// </summary>
        /// <param name="ipString">IPアドレス文字列</param>
        /// <returns>変換後IPアドレス(パースに失敗したらnull)</returns>
        public static IPAddress ToIPAddress(string ipString)
        {
            IPAddress ipAddress = null;

            string[] addr = ipString.Split(new char[]{'.'});
            if (addr.Length != 4)
            {
                return null;
            }

            int[] addrNum = new int[4];
            for (int i = 0; i < 4; i++)
            {
                if (!int.TryParse(addr[i], out addrNum[i]))
                {
                    return null;
                }
            }

            string ipStr = string.Format("{0}.{1}.{2}.{3}", addrNum[0], addrNum[1], addrNum[2], addrNum[3]);
            if(!IPAddress.TryParse(ipStr, out ipAddress))
            {
                return null;
            }
            return ipAddress;
        }
    }
}
