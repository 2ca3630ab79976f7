/*
 * Decides how the tool starts from its command-line arguments, passes those choices and the main
 * window's controls to RfpSetup.Setup.LoadSetup, and runs the message loop only if that setup
 * succeeds. If the first argument is an existing .rws file, it becomes the workspace. If it is an
 * existing .rsc file, it is read as a script that must name an existing workspace and may name a
 * log file. If it is an .rws path that does not exist, it is treated as a plug-in folder path,
 * with optional /force and /filter: switches. The exit code is 0 unless parsing fails, setup
 * fails, or a script run leaves a nonzero scriptResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CaltaTor.MicomTool
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Exit code returned from Main; it stays 0 unless a later step sets it to 1.
            int res = 0;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Always true here; it is only passed on to LoadSetup.
            bool isCreateDefaultWks = true;
            string scptFile= string.Empty;
            string logFile = string.Empty;
            string wksFile = string.Empty;      // WKSファイルパス
            bool isForce = false;                // 処理系実験モードで強制実行するか
            string flashPluginPath = string.Empty; // 処理系実験用Plug-Inフォルダパス
            string filter = string.Empty;        // 処理系実験モード用 フィルタ文字列

            // 起動時パラメータ解析
            if ((args.Length > 0) &&					// 起動時パラメータが存在して、
                (System.IO.File.Exists(args[0])))		// 1つ目のパラメータが存在すれば、
            {
                // The extension test ignores case, so ".RWS" matches too. An existing first
                // argument with any other extension leaves every setting empty.
                if (System.IO.Path.GetExtension(args[0]).Equals(".rws", StringComparison.InvariantCultureIgnoreCase)) //.rws
                { // 1つ目のパラメータが.rwsなら、WKS引数と合わせて扱う
                    wksFile = args[0];
                }
                else if (System.IO.Path.GetExtension(args[0]).Equals(".rsc", StringComparison.InvariantCultureIgnoreCase)) //.rsc
                { // 1つ目のパラメータが.rscなら、.rscファイルのパスだとみなす。
                    // 機能 ： 排他や強制実行を犠牲に、GUI操作を自動操作可能とするスクリプトファイル指示
                    System.IO.StreamReader sr = new System.IO.StreamReader(args[0], System.Text.Encoding.Default);
                    // Exceptions while reading are swallowed by the empty catch. Reading just
                    // stops, and the workspace check after the loop decides the result.
                    try
                    {
                        string strLine;
                        char[] sep = new char[2] { ' ', '\t' };
                        while ((strLine = sr.ReadLine()) != null)
                        {
                            // Each line is trimmed and lowercased, so keywords match in any case.
                            // File paths in the script are lowercased as well.
                            strLine = strLine.Trim();
                            strLine = strLine.ToLowerInvariant();

                            // コメント行は読み飛ばす
                            if (strLine.StartsWith("//"))
                            {
                                continue;
                            }

                            // ダブルクォーテーションなどで囲われた部分は、対立に一致する形式に変換
                            int findindex1 = strLine.IndexOf('"');
                            // Only a quote after position 0 is handled, and only the first quoted
                            // pair on the line. Spaces inside the pair become '?' so the path
                            // stays a single token.
                            if (0 < findindex1)
                            {
                                int findindex2 = strLine.IndexOf('"', findindex1 + 1);
                                char[] quote = new char[1] { '"' };
                                if(findindex2 > findindex1)
                                {
                                    // For `workspace "a b.rws"`, findindex1 = 10 and findindex2 =
                                    // 18. The 9-character span becomes `a?b.rws`, and the line
                                    // becomes `workspace a?b.rws`.
                                    string strChange = strLine.Substring(findindex1, findindex2 + 1 - findindex1);
                                    strChange = strChange.Replace(' ', '?');
                                    strChange = strChange.TrimStart(quote);
                                    strChange = strChange.TrimEnd(quote);
                                    strLine = strLine.Remove(findindex1, findindex2 + 1 - findindex1);
                                    strLine = strLine.Insert(findindex1, strChange);
                                }
                            }

                            // ワークスペースファイル指定部分のファイルチェック
                            if (strLine.StartsWith("workspace"))
                            {
                                // Splits on spaces and tabs with empty entries removed. Exactly
                                // two tokens are required, or the line is ignored.
                                string[] sTmpWks = strLine.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                                if (2 == sTmpWks.Length)
                                {
                                    if (sTmpWks[1].Contains("?"))
                                    {
                                        // Turns the '?' placeholders back into spaces before the
                                        // file check.
                                        sTmpWks[1] = sTmpWks[1].Replace('?', ' ');
                                    }
                                    // A workspace that does not exist is skipped without error.
                                    // The empty-workspace check after the loop then fails, unless
                                    // a later line names an existing one.
                                    if (System.IO.File.Exists(sTmpWks[1]))
                                    {
                                        // The script path is recorded only once a valid workspace
                                        // line is found, which makes LoadSetup run in script mode.
                                        scptFile = args[0];
                                        wksFile = sTmpWks[1];
                                    }
                                }
                            }

                            // ログファイル指定部分のファイルチェック
                            if (strLine.StartsWith("log") )
                            {
                                // Matches any line starting with "log", not only the exact
                                // keyword.
                                string[] sTmpLog = strLine.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                                if (2 == sTmpLog.Length)
                                {
                                    if (sTmpLog[1].Contains("?"))
                                    {
                                        sTmpLog[1] = sTmpLog[1].Replace('?', ' ');
                                    }
                                    if (!System.IO.File.Exists(sTmpLog[1]))
                                    {
                                        try
                                        {
                                            // Creates an empty log file and closes its handle at
                                            // once, so LoadSetup can open it later.
                                            System.IO.File.Create(sTmpLog[1]).Close();
                                        }
                                        catch
                                        {
                                            // Returning inside the try block still runs the
                                            // finally block, so the script reader is closed on
                                            // these error exits.
                                            return 1; // 存在チェック時と異なりロックしている可能性もあるが、想定しないのでエラー
                                        }
                                    }
                                    logFile = sTmpLog[1];
                                }
                                else
                                {
                                    // A log line without exactly one file argument stops startup
                                    // with exit code 1.
                                    return 1; // ログファイル名が指定されていないのでエラー
                                }

                                // Reading stops early only when a log line comes after a workspace
                                // line. Otherwise every line is read to the end of the script.
                                if (!string.IsNullOrEmpty(wksFile))
                                {
                                    break; // ワークスペースファイルがあれば処理や、スクリプトならここで終了
                                }
                            }

                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // ファイルハンドルのクローズ処理
                        if (null != sr)
                        {
                            sr.Close();
                        }
                    }

                    // A script that never named an existing workspace makes startup fail before
                    // any window is set up.
                    if (string.IsNullOrEmpty(wksFile))
                    {
                        return 1; // スクリプトがあるのにワークスペースファイルが無いのでエラー
                    }
                }
            }
            else if ((args.Length > 0) &&					// 起動時パラメータが存在して、
                (System.IO.Path.GetExtension(args[0]).Equals(".rws", StringComparison.InvariantCultureIgnoreCase))) //.rws
            { // 1つ目のパラメータが.rwsなら、処理系実験モードで起動
                // In this branch, args[0] did not exist as a file, and its path is passed on as
                // the plug-in folder.
                flashPluginPath = args[0];

                // /force is recognized only as the second argument.
                if (1 < args.Length)
                {
                    if (args[1].Equals("/force", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // 2つ目のパラメータが/forceなら、実験モードで強制処理
                        isForce = true;
                    }
                }
                // The filter is recognized only as the third argument. Substring(8) drops the
                // 8-character "/filter:" prefix, so "/filter:abc" gives "abc".
                if (2 < args.Length)
                {
                    if (args[2].StartsWith("/filter:", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // 3つ目のパラメータが/filter:なら、その後ろをフィルタ文字列とする
                        filter = args[2].Substring(8);
                    }
                }
            }


            // All the controls come from the single MainFrame.Instance. A false result skips the
            // message loop and gives exit code 1.
            if(CaltaTor.MicomTool.RfpSetup.Setup.LoadSetup(
                    // 共通
                    MainFrame.Instance,                             // MainFrame枠
                    MainFrame.Instance.deviceToolStripMenuItem,     // 選択デバイスメニュー項目
                    MainFrame.Instance.RFPtoolStrip,                // 選択デバイスラベル
                    MainFrame.Instance.richTextBoxOutput,           // PGoutput表示領域
                    // ツリービュー関係
                    MainFrame.Instance.treeViewProject,             // プロジェクトビュー
                    // プロパティグリッド関係
                    MainFrame.Instance.propertyGridFullStandard,    // FULLPGプロパティ標準モードグリッド
                    MainFrame.Instance.propertyGridFullCustom,      // FULLPGプロパティ書込み設定グリッド
                    MainFrame.Instance.toolStripProgressBarFull,    // 進捗バー
                    MainFrame.Instance.toolStripStatusLabelFull,    // 進捗バー値
                    // コンテキストメニュー関係
                    MainFrame.Instance.contextMenuStripTreeViewWorkspace,
                    MainFrame.Instance.contextMenuStripTreeViewProject,
                    MainFrame.Instance.contextMenuStripTreeViewProgramFile,
                    // プロパティタブ関係
                    MainFrame.Instance.tabControlProperty,          // プロパティタブ
                    MainFrame.Instance.tabPageBasicSetting,         // 標準モードページ
                    MainFrame.Instance.tabPageOtherSetting,         // 書き込み設定モードページ
                    scptFile,                                       // 機能 ： 排他や強制実行を犠牲に、GUI操作を自動操作可能とするスクリプトファイル指示
                    logFile,                                        // １つ目のパラメータがrscのときのログファイル
                    wksFile,                                        // １つ目のパラメータがrwsのときのワークスペースファイル
                    isCreateDefaultWks,                             // ワークスペースファイルなしでもデフォルトファイルを作成して起動させるか
                    flashPluginPath,                                // 処理系実験モード用 Plug-Inフォルダパス
                    isForce,                                        // 処理系実験モード強制実行
                    filter                                          // 処理系実験モード用 フィルタ文字列
                )
               )
            {
                // Runs the message loop with no form argument, so it returns only when the
                // application exits the loop.
                Application.Run();
            }
            else
            {
                res = 1;
            }

            // 機能 ： 排他や強制実行を犠牲に、GUI操作を自動操作可能とするスクリプトファイル指示
            // 自動操作中、なにか異常検知し中断すれば１で終了
            if ((CaltaTor.MicomTool.RfpSetup.Setup.isScriptMode) &&
                (0 != CaltaTor.MicomTool.RfpSetup.Setup.scriptResult) 
               )
            {
                // In script mode, a nonzero scriptResult forces exit code 1 even when setup and
                // the message loop finished normally.
                res = 1;
            }

            // Returned to the caller as the process exit code.
            return res;
        }
    }
}
