/*
 * Entry point. With no arguments it prints the option list in Japanese and stops. Otherwise it
 * joins the arguments into one option string, logs that string to the Application event log under
 * its own source, and passes it to FATaskConsole.Execute. An exception in these steps is logged as
 * an Error entry, and the process then ends.
 */
using System;
using System.Diagnostics;
using System.Management;

namespace FATaskCon
{
    class Program
    {
        const string cpt = ".";
        const string log = "Application";
        const string src = "FATaskCon.exe";
        const int _dwReason = 1074003968;

        static void Main(string[] args)
        {
            // The thread culture is fixed to ja-JP, so the DateTime.TryParse calls in
            // FATaskConsole, which run on this thread, read dates by ja-JP rules whatever the
            // machine's setting.
            System.Threading.Thread.CurrentThread.CurrentCulture =
                new System.Globalization.CultureInfo("ja-JP", false);

            try
            {
                // Only an empty argument list shows the help, and it returns before anything is
                // logged or run.
                if (args.Length == 0)
                {
                    Console.WriteLine("オプション");
                    Console.WriteLine("/Method:0-3のうちどれか　デフォルトは0　0=出力のみ　1=移動　2=削除");
                    Console.WriteLine("/TargetDir:対象ディレクトリ");
                    Console.WriteLine("/OutputDir:出力ディレクトリ");
                    Console.WriteLine("/MoveDir:移動先ディレクトリ（移動の場合）");
                    Console.WriteLine("/TextOut:テキストファイル出力の有無（True/False）");
                    Console.WriteLine("/HTMLOut:HTMLファイル出力の有無（True/False）");
                    Console.WriteLine("/OutParam:出力対象（作成日時　CR/更新日時　LW/アクセス日時　LA/");
                    Console.WriteLine("\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000ファイルサイズ　FS/アクセス権限　AC/所有者　OW");
                    Console.WriteLine("/Index:index.htmファイル出力の有無（True/False）");
                    Console.WriteLine("/Quota:クォータファイル出力の有無（True/False）");
                    Console.WriteLine("/CRDate:作成日による絞込みの場合、その作成日（例　2017年2月1日）");
                    Console.WriteLine("/CRDate2:0-5のうちどれか　0=1週間前　1=1ヶ月前　2=6ヶ月前　3=1年前　4=3年前　5=6年前");
                    Console.WriteLine("/CRDateComp:作成日による絞込みの場合、指定した作成日との比較（older/newer/equal）");
                    Console.WriteLine("/LWDate:更新日による絞込みの場合、その更新日（例　2017年2月1日）");
                    Console.WriteLine("/LWDate2:0-5のうちどれか　0=1週間前　1=1ヶ月前　2=6ヶ月前　3=1年前　4=3年前　5=6年前");
                    Console.WriteLine("/LWDateComp:更新日による絞込みの場合、指定した更新日との比較（older/newer/equal）");
                    Console.WriteLine("/LADate:アクセス日による絞込みの場合、そのアクセス日（例　2017年2月1日）");
                    Console.WriteLine("/LADate2:0-5のうちどれか　0=1週間前　1=1ヶ月前　2=6ヶ月前　3=1年前　4=3年前　5=6年前");
                    Console.WriteLine("/LADateComp:アクセス日による絞込みの場合、指定したアクセス日との比較（older/newer/equal）");
                    Console.WriteLine("例");
                    Console.WriteLine("FATaskCon.exe /Method:0 /TargetDir:\"C:\\Users\\member\\Desktop\\old\"");
                    Console.WriteLine("/OutputDir:\"C:\\Users\\xxxxx\\Desktop\\output\" /TextOut:True /HTMLOut:True");
                    Console.WriteLine("/OutParam:CRLWLAFSACOW /Index:true");
                    Console.WriteLine("/CRDate:2017年1月1日 /CRDateComp:newer /LWDate:2017年1月1日");
                    Console.WriteLine("/LWDateComp:newer /LADate:2017年1月1日 /LADateComp:newer");

                    return;
                }

                string param = "";

                // Each argument is prefixed with a space, so the result begins with one, which
                // FATaskConsole trims. Example: {"/Method:0", "/TextOut:True"} becomes " /Method:0
                // /TextOut:True".
                for (int i = 0; i < args.Length; i++)
                {
                    param = param + " " + args[i];
                }

                //ログへ書き出し
                if (!EventLog.SourceExists(src, cpt))
                {
                    // The source is registered on the local computer when it is missing.
                    // Registering a source needs administrative rights, so a first run without
                    // them throws here.
                    EventSourceCreationData seData = new EventSourceCreationData(src, log);
                    EventLog.CreateEventSource(seData);
                }

                using EventLog evlog = new EventLog(log, cpt, src);
                // The full option string is logged before the task starts, so each run's
                // parameters can be found under event ID 20001 with the prefix 0001.
                evlog.WriteEntry("FATaskCon.exe 0001:実行するタスクパラメータ　" + param, EventLogEntryType.Information, 20001);

                //何らかのタスクを実行
                FATaskConsole work = new FATaskConsole();
                // Execute logs its own failures with the prefix 0002 and does not rethrow. Error
                // entries with the prefix 0001 therefore come from this method's own steps.
                work.Execute(param);

            }
            catch (Exception e)
            {
                //エラーが発生した時も何らかのタスクを実行しているかもしれないのでログへ書き出し
                if (!EventLog.SourceExists(src, cpt))
                {
                    // Same registration step as above, so the error entry can be written even when
                    // the failure came before the source existed.
                    EventSourceCreationData seData = new EventSourceCreationData(src, log);
                    EventLog.CreateEventSource(seData);
                }

                using EventLog evlog = new EventLog(log, cpt, src);
                // Errors are written with the Error type, under the same event ID 20001 as normal
                // runs.
                evlog.WriteEntry("FATaskCon.exe 0001:" + e.Message, EventLogEntryType.Error, 20001);

                //エラーが発生した時はタスクを実施しない
                return;

            }
        }
    }
}
