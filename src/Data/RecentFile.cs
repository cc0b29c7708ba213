/*
 * Keeps a most-recent-first list of connection settings in a tab-separated text file, one
 * RecentData per line. Read parses every line through ReadLine and drops lines whose first field
 * is not an IP address, while Write rewrites the whole file with ToLineData. Add reads the file,
 * moves or inserts the given entry at the top, trims to the configured maximum and writes it back.
 * Read and Write must agree on the column order: IP, project, Bnet main and sub, CC-Link station,
 * terminal from and to, Modbus IP, Modbus address.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using Microsoft.VisualBasic.FileIO;

namespace Emu4RemoteMonitor.Data
{
    /// <summary>
    /// リーセント読出しファイル・書込みファイル
    /// </summary>
    public class RecentFile
    {
        #region Field

        /// <summary>ファイル項目間デリミタ</summary>
        private static string Delimiter = "\t";

        #endregion // Field

        #region Method

        /// <summary>
        /// ファイルからデータを読み出す
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <returns>読み出したデータ</returns>
        public List<RecentData> Read(string filePath)
        {
            List<RecentData> result = new List<RecentData>();
            using (FileStream fs = new FileStream(filePath, FileMode.Open,
                FileAccess.Read, FileShare.ReadWrite))
            using (TextFieldParser tfp = new TextFieldParser(fs, Emu4RemoteMonitor.Config.RecentFile.Enc))
            {
                tfp.SetDelimiters(Delimiter);
                // Whitespace is kept, so a project name with leading or trailing spaces reads back
                // unchanged.
                tfp.TrimWhiteSpace = false;
                while (!tfp.EndOfData)
                {
                    string[] items = tfp.ReadFields();
                    RecentData data = ReadLine(items);
                    // A line whose first field is not a valid IP makes ReadLine return null and is
                    // skipped, so a damaged line loses only itself.
                    if (data == null)
                    {
                        //IPアドレス不正なら何もしない
                    }
                    else
                    {
                        result.Add(data);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// ファイルの1行を読み出す
        /// </summary>
        /// <param name="items">項目配列</param>
        /// <returns>読み出したデータ</returns>
        private RecentData ReadLine(string[] items)
        {
            RecentData result = new RecentData();

            int i = 0;

            //IPアドレス
            System.Net.IPAddress ipAddress = Emu4RemoteMonitor.Util.NetUtil.ToIPAddress(items[i]);
            // The first field is required; everything after it is optional.
            if (ipAddress == null)
            {
                return null;
            }
            else
            {
                // The IP is stored as IPAddress.ToString renders it, and Add's duplicate check
                // compares this form.
                result.IPAddress = ipAddress.ToString();
                i++;
            }
            //プロジェクト名
            if (items.Length > i)
            {
                result.ProjectName = items[i];
                i++;
            }
            //Bnetアドレス・メイン
            int val;
            // Each later column is read only if present, so a short line keeps RecentData's
            // defaults for the rest; a line with just IP and project gives Bnet main 1, sub 0,
            // station 1, terminals 1 to 1 and Modbus address 1.
            if (items.Length > i)
            {
                //書込みファイルは未記録を許す
                if (int.TryParse(items[i], out val)) 
                {
                    result.BnetAddress_Main = val;
                }
                // The index advances even when parsing fails, so an unparsable value such as abc
                // keeps its default without shifting the following columns.
                i++;
            }
            //Bnetアドレス・サブ
            if (items.Length > i)
            {
                //書込みファイルは未記録を許す
                if (int.TryParse(items[i], out val)) 
                {
                    result.BnetAddress_Sub = val;
                }
                i++;
            }
            //CCリンク局番
            if (items.Length > i)
            {
                //書込みファイルは未記録を許す
                if (int.TryParse(items[i], out val)) 
                {
                    result.CCLinkStationNo = val;
                }
                i++;
            }
            //端子ID From
            if (items.Length > i)
            {
                //書込みファイルは未記録を許す
                if (int.TryParse(items[i], out val)) 
                {
                    result.TerminalID_Fm = val;
                }
                i++;
            }
            //端子ID To
            if (items.Length > i)
            {
                //書込みファイルは未記録を許す
                if (int.TryParse(items[i], out val)) 
                {
                    result.TerminalID_To = val;
                }
                i++;
            }
            //ModbusIPアドレス
            if (items.Length > i)
            {
                // An invalid Modbus IP leaves ModbusIPAddress empty instead of rejecting the whole
                // line.
                ipAddress = Emu4RemoteMonitor.Util.NetUtil.ToIPAddress(items[i]);
                if (ipAddress != null)
                {
                    result.ModbusIPAddress = ipAddress.ToString();
                }
                i++;
            }
            //Modbusアドレス
            if (items.Length > i)
            {
                //書込みファイルは未記録を許す
                if (int.TryParse(items[i], out val))
                {
                    result.ModbusAddress = val;
                }
                i++;
            }

            return result;
        }

        /// <summary>
        /// ファイルにデータを書き込む
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="dataList">書き込むデータリスト</param>
        public void Write(string filePath, List<RecentData> dataList)
        {
            // The file is overwritten, not appended, so dataList must hold every entry to keep.
            using (StreamWriter sw = new StreamWriter(filePath, false, Emu4RemoteMonitor.Config.RecentFile.Enc))
            {
                foreach (RecentData data in dataList)
                {
                    sw.WriteLine(ToLineData(data));
                }
            }
        }

        /// <summary>
        /// ファイルに1行を追加する
        /// </summary>
        /// <param name="filePath">ファイルのパス</param>
        /// <param name="data">追加するデータ</param>
        public void Add(string filePath, RecentData data)
        {
            //ファイルを読む
            List<RecentData> dataList = Read(filePath);
            //追加した行にある読出しは削除
            dataList.RemoveAll(x => string.Compare(x.IPAddress, data.IPAddress, true) == 0);
            //1行目に追加
            dataList.Insert(0, data);
            //最大行数制限
            if (dataList.Count > Emu4RemoteMonitor.Config.MaxRecentCount)
            {
                // Everything from index MaxRecentCount on is removed; with a maximum of 10 and 11
                // entries, RemoveRange(10, 1) drops the oldest. Any entry with the same IP,
                // ignoring case, was removed first, so re-adding an existing IP moves it to the
                // top without growing the list. Add reads the file first, so the file must already
                // exist.
                dataList.RemoveRange(Emu4RemoteMonitor.Config.MaxRecentCount, dataList.Count - Emu4RemoteMonitor.Config.MaxRecentCount);
            }
            //ファイルに書く
            Write(filePath, dataList);
        }

        /// <summary>
        /// データを、ファイルに記載する行に変換する
        /// </summary>
        /// <param name="data">読出し毎のデータ</param>
        /// <returns>ファイルに記載する行</returns>
        private string ToLineData(RecentData data)
        {
            StringBuilder result = new StringBuilder();
            // ProjectName must not be null here or Replace throws.
            result.Append(data.IPAddress);
            result.Append(Delimiter);
            // enclosed in quotes, so that a tab or quote in the name reads back as it is
            result.Append("\"" + data.ProjectName.Replace("\"", "\"\"") + "\"");
            result.Append(Delimiter);
            result.Append(data.BnetAddress_Main);
            result.Append(Delimiter);
            result.Append(data.BnetAddress_Sub);
            result.Append(Delimiter);
            result.Append(data.CCLinkStationNo);
            result.Append(Delimiter);
            result.Append(data.TerminalID_Fm);
            result.Append(Delimiter);
            result.Append(data.TerminalID_To);
            result.Append(Delimiter);
            // Integers and the Modbus IP are written unquoted, matching what ReadLine parses back.
            result.Append(data.ModbusIPAddress);
            result.Append(Delimiter);
            result.Append(data.ModbusAddress);
            return result.ToString();
        }

        #endregion // Method
    }
}
