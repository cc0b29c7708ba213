/*
 * Appends one tab-separated record per remote operation on a device to a log file, in a directory
 * chosen per IP address and a file named by year and month. Each public Write method builds
 * exactly five fields for its network type and operation, padding unused positions with empty
 * strings, and passes them to the private Write. That method prefixes a timestamp, creates the
 * directory if needed and appends the line. Any failure while creating the directory or writing is
 * rethrown as RemoteAccessException with the WriteControlLog kind, so callers handle one exception
 * type.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Emu4RemoteMonitor.Data
{
    /// <summary>
    /// Emsのリモート操作の履歴をログファイルに記録する
    /// （IPアドレス毎にディレクトリ分け、月毎にファイル分け）
    /// </summary>
    public class ControlLogFile
    {
        #region Field

        /// <summary>ログファイル項目間デリミタ</summary>
        private static string Delimiter = "\t";

        /// <summary>EmsのIPアドレス</summary>
        private string _ipAddress;

        #endregion // Field

        #region Property

        /// <summary>ログファイル出力先ディレクトリのパス</summary>
        private string DirPath
        {
            get
            {
                // Looked up again on every write from the IP given to the constructor; nothing is
                // cached here.
                return Emu4RemoteMonitor.Config.ControlLogFile.ESDirPath(_ipAddress);
            }
        }

        #endregion // Property

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">グリッドに表示するEmsのIPアドレス</param>
        public ControlLogFile(string ipAddress)
        {
            // The IP only selects the directory; it is not written into the records.
            _ipAddress = ipAddress;
        }

        #endregion // Constructor

        #region Method

        /// <summary>
        /// ログファイルにデータを追記する
        /// </summary>
        /// <param name="itemList">項目リスト</param>
        private void Write(List<string> itemList)
        {
            string dirPath = DirPath;
            // The file name takes year and month from the clock, so each calendar month gets its
            // own file and later writes in the same month append to it.
            string fileName = string.Format("{0:yyyy-MM}.log", DateTime.Now);
            string filePath = Path.Combine(dirPath, fileName);
            string line = string.Join(Delimiter, itemList);
            // A record is the timestamp in yyyy/MM/dd HH:mm:ss form, a tab, then the fields joined
            // by tabs; five fields give six columns.
            string text = string.Format("{0}{1}{2}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), Delimiter, line);
            // Path building happens before the try, so only directory creation and writing
            // failures are wrapped.
            try
            {
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                // Append mode adds to an existing monthly file or creates it; the using block
                // closes the file after each line, so no handle stays open between writes.
                using (StreamWriter sw = new StreamWriter(filePath, true, Emu4RemoteMonitor.Config.ControlLogFile.Enc))
                {
                    sw.WriteLine(text);
                }
            }
            catch (Exception ex)
            {
                // The caught exception is passed to the RemoteAccessException constructor together
                // with the WriteControlLog kind.
                throw new RemoteAccessException(RemoteAccessException.ErrorKindEnum.WriteControlLog, ex);
            }
        }

        /// <summary>
        /// 交信モード切り替え操作をログファイルに記録する（Bネット）
        /// </summary>
        /// <param name="bnetAddress_main">Bnetアドレス・メイン</param>
        /// <param name="bnetAddress_sub">Bnetアドレス・サブ</param>
        /// <param name="controlMode">交信モード</param>
        public void WriteControlMode_BN(int bnetAddress_main, int bnetAddress_sub, ControlModeEnum controlMode)
        {
            // Column layout shared by all record methods: first the main id (Bnet main address,
            // CC-Link station number or Modbus IP), second the Bnet sub address or Modbus address,
            // third the terminal ID, fourth the output point name, fifth the mode name, DY name or
            // AY value; a mode change leaves the third and fourth columns empty.
            List<string> items = new List<string>();
            items.Add(bnetAddress_main.ToString());
            items.Add(bnetAddress_sub.ToString());
            items.Add(string.Empty);
            items.Add(string.Empty);
            items.Add(Emu4RemoteMonitor.Config.ControlModeName.StringOf(controlMode));
            Write(items);
        }

        /// <summary>
        /// 出力操作をログファイルに記録する（Bネット）
        /// </summary>
        /// <param name="bnetAddress_main">Bnetアドレス・メイン</param>
        /// <param name="bnetAddress_sub">Bnetアドレス・サブ</param>
        /// <param name="terminalID">端子ID</param>
        /// <param name="outputPoint">出力端子</param>
        /// <param name="dyValue">出力値(DY出力)</param>
        public void WriteDY_BN(int bnetAddress_main, int bnetAddress_sub, int terminalID, OutputPointEnum outputPoint, DYValueEnum dyValue)
        {
            // An output record fills all five positions; for example, main 1, sub 0 and terminal 5
            // give 1, 0, 5, then the output point and DY names.
            List<string> items = new List<string>();
            items.Add(bnetAddress_main.ToString());
            items.Add(bnetAddress_sub.ToString());
            items.Add(terminalID.ToString());
            items.Add(Emu4RemoteMonitor.Config.OutputPointName.StringOf(outputPoint));
            items.Add(Emu4RemoteMonitor.Config.DYName.StringOf(dyValue));
            Write(items);
        }

        /// <summary>
        /// 出力操作をログファイルに記録する（Bネット）
        /// </summary>
        /// <param name="bnetAddress_main">Bnetアドレス・メイン</param>
        /// <param name="bnetAddress_sub">Bnetアドレス・サブ</param>
        /// <param name="terminalID">端子ID</param>
        /// <param name="ayValue">出力値(AY出力)</param>
        public void WriteAY_BN(int bnetAddress_main, int bnetAddress_sub, int terminalID, decimal ayValue)
        {
            List<string> items = new List<string>();
            items.Add(bnetAddress_main.ToString());
            items.Add(bnetAddress_sub.ToString());
            items.Add(terminalID.ToString());
            // AY writes put the fixed AY name in the output point column, since no OutputPointEnum
            // is passed.
            items.Add(Emu4RemoteMonitor.Config.OutputPointName.AY);
            // decimal.ToString uses the current culture, so the decimal separator depends on the
            // machine's settings.
            items.Add(ayValue.ToString());
            Write(items);
        }

        /// <summary>
        /// 交信モード切り替え操作をログファイルに記録する（CCリンク）
        /// </summary>
        /// <param name="ccLinkStationNo">CCリンク局番</param>
        /// <param name="controlMode">交信モード</param>
        public void WriteControlMode_CC(int ccLinkStationNo, ControlModeEnum controlMode)
        {
            // CC-Link has a single address, so the second column stays empty to keep later columns
            // aligned with the Bnet and Modbus records.
            List<string> items = new List<string>();
            items.Add(ccLinkStationNo.ToString());
            items.Add(string.Empty);
            items.Add(string.Empty);
            items.Add(string.Empty);
            items.Add(Emu4RemoteMonitor.Config.ControlModeName.StringOf(controlMode));
            Write(items);
        }

        /// <summary>
        /// 出力操作をログファイルに記録する（CCリンク）
        /// </summary>
        /// <param name="ccLinkStationNo">CCリンク局番</param>
        /// <param name="terminalID">端子ID</param>
        /// <param name="outputPoint">出力端子</param>
        /// <param name="dyValue">出力値(DY出力)</param>
        public void WriteDY_CC(int ccLinkStationNo, int terminalID, OutputPointEnum outputPoint, DYValueEnum dyValue)
        {
            List<string> items = new List<string>();
            items.Add(ccLinkStationNo.ToString());
            items.Add(string.Empty);
            items.Add(terminalID.ToString());
            items.Add(Emu4RemoteMonitor.Config.OutputPointName.StringOf(outputPoint));
            items.Add(Emu4RemoteMonitor.Config.DYName.StringOf(dyValue));
            Write(items);
        }

        /// <summary>
        /// 出力操作をログファイルに記録する（CCリンク）
        /// </summary>
        /// <param name="ccLinkStationNo">CCリンク局番</param>
        /// <param name="terminalID">端子ID</param>
        /// <param name="ayValue">出力値(AY出力)</param>
        public void WriteAY_CC(int ccLinkStationNo, int terminalID, decimal ayValue)
        {
            List<string> items = new List<string>();
            items.Add(ccLinkStationNo.ToString());
            items.Add(string.Empty);
            items.Add(terminalID.ToString());
            items.Add(Emu4RemoteMonitor.Config.OutputPointName.AY);
            items.Add(ayValue.ToString());
            Write(items);
        }

        /// <summary>
        /// 交信モード切り替え操作をログファイルに記録する（Modbus）
        /// </summary>
        /// <param name="modbusIPAddress">ModbusのIPアドレス</param>
        /// <param name="modbusAddress">Modbusアドレス</param>
        /// <param name="controlMode">交信モード</param>
        public void WriteControlMode_MB(string modbusIPAddress, int modbusAddress, ControlModeEnum controlMode)
        {
            List<string> items = new List<string>();
            // The Modbus IP is written as given, not parsed or normalized.
            items.Add(modbusIPAddress);
            items.Add(modbusAddress.ToString());
            items.Add(string.Empty);
            items.Add(string.Empty);
            items.Add(Emu4RemoteMonitor.Config.ControlModeName.StringOf(controlMode));
            Write(items);
        }

        /// <summary>
        /// 出力操作をログファイルに記録する（Modbus）
        /// </summary>
        /// <param name="modbusIPAddress">ModbusのIPアドレス</param>
        /// <param name="modbusAddress">Modbusアドレス</param>
        /// <param name="terminalID">端子ID</param>
        /// <param name="outputPoint">出力端子</param>
        /// <param name="dyValue">出力値(DY出力)</param>
        public void WriteDY_MB(string modbusIPAddress, int modbusAddress, int terminalID, OutputPointEnum outputPoint, DYValueEnum dyValue)
        {
            // Same five-column layout as WriteDY_BN, with the Modbus IP and Modbus address in the
            // first two columns.
            List<string> items = new List<string>();
            items.Add(modbusIPAddress);
            items.Add(modbusAddress.ToString());
            items.Add(terminalID.ToString());
            items.Add(Emu4RemoteMonitor.Config.OutputPointName.StringOf(outputPoint));
            items.Add(Emu4RemoteMonitor.Config.DYName.StringOf(dyValue));
            Write(items);
        }

        /// <summary>
        /// 出力操作をログファイルに記録する（Modbus）
        /// </summary>
        /// <param name="modbusIPAddress">ModbusのIPアドレス</param>
        /// <param name="modbusAddress">Modbusアドレス</param>
        /// <param name="terminalID">端子ID</param>
        /// <param name="ayValue">出力値(AY出力)</param>
        public void WriteAY_MB(string modbusIPAddress, int modbusAddress, int terminalID, decimal ayValue)
        {
            List<string> items = new List<string>();
            items.Add(modbusIPAddress);
            items.Add(modbusAddress.ToString());
            items.Add(terminalID.ToString());
            items.Add(Emu4RemoteMonitor.Config.OutputPointName.AY);
            items.Add(ayValue.ToString());
            Write(items);
        }

        #endregion // Method
    }
}
