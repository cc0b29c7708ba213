/*
 * Starts the application: it installs exception handlers that report through AppMessage and stops
 * a second instance with a named mutex. It then sets the UI culture from the language file, or
 * asks for a language when none can be found. The main form is shown in a loop that recreates it
 * for as long as it requests a reload, and the splash appears only on the first pass. Once the
 * mutex is acquired, finally releases it on every way out.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

using Emu4RemoteMonitor.Data;
using Emu4RemoteMonitor.UI;
using System.Threading;
using Emu4RemoteMonitor.Util;

namespace Emu4RemoteMonitor
{
    public static class Program
    {
        #region 変数
        private static TopForm _topForm = null;
        /// <summary>
        /// Named after the product, so every instance opens the same mutex; it is held for the
        /// whole run.
        /// </summary>
        private static Mutex _mutex = null;
        #endregion
        #region アプリケーションのメイン エントリ ポイントです。
        [STAThread]
        static void Main()
        {
            // スレッド例外ハンドラを登録
            Application.ThreadException += Application_ThreadException;
            // 全スレッド例外ハンドラを登録
            AppDomain.CurrentDomain.UnhandledException += Application_UnhandledException;
            // アプリケーション設定
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // アプリケーションの多重起動チェック
            _mutex = new Mutex(false, Application.ProductName);
            // 既に起動中の場合は終了
            if (!_mutex.WaitOne(0, false))
            {
                // WaitOne with a zero timeout returned false at once, so another instance owns the
                // mutex. This one closes its handle and exits without releasing a mutex it never
                // acquired.
                _mutex.Close();
                return ;
            }

            try
            {
                // 言語判定
                {
                    // 言語設定ファイルを読み込む
                    string lang = string.Empty;
                    // Any failure reading the language file is swallowed. lang then stays empty,
                    // Config.Language is left unset, and the culture lookup below decides whether
                    // the language form is needed.
                    try
                    {
                        // 言語設定ファイルはエラー時はダイアログを表示しない
                        LanguageFile f = new LanguageFile();
                        lang = f.Read(Config.LanguageFile.FilePath);
                        // 設定に保存
                        Config.Language = lang;
                    }
                    catch
                    {
                    }

                    // 言語設定ファイルから求めたカルチャー情報を取得
                    CultureInfo culInfo = Util.CultureUtil.GetCultureInfo(lang);
                    // 言語設定ファイルから求められなかったら
                    if (culInfo == null)
                    {
                        // 言語設定フォーム表示
                        using (LanguageForm f = new LanguageForm())
                        {
                            // Cancelling the language form ends the program; the return still runs
                            // finally, which releases the mutex.
                            if (f.ShowDialog() != DialogResult.OK)
                            {
                                return; // 終了
                            }
                        }
                    }
                    else
                    {
                        // カルチャー情報をスレッドに設定
                        Util.CultureUtil.SetUICulture(culInfo);
                    }
                }

                // メインメニュー表示
                ShowTopForm();

                // アプリケーション終了

                ApplicationExit();
            }
            // アプリケーション例外ハンドラ
            catch (Exception ex)
            {
                // エラーを表示する
                AppMessage.ShowError(ex);
            }
            finally
            {
                // アプリケーションの多重起動をチェック用のミューテックス開放
                _mutex.ReleaseMutex();
                _mutex.Close();
            }

            return ;
        }
        #endregion
        #region パブリックメソッド
        public static void ApplicationExit()
        {
            Application.Exit();
        }

        // 言語設定フォームを表示して、必要なら再読み込むを行う
        public static bool ShowLanguageForm()
        {
            // 言語が変化したかのチェック用に最初の言語情報を取得しておく
            CultureInfo firstLang = CultureUtil.GetUICulture();

            // 言語設定フォームを表示
            using (LanguageForm f = new LanguageForm())
            {
                // Returns true only if the dialog is confirmed and the UI culture afterwards
                // differs from the one captured before. Cancelling, or choosing the same language,
                // returns false.
                if (f.ShowDialog() != DialogResult.OK)
                {
                    return (false); // 終了
                }

                // 言語情報が変化していなかったら終了
                if (CultureUtil.GetUICulture().Equals(firstLang))
                {
                    return (false);
                }

                return (true);
            }
        }

        // トップフォーム表示
        private static void ShowTopForm()
        {
            SplashForm splashForm = null;

            bool dispClose = true;
            while (true)
            {
                // Each pass builds a fresh TopForm, and using disposes it when the pass ends, so a
                // reload starts from newly created controls.
                using (_topForm = new TopForm())
                {
                    if (dispClose)
                    {
                        // スプラッシュ画像があれば表示
                        splashForm = new SplashForm();
                        // Without a splash image the form is disposed at once and the variable
                        // cleared, so the close step below is skipped.
                        if (!splashForm.SplashImageEnable)
                        {
                            // ない
                            splashForm.Dispose();
                            splashForm = null;
                        }
                        else
                        {
                            // ある
                            splashForm.DisplayMSec = 3000; // スプラッシュ画面表示時間(ミリ秒)
                            // Show is modeless, so startup goes on while the splash is visible.
                            // Refresh paints it now, because no message loop runs until the main
                            // form's ShowDialog.
                            splashForm.Show(); // 非同期表示
                            splashForm.Refresh();
                        }

                        dispClose = false;
                    }

                    // スプラッシュを閉じる
                    if (splashForm != null)
                    {
                        splashForm.CloseAfterDisplayTime();
                    }

                    // フォーム表示
                    _topForm.ShowDialog();
                    // The form sets Reload to ask for another pass; otherwise the loop ends and
                    // the program moves on to exit.
                    if (!_topForm.Reload)
                    {
                        break; // 終了
                    }
                }
            }

            return ;
        }

        #endregion

        #region イベントハンドラー
        /// <summary>
        /// Exceptions raised on the UI thread arrive here and are shown as an error dialog instead
        /// of ending the program.
        /// </summary>
        static public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            AppMessage.ShowError(e.Exception);
        }

        static public void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; such objects are not shown.
            Exception ex = (e.ExceptionObject as Exception);
            if (ex != null)
            {
                AppMessage.ShowError(ex);
            }
        }

        #endregion
    }
}
