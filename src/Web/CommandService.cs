/*
 * Talks to a module's HTTP command service by posting form fields and reading back a
 * CRLF-separated text reply. Most requests carry a STATUS number that chooses the operation. Every
 * request goes through GetWebResponse, which retries failed HTTP attempts and rethrows the last
 * failure. Replies are checked by CheckResponse, which clears the three error codes and then
 * records any ERROR= header and JNI code. The B-net and Modbus checks may also set a communication
 * error code. The codes are instance state, so they describe only the most recent checked call.
 */
using System;
using System.Text;
using Emu4RemoteMonitor.Util;
using System.Net;
using System.IO;

namespace Emu4RemoteMonitor.Web
{
    public class CommandService
    {
        // Modbus戻り値エラー判定の返信データ長
        private static int Modbus_ErrorReceiveDataLength = 18;

        /// <summary>
        /// ヘッダ情報で返答されるエラーコード
        /// </summary>
        public string ResponseErrorCode
        {
            get { return _responseErrorCode; }
        }

        /// <summary>
        /// JNIエラーコード
        /// </summary>
        public string JniErrorCode
        {
            get { return _jniErrorCode; }
        }

        /// <summary>
        /// 通信エラーコード
        /// </summary>
        public string CommunicationErrorCode
        {
            get { return _communicationErrorCode; }
        }
        
        /// <summary>
        /// CommandServiceのURL
        /// </summary>
        private string CommandServiceUrl
        {
            // Combines the IPAddress property with the configured path; ReadAppInformation is the
            // only request here that builds a different URL.
            get { return string.Format("http://{0}/{1}", IPAddress, Config.Http.CommandServicePath); }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// Webページのエンコードページ
        /// </summary>
        public string CodePage { get; set; }

        /// <summary>
        /// 状態
        /// </summary>
        private enum StatusNo
        {
            // プロジェクト名を取得する
            ReadProject = 1,

            // B-netを送受信する
            BnetSendReceive = 7,

            // レスポンスのデータを削除する
            DataClear = 11,

            // CCLinkを送受信する
            CCLinkSendReceive = 16,

            // ModbusTCPを送受信する
            ModbusSendReceive = 31,
        }

        /// <summary>
        /// ResponseErrorCode列挙
        /// </summary>
        public enum ResponseErrorCodeEnum
        {
            // パスワードエラー
            PasswordMissmatch = -1101,

            // データ種別レスポンス
            DataKind = -1501,

            // JNIエラー
            JNI = -1600,
        }

        /// <summary>
        /// CCLinkCommandType列挙
        /// </summary>
        private enum CCLinkCommandTypeEnum
        {
            // 旧型式
            Old = 0,

            // 標準型式
            Standard = 1,
        }

        /// <summary>
        /// ResponseErrorCode
        /// </summary>
        private string _responseErrorCode = string.Empty;

        /// <summary>
        /// JNIErrorCode
        /// </summary>
        private string _jniErrorCode = string.Empty;

        /// <summary>
        /// CommunicationErrorCode
        /// </summary>
        private string _communicationErrorCode = string.Empty;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="codePage">コードページ</param>
        public CommandService(string ipAddress, string codePage)
        {
            // No connection is made here; each call builds its own request.
            IPAddress = ipAddress;
            CodePage = codePage;
        }

        /// <summary>
        /// ベース情報の取得を行います。
        /// </summary>
        /// <param name="modelName">モジュールモデル名</param>
        /// <param name="version">バージョン</param>
        public void ReadAppInformation(out string modelName, out string version)
        {
            modelName = string.Empty;
            version = string.Empty;

            // Uses a fixed AppInformation path instead of CommandServiceUrl, and the reply is not
            // passed through CheckResponse.
            string url = string.Format("http://{0}/AppInformation", IPAddress);
            string postData = string.Empty;

            string response = GetWebResponse(url, postData, Config.Http.RetryCount);

            // Each of the first two lines is read as key=value: the first supplies the model name
            // and the second the version. A missing line or missing '=' leaves that value empty,
            // and text after a second '=' is dropped.
            string[] lines = response.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            string[] data = lines[0].Split(new char[] { '=' });
            if (data.Length > 1)
            {
                modelName = data[1];
            }
            
            if (lines.Length > 1)
            {
                data = lines[1].Split(new char[] { '=' });
                if (data.Length > 1)
                {
                    version = data[1];
                }
            }
        }

        /// <summary>
        /// プロジェクト名の取得を行います。
        /// </summary>
        /// <param name="projectName">プロジェクト名</param>
        /// <returns>取得に成功したか</returns>
        public bool ReadProjectName(out string projectName)
        {
            projectName = string.Empty;

            string url = CommandServiceUrl;
            string postData = string.Format("STATUS={0}", (int)StatusNo.ReadProject);

            string response = GetWebResponse(url, postData, Config.Http.RetryCount);

            // Any ERROR= header fails the read, and the code stays in ResponseErrorCode.
            if (!CheckResponse(response))
            {
                return false;
            }

            string[] lines = ToLines(response);
            string[] data = lines[0].Split(new char[] { '=' });

            if (data.Length > 1)
            {
                projectName = data[1];
            }

            return true;
        }

        /// <summary>
        /// メンテナンスパスワードの確認を行います。
        /// </summary>
        /// <param name="password">メンテナンスパスワード</param>
        /// <param name="isMatch">パスワードが合致していたらTrue</param>
        /// <returns>取得に成功したか</returns>
        public bool VerifyMaintenancePassword(string password, out bool isMatch)
        {
            isMatch = false;
            
            string url = CommandServiceUrl;

            StringBuilder postData = new StringBuilder();
            // The password check rides on the data-clear status: the module's reply code, not a
            // success header, tells whether the password was accepted.
            postData.AppendFormat("STATUS={0}", (int)StatusNo.DataClear);
            postData.AppendFormat("&PASSWORD={0}", password);

            string sendData = postData.ToString();
            string response = GetWebResponse(url, sendData, Config.Http.RetryCount);

            // 送受信結果確認
            CheckResponse(response);

            // -1101 means the password was rejected, but the call itself still counts as
            // successful.
            if (_responseErrorCode == ((int)(ResponseErrorCodeEnum.PasswordMissmatch)).ToString())
            {
                // パスワードエラー
                isMatch = false;
                return true;
            }

            // Reaching the data-kind error means the password was accepted. Any other reply,
            // including one without an ERROR= header, returns false with isMatch false.
            if (_responseErrorCode == ((int)(ResponseErrorCodeEnum.DataKind)).ToString())
            {
                // 存在するデータ種別エラー
                isMatch = true;
                return true;
            }

            // 上記以外のエラー
            return false;
        }

        /// <summary>
        /// B-netの送受信を行います。
        /// </summary>
        /// <param name="unitNo">ユニットNo</param>
        /// <param name="mainAddress">メイン局アドレス</param>
        /// <param name="subAddress">サブ局アドレス</param>
        /// <param name="sendData">送信データ</param>
        /// <param name="receiveData">受信データ</param>
        /// <returns>送受信が成功したか</returns>
        public bool BnetSendReceive(int unitNo, int mainAddress, int subAddress, string sendData, out string receiveData)
        {
            bool result = false;
            receiveData = string.Empty;

            // LEN is the byte count of the real command, taken before padding: a 10-character
            // command gives LEN=5, and TXDATA is padded with 20 zeros to 30 characters. Commands
            // of 30 characters or more are sent unchanged.
            int sendLength = sendData.Length / 2;
            sendData = sendData.PadRight(30, '0');
            
            string url = CommandServiceUrl;

            StringBuilder postData = new StringBuilder();
            postData.AppendFormat("STATUS={0}", (int)StatusNo.BnetSendReceive);
            postData.AppendFormat("&UNITID={0}", unitNo);
            postData.AppendFormat("&MADD={0}", mainAddress);
            postData.AppendFormat("&SADD={0}", subAddress);
            postData.AppendFormat("&TIMEOUT={0}", Config.Http.JniTimeout10Msec);
            postData.AppendFormat("&LEN={0}", sendLength);
            postData.AppendFormat("&TXDATA={0}", sendData);
            string sendPostData = postData.ToString();

            string response = string.Empty;
            // 3回失敗するまでリトライ
            for (int i = 0; i < 3; i++)
            {
                // Each of up to three attempts may itself make Config.Http.RetryCount + 1 HTTP
                // requests, and an HTTP failure on the last of those throws out of this method.
                response = GetWebResponse(url, sendPostData, Config.Http.RetryCount);

                // 送受信結果確認
                result = CheckResponse_Bnet(response);
                if (!result)
                {
                    // 送受信保留メッセージ送信処理失敗、C種通信異常発生を検出したらリトライ
                    if ((string.Compare(_communicationErrorCode, "31", true) == 0)||
                        (string.Compare(_communicationErrorCode, "8", true) == 0))
                    {
                        // "31" and "8" are decimal strings, either converted by CheckResponse_Bnet
                        // from the error frame or taken from the JNI line. Any other failure stops
                        // at once, and after a third matching failure the loop ends with false.
                        continue;
                    }
                }
                break;
            }

            if (result)
            {
                // The full reply text is passed back, and callers read fixed character offsets
                // from it.
                receiveData = response;
            }
            
            return result;
        }

        /// <summary>
        /// CCLinkの送受信を行います。
        /// </summary>
        /// <param name="unitNo">ユニットNo</param>
        /// <param name="stationNo">局番</param>
        /// <param name="sendData">送信データ</param>
        /// <param name="receiveData">受信データ</param>
        /// <returns>送受信が成功したか</returns>
        public bool CCLinkSendReceive(int unitNo, int stationNo, string sendData, out string receiveData)
        {
            bool result = false;
            receiveData = string.Empty;

            // バイト数では無いので、左詰めで16バイト
            sendData = sendData.PadRight(16, '0');

            string url = CommandServiceUrl;

            StringBuilder postData = new StringBuilder();
            postData.AppendFormat("STATUS={0}", (int)StatusNo.CCLinkSendReceive);
            postData.AppendFormat("&UNITID={0}", unitNo);
            postData.AppendFormat("&STNO={0}", stationNo);
            postData.AppendFormat("&TIMEOUT={0}", Config.Http.JniTimeout10Msec);
            postData.AppendFormat("&CMDTYPE={0}", (int)CCLinkCommandTypeEnum.Standard);
            postData.AppendFormat("&TXDATA={0}", sendData);
            string sendPostData = postData.ToString();

            // There is no outer retry loop here; only the HTTP-level retries apply.
            string response = GetWebResponse(url, sendPostData, Config.Http.RetryCount);

            // 送受信結果確認
            result = CheckResponse_CCLink(response);
            if (result)
            {
                receiveData = response;
            }

            return result;
        }

        /// <summary>
        /// ModbusTCPの送受信を行います。
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="portNo">ポート番号</param>
        /// <param name="sendData">送信データ</param>
        /// <param name="receiveData">受信データ</param>
        /// <returns>送受信が成功したか</returns>
        public bool ModbusSendReceive(string ipAddress, int portNo, string sendData, out string receiveData)
        {
            bool result = false;
            receiveData = string.Empty;

            string url = CommandServiceUrl;

            StringBuilder postData = new StringBuilder();
            postData.AppendFormat("STATUS={0}", (int)StatusNo.ModbusSendReceive);
            // This parameter is the Modbus device, sent inside the post; the request itself still
            // goes to this instance's IPAddress.
            postData.AppendFormat("&IP={0}", ipAddress);
            postData.AppendFormat("&PNO={0}", portNo);
            postData.AppendFormat("&CTIMEOUT={0}", Config.Http.ModbusConnectTimeout10Msec);
            postData.AppendFormat("&SRTIMEOUT={0}", Config.Http.ModbusSendReceiveTimeout10Msec);
            postData.AppendFormat("&TXDATA={0}", sendData);
            string sendPostData = postData.ToString();

            string response = GetWebResponse(url, sendPostData, Config.Http.RetryCount);

            // 送受信結果確認
            result = CheckResponse_Modbus(response);
            if (result)
            {
                receiveData = response;
            }
            
            return result;
        }

        /// <summary>
        /// WebDownloadStringを行います。
        /// </summary>
        /// <param name="url">送信先URL</param>
        /// <param name="postData">送信ポストデータ</param>
        /// <returns>戻り値</returns>
        public string GetWebResponse(string url, string postData)
        {
            // Zero retries means exactly one HTTP attempt.
            return GetWebResponse(url, postData, 0);
        }

        /// <summary>
        /// WebDownloadStringを行います。
        /// </summary>
        /// <param name="url">送信先URL</param>
        /// <param name="postData">送信ポストデータ</param>
        /// <param name="retryCount">リトライ回数</param>
        /// <returns>戻り値</returns>
        public string GetWebResponse(string url, string postData, int retryCount)
        {
            // Config.Http.TimeoutSec is converted to milliseconds, so 5 becomes 5000.
            return GetWebResponse(url, postData, retryCount, Config.Http.TimeoutSec * 1000);
        }

        /// <summary>
        /// WebDownloadStringを行います。
        /// </summary>
        /// <param name="url">送信先URL</param>
        /// <param name="postData">送信ポストデータ</param>
        /// <param name="retryCount">リトライ回数</param>
        /// <param name="timeout">タイムアウト時間(ms)</param>
        /// <returns>戻り値</returns>
        public string GetWebResponse(string url, string postData, int retryCount, int timeout)
        {
            string result = string.Empty;
            // The body is encoded once and reused on every attempt; characters outside ASCII
            // become '?'.
            byte[] byteData = Encoding.ASCII.GetBytes(postData);

            // Makes retryCount + 1 attempts; a negative count skips the loop and returns an empty
            // string.
            for (int i = 0; i <= retryCount; i++)
            {
                try
                {

                    // A new request is built on each attempt because an HttpWebRequest can be sent
                    // only once.
                    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                    webRequest.Method = "POST";
                    webRequest.ContentType = Config.Http.HttpReqContentType;
                    webRequest.ContentLength = byteData.Length;
                    // With no proxy the request goes straight to the module instead of through a
                    // system proxy.
                    webRequest.Proxy = null;

                    // Disables caching so each status query reaches the module.
                    webRequest.CachePolicy = new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
                    webRequest.Timeout = timeout;
                    
                    //ポストデータの書き込み
                    using (System.IO.Stream reqStream = webRequest.GetRequestStream())
                    {
                        reqStream.Write(byteData, 0, byteData.Length);
                    }

                    //サーバーからの応答を取得
                    WebResponse webResponse = webRequest.GetResponse();
                    //応答データを受信するためのStreamを取得
                    using (Stream resStream = webResponse.GetResponseStream())
                    {
                        //受信して読み込む
                        using (StreamReader sr = new StreamReader(resStream, Encoding.GetEncoding(CodePage)))
                        {
                            // Decoded with the encoding named by CodePage; an unknown name throws
                            // inside the try and counts as a failed attempt.
                            result = sr.ReadToEnd();
                        }
                    }
                    // 正常動作
                    break;
                }
                catch (Exception)
                {
                    // リトライ上限まで失敗時の場合は
                    if (i == retryCount)
                    {
                        // 例外を上げる
                        throw;
                    }
                }
            }

            // Failures before the last attempt are swallowed, so the result comes from the first
            // attempt that succeeds.
            return result;
        }

        /// <summary>
        /// Bnetの状態取得コマンドで、データを取得した際のエラー結果判定処理の本体
        /// </summary> 
        /// <param name="response">モジュールからの返答</param>
        /// <returns>True:次の取得まで  False:取得失敗を上位に伝える</returns>
        private bool CheckResponse_Bnet(string response)
        {
            if (!CheckResponse(response))
            {
                // データ種別エラーの場合
                if (_jniErrorCode == "4863")
                {
                    // Only JNI code 4863 triggers this parsing; with other JNI codes the
                    // communication code stays equal to the JNI code.
                    string[] lines = ToLines(response);
                    
                    // エラー通信データを解析
                    if (lines.Length > 2)
                    {
                        // Characters 2 and 3 of the third line are a hex code stored in decimal,
                        // replacing the JNI code. For example, "001F" gives "31", which
                        // BnetSendReceive retries on.
                        _communicationErrorCode = ConvertUtil.HexStringToInt(lines[2], 2, 2).ToString();
                    }
                }


                return false;
            }

            return true;
        }

        /// <summary>
        /// CCLinkの送受信結果エラー判定処理の本体
        /// </summary>
        /// <param name="response">モジュールからの返答</param>
        /// <returns>True:次の取得まで  False:取得失敗を上位に伝える</returns>
        private bool CheckResponse_CCLink(string response)
        {
            // On failure the codes set by CheckResponse are left as they are.
            if (!CheckResponse(response))
            {
                // CCLinkはエラーの場合において追加通信を行わない

                return false;
            }

            return true;
        }

        /// <summary>
        /// Modbus値取得コマンドで、データを取得した際のエラー結果判定処理の本体
        /// </summary> 
        /// <param name="response">モジュールからの返答</param>
        /// <returns>True:次の取得まで  False:取得失敗を上位に伝える</returns>
        private bool CheckResponse_Modbus(string response)
        {
            if (!CheckResponse(response))
            {
                return false;
            }

            // Reached only when there is no ERROR= header; the length of the first line then
            // decides the outcome.
            string[] lines = ToLines(response);
            // 戻りエラー更新
            if (lines[0].Length > Modbus_ErrorReceiveDataLength)
            {
                // 通信エラー判定処理へ
                return true;
            }
            else if (lines[0].Length == Modbus_ErrorReceiveDataLength)
            {
                // エラー応答か
                string errorCode = lines[0].Substring(Modbus_ErrorReceiveDataLength - 2, 2);
                // Example: a line ending in "0B" yields "11".
                errorCode = ConvertUtil.HexStringToInt(errorCode).ToString();

                // 通信時のエラーなら
                _communicationErrorCode = errorCode;
            }

            // Reached for an error reply or for a line shorter than 18 characters; the shorter
            // case leaves every error code empty.
            return false;
        }

        /// <summary>
        /// ステータス情報のエラー判定が必要な時に使う判定処理の本体。
        /// ステータスを取得する場合には既にエラー判定が出来ているので、独自で判定処理を持ってます
        /// </summary> 
        /// <param name="response">モジュールからの返答</param>
        /// <returns>True:次の取得まで  False:取得失敗を上位に伝える</returns>
        private bool CheckResponse(string response)
        {
            // Clearing first means the codes always describe this reply, even when it succeeds.
            ClearErrorCode();

            // lines[0] always exists, because Split returns at least one element even for an empty
            // reply.
            string[] lines = ToLines(response);

            // ヘッダ情報にエラーが通知されていないか確認
            if (lines[0].StartsWith("ERROR="))
            {
                // Keeps the text after "ERROR=", such as "-1600"; code elsewhere compares it with
                // the enum values printed as strings.
                _responseErrorCode = lines[0].Replace("ERROR=", string.Empty);
                if (_responseErrorCode == ((int)(ResponseErrorCodeEnum.JNI)).ToString())
                {
                    // JNIエラー
                    if (lines.Length > 1)
                    {
                        if (lines[1].StartsWith("JNI:"))
                        {
                            // Both codes get the JNI value, and the B-net check may later replace
                            // the communication code.
                            _jniErrorCode = lines[1].Replace("JNI:", string.Empty);
                            _communicationErrorCode = _jniErrorCode;
                        }
                    }
                }

                // エラー応答
                return false;
            }
            
            // Success only means the first line has no ERROR= header; the body is not checked
            // here.
            return true;
        }

        /// <summary>
        /// エラーコードのクリアを行います。
        /// </summary>
        private void ClearErrorCode()
        {
            _responseErrorCode = string.Empty;
            _jniErrorCode = string.Empty;
            _communicationErrorCode = string.Empty;
        }

        /// <summary>
        /// ステータス情報の返答データを\r\nで分割して配列にして返します。
        /// </summary>
        /// <param name="response">モジュールからの返答</param>
        /// <returns>分割したステータス情報の返答データ</returns>
        private string[] ToLines(string response)
        {
            // Blank lines are kept, so indexes such as lines[2] match the line positions in the
            // module's reply.
            return response.Split(new string[] { "\r\n" }, StringSplitOptions.None);
        }
    }
}
