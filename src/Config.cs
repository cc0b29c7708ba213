/*
 * Holds application-wide settings as static members: fixed names, display strings and value
 * ranges, plus properties that read Settings.Default and return a default when the stored value is
 * out of range. The nested classes convert device enums to and from the strings exchanged with the
 * remote side or shown on screen. They also build file paths under the startup folder. Paths under
 * LangDirPath depend on Language, which Program sets from the language file at startup.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Text;

using Emu4RemoteMonitor.Properties;
using System.Collections.Generic;


namespace Emu4RemoteMonitor
{
    // 各種設定値
    public static class Config
    {
        #region 定数

        /// <summary>
        /// Sent as the unit number by the B/NET and CC-Link access classes; the Modbus access class
        /// does not pass it.
        /// </summary>
        public static int UnitNo = 0; // ユニットNo

        public static int MaxRecentCount = 10; // 直近の接続に表示できる件数

        #endregion
        #region パブリック プロパティ

        public static string AppDirPath
        {
            get { return (Application.StartupPath); }
        }

        /// <summary>
        /// Language resources live in a subfolder named after Language. Path.Combine throws
        /// ArgumentNullException on a null argument, so this only works once Language has been set.
        /// </summary>
        public static string LangDirPath
        {
            get { return (Path.Combine(AppDirPath, Language)); }
        }

        /// <summary>
        /// Polling interval in seconds. A stored value outside 1 to 60 is replaced by 10, so 0 or
        /// 90 give 10, while 45 is returned as is.
        /// </summary>
        public static int MonitorIntervalSec
        {
            get
            {
                int sec = Settings.Default.MonitorIntervalSec;
                if (sec < 1 || sec > 60) // 逸脱していたら
                {
                    sec = 10; // 初期値
                }
                return (sec);
            }
        }

        // 現在の言語
        public static string Language { get; set; }

        /// <summary>
        /// Splits the stored text on single spaces and drops the empty pieces, so doubled or
        /// trailing spaces do no harm: "ja  en " becomes ["ja", "en"]. Each read builds a new list.
        /// </summary>
        public static List<string> LanguageList
        {
            get
            {
                string str = Settings.Default.LanguageList;
                string[] list = str.Split(' ');

                // 空文字列を除いて返す
                List<string> langList = new List<string>();
                foreach (string lang in list)
                {
                    if (!string.IsNullOrEmpty(lang))
                    {
                        langList.Add(lang);
                    }
                }

                return (langList);
            }
        }

        /// <summary>
        /// The splash image is looked up inside the current language folder, so each language
        /// folder can hold its own image.
        /// </summary>
        public static class SplashImageFile
        {
            public static string FilePath
            {
                get { return (Path.Combine(LangDirPath, FileName)); }
            }

            public static string FileName = "Splash.png";
        }

        // 通信タイプ名
        public static class NetworkTypeName
        {
            // 通信タイプStringの取得
            // 引数：　network
            // 戻値：　networkに対応した表示名
            public static string StringOf(NetworkTypeEnum networkType)
            {
                // Maps a network type to its label; any value without a case, Unknown included,
                // shows as "-".
                switch (networkType)
                {
                    case NetworkTypeEnum.Bnet:
                        return (Bnet);
                    case NetworkTypeEnum.CCLink:
                        return (CCLink);
                    case NetworkTypeEnum.ModbusRtu:
                        return (ModbusRtu);
                    default:
                        return (Unknown);
                }
            }

            public static string Bnet = "B/NET";
            public static string CCLink = "CC-Link";
            public static string ModbusRtu = "MODBUS RTU";
            public static string Unknown = "-";
        }

        // 制御モード名
        public static class ControlModeName
        {
            // 制御モードEnumの取得
            // 引数：　制御モード値
            // 戻値：　制御モードEnum
            public static ControlModeEnum EnumOf(string controlModeValue)
            {
                // Enum.TryParse matches member names case-sensitively and also accepts numeric
                // strings. "Run" maps to Run, while "run", null or an empty string fall to
                // Unknown. A digit string such as "1" parses to the value 1 whether or not a
                // member has that value.
                if (Enum.TryParse(controlModeValue, out ControlModeEnum ans))
                {
                    return (ans);
                }
                else
                {
                    return (ControlModeEnum.Unknown);
                }
            }

            // 制御モードStringの取得
            // 引数：　controlMode
            // 戻値：　controlModeに対応した表示名
            public static string StringOf(ControlModeEnum controlMode)
            {
                // Only Run and Stop have labels; Unknown or an undefined numeric value returns
                // "-".
                switch (controlMode)
                {
                    case ControlModeEnum.Run:
                        return (Run);
                    case ControlModeEnum.Stop:
                        return (Stop);
                }
                return (Unknown);
            }

            public static string Run = "RUN";
            public static string Stop = "STOP";
            public static string Unknown = "-";
        }

        // DY値名
        public static class DYName
        {
            // DY値Enumの取得
            // 引数：　DY値文字列
            // 戻値：　DY値Enum
            public static DYValueEnum EnumOf(string dyValueString)
            {
                // Uses the same parsing as ControlModeName.EnumOf: an exact member name or a
                // numeric string, otherwise Unknown.
                if (Enum.TryParse(dyValueString, out DYValueEnum ans))
                {
                    return (ans);
                }
                else
                {
                    return (DYValueEnum.Unknown);
                }
            }

            // DY値Stringの取得
            // 引数：　DY値
            // 戻値：　DY値に対応した表示名
            public static string StringOf(DYValueEnum dyValue)
            {
                // Off and On get labels; every other value, Unknown included, shows "-".
                switch (dyValue)
                {
                    case DYValueEnum.Off:
                        return (Off);
                    case DYValueEnum.On:
                        return (On);
                }

                return (Unknown);
            }

            public static string On = "ON";
            public static string Off = "OFF";
            public static string Unknown = "-";
        }

        // AY出力名
        public static class AYTypeName
        {
            // AY出力Enumの取得
            // 引数：　AY出力文字列
            // 戻値：　AY出力Enum
            public static AYTypeEnum EnumOf(string ayTypeString)
            {
                if (Enum.TryParse(ayTypeString, out AYTypeEnum ans))
                {
                    return (ans);
                }
                else
                {
                    return (AYTypeEnum.Unknown);
                }
            }

            // AY出力Unitの取得
            // 引数：　AY出力
            // 戻値：　AY出力に対応したユニット表示名
            public static string UnitOf(AYTypeEnum ayType)
            {
                // Unit text for display beside an analog value: mA for current, V for voltage, and
                // empty otherwise so that nothing is appended.
                switch (ayType)
                {
                    case AYTypeEnum.Current:
                        return (CurrentUnit);
                    case AYTypeEnum.Voltage:
                        return (VoltageUnit);
                }

                return (UnknownUnit);
            }

            /// <summary>
            /// Works on raw reply strings: "Voltage" gives "V", while a string that does not parse
            /// goes through Unknown to the empty unit.
            /// </summary>
            public static string UnitOf(string ayTypeString)
            {
                return (UnitOf(EnumOf(ayTypeString)));
            }

            public static string CurrentUnit = "mA";
            public static string VoltageUnit = "V";
            public static string UnknownUnit = string.Empty;
        }

        // 出力点名
        public static class OutputPointName
        {

            // 出力点Stringの取得
            // 引数：　出力点
            // 戻値：　出力点に対応した表示名
            public static string StringOf(OutputPointEnum outputPoint)
            {
                // Labels the three digital outputs and the analog output; any other value gives an
                // empty string, not the "-" used by the other name classes.
                switch (outputPoint)
                {
                    case OutputPointEnum.DY1:
                        return (DY1);
                    case OutputPointEnum.DY2:
                        return (DY2);
                    case OutputPointEnum.DY3:
                        return (DY3);
                    case OutputPointEnum.AY:
                        return (AY);
                }
                return (string.Empty);
            }

            public static string DY1 = "DY1";
            public static string DY2 = "DY2";
            public static string DY3 = "DY3";
            public static string AY = "Analog";
        }

        // AY出力域
        public static class AYRange
        {
            // 最小値、最大値の取得
            public static decimal MinValueOf(AYTypeEnum ayType)
            {
                // Analog output limits by type. Every type except Voltage, Unknown included, falls
                // back to the current range, so a caller without a known type still gets the
                // bounds 4 to 20.
                switch (ayType)
                {
                    case AYTypeEnum.Current:
                        return (Current_MinValue);
                    case AYTypeEnum.Voltage:
                        return (Voltage_MinValue);
                }
                return (Current_MinValue);
            }

            /// <summary>
            /// Uses the same fallback as MinValueOf: Voltage gives 5, every other type gives 20.
            /// </summary>
            public static decimal MaxValueOf(AYTypeEnum ayType)
            {
                switch (ayType)
                {
                    case AYTypeEnum.Current:
                        return (Current_MaxValue);
                    case AYTypeEnum.Voltage:
                        return (Voltage_MaxValue);
                }
                return (Current_MaxValue);
            }

            public static decimal Current_MinValue = 4;
            public static decimal Current_MaxValue = 20;
            public static decimal Voltage_MinValue = 0;
            public static decimal Voltage_MaxValue = 5;

            // 小数桁数
            public static decimal Decimals = 3;
        }

        // 言語設定ファイル
        public static class LanguageFile
        {
            /// <summary>
            /// Stored directly in the startup folder, because it is read before Language is known
            /// and LangDirPath can be built.
            /// </summary>
            public static string FilePath
            {
                get { return (Path.Combine(AppDirPath, FileName)); }
            }

            /// <summary>
            /// UTF-8 without a byte order mark, so the file starts directly with its text.
            /// </summary>
            public static Encoding Enc = new UTF8Encoding(false);
            public static string FileName = "Language.set";
        }

        // 直近の接続ファイル
        public static class RecentFile
        {
            /// <summary>
            /// Kept beside the executable and not in a language folder, so all languages share one
            /// recent list.
            /// </summary>
            public static string FilePath
            {
                get { return (Path.Combine(AppDirPath, FileName)); }
            }

            public static Encoding Enc = new UTF8Encoding(false);
            public static string FileName = "Recent.lst";
        }

        // 操作ログファイル
        public static class ControlLogFile
        {
            public static string DirPath
            {
                get { return (Path.Combine(AppDirPath, DirName)); }
            }

            /// <summary>
            /// Replaces every dot with an underscore to form one folder name per device: "a.b.c.d"
            /// becomes "a_b_c_d".
            /// </summary>
            public static string ESDirName(string ipAddress)
            {
                return (ipAddress.Replace('.', '_'));
            }

            /// <summary>
            /// Gives each device its own log folder under Log in the startup folder, for example
            /// &lt;startup&gt;\Log\a_b_c_d.
            /// </summary>
            public static string ESDirPath(string ipAddress)
            {
                return (Path.Combine(DirPath, ESDirName(ipAddress)));
            }

            public static Encoding Enc = new UTF8Encoding(false);
            public static string DirName = "Log";
        }

        // Http
        public static class Http
        {
            /// <summary>
            /// HTTP timeout in seconds. A stored value outside 10 to 60 becomes 30, so 5 gives 30
            /// and 20 stays 20.
            /// </summary>
            public static int TimeoutSec
            {
                get
                {
                    int sec = Settings.Default.HttpTimeoutSec;
                    if (sec < 10 || sec > 60) // 逸脱していたら
                    {
                        sec = 30; // 初期値
                    }
                    return (sec);
                }
            }

            /// <summary>
            /// Retry count. 0 is allowed; a value below 0 or above 3 becomes 1.
            /// </summary>
            public static int RetryCount
            {
                get
                {
                    int count = Settings.Default.HttpRetryCount;
                    if (count < 0 || count > 3) // 逸脱していたら
                    {
                        count = 1; // 初期値
                    }
                    return (count);
                }
            }

            public static string CommandServicePath = "ecoVM/ecoVMServlet";
            public static string HttpReqContentType = "application/x-www-form-urlencoded";
            public static int JniTimeout10Msec = 1000;
            public static int ModbusConnectTimeout10Msec = 500;
            public static int ModbusSendReceiveTimeout10Msec = 500;
        }

        #endregion
    }
}
