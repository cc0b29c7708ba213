/*
 * Holds what is known about one device at an IP address and derives from its model name which
 * networks it supports and which text encoding its command service uses. Bnet, CCLink and Modbus
 * are exact, case-sensitive matches against fixed model lists. The lists overlap, so a -CN or -EN
 * model reports both CCLink and Modbus. Supported is true when any of the three is.
 */
using System;

namespace Emu4RemoteMonitor.Data
{
    /// <summary>
    /// リモート接続あり or なしのEmu4
    /// </summary>
    public class ESData
    {
        #region Field

        /// <summary>機種名が、Bネットをサポートしているか</summary>
        private static string[] _modelNames_bnet = { "MES3-255B", "MES3-255B-DM" };

        /// <summary>機種名が、CCリンクをサポートしているか</summary>
        private static string[] _modelNames_ccLink = { "MES3-255C", "MES3-255C-DM", "MES3-255C-CN", "MES3-255C-DM-CN", "MES3-255C-EN", "MES3-255C-DM-EN" };

        /// <summary>機種名が、Modbusをサポートしているか</summary>
        private static string[] _modelNames_modbus = { "MES3-255C-CN", "MES3-255C-DM-CN", "MES3-255C-EN", "MES3-255C-DM-EN" };

        #endregion // Field

        #region Property

        /// <summary>IPアドレス</summary>
        public string IPAddress { get; set; }

        /// <summary>機種名</summary>
        public string ModelName { get; set; }

        /// <summary>Emu4バージョン</summary>
        public string Version { get; set; }

        /// <summary>プロジェクト名</summary>
        public string ProjectName { get; set; }

        /// <summary>機種名が、Bネットをサポートしているか</summary>
        public bool Bnet
        {
            get
            {
                // A null or unlisted ModelName gives false, as does any difference in case or
                // spacing.
                return Array.Exists(_modelNames_bnet, x => x == ModelName);
            }
        }

        /// <summary>機種名が、CCリンクをサポートしているか</summary>
        public bool CCLink
        {
            get
            {
                return Array.Exists(_modelNames_ccLink, x => x == ModelName);
            }
        }

        /// <summary>機種名が、Modbusをサポートしているか</summary>
        public bool Modbus
        {
            get
            {
                return Array.Exists(_modelNames_modbus, x => x == ModelName);
            }
        }

        /// <summary>
        /// 交信モードの可能値・文字列取得時の文字コードのページ
        /// </summary>
        public string CommandServiceCodePage
        {
            get
            {
                // Shift_JIS is the fallback for every model not listed below, including null and
                // the Bnet models; for example, MES3-255C-DM-EN gives ISO-8859-1.
                string result = "Shift_JIS";
                switch (ModelName)
                {
                    case "MES3-255C-CN":
                    case "MES3-255C-DM-CN":
                        result = "GB2312";
                        break;

                    case "MES3-255C-EN":
                    case "MES3-255C-DM-EN":
                        result = "ISO-8859-1";
                        break;
                }
                return result;
            }
        }

        /// <summary>メンテナンスパスワード</summary>
        public string MaintenancePassword { get; set; }

        /// <summary>メンテナンスパスワードは確認済であるか</summary>
        public bool PasswordVerified
        {
            get
            {
                // This only checks that a password has been stored; the property itself does no
                // checking against the device.
                return !string.IsNullOrEmpty(MaintenancePassword);
            }
        }

        /// <summary>機種名から実装状態を判断しBネットとCCリンクとModbusはサポートしているか</summary>
        public bool Supported
        {
            get { return Bnet || CCLink || Modbus ; }
        }

        #endregion // Property

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        public ESData(string ipAddress)
        {
            // Only the IP is set here; model, version, project and password stay null until
            // assigned, so the network flags start false.
            IPAddress = ipAddress;
        }

        #endregion // Constructor
    }
}
