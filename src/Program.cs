/*
 * Starts the application only when no other instance holds the named system mutex, applying an
 * optional web address from the config file and setting cultures before running the main form. The
 * mutex is created already owned, then released and closed in finally once the form's message loop
 * ends. A second instance only closes its handle and exits without opening a window.
 */
using System;
using System.Threading;      //System.Threading.Mutex
using System.Globalization;  //CultureInfoクラス
using System.Windows.Forms;

namespace QuataTix
{
    static class Program
    {
        /// <summary>
        /// このアプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 二重起動チェック用Mutext ////////////////////////////////////////
            string mutexName     = "LC2-DownloadManager";                      // Mutex名
            bool   initialOwned  = true; // mutexに初期所有権を与えるかどうか  
            bool   mutexOwnedGet = false;

            // mutexOwnedGet comes back true only when this call created the mutex and so owns it;
            // if the name already exists, another instance holds it and this one must stop.
            System.Threading.Mutex mutex = new System.Threading.Mutex(initialOwned, mutexName, out mutexOwnedGet);
            if (mutexOwnedGet)
            {
            	try
            	{
            		// The web site address may be set by the appSettings key HP_Address in
            		// LC2DownloadManager.exe.config; absent or empty keeps Define's own address.
            		string hpAddress = System.Configuration.ConfigurationManager.AppSettings["HP_Address"];
            		if (!string.IsNullOrEmpty(hpAddress)) Define.HP_Address = hpAddress;

            		Application.EnableVisualStyles();
            		// This setting has to be made before the first window is created.
            		Application.SetCompatibleTextRenderingDefault(false);

            		//OSの言語設定がJP以外なら、CurrentUICultureを変更して英語に設定する
            		if (CultureInfo.CurrentUICulture.Name == "ja-JP")
            		    CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
            		else
            		    CultureInfo.CurrentUICulture = new CultureInfo("");

            		//CurrentCultureはOSの言語に関係なく日本語を使うように設定する
            		System.Threading.Thread.CurrentThread.CurrentCulture = 
            		    System.Globalization.CultureInfo.GetCultureInfo("ja-JP");

                    // アプリケーション起動
                    Application.Run(new Main_Form());
            	}
            	catch
            	{
            		// すべてのスレッドで適切に例外処理を行わないと、
            		// このスレッドだけ例外処理されずに強制終了させられる
            		return ;
            	}
                finally
                {
                    // 必ずロック解除をして、Mutexを破棄する
                    mutex.ReleaseMutex();
                    // The finally block also runs after the catch block's return, so the mutex is
                    // released and closed even when startup or the form throws.
                    mutex.Close();
                }
            }
            else
            {
                // 二重起動チェック用MutexがTake出来なかったらMainWindowの作成せずに終わる。
                mutex.Close();
                return ;
            }
        }
    }
}
