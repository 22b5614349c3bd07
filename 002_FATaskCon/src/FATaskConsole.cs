/*
 * Builds a GetFiles setup from one option string, turns on the backup privilege for the process,
 * then runs the file work and writes the outcome to the Application event log. AnalyzeParam splits
 * the string at each '/', SepParam cuts every piece at its first ':' into a name and a value, and
 * a switch stores the value on the matching GetFiles property; unknown names are ignored. Each
 * date filter has two forms that write the same date and Move flag: an explicit date such as
 * CRDate and a preset code such as CRDate2. A later option in the string overrides an earlier one,
 * except that an explicit date that cannot be parsed changes nothing.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Management;
using System.Runtime.InteropServices;


namespace FATaskCon
{
    /// <summary>
    /// Reads the option string into a GetFiles setup, adjusts the process token, then runs it.
    /// Every failure is logged and swallowed.
    /// </summary>
    class FATaskConsole
    {
        /// <summary>
        /// cpt "." names the local computer for the event log calls; log and src give the log and
        /// the source that every entry of this class is written under.
        /// </summary>
        const string cpt = ".";
        const string log = "Application";
        const string src = "FATaskCon.exe";
        const int _dwReason = 1074003968;


        public enum ExitWindows : uint
        {
            // ONE of the following five:
            EWX_LOGOFF = 0x00,
            EWX_SHUTDOWN = 0x01,
            EWX_REBOOT = 0x02,
            EWX_POWEROFF = 0x08,
            EWX_RESTARTAPPS = 0x40,
            // plus AT MOST ONE of the following two:
            EWX_FORCE = 0x04,
            EWX_FORCEIFHUNG = 0x10,
        }

        [DllImport("user32.dll")]
        public static extern void LockWorkStation();


        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool ExitWindowsEx(ExitWindows uFlags, int dwReason);

        [DllImport("kernel32.dll")]
        public static extern IntPtr CreateWaitableTimer(
            IntPtr lpTimerAttributes,
            bool bManualReset,
            string lpTimerName
            );

        [DllImport("kernel32.dll")]
        public static extern bool SetWaitableTimer(
            IntPtr hTimer,
            [In] ref Int64 pDueTime,
            int lPeriod,
            IntPtr pfnCompletionRoutine,
            IntPtr lpArgToCompletionRoutine,
            bool fResume
            );

        [DllImport("kernel32", ExactSpelling = true, SetLastError = true)]
        public static extern Int32 WaitForSingleObject(IntPtr handle,
                                                    uint milliseconds);

        [DllImport("kernel32.dll")]
        static extern bool CancelWaitableTimer(IntPtr hTimer);

        [DllImport("kernel32.dll")]
        static extern IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", SetLastError = true)]
        static extern bool OpenProcessToken(IntPtr ProcessHandle, uint DesiredAccess,
                                                    out IntPtr TokenHandle);
        /// <summary>
        /// The LUID is written straight into a long, so it lands in the struct's 64-bit Luid field
        /// without conversion.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        static extern bool LookupPrivilegeValue(string lpSystemName, string lpName, out long lpLuid);

        /// <summary>
        /// Holds a TOKEN_PRIVILEGES with exactly one entry, with the 64-bit LUID as a single long.
        /// Pack = 1 puts Luid at offset 4 and Attributes at 12, 16 bytes in all, which is the
        /// native layout for a count of 1. Default packing would move Luid to offset 8.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct TOKEN_PRIVILEGES
        {
            public Int32 PrivilegeCount;
            public Int64 Luid;
            public Int32 Attributes;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// With DisableAllPrivileges false, only the entries in NewState change. A BufferLength of
        /// 0 with a null PreviousState asks for no copy of the earlier state.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        static extern bool AdjustTokenPrivileges(IntPtr TokenHandle, bool DisableAllPrivileges,
                                    ref TOKEN_PRIVILEGES NewState,
                                    int BufferLength, IntPtr PreviousState, IntPtr ReturnLength);

        public FATaskConsole()
        {
            WinRegistry reg = new WinRegistry();
        }

        /// <summary>
        /// Runs the whole task for one option string. Any exception from parsing, the token step or
        /// GetFiles is caught and written as an Error entry with the prefix 0002. The method then
        /// returns normally, so the caller sees no difference between success and failure.
        /// </summary>
        public void Execute(string _Param)
        {
            try
            {
                if (!EventLog.SourceExists(src, cpt))
                {
                    EventSourceCreationData seData = new EventSourceCreationData(src, log);
                    EventLog.CreateEventSource(seData);
                }

                using EventLog evlog = new EventLog(log, cpt, src);

                GetFiles getfiles = new GetFiles();

                // Parse errors, such as a Sep name that is not a member or a TextOut value other
                // than True/False, throw from here. Neither AdjustToken nor GetFiles then runs,
                // and only the error entry is written.
                getfiles = AnalyzeParam(_Param);

                // The token is adjusted before the file work, so the privilege is held while
                // GetFiles runs.
                AdjustToken();

                getfiles.Execute();

                // This entry is written only once GetFiles.Execute has returned without throwing.
                evlog.WriteEntry("FATaskCon.exe 0002:実行しました。", EventLogEntryType.Information, 20001);
            }
            catch (Exception e)
            {
                if (!EventLog.SourceExists(src, cpt))
                {
                    EventSourceCreationData seData = new EventSourceCreationData(src, log);
                    EventLog.CreateEventSource(seData);
                }
                using EventLog evlog = new EventLog(log, cpt, src);
                // The exception message goes into the entry under the same event ID 20001 as the
                // success entry; only the entry type and the text tell them apart.
                evlog.WriteEntry("FATaskCon.exe 0002:" + e.Message, EventLogEntryType.Error, 20001);
                return;
            }

        }

        /// <summary>
        /// Reads every '/'-separated option into a fresh GetFiles. Options not given keep whatever
        /// defaults GetFiles sets.
        /// </summary>
        private GetFiles AnalyzeParam(string _Param)
        {
            try
            {
                GetFiles GF = new GetFiles();
                _Param = _Param.Trim();
                // Example: " /Method:1 /TargetDir:D:\data /TextOut:True" is trimmed, then split
                // into "", "Method:1 ", "TargetDir:D:\data " and "TextOut:True". The empty first
                // piece matches no case and is skipped.
                string[] arrParam = _Param.Split("/".ToCharArray());
                foreach (string _strParam in arrParam)
                {
                    // Each piece is trimmed first, so the space before the next '/' does not end
                    // up in the value. A piece with no ':' comes back as two empty strings and
                    // falls through the switch.
                    string[] param = SepParam(_strParam.Trim());
                    switch (param[0])
                    {
                        case "Method":
                            // An empty or non-numeric Method value becomes 0. Any integer,
                            // including ones outside the codes the help lists, is stored as it is.
                            if (param[1] != "")
                            {
                                if (int.TryParse(param[1], out int iParam))
                                {
                                    GF.Method = iParam;
                                }
                                else
                                {
                                    GF.Method = 0;
                                }
                            }
                            else
                            {
                                GF.Method = 0;
                            }
                            break;
                        case "TargetDir":
                            // Directory values are stored exactly as given, even when empty.
                            // Nothing here checks that they exist.
                            GF.TargetDir = param[1];
                            break;
                        case "OutputDir":
                            GF.OutputDir = param[1];
                            break;
                        case "MoveDir":
                            GF.MoveDir = param[1];
                            break;
                        case "TextOut":
                            if (param[1] != "")
                            {
                                // Convert.ToBoolean accepts only "True" or "False" in any letter
                                // case. Text such as "1" or "yes" throws FormatException, which
                                // stops the parse and the whole run.
                                GF.TextOut = Convert.ToBoolean(param[1]);
                            }
                            else
                            {
                                GF.TextOut = false;
                            }
                            break;
                        case "HTMLOut":
                            if (param[1] != "")
                            {
                                // An empty value switches the flag off rather than keeping an
                                // earlier setting.
                                GF.HTMLOut = Convert.ToBoolean(param[1]);
                            }
                            else
                            {
                                GF.HTMLOut = false;
                            }
                            break;
                        case "Ext":
                            GF.Ext = param[1];
                            break;
                        case "Sep":
                            string sep = param[1];
                            // Enum.Parse is case-sensitive here. A name that is not a SEP_TYPE
                            // member, or an empty value, throws and ends the run; numeric text is
                            // accepted as an enum value.
                            GF.Sep_Type = (CV.SEP_TYPE)Enum.Parse(typeof(CV.SEP_TYPE), sep);
                            break;
                        case "HTML_Ext":
                            GF.HTML_Ext = param[1];
                            break;
                        case "OutParam":
                            // All six output columns are cleared before the codes are read, so
                            // only the listed ones end up on. A second OutParam replaces the first
                            // rather than adding to it.
                            GF.Creation = false;
                            GF.LastWrite = false;
                            GF.LastAccess = false;
                            GF.FileSize = false;
                            GF.AccessCTL = false;
                            GF.Owner = false;
                            string strOutPut = param[1];
                            // Every returned piece is matched against the six two-letter codes.
                            // Pieces that match none are ignored without an error.
                            string[] arrOutPut = Extensions.StringExtentions.SubstringAtCount(strOutPut, 2);
                            for (int i = 0; i < arrOutPut.Length; i++)
                            {
                                switch (arrOutPut[i])
                                {
                                    case "CR":
                                        GF.Creation = true;
                                        break;
                                    case "LW":
                                        GF.LastWrite = true;
                                        break;
                                    case "LA":
                                        GF.LastAccess = true;
                                        break;
                                    case "FS":
                                        GF.FileSize = true;
                                        break;
                                    case "AC":
                                        GF.AccessCTL = true;
                                        break;
                                    case "OW":
                                        GF.Owner = true;
                                        break;
                                }
                            }
                            break;
                        case "Index":
                            if (param[1] != "")
                            {
                                GF.Index = Convert.ToBoolean(param[1]);
                            }
                            else
                            {
                                GF.Index = false;
                            }
                            break;
                        case "Quota":
                            if (param[1] != "")
                            {
                                GF.Quota = Convert.ToBoolean(param[1]);
                            }
                            else
                            {
                                GF.Quota = false;
                            }
                            break;
                        case "CRDate":
                            // Parsing follows the thread culture that Program sets to ja-JP. A
                            // date that cannot be parsed leaves CreationMove and CRDate as they
                            // were.
                            if (DateTime.TryParse(param[1], out DateTime datetime))
                            {
                                // DateTime.MaxValue is the value CRDate2 -1 stores for "no
                                // filter", so an explicit MaxValue is ignored rather than turning
                                // the filter on.
                                if (datetime != DateTime.MaxValue)
                                {
                                    GF.CreationMove = true;
                                    GF.CRDate = datetime;
                                }
                            }
                            break;
                        case "CRDate2":
                            if (param[1] != "")
                            {
                                if (int.TryParse(param[1], out int iparam))
                                {
                                    GF.CRDate2 = iparam;
                                }
                                else
                                {
                                    GF.CRDate2 = -1;
                                }
                            }
                            else
                            {
                                GF.CRDate2 = -1;
                            }

                            // Preset codes count back from today at midnight: 0 is one week, 1 one
                            // month, 2 six months, 3 one year, 4 three years and 5 five years.
                            // AddMonths clamps the day, so from the 31st, code 1 lands on the last
                            // day of the previous month. -1, from an empty or non-numeric value,
                            // turns the filter off. Any other integer, such as 9, is kept in
                            // CRDate2 but leaves CreationMove and CRDate unchanged.
                            switch (GF.CRDate2)
                            {
                                case 0:
                                    GF.CreationMove = true;
                                    GF.CRDate = DateTime.Today.AddDays(-7);
                                    break;
                                case 1:
                                    GF.CreationMove = true;
                                    GF.CRDate = DateTime.Today.AddMonths(-1);
                                    break;
                                case 2:
                                    GF.CreationMove = true;
                                    GF.CRDate = DateTime.Today.AddMonths(-6);
                                    break;
                                case 3:
                                    GF.CreationMove = true;
                                    GF.CRDate = DateTime.Today.AddYears(-1);
                                    break;
                                case 4:
                                    GF.CreationMove = true;
                                    GF.CRDate = DateTime.Today.AddYears(-3);
                                    break;
                                case 5:
                                    GF.CreationMove = true;
                                    GF.CRDate = DateTime.Today.AddYears(-5);
                                    break;
                                case -1:
                                    GF.CreationMove = false;
                                    GF.CRDate = DateTime.MaxValue;
                                    break;
                            }

                            break;
                        case "CRDateComp":
                            // The comparison word is stored without any check against the
                            // older/newer/equal set shown in the help.
                            GF.CRDateComp = param[1];
                            break;
                        case "LWDate":
                            // Same rules as CRDate, applied to the last-write filter through
                            // LastWriteMove and LWDate.
                            if (DateTime.TryParse(param[1], out DateTime datetime2))
                            {
                                if (datetime2 != DateTime.MaxValue)
                                {
                                    GF.LastWriteMove = true;
                                    GF.LWDate = datetime2;
                                }
                            }
                            break;
                        case "LWDate2":
                            if (param[1] != "")
                            {
                                if (int.TryParse(param[1], out int iparam))
                                {
                                    GF.LWDate2 = iparam;
                                }
                                else
                                {
                                    GF.LWDate2 = -1;
                                }
                            }
                            else
                            {
                                GF.LWDate2 = -1;
                            }

                            // Same preset table and -1 behaviour as CRDate2, applied to
                            // LastWriteMove and LWDate.
                            switch (GF.LWDate2)
                            {
                                case 0:
                                    GF.LastWriteMove = true;
                                    GF.LWDate = DateTime.Today.AddDays(-7);
                                    break;
                                case 1:
                                    GF.LastWriteMove = true;
                                    GF.LWDate = DateTime.Today.AddMonths(-1);
                                    break;
                                case 2:
                                    GF.LastWriteMove = true;
                                    GF.LWDate = DateTime.Today.AddMonths(-6);
                                    break;
                                case 3:
                                    GF.LastWriteMove = true;
                                    GF.LWDate = DateTime.Today.AddYears(-1);
                                    break;
                                case 4:
                                    GF.LastWriteMove = true;
                                    GF.LWDate = DateTime.Today.AddYears(-3);
                                    break;
                                case 5:
                                    GF.LastWriteMove = true;
                                    GF.LWDate = DateTime.Today.AddYears(-5);
                                    break;
                                case -1:
                                    GF.LastWriteMove = false;
                                    GF.LWDate = DateTime.MaxValue;
                                    break;
                            }
                            break;
                        case "LWDateComp":
                            GF.LWDateComp = param[1];
                            break;
                        case "LADate":
                            // Same rules as CRDate, applied to the last-access filter through
                            // LastAccessMove and LADate.
                            if (DateTime.TryParse(param[1], out DateTime datetime3))
                            {
                                if (datetime3 != DateTime.MaxValue)
                                {
                                    GF.LastAccessMove = true;
                                    GF.LADate = datetime3;
                                }
                            }
                            break;
                        case "LADate2":
                            if (param[1] != "")
                            {
                                if (int.TryParse(param[1], out int iparam))
                                {
                                    GF.LADate2 = iparam;
                                }
                                else
                                {
                                    GF.LADate2 = -1;
                                }
                            }
                            else
                            {
                                GF.LADate2 = -1;
                            }

                            // Same preset table and -1 behaviour as CRDate2, applied to
                            // LastAccessMove and LADate.
                            switch (GF.LADate2)
                            {
                                case 0:
                                    GF.LastAccessMove = true;
                                    GF.LADate = DateTime.Today.AddDays(-7);
                                    break;
                                case 1:
                                    GF.LastAccessMove = true;
                                    GF.LADate = DateTime.Today.AddMonths(-1);
                                    break;
                                case 2:
                                    GF.LastAccessMove = true;
                                    GF.LADate = DateTime.Today.AddMonths(-6);
                                    break;
                                case 3:
                                    GF.LastAccessMove = true;
                                    GF.LADate = DateTime.Today.AddYears(-1);
                                    break;
                                case 4:
                                    GF.LastAccessMove = true;
                                    GF.LADate = DateTime.Today.AddYears(-3);
                                    break;
                                case 5:
                                    GF.LastAccessMove = true;
                                    GF.LADate = DateTime.Today.AddYears(-5);
                                    break;
                                case -1:
                                    GF.LastAccessMove = false;
                                    GF.LADate = DateTime.MaxValue;
                                    break;
                            }

                            break;
                        case "LADateComp":
                            GF.LADateComp = param[1];
                            break;
                    }
                }
                return GF;
            }
            catch (Exception e)
            {
                // The exception goes back to Execute, which writes its message to the event log.
                throw e;
            }
        }

        /// <summary>
        /// Always returns a two-element array of the name and the value. Example: "Ext:txt" gives
        /// {"Ext","txt"}, "Ext:" gives {"Ext",""}, and "Ext" or "" gives {"",""}.
        /// </summary>
        private string[] SepParam(string _param)
        {
            try
            {
                string[] arrParam = new string[2];
                arrParam[0] = "";
                arrParam[1] = "";

                if (_param == "")
                {
                    return arrParam;
                }else
                {
                    if (_param.IndexOf(":") == -1)
                    {
                        return arrParam;
                    }
                    else
                    {
                        // Only the first ':' splits, so "TargetDir:C:\work" gives the name
                        // "TargetDir" and the value "C:\work" with its drive colon kept.
                        arrParam[0] = _param.Substring(0, _param.IndexOf(":"));
                        arrParam[1] = _param.Substring(_param.IndexOf(":") + 1);
                        return arrParam;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Enables the backup privilege on the current process token: it opens the token, looks up
        /// the privilege's LUID, marks that single entry enabled, and closes the handle.
        /// AdjustTokenPrivileges can enable only a privilege the token already holds, and the
        /// method returns the same way whatever the outcome.
        /// </summary>
        public void AdjustToken()
        {
            // プラットフォームが NT 系 OS でない場合は何もせずに戻る
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;

            const uint SE_PRIVILEGE_ENABLED = 0x00000002;
            const uint TOKEN_ADJUST_PRIVILEGES = 0x0020;
            const uint TOKEN_QUERY = 0x0008;
            const string SE_BACKUP_NAME = "SeBackUpPrivilege"; // バックアップ権限
            var htok = new IntPtr();

            // 現在のプロセスのトークンを開く
            IntPtr currentProcess = GetCurrentProcess();

            // TOKEN_ADJUST_PRIVILEGES (0x20) is the right AdjustTokenPrivileges needs. Combined
            // with TOKEN_QUERY (0x08), the access mask is 0x28.
            OpenProcessToken(
                   currentProcess,
                   TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY,
                   out htok
                   );

            // トークン特権構造体の初期化
            TOKEN_PRIVILEGES tkp = default(TOKEN_PRIVILEGES);

            // A count of 1 matches the single Luid/Attributes entry the struct layout holds.
            tkp.PrivilegeCount = 1;
            // SE_PRIVILEGE_ENABLED (2) in Attributes is what turns the looked-up privilege on when
            // the struct is passed below.
            tkp.Attributes = (int)SE_PRIVILEGE_ENABLED;

            // バックアップで必要となる特権のLUID(locally unique identifier)を取得
            LookupPrivilegeValue(null, SE_BACKUP_NAME, out tkp.Luid);

            // 特権トークンの調整
            AdjustTokenPrivileges(
                 htok,
                 false,
                 ref tkp,
                 0,
                 IntPtr.Zero,
                 IntPtr.Zero
                 );

            // Closing the handle does not undo the change: the enabled privilege stays on the
            // process token for the rest of the run.
            CloseHandle(htok);
        }



    }
}
