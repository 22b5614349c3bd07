/*
 * Lists the files, and optionally folders, under a target folder into a delimited text report
 * and/or an HTML table, and can move or delete each selected file. Execute loads settings through
 * WinRegistry and writes the HTML head. It then walks the tree recursively in GetFileInfo, and
 * afterwards, as Quota and Index allow, writes a quota page and rebuilds an index page.
 * IsSelectedFile and IsSelectedDir pick rows by output folder, hidden/system attributes and up to
 * three date tests. Every output path is rebuilt from OutputDir on each read, and each writer
 * reopens its file per call. DeleteNullDir separately removes empty folders bottom-up.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Web;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Management;

namespace FATaskCon
{
    /// <summary>
    /// One instance serves one run. The report names are stamped at construction, and the two
    /// dictionaries collect every path the walk meets. Reusing an instance therefore appends to the
    /// same reports and keeps the earlier entries.
    /// </summary>
    public class GetFiles
    {
        /// <summary>
        /// Maps each full folder path to its DirectoryInfo for every existing subfolder GetFileInfo
        /// meets, whether or not it is readable or selected. The target folder itself is never
        /// added, and a path already present is not replaced.
        /// </summary>
        private Dictionary<string, DirectoryInfo> _DirectoryInfo = new Dictionary<string, DirectoryInfo>();
        /// <summary>
        /// Maps each full file path to its FileInfo for every existing file in a listable folder.
        /// Entries are added before the selection test, so this also holds files that were filtered
        /// out or later moved or deleted.
        /// </summary>
        private Dictionary<string, FileInfo> _FileInfo = new Dictionary<string, FileInfo>();
        /// <summary>
        /// Stored with quotes stripped. GetFileInfo starts its walk here, Move trims it from file
        /// paths, and Execute takes its volume root for the quota page.
        /// </summary>
        private string _TargetDir = "";
        /// <summary>
        /// The report, HTML, log, index and quota paths are all built from this each time they are
        /// read.
        /// </summary>
        private string _OutputDir = "";
        /// <summary>
        /// Destination root for Method 1; Move recreates each file's folder path, taken relative to
        /// TargetDir, underneath it.
        /// </summary>
        private string _MoveDir = "";
        /// <summary>
        /// When true, each selected entry becomes one line in the file named by FullTextFileName;
        /// no header line is written to that file.
        /// </summary>
        public bool TextOut = true;
        private string _TextFileName = "";
        /// <summary>
        /// Ext_Type's setter keeps this and Ext in step, but GetRegistry assigns Ext directly, and
        /// paths are built from Ext alone.
        /// </summary>
        private CV.EXT_TYPE _EXT_TYPE = CV.EXT_TYPE.CSV; // 出力ファイル拡張子
        private string _Ext = CV.GetExt(CV.EXT_TYPE.CSV);
        /// <summary>
        /// Cache only: the FullTextFileName getter overwrites it on every read.
        /// </summary>
        private string _FullTextFileName = "";
        /// <summary>
        /// Off by default, unlike TextOut; when on, Execute opens an HTML table before the walk and
        /// closes it after.
        /// </summary>
        public bool HTMLOut = false;
        private string _HTMLFileName = "";
        private CV.EXT_TYPE _HTML_EXT_TYPE = CV.EXT_TYPE.HTM; // 出力ファイル拡張子
        private string _HTML_Ext = CV.GetExt(CV.EXT_TYPE.HTM);
        private string _FullHTMLFileName = "";
        /// <summary>
        /// Like the other Full*FileName fields, its getter rewrites it on every read, so a value
        /// stored through the setter does not last.
        /// </summary>
        private string _FullIndexFileName = "";
        private string _FullQuotaFileName = "";
        private string _FullLogFileName = "";
        /// <summary>
        /// The six column flags starting here drive the text row, the HTML row and the HTML header
        /// alike. After the name, columns always come in this order: creation, last write, last
        /// access, size, owner, access rules.
        /// </summary>
        public bool Creation = true; // 作成日時カラム
        public bool LastWrite = true; // 更新日時カラム
        public bool LastAccess = true; // アクセス日時カラム
        public bool FileSize = true; // ファイルサイズカラム
        public bool AccessCTL = true; // アクセス権カラム
        public bool Owner = true; // 所有者カラム
        /// <summary>
        /// Read at the end of Execute: when true, UpdateIndex relinks the whole output folder.
        /// </summary>
        public bool Index = true; // 日付でインデックス
        /// <summary>
        /// Action taken after a selected file's row is written: 0 or -1 leaves the file, 1 moves it
        /// under MoveDir, and 2 deletes it. Any other value matches no case and also leaves it.
        /// </summary>
        public int Method = -1; // 対象ファイルへの処理;
        /// <summary>
        /// The three *Move flags switch on the date tests in IsSelectedFile and IsSelectedDir. With
        /// all three false, every entry that passes the output-folder and attribute checks is
        /// selected.
        /// </summary>
        public bool CreationMove = false; //作成日時チェック
        public bool LastWriteMove = false; //更新日時
        public bool LastAccessMove = false; //アクセス日時
        /// <summary>
        /// The default MaxValue is later than any real timestamp. An "older" test against it
        /// therefore selects everything, and a "newer" test selects nothing.
        /// </summary>
        public DateTime CRDate = DateTime.MaxValue;
        public DateTime LWDate = DateTime.MaxValue;
        public DateTime LADate = DateTime.MaxValue;
        /// <summary>
        /// Each *Comp string and its *CompIdx are kept in step by the paired setters: "older" is 0,
        /// "newer" is 1, "equal" is 2.
        /// </summary>
        private string _CRDateComp = "";
        private string _LWDateComp = "";
        private string _LADateComp = "";
        private int _CRDateCompIdx = -1;
        private int _LWDateCompIdx = -1;
        private int _LADateCompIdx = -1;
        public int CRDate2 = -1;
        public int LWDate2 = -1;
        public int LADate2 = -1;
        /// <summary>
        /// Text rows are framed as TopSep, then the name, then Sep before each further column, then
        /// LastSep. With the comma framing, a row holding only a size of 10 reads
        /// "C:\d\a.txt","10".
        /// </summary>
        private string _TopSep = "\"";
        private string _Sep = "\"" + CV.GetSep(CV.SEP_TYPE.Comma) + "\"";
        private string _LastSep = "\"";
        private CV.SEP_TYPE _SEP_TYPE = CV.SEP_TYPE.Comma;
        /// <summary>
        /// When true, Execute writes the result for the target's volume root to FullQuotaFileName.
        /// </summary>
        public bool Quota = true;
        /// <summary>
        /// These flags choose which extensions UpdateIndex links; GetRegistry overrides each one
        /// whenever its key holds "1" or "0".
        /// </summary>
        public bool Index_HTM = true;
        public bool Index_HTML = true;
        public bool Index_CSV = true;
        public bool Index_TSV = true;
        public bool Index_TXT = true;
        /// <summary>
        /// These three have no public setter, so they stay false unless GetRegistry reads "1" for
        /// their keys. With Log false, no log file is written.
        /// </summary>
        private bool Log = false;
        /// <summary>
        /// When false, IsSelectedFile and IsSelectedDir reject entries that carry the hidden or the
        /// system attribute.
        /// </summary>
        private bool SystemHidden = false;
        /// <summary>
        /// When false, IsSelectedDir rejects every folder, so no folder rows appear, though the
        /// walk still descends into them.
        /// </summary>
        private bool Folder = false;

        /// <summary>
        /// Stamps the text and HTML base names from the clock. The two come from separate
        /// DateTime.Now calls, so they can differ when a second boundary falls between them.
        /// </summary>
        public GetFiles()
        {
            // Using ja-JP with its calendar set to Gregorian makes yyyy a Western year rather than
            // an era year.
            CultureInfo OriginCulture = CultureInfo.CreateSpecificCulture("ja-JP");     //まず日本文化情報を取得す
            OriginCulture.DateTimeFormat.Calendar = new GregorianCalendar();            //カレンダーを西暦に設定
            // ファイル名初期化
            this.TextFileName = DateTime.Now.ToString("yyyyMMddHHmmss", OriginCulture);
            // The HTML setter runs while OutputDir is still empty, so any delete it does targets
            // "\" plus the stamp and HTML_Ext, and not the output folder.
            this.HTMLFileName = DateTime.Now.ToString("yyyyMMddHHmmss", OriginCulture);
        }

        /// <summary>
        /// 対象フォルダ
        /// </summary>
        public string TargetDir
        {
            get { return _TargetDir; }
            set
            {
                // Empty is stored as empty. Otherwise one leading and one trailing double quote
                // are removed, so a quoted C:\data becomes C:\data, while doubled quotes keep
                // their inner pair.
                if (value != "")
                {
                    if (value.Substring(0, 1) == @"""")
                    {
                        value = value.Substring(1);
                    }
                    if (value.Substring(value.Length - 1, 1) == @"""")
                    {
                        value = value.Substring(0, value.Length - 1);
                    }
                    // Held in the listed paths' form: a backslash becomes the platform's
                    // separator ("/" on Mono; on Windows nothing changes).
                    _TargetDir = value.Replace('\\', Path.DirectorySeparatorChar);
                }
                else
                {
                    _TargetDir = "";
                }

            }
        }

        /// <summary>
        /// 出力フォルダ
        /// </summary>
        public string OutputDir
        {
            get { return _OutputDir; }
            set
            {
                if (value != "")
                {
                    // This strips quotes and puts the separators in the listed paths' form the
                    // same way TargetDir does. The stored value is compared by exact string
                    // elsewhere, so a trailing backslash or a different letter case makes it a
                    // different folder.
                    if (value.Substring(0, 1) == @"""")
                    {
                        value = value.Substring(1);
                    }
                    if (value.Substring(value.Length - 1, 1) == @"""")
                    {
                        value = value.Substring(0, value.Length - 1);
                    }
                    _OutputDir = value.Replace('\\', Path.DirectorySeparatorChar);
                }
                else
                {
                    _OutputDir = "";
                }
            }
        }

        /// <summary>
        /// 移動フォルダ
        /// </summary>
        public string MoveDir
        {
            get { return _MoveDir; }
            set
            {
                // Strips one quote from each end, as TargetDir does.
                if (value != "")
                {
                    if (value.Substring(0, 1) == @"""")
                    {
                        value = value.Substring(1);
                    }
                    if (value.Substring(value.Length - 1, 1) == @"""")
                    {
                        value = value.Substring(0, value.Length - 1);
                    }
                    // Unlike TargetDir and OutputDir, separators are kept as given; Move appends
                    // its pieces with a literal backslash either way.
                    _MoveDir = value;
                }
                else
                {
                    _MoveDir = "";
                }
            }
        }

        /// <summary>
        /// 対象フォルダ配下フォルダ取得用
        /// </summary>
        public Dictionary<string, DirectoryInfo> DirectoryInfo
        {
            // The getter returns the live dictionary the walk writes to, and replacing it
            // redirects where GetFileInfo records folders.
            get { return _DirectoryInfo; }
            set { _DirectoryInfo = value; }
        }

        /// <summary>
        /// 対象フォルダ配下ファイル取得用
        /// </summary>
        public Dictionary<string, FileInfo> FileInfo
        {
            get { return _FileInfo; }
            set { _FileInfo = value; }
        }

        /// <summary>
        /// テキストファイル
        /// </summary>
        public string TextFileName
        {
            // Holds the base name only. FullTextFileName adds OutputDir and Ext, and
            // FullLogFileName adds OutputDir and .log. Unlike HTMLFileName, setting it deletes
            // nothing.
            get { return _TextFileName; }
            set { _TextFileName = value; }
        }

        /// <summary>
        /// テキストファイル拡張子
        /// </summary>
        public CV.EXT_TYPE Ext_Type
        {
            get { return _EXT_TYPE; }
            set
            {
                // Ext is refreshed from the new type at once, so later reads of FullTextFileName
                // use it.
                _EXT_TYPE = value;
                Ext = CV.GetExt(_EXT_TYPE);
            }
        }
        /// <summary>
        /// テキストファイル拡張子
        /// </summary>
        public string Ext
        {
            get { return _Ext; }
            set { _Ext = value; }
        }

        /// <summary>
        /// テキストファイルパスカップル
        /// </summary>
        public string FullTextFileName
        {
            get
            {
                // Joined with a literal backslash. With OutputDir C:\out, the name N and Ext
                // holding ".csv", this gives C:\out\N.csv; with OutputDir empty it gives \N.csv.
                _FullTextFileName = OutputDir + @"\" + TextFileName + Ext;
                return _FullTextFileName;
            }
            set
            {
                _FullTextFileName = value;
            }
        }

        /// <summary>
        /// HTMLファイル
        /// </summary>
        public string HTMLFileName
        {
            get { return _HTMLFileName; }
            set
            {
                // This checks OutputDir plus the name and HTML_Ext, and deletes that file.
                // OutputDir must be set first for this to act inside the output folder.
                if (File.Exists(OutputDir + @"\" + value + HTML_Ext))
                {
                    // A failed delete is passed on to whoever set the name, the constructor
                    // included, and the previous name is then kept because the assignment below is
                    // never reached.
                    try
                    {
                        File.Delete(OutputDir + @"\" + value + HTML_Ext);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }
                }
                _HTMLFileName = value;

            }
        }

        /// <summary>
        /// HTMLファイル拡張子
        /// </summary>
        public CV.EXT_TYPE HTML_Ext_Type
        {
            get { return _HTML_EXT_TYPE; }
            set
            {
                // As with Ext_Type, the string HTML_Ext is updated at once; the HTML, index and
                // quota paths all read it.
                _HTML_EXT_TYPE = value;
                HTML_Ext = CV.GetExt(_HTML_EXT_TYPE);
            }
        }
        /// <summary>
        /// HTMLファイル拡張子
        /// </summary>
        public string HTML_Ext
        {
            get { return _HTML_Ext; }
            set { _HTML_Ext = value; }
        }

        /// <summary>
        /// HTMLファイルパスカップル
        /// </summary>
        public string FullHTMLFileName
        {
            get
            {
                // Rebuilt on each read from OutputDir, HTMLFileName and HTML_Ext, so WriteHTML
                // follows any later change to them.
                _FullHTMLFileName = OutputDir + @"\" + HTMLFileName + HTML_Ext;
                return _FullHTMLFileName;
            }
            set
            {
                _FullHTMLFileName = value;
            }
        }

        /// <summary>
        /// インデックスファイルパスカップル
        /// </summary>
        public string FullIndexFileName
        {
            get
            {
                // Uses the fixed base name index; UpdateIndex leaves index.htm and index.html out
                // of the links it writes.
                _FullIndexFileName = OutputDir + @"\index" + HTML_Ext;
                return _FullIndexFileName;
            }
            set
            {
                _FullIndexFileName = value;
            }
        }

        /// <summary>
        /// クォータファイルパスカップル
        /// </summary>
        public string FullQuotaFileName
        {
            get
            {
                // The quota page shares the HTML stamp, with a q prefix. When its extension is
                // .htm or .html and the matching Index_* flag is on, UpdateIndex links it like any
                // report.
                _FullQuotaFileName = OutputDir + @"\q" + HTMLFileName + HTML_Ext;
                return _FullQuotaFileName;
            }
            set
            {
                _FullQuotaFileName = value;
            }
        }

        /// <summary>
        /// ログファイルパスカップル
        /// </summary>
        public string FullLogFileName
        {
            get
            {
                // Shares TextFileName with the text report but ends in .log, an extension
                // UpdateIndex never links.
                _FullLogFileName = OutputDir + @"\" + TextFileName + ".log";
                return _FullLogFileName;
            }
            set { _FullLogFileName = value; }
        }

        /// <summary>
        /// テキスト区切り文字
        /// </summary>
        public CV.SEP_TYPE Sep_Type
        {
            get { return _SEP_TYPE; }
            set
            {
                // Choosing a type rewrites all three separators together. Tab drops the quotes, so
                // the same row reads C:\d\a.txt, a tab, then 10. Any value other than Tab falls
                // back to the comma framing.
                _SEP_TYPE = value;
                switch (_SEP_TYPE)
                {
                    case CV.SEP_TYPE.Comma:
                        _TopSep = "\"";
                        _Sep = "\",\"";
                        _LastSep = "\"";
                        break;
                    case CV.SEP_TYPE.Tab:
                        _TopSep = "";
                        _Sep = "\t";
                        _LastSep = "";
                        break;
                    default:
                        _TopSep = "\"";
                        _Sep = "\",\"";
                        _LastSep = "\"";
                        break;
                }
            }
        }

        /// <summary>
        /// These private properties only wrap the fields; the text rows in GetFileInfo read them.
        /// </summary>
        private string TopSep
        {
            get { return _TopSep; }
            set { _TopSep = value; }
        }

        private string Sep
        {
            get { return _Sep; }
            set { _Sep = value; }
        }

        private string LastSep
        {
            get { return _LastSep; }
            set { _LastSep = value; }
        }

        /// <summary>
        /// 作成日時比較
        /// </summary>
        public string CRDateComp
        {
            get { return _CRDateComp; }
            set
            {
                // Only the exact lower-case words "older", "newer" and "equal" update the index.
                // Any other string is still stored and leaves the index as it was, and the
                // creation-date test in the selectors then matches nothing.
                _CRDateComp = value;
                switch (_CRDateComp)
                {
                    case "older":
                        _CRDateCompIdx = 0;
                        break;
                    case "newer":
                        _CRDateCompIdx = 1;
                        break;
                    case "equal":
                        _CRDateCompIdx = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// 作成日時比較Idx
        /// </summary>
        public int CRDateCompIdx
        {
            get { return _CRDateCompIdx; }
            set
            {
                // Values other than 0, 1 and 2 are stored but leave CRDateComp unchanged; the
                // selectors switch on the string, not on this index.
                _CRDateCompIdx = value;
                switch (_CRDateCompIdx)
                {
                    case 0:
                        _CRDateComp = "older";
                        break;
                    case 1:
                        _CRDateComp = "newer";
                        break;
                    case 2:
                        _CRDateComp = "equal";
                        break;
                }
            }
        }

        /// <summary>
        /// 更新日時比較
        /// </summary>
        public string LWDateComp
        {
            get { return _LWDateComp; }
            set
            {
                // Same mapping as CRDateComp, for the last-write test.
                _LWDateComp = value;
                switch (_LWDateComp)
                {
                    case "older":
                        _LWDateCompIdx = 0;
                        break;
                    case "newer":
                        _LWDateCompIdx = 1;
                        break;
                    case "equal":
                        _LWDateCompIdx = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// 更新日時比較Idx
        /// </summary>
        public int LWDateCompIdx
        {
            get { return _LWDateCompIdx; }
            set
            {
                // Same mapping as CRDateCompIdx; the last-write test reads LWDateComp.
                _LWDateCompIdx = value;
                switch (_LWDateCompIdx)
                {
                    case 0:
                        _LWDateComp = "older";
                        break;
                    case 1:
                        _LWDateComp = "newer";
                        break;
                    case 2:
                        _LWDateComp = "equal";
                        break;
                }
            }
        }

        /// <summary>
        /// アクセス日時比較
        /// </summary>
        public string LADateComp
        {
            get { return _LADateComp; }
            set
            {
                // Same mapping as CRDateComp, for the last-access test.
                _LADateComp = value;
                switch (_LADateComp)
                {
                    case "older":
                        _LADateCompIdx = 0;
                        break;
                    case "newer":
                        _LADateCompIdx = 1;
                        break;
                    case "equal":
                        _LADateCompIdx = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// アクセス日時比較Idx
        /// </summary>
        public int LADateCompIdx
        {
            get { return _LADateCompIdx; }
            set
            {
                // Same mapping as CRDateCompIdx; the last-access test reads LADateComp.
                _LADateCompIdx = value;
                switch (_LADateCompIdx)
                {
                    case 0:
                        _LADateComp = "older";
                        break;
                    case 1:
                        _LADateComp = "newer";
                        break;
                    case 2:
                        _LADateComp = "equal";
                        break;
                }
            }
        }

        /// <summary>
        /// レジストリ取得
        /// </summary>
        private void GetRegistry()
        {
            // Reads each setting by calling WinReg.GetRegistry with its key, up to twice per key.
            // Only an exact match changes a setting; any other value leaves whatever the field
            // already held, including a value the caller set.
            try
            {
                WinRegistry WinReg = new WinRegistry();
                 // 出力ファイルの形式
                if (WinReg.GetRegistry("Sep_Type") == CV.SEP_TYPE.Comma.ToString())
                {
                    Sep_Type = CV.SEP_TYPE.Comma;
                }
                else if (WinReg.GetRegistry("Sep_Type") == CV.SEP_TYPE.Tab.ToString())
                {
                    Sep_Type = CV.SEP_TYPE.Tab;
                }

                // 拡張子の取得
                if (WinReg.GetRegistry("Ext") == CV.EXT_TYPE.CSV.ToString())
                {
                    // Ext is assigned directly, so Ext_Type keeps its previous value.
                    Ext = CV.GetExt(CV.EXT_TYPE.CSV);
                }
                else if (WinReg.GetRegistry("Ext") == CV.EXT_TYPE.TSV.ToString())
                {
                    Ext = CV.GetExt(CV.EXT_TYPE.TSV);
                }
                else if (WinReg.GetRegistry("Ext") == CV.EXT_TYPE.TXT.ToString())
                {
                    Ext = CV.GetExt(CV.EXT_TYPE.TXT);
                }
                // The constructor's HTMLFileName check already ran with the default HTML_Ext,
                // before this could change it.
                if (WinReg.GetRegistry("HTML_Ext") == CV.EXT_TYPE.HTM.ToString())
                {
                    HTML_Ext = CV.GetExt(CV.EXT_TYPE.HTM);
                }
                else if (WinReg.GetRegistry("HTML_Ext") == CV.EXT_TYPE.HTML.ToString())
                {
                    HTML_Ext = CV.GetExt(CV.EXT_TYPE.HTML);
                }

                // インデックスに含めるか
                if (WinReg.GetRegistry("Index_HTM") == "1")
                {
                    Index_HTM = true;
                }
                else if (WinReg.GetRegistry("Index_HTM") == "0")
                {
                    Index_HTM = false;
                }
                if (WinReg.GetRegistry("Index_HTML") == "1")
                {
                    Index_HTML = true;
                }
                else if (WinReg.GetRegistry("Index_HTML") == "0")
                {
                    Index_HTML = false;
                }
                if (WinReg.GetRegistry("Index_CSV") == "1")
                {
                    Index_CSV = true;
                }
                else if (WinReg.GetRegistry("Index_CSV") == "0")
                {
                    Index_CSV = false;
                }
                if (WinReg.GetRegistry("Index_TSV") == "1")
                {
                    Index_TSV = true;
                }
                else if (WinReg.GetRegistry("Index_TSV") == "0")
                {
                    Index_TSV = false;
                }
                if (WinReg.GetRegistry("Index_TXT") == "1")
                {
                    Index_TXT = true;
                }
                else if (WinReg.GetRegistry("Index_TXT") == "0")
                {
                    Index_TXT = false;
                }

                // ログを出すか
                if (WinReg.GetRegistry("Log") == "1")
                {
                    Log = true;
                }
                else if (WinReg.GetRegistry("Log") == "0")
                {
                    Log = false;
                }
                // システム属性を走査するか
                if (WinReg.GetRegistry("SystemHidden") == "1")
                {
                    SystemHidden = true;
                }
                else if (WinReg.GetRegistry("SystemHidden") == "0")
                {
                    SystemHidden = false;
                }
                // フォルダを走査するか
                if (WinReg.GetRegistry("Folder") == "1")
                {
                    Folder = true;
                }
                else if (WinReg.GetRegistry("Folder") == "0")
                {
                    Folder = false;
                }
            }
            catch (Exception e)
            {
                // A failure while reading settings stops Execute or DeleteNullDir before anything
                // is written or deleted.
                throw e;
            }
        }

        /// <summary>
        /// ファイル一覧取得処理
        /// </summary>
        public void Execute()
        {
            // The order of steps matters. Settings are loaded first so the separators, extensions
            // and Log apply to every row. The HTML head comes before the walk and the closing tags
            // after it, because WriteHTML only appends.
            try
            {
                // レジストリの読み込み
                GetRegistry();

                // HTMLの時のタグ
                if (HTMLOut)
                {
                    WriteHTML("<html>");
                    WriteHTML("<head>");
                    // The target path is HTML-encoded for the title, so characters like & in
                    // folder names stay literal.
                    WriteHTML("<title>" + HttpUtility.HtmlEncode(TargetDir) + "</title>");
                    WriteHTML("</head>");
                    WriteHTML("<body>");
                    WriteHTML("<table border=\"1\">");

                    // The header cells follow the same flag order as the row cells built in
                    // GetFileInfo, so the columns line up.
                    string THead = "";
                    if (Creation)
                    {
                        THead += "<td>作成日時</td>";
                    }
                    if (LastWrite)
                    {
                        THead += "<td>更新日時</td>";
                    }
                    if (LastAccess)
                    {
                        THead += "<td>アクセス日時</td>";
                    }
                    if (FileSize)
                    {
                        THead += "<td>ファイルサイズ</td>";
                    }
                    if (Owner)
                    {
                        THead += "<td>所有者</td>";
                    }
                    if (AccessCTL)
                    {
                        THead += "<td>アクセス権</td>";
                    }

                    WriteHTML("<tr><td>ファイル名・フォルダ名</td>" + THead  + "</tr>");
                }

                // ファイル情報取得
                GetFileInfo(TargetDir);

                // These closing tags are written even when the walk produced no rows, for instance
                // when TargetDir does not exist.
                if (HTMLOut)
                {
                    WriteHTML("</table>");
                    WriteHTML("</body>");
                    WriteHTML("</html>");
                }

                if (Quota)
                {
                    // GetDirectoryRoot reduces the target to its volume root, such as C:\data\x to
                    // C:\. Whatever QTInfo.Execute returns is written whole, replacing any earlier
                    // quota page of the same name.
                    FATaskCon.Extensions.Quota QTInfo = new FATaskCon.Extensions.Quota();
                    QTInfo.VolumePath = System.IO.Directory.GetDirectoryRoot(TargetDir);
                    WriteQuota(QTInfo.Execute());
                }



                // インデックス作成
                if (Index)
                {
                    // The index is rebuilt when /Index (or the index check box) asks for it, so
                    // the reports in the output folder become linked.
                    UpdateIndex();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 対象ファイルのファイル情報を取得
        /// </summary>
        /// <param name="path">対象フォルダまたはファイルパス</param>
        private void GetFileInfo(string path)
        {
            // This also applies to the top-level call: a missing TargetDir is logged and the walk
            // ends with no rows.
            if (!Directory.Exists(path))
            {
                if (Log)
                {
                    WriteLog(path + "が存在しません。");
                }
                return;
            }

            DirectoryInfo DirI = new DirectoryInfo(path);
            // Subfolders are listed before the files and outside the try below, so an access
            // failure here leaves this call. In a recursive call, the parent's folder loop catches
            // and logs it.
            DirectoryInfo[] DirInfos = DirI.GetDirectories();

            //ファイル情報
            try
            {
                // An UnauthorizedAccessException anywhere in this loop skips the folder's
                // remaining files, but its subfolders are still processed below.
                FileInfo[] Files = DirI.GetFiles();


                foreach (FileInfo file in Files)
                {
                    // Rechecked because a file can vanish between the listing and its turn.
                    if (!File.Exists(file.FullName))
                    {
                        if (Log)
                        {
                            WriteLog("ファイル" + file.FullName + "が存在しません。");
                        }
                        continue;
                    }

                    // Recorded before the selection test, once per path.
                    if (!_FileInfo.ContainsKey(file.FullName))
                    {
                        _FileInfo.Add(file.FullName, file);
                    }

                    string Text = "";
                    string HTML = "";
                    // Rejected files are only logged: nothing is written and Method is not
                    // applied.
                    if (IsSelectedFile(file))
                    {
                        // Text追加
                        if (TextOut)
                        {
                            // Dates come from DateTime.ToString in the current culture, and the
                            // size stays a raw byte count, unlike the HTML cell.
                            Text = TopSep + file.FullName;
                            if (Creation)
                            {
                                Text += Sep + file.CreationTime.ToString();
                            }
                            if (LastWrite)
                            {
                                Text += Sep + file.LastWriteTime.ToString();
                            }
                            if (LastAccess)
                            {
                                Text += Sep + file.LastAccessTime.ToString();
                            }
                            if (FileSize)
                            {
                                Text += Sep + file.Length;
                            }
                        }

                        // HTML追加
                        if (HTMLOut)
                        {
                            // The name and owner are HTML-encoded. The size cell is right-aligned
                            // and formatted through GetDiskSpaceUsed, with 2 as its second
                            // argument.
                            HTML = HTML + "<tr>" + "<td>" + HttpUtility.HtmlEncode(file.FullName) + "</td>";
                            if (Creation)
                            {
                                HTML = HTML + "<td>" + file.CreationTime.ToString() + "</td>";
                            }
                            if (LastWrite)
                            {
                                HTML = HTML + "<td>" + file.LastWriteTime + "</td>";
                            }
                            if (LastAccess)
                            {
                                HTML = HTML + "<td>" + file.LastAccessTime.ToString() + "</td>";
                            }
                            if (FileSize)
                            {
                                HTML = HTML + "<td align=\"right\">" + GetDiskSpaceUsed(file.Length.ToString(), 2) + "</td>";
                            }
                        }

                        // Checked after the date and size parts are built. A false result drops
                        // the whole entry, so neither row is written and the file is neither moved
                        // nor deleted.
                        if (!IsGetFilePermit(file.FullName))
                        {
                            if (Log)
                            {
                                WriteLog("ファイル" + file.FullName + "へのアクセス権がありません。");
                            }
                            continue;
                        }

                        // 所有者
                        if (Owner)
                        {
                            // The owner is translated to an account name. On Win32NT,
                            // IsGetFilePermit has just made the same read, so an owner that cannot
                            // be mapped has already caused the skip above.
                            FileSecurity FileSec = System.IO.File.GetAccessControl(file.FullName, AccessControlSections.All);

                            IdentityReference IdRef = FileSec.GetOwner(typeof(NTAccount));

                            if (TextOut)
                            {
                                Text = Text + Sep + IdRef.ToString();
                            }
                            if (HTMLOut)
                            {
                                HTML = HTML + "<td>" + HttpUtility.HtmlEncode(IdRef.ToString()) + "</td>";
                            }

                        }

                        // アクセス権取得
                        if (AccessCTL)
                        {
                            // Both explicit and inherited rules are gathered, each as
                            // identity=rights. Text joins them with / and HTML with a line break,
                            // so two rules give A=Read/B=FullControl in text.
                            string PText = "";
                            string PHTML = "";

                            FileSecurity FileSec = System.IO.File.GetAccessControl(file.FullName, AccessControlSections.All);

                            AuthorizationRuleCollection ARCol = FileSec.GetAccessRules(true, true, typeof(NTAccount));
                            foreach (FileSystemAccessRule item in ARCol)
                            {
                                FileSystemRights FSRights = item.FileSystemRights;

                                if (PText == "")
                                {
                                    PText = item.IdentityReference.ToString() + "=" + item.FileSystemRights.ToString();
                                }
                                else
                                {
                                    PText = PText + "/" + item.IdentityReference.ToString() + "=" + item.FileSystemRights.ToString();
                                }

                                if (PHTML == "")
                                {
                                    PHTML = HttpUtility.HtmlEncode(item.IdentityReference.ToString() + "=" + item.FileSystemRights.ToString());
                                }
                                else
                                {
                                    PHTML = PHTML + "<br />" + HttpUtility.HtmlEncode(item.IdentityReference.ToString() + "=" + item.FileSystemRights.ToString());
                                }
                            }
                            if (TextOut)
                            {
                                Text = Text + Sep + PText;
                            }
                            if (HTMLOut)
                            {
                                HTML = HTML + "<td>" + PHTML + "</td>";
                            }
                        }

                        // 改行
                        if (TextOut)
                        {
                            // LastSep closes the row, and each WriteText call adds exactly one
                            // line.
                            Text += LastSep;
                            WriteText(Text);
                        }
                        if (HTMLOut)
                        {
                            HTML += "</tr>";
                            WriteHTML(HTML);
                        }

                        // Runs after both rows are written, so the report shows the file where it
                        // was before any move or delete. Move receives TargetDir to work out the
                        // file's relative folder.
                        switch (Method)
                        {
                            case 0: // 出力のみ
                                break;
                            case 1: // 移動
                                Move(TargetDir, file.FullName, MoveDir);
                                break;
                            case 2: // 削除
                                Delete(file.FullName);
                                break;
                            case -1:
                                break;
                        }
                        // Logged for each selected file that got this far, whatever Method did;
                        // Move and Delete log their own failures.
                        if (Log)
                        {
                            WriteLog("ファイル" + file.FullName + "を処理しました。");
                        }
                    }
                    else
                    {
                        if (Log)
                        {
                            WriteLog("ファイル" + file.FullName + "は対象ファイルではありません。");
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException e)
            {
                // Ends only this folder's file loop; its subfolders are still walked.
                if (Log)
                {
                    WriteLog(e.Message);
                }
            }

            // フォルダ情報処理
            foreach (DirectoryInfo dir in DirInfos)
            {
                // A folder that fails is logged and skipped; the folders after it go on.
                try
                {
                    // Rechecked for the same reason as files: a folder that is gone by now is
                    // logged and skipped.
                    if (!Directory.Exists(dir.FullName))
                    {
                        if (Log)
                        {
                            WriteLog("フォルダ" + dir.FullName + "が存在しません。");
                        }
                        continue;
                    }

                    // Recorded before the permission and selection checks.
                    if (!_DirectoryInfo.ContainsKey(dir.FullName))
                    {
                        _DirectoryInfo.Add(dir.FullName, dir);
                    }

                    //ファイル情報
                    string Text = "";
                    string HTML = "";
                    // 対象フォルダへのアクセスがない場合は、LogをたれてContinue
                    if (IsPermited(dir.FullName))
                    {
                        // Reached only when IsPermited could list this folder's files; a folder
                        // that fails that check is neither reported nor entered. A folder that is
                        // not selected is still entered below.
                        if (IsSelectedDir(dir))
                        {
                            // Text追加
                            if (TextOut)
                            {
                                Text = TopSep + dir.FullName;
                                if (Creation)
                                {
                                    Text = Text + Sep + dir.CreationTime.ToString();
                                }
                                if (LastWrite)
                                {
                                    Text = Text + Sep + dir.LastWriteTime.ToString();
                                }
                                if (LastAccess)
                                {
                                    Text = Text + Sep + dir.LastAccessTime.ToString();
                                }
                                if (FileSize)
                                {
                                    // An empty size column keeps the owner and access columns in
                                    // place, since folders have no length.
                                    Text = Text + Sep;
                                }
                            }

                            // HTML追加
                            if (HTMLOut)
                            {
                                HTML = HTML + "<tr>" + "<td>" + HttpUtility.HtmlEncode(dir.FullName) + "</td>";
                                if (Creation)
                                {
                                    HTML = HTML + "<td>" + dir.CreationTime.ToString() + "</td>";
                                }
                                if (LastWrite)
                                {
                                    HTML = HTML + "<td>" + dir.LastWriteTime + "</td>";
                                }
                                if (LastAccess)
                                {
                                    HTML = HTML + "<td>" + dir.LastAccessTime.ToString() + "</td>";
                                }
                                if (FileSize)
                                {
                                    HTML = HTML + "<td></td>";
                                }
                            }

                            // 所有者
                            if (Owner)
                            {
                                // Folders get no IsGetFilePermit check, so an owner that cannot be
                                // mapped throws here. The catch below logs it, and this folder's
                                // subtree is then not walked.
                                DirectorySecurity DirSec = System.IO.Directory.GetAccessControl(dir.FullName, AccessControlSections.All);

                                IdentityReference IdRef = DirSec.GetOwner(typeof(NTAccount));
                                if (TextOut)
                                {
                                    Text = Text + Sep + IdRef.ToString();
                                }
                                if (HTMLOut)
                                {
                                    HTML = HTML + "<td>" + HttpUtility.HtmlEncode(IdRef.ToString()) + "</td>";
                                }
                            }

                            // アクセス権取得
                            if (AccessCTL)
                            {
                                string PText = "";
                                string PHTML = "";

                                // Rules are gathered and joined the same way as for files.
                                DirectorySecurity DirSec = System.IO.Directory.GetAccessControl(dir.FullName, AccessControlSections.All);

                                AuthorizationRuleCollection ARCol = DirSec.GetAccessRules(true, true, typeof(NTAccount));
                                foreach (FileSystemAccessRule item in ARCol)
                                {
                                    FileSystemRights FSRights = item.FileSystemRights;

                                    if (PText == "")
                                    {
                                        PText = item.IdentityReference.ToString() + "=" + item.FileSystemRights.ToString();
                                    }
                                    else
                                    {
                                        PText = PText + "/" + item.IdentityReference.ToString() + "=" + item.FileSystemRights.ToString();
                                    }

                                    if (PHTML == "")
                                    {
                                        PHTML = HttpUtility.HtmlEncode(item.IdentityReference.ToString() + "=" + item.FileSystemRights.ToString());
                                    }
                                    else
                                    {
                                        PHTML = PHTML + "<br />" + HttpUtility.HtmlEncode(item.IdentityReference.ToString() + "=" + item.FileSystemRights.ToString());
                                    }
                                }
                                if (TextOut)
                                {
                                    Text = Text + Sep + PText;
                                }
                                if (HTMLOut)
                                {
                                    HTML = HTML + "<td>" + PHTML + "</td>";
                                }
                            }

                            // 改行
                            if (TextOut)
                            {
                                Text += LastSep;
                                WriteText(Text);
                            }
                            if (HTMLOut)
                            {
                                HTML += "</tr>";
                                WriteHTML(HTML);
                            }
                            if (Log)
                            {
                                WriteLog("フォルダ" + dir.FullName + "を処理しました。");
                            }


                        } // Directory対象のパス
                        // Lets a hosting Windows Forms UI process pending messages between
                        // folders. The recursive call that follows runs inside this try, so the
                        // two caught exception types stop only at the nearest enclosing folder
                        // loop.
                        Application.DoEvents();
                        // 再帰的に呼び出し
                        GetFileInfo(dir.FullName);
                    } // ファイルは処理続行
                    else
                    {
                        if (Log)
                        {
                            WriteLog("フォルダ" + dir.FullName + "へのアクセス権がありません。");
                        }
                    }
                }
                catch (UnauthorizedAccessException e)
                {
                    // Logged, and the loop moves on to the next sibling folder.
                    if (Log)
                    {
                        WriteLog(e.Message);
                    }
                }
                catch (IdentityNotMappedException e)
                {
                    // The folder path is prefixed so the mapping message names the folder it came
                    // from.
                    if (Log)
                    {
                        WriteLog("フォルダ" + dir.FullName + e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// インデックスファイルを更新する
        /// </summary>
        private void UpdateIndex()
        {
            // Rebuilds the index page from the output folder's current top-level files, linking
            // each by its bare name so links resolve next to the index. Extension tests use the
            // lower-cased name, so A.CSV counts as .csv.
            try
            {
                WinRegistry WinReg = new WinRegistry();

                string HTML = "";

                // The page has an empty title, and one paragraph holding a link is appended for
                // each qualifying file.
                HTML = "<html>\r\n<head>\r\n<title></title>\r\n</head>\r\n<body>\r\n";

                DirectoryInfo DirI = new DirectoryInfo(OutputDir);
                FileInfo[] Files = DirI.GetFiles();

                foreach (FileInfo file in Files)
                {
                    // 対象ファイルが存在しないとき
                    if (!File.Exists(file.FullName))
                    {
                        continue;
                    }

                    // 拡張子がHTMのとき
                    if (System.IO.Path.GetExtension(file.Name.ToLower()) == ".htm")
                    {
                        // index.htm is excluded in this branch and index.html in the next, so an
                        // index page with either extension is never linked.
                        if (Index_HTM)
                        {
                            // ファイル名がindex.htmだったら除く
                            if (file.Name.ToLower() != "index.htm")
                            {
                                // The name is attribute-encoded inside href and HTML-encoded as
                                // the link text.
                                HTML = HTML + "<p><a href=\"" + HttpUtility.HtmlAttributeEncode(file.Name) + "\">" + HttpUtility.HtmlEncode(file.Name) + "</a></p>\r\n";
                            }
                        }
                    }
                    // 拡張子がHTMLのとき
                    if (System.IO.Path.GetExtension(file.Name.ToLower()) == ".html")
                    {
                        if (Index_HTML)
                        {
                            // ファイル名がindex.htmlだったら除く
                            if (file.Name.ToLower() != "index.html")
                            {
                                HTML = HTML + "<p><a href=\"" + HttpUtility.HtmlAttributeEncode(file.Name) + "\">" + HttpUtility.HtmlEncode(file.Name) + "</a></p>\r\n";
                            }
                        }
                    }
                    // 拡張子がCSVのとき
                    if (System.IO.Path.GetExtension(file.Name.ToLower()) == ".csv")
                    {
                        // Text files are linked without a name check, so every .csv file in the
                        // folder is listed when Index_CSV is on, whether or not it is a report.
                        if (Index_CSV)
                        {
                            HTML = HTML + "<p><a href=\"" + HttpUtility.HtmlAttributeEncode(file.Name) + "\">" + HttpUtility.HtmlEncode(file.Name) + "</a></p>\r\n";
                        }
                    }
                    // 拡張子がTSVのとき
                    if (System.IO.Path.GetExtension(file.Name.ToLower()) == ".tsv")
                    {
                        if (Index_TSV)
                        {
                            HTML = HTML + "<p><a href=\"" + HttpUtility.HtmlAttributeEncode(file.Name) + "\">" + HttpUtility.HtmlEncode(file.Name) + "</a></p>\r\n";
                        }
                    }
                    // 拡張子がTXTのとき
                    if (System.IO.Path.GetExtension(file.Name.ToLower()) == ".txt")
                    {
                        if (Index_TXT)
                        {
                            HTML = HTML + "<p><a href=\"" + HttpUtility.HtmlAttributeEncode(file.Name) + "\">" + HttpUtility.HtmlEncode(file.Name) + "</a></p>\r\n";
                        }
                    }
                }
                HTML = HTML + "</body>\r\n</html>\r\n";

                // WriteIndex deletes any earlier index first, so the page holds this scan alone.
                WriteIndex(HTML);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 対象ファイルか評価する
        /// </summary>
        /// <param name="FI"></param>
        /// <returns></returns>
        private bool IsSelectedFile(FileInfo FI)
        {
            // Tests run in a fixed order: output folder, then hidden and system attributes, then
            // the date tests. The first decisive test returns.
            try
            {
                // Only files directly inside the output folder are excluded; files in its
                // subfolders pass this test.
                if (FI.Directory.FullName == OutputDir)
                {
                    if (Log)
                    {
                        WriteLog("ファイル" + FI.FullName + "は出力フォルダであるため除外します。");
                    }
                    return false;
                }
                // Either attribute alone excludes the file.
                if (!SystemHidden)
                {
                    if ((FI.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    {
                        if (Log)
                        {
                            WriteLog("ファイル" + FI.FullName + "は隠しファイルのため対象外です。");
                        }
                        return false;
                    }
                    if ((FI.Attributes & FileAttributes.System) == FileAttributes.System)
                    {
                        if (Log)
                        {
                            WriteLog("ファイル" + FI.FullName + "はシステムファイルのため対象外です。");
                        }
                        return false;
                    }
                }
                if (!CreationMove && !LastWriteMove && !LastAccessMove)
                {
                    return true;
                }

                // 作成日時比較
                if (CreationMove)
                {
                    // The enabled date tests are joined by OR: the first one that passes selects
                    // the file, and false comes only when all enabled tests fail. For example, if
                    // creation "older" fails but last write "newer" passes, the file is selected.
                    // "equal" compares full DateTime values, ticks included.
                    switch (CRDateComp)
                    {
                        case "older":
                            // DateTime comparison ignores Kind, so CRDate is matched against the
                            // local CreationTime as if it were local too.
                            if (FI.CreationTime < this.CRDate)
                            {
                                return true;
                            }
                            break;
                        case "newer":
                            if (FI.CreationTime > CRDate)
                            {
                                return true;
                            }
                            break;
                        case "equal":
                            if (FI.CreationTime == CRDate)
                            {
                                return true;
                            }
                            break;
                    }
                }
                // 更新日時比較
                if (LastWriteMove)
                {
                    switch (LWDateComp)
                    {
                        case "older":
                            if (FI.LastWriteTime < this.LWDate)
                            {
                                return true;
                            }
                            break;
                        case "newer":
                            if (FI.LastWriteTime > LWDate)
                            {
                                return true;
                            }
                            break;
                        case "equal":
                            if (FI.LastWriteTime == LWDate)
                            {
                                return true;
                            }
                            break;
                    }
                }
                // アクセス日時比較
                if (LastAccessMove)
                {
                    switch (LADateComp)
                    {
                        case "older":
                            if (FI.LastAccessTime < this.LADate)
                            {
                                return true;
                            }
                            break;
                        case "newer":
                            if (FI.LastAccessTime > LADate)
                            {
                                return true;
                            }
                            break;
                        case "equal":
                            if (FI.LastAccessTime == LADate)
                            {
                                return true;
                            }
                            break;
                    }
                }
                return false;

            }
            catch (Exception e)
            {
                // Exceptions pass unchanged to GetFileInfo, whose file loop catches only
                // UnauthorizedAccessException.
                throw e;
            }
        }

        /// <summary>
        /// 対象フォルダか評価する
        /// </summary>
        /// <param name="DI"></param>
        /// <returns></returns>
        private bool IsSelectedDir(DirectoryInfo DI)
        {
            // Same order as IsSelectedFile, but Folder must be on, and the folder's own path is
            // compared with OutputDir. The output folder itself therefore gets no row, while its
            // subfolders can.
            try
            {
                if (!Folder)
                {
                    if (Log)
                    {
                        WriteLog("フォルダ" + DI.FullName + "はフォルダのため対象外です。");
                    }
                    return false;
                }
                if (DI.FullName == OutputDir)
                {
                    if (Log)
                    {
                        WriteLog("フォルダ" + DI.FullName + "は出力フォルダであるため除外します。");
                    }
                    return false;
                }
                if (!SystemHidden)
                {
                    if ((DI.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    {
                        if (Log)
                        {
                            WriteLog("フォルダ" + DI.FullName + "は隠しフォルダのため対象外です。");
                        }
                        return false;
                    }
                    if ((DI.Attributes & FileAttributes.System) == FileAttributes.System)
                    {
                        if (Log)
                        {
                            WriteLog("フォルダ" + DI.FullName + "はシステムフォルダのため対象外です。");
                        }
                        return false;
                    }
                }
                if (!CreationMove && !LastWriteMove && !LastAccessMove)
                {
                    return true;
                }

                // 作成日時比較
                if (CreationMove)
                {
                    // The date tests mirror IsSelectedFile and are joined by OR, using the
                    // folder's own timestamps.
                    switch (CRDateComp)
                    {
                        case "older":
                            if (DI.CreationTime < CRDate)
                            {
                                return true;
                            }
                            break;
                        case "newer":
                            if (DI.CreationTime > CRDate)
                            {
                                return true;
                            }
                            break;
                        case "equal":
                            if (DI.CreationTime == CRDate)
                            {
                                return true;
                            }
                            break;
                    }
                }
                // 更新日時比較
                if (LastWriteMove)
                {
                    switch (LWDateComp)
                    {
                        case "older":
                            if (DI.LastWriteTime < LWDate)
                            {
                                return true;
                            }
                            break;
                        case "newer":
                            if (DI.LastWriteTime > LWDate)
                            {
                                return true;
                            }
                            break;
                        case "equal":
                            if (DI.LastWriteTime == LWDate)
                            {
                                return true;
                            }
                            break;
                    }
                }
                // アクセス日時比較
                if (LastAccessMove)
                {
                    switch (LADateComp)
                    {
                        case "older":
                            if (DI.LastAccessTime < LADate)
                            {
                                return true;
                            }
                            break;
                        case "newer":
                            if (DI.LastAccessTime > LADate)
                            {
                                return true;
                            }
                            break;
                        case "equal":
                            if (DI.LastAccessTime == LADate)
                            {
                                return true;
                            }
                            break;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// NTFS対象ディレクトリのアクセス権一覧を取得する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>

        private string GetPermit(string path)
        {
            // Returns a tab-separated table: a header line, then one CRLF-separated line per
            // explicit or inherited rule. Each line gives the type, account, rights, inherited
            // flag, inheritance and propagation. Rules are requested as NTAccount, which lets each
            // identity be read through its Value.
            try
            {
                DirectorySecurity DirectorySec = System.IO.Directory.GetAccessControl(path);

                string Permits = "AccessControlType\tAccountName\tFileSystemRights\tIsInherited\tInheritanceFlags\tPropagationFlags";

                foreach (FileSystemAccessRule AR in DirectorySec.GetAccessRules(true, true, typeof(NTAccount)))
                {
                    Permits += "\r\n" + AR.AccessControlType.ToString() + "\t" +
                        (AR.IdentityReference as NTAccount).Value + "\t" +
                        AR.FileSystemRights.ToString() + "\t" +
                        AR.IsInherited.ToString() + "\t" +
                        AR.InheritanceFlags.ToString() + "\t" +
                        AR.PropagationFlags.ToString();
                }
                return Permits;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// NTFS対象ファイルのセキュリティ情報を取得できるか評価する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private bool IsGetFilePermit(string path)
        {
            // Success means the owner and every rule could be read and translated to account
            // names. Any exception, including an unmappable SID, is logged and yields false.
            // プラットフォームが NT 系 OS でない場合は読むべきセキュリティ情報がないので拒否しない
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return true;

            try
            {
                // 指定したファイルのセキュリティ情報を取得
                FileSecurity FileSec = System.IO.File.GetAccessControl(path, AccessControlSections.All);

                // IdentityReferenceオブジェクトを取得
                IdentityReference IdRef = FileSec.GetOwner(typeof(NTAccount));

                // GetAccessRules with typeof(NTAccount) translates every rule's identity, so a SID
                // that cannot be mapped throws here; the loop itself reads nothing further.
                AuthorizationRuleCollection ARCol = FileSec.GetAccessRules(true, true, typeof(NTAccount));
                foreach (FileSystemAccessRule item in ARCol)
                {

                }
                // GetFileInfo then reads the same security data again for the owner and access
                // columns.
                return true;
            }
            catch (System.Security.Principal.IdentityNotMappedException e)
            {
                // Both catches log the same message shape and return false; the typed one only
                // handles the mapping failure separately.
                if (Log)
                {
                    WriteLog("ファイル" + path + e.Message);
                }
                return false;
            }
            catch (Exception e)
            {
                if (Log)
                {
                    WriteLog("ファイル" + path + e.Message);
                }
                return false;
            }
        }

        private string GetDiskSpaceUsed(string s, int i)
        {
            double d;

            switch (s)
            {
                case "0":
                    return "0";
            }

            d = Convert.ToDouble(s);
            return s = FATaskCon.Extensions.HumanReadable.DiskSpace(d, i);

        }

        /// <summary>
        /// ファイル移動処理
        /// </summary>
        /// <param name="TargetDir">対象フォルダパス</param>
        /// <param name="FromPath">移動前ファイルパス</param>
        /// <param name="ToPath">移動先フォルダパス</param>
        public void Move(string TargetDir, string FromPath, string ToPath)
        {
            // Rebuilds the file's folder path, relative to TargetDir, under ToPath. For example,
            // with TargetDir C:\data, FromPath C:\data\a\b\f.txt and ToPath D:\bk, CheckDir is
            // \a\b, split into an empty piece, a and b. Each piece is appended with a backslash,
            // missing folders a and b are created, and f.txt goes into the last one. Failures are
            // logged, not thrown, so the walk goes on.
            try
            {
                //移動対象ファイルが存在しないとき
                if (!File.Exists(FromPath))
                {
                    if (Log)
                    {
                        WriteLog("ファイル" + FromPath + "が存在しないため、移動することができません。");
                    }
                    return;
                }

                //移動先フォルダが存在しないとき
                if (!Directory.Exists(ToPath))
                {
                    if (Log)
                    {
                        WriteLog("フォルダ" + ToPath + "が存在しないため、移動することができません。");
                    }
                    return;
                }

                //作成対象フォルダの作成
                string CheckDir = Path.GetDirectoryName(FromPath).Replace(TargetDir, "");
                var CheckFile = Path.GetFileName(FromPath);

                string[] Folders = CheckDir.Split(System.IO.Path.DirectorySeparatorChar);

                string ToFolder = ToPath;
                foreach (string folder in Folders)
                {
                    ToFolder = ToFolder + @"\" + folder; // 作成先

                    if (!Directory.Exists(ToFolder))
                    {
                        if (Log)
                        {
                            WriteLog("フォルダ" + ToFolder + "を移動するために作成します。");
                        }
                        Directory.CreateDirectory(ToFolder);
                    }
                }

                // 移動先すでにファイルが存在していたら削除する
                if (File.Exists(ToFolder + @"\" + CheckFile))
                {
                    if (Log)
                    {
                        WriteLog("ファイル" + ToFolder + @"\" + CheckFile + @"を移動するために削除します。");
                    }
                    Delete(ToFolder + @"\" + CheckFile);
                }
                if (Log)
                {
                    WriteLog("ファイル" + FromPath + "を" + ToFolder + @"\" + CheckFile + @"に移動します。");
                }
                // ファイルの移動
                File.Move(FromPath, ToFolder + @"\" + CheckFile);
            }
            catch (Exception e)
            {
                if (Log)
                {
                    WriteLog(e.Message);
                }
            }
        }

        /// <summary>
        /// ファイル削除処理
        /// </summary>
        /// <param name="TargetFile">対象ファイル</param>
        public void Delete(string TargetFile)
        {
            // Used for Method 2 and by Move to clear the destination. A missing file is logged,
            // and any exception is logged rather than thrown.
            try
            {
                //削除対象ファイルが存在しないとき
                if (!File.Exists(TargetFile))
                {
                    if (Log)
                    {
                        WriteLog("ファイル" + TargetFile + "が存在しないため、削除することができません。");
                    }

                    return;
                }

                if (Log)
                {
                    WriteLog("ファイル" + TargetFile + "を削除します。");
                }

                // ファイルの削除
                File.Delete(TargetFile);


            }
            catch (Exception e)
            {
                if (Log)
                {
                    WriteLog(e.Message);
                }
            }

        }

        /// <summary>
        /// 実行権限があるか評価する
        /// </summary>
        /// <param name="path"></param>
        /// <returns>実行権限がある: true, 実行権限がない: false</returns>
        private bool IsPermited(string path)
        {
            // A folder counts as permitted when its files can be listed. Only
            // UnauthorizedAccessException gives false; other exceptions reach the caller.
            try
            {
                DirectoryInfo DirI = new DirectoryInfo(path);
                FileInfo[] Files = DirI.GetFiles();
                return true;
            }
            catch (UnauthorizedAccessException e)
            {
                if (Log)
                {
                    WriteLog(path + e.Message);
                }
                return false;
            }
        }
        /// <summary>
        /// Returns true only when the path equals the Personal or System folder text exactly;
        /// Desktop, Favorites, Start Menu and any other path give false.
        /// </summary>
        private bool IsSpecialFolder(string path)
        {

            if (path == Environment.GetFolderPath(Environment.SpecialFolder.Desktop))
            {
                return false;
            }
            else if (path == Environment.GetFolderPath(Environment.SpecialFolder.Favorites))
            {
                return false;
            }
            else if (path == Environment.GetFolderPath(Environment.SpecialFolder.StartMenu))
            {
                return false;
            }
            else if (path == Environment.GetFolderPath(Environment.SpecialFolder.Personal))
            {
                return true;
            }
            else if (path == Environment.GetFolderPath(Environment.SpecialFolder.System))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 対象フォルダ配下のファイルリストを取得する（再帰的）
        /// </summary>
        /// <param name="DirPath"></param>
        /// <returns></returns>
        public List<string> GetAllFiles(string DirPath)
        {
            // Collects file paths depth-first: a folder's own files come before those of its
            // subfolders, in the order Directory returns them.
            string[] files;

            var lstStr = new List<string>();      // 戻り値用 

            //フォルダ内のファイルを取得して一覧に加える
            try
            {
                // An access failure is caught at the level where it happens, so only that folder's
                // remaining part is missing. Files already added stay, and the parent goes on with
                // its other subfolders; other exceptions leave the method.
                files = Directory.GetFiles(DirPath);
                foreach (var f in files)
                {
                    lstStr.Add(f);
                }

                //フォルダ内のフォルダを取得し、再帰的に呼び出し
                files = Directory.GetDirectories(DirPath);
                foreach (var f in files)
                {
                    // Each subfolder's full list is merged into this one before the next subfolder
                    // is read.
                    var lstStr2 = GetAllFiles(f);

                    // 再帰呼び出し結果を、格納しているリストに加える
                    lstStr2.ForEach(str => lstStr.Add(str));
                }
            }
            catch (UnauthorizedAccessException e)
            {
                if (Log)
                {
                    WriteLog(DirPath + e.Message);
                }
            }

            return lstStr;
        }


        /// <summary>
        /// テキストファイルに出力する
        /// </summary>
        /// <param name="s"></param>
        private void WriteText(string s)
        {
            // Opens, appends one line and closes on every call, so nothing is held open between
            // rows; the path is read afresh from FullTextFileName each time.
            try
            {
                using StreamWriter sw = new StreamWriter(FullTextFileName, true, Encoding.GetEncoding("Shift_JIS"));
                sw.WriteLine(s);
                sw.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// HTMLファイルに出力する
        /// </summary>
        /// <param name="s"></param>
        private void WriteHTML(string s)
        {
            // Same per-line append as WriteText, aimed at FullHTMLFileName.
            try
            {
                using StreamWriter sw = new StreamWriter(FullHTMLFileName, true, Encoding.GetEncoding("Shift_JIS"));
                sw.WriteLine(s);
                sw.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// インデックスファイル出力
        /// </summary>
        /// <param name="s"></param>
        private void WriteIndex(string s)
        {
            // Deleting and then appending makes each call replace the index page rather than
            // extend it.
            try
            {
                if (File.Exists(FullIndexFileName))
                {
                    File.Delete(FullIndexFileName);
                }
                using StreamWriter sw = new StreamWriter(FullIndexFileName, true, Encoding.GetEncoding("Shift_JIS"));
                sw.WriteLine(s);
                sw.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// クォータファイル出力
        /// </summary>
        /// <param name="s"></param>
        private void WriteQuota(string s)
        {
            // Same replace-on-write as WriteIndex, for the quota page.
            try
            {
                if (File.Exists(FullQuotaFileName))
                {
                    File.Delete(FullQuotaFileName);
                }
                using StreamWriter sw = new StreamWriter(FullQuotaFileName, true, Encoding.GetEncoding("Shift_JIS"));
                sw.WriteLine(s);
                sw.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        /// <summary>
        /// ログファイルに出力する
        /// </summary>
        /// <param name="s"></param>
        private void WriteLog(string s)
        {
            // Each line is appended to FullLogFileName, so entries accumulate across calls on this
            // instance; a write failure is passed on to the caller.
            try
            {
                using StreamWriter sw = new StreamWriter(FullLogFileName, true, Encoding.GetEncoding("Shift_JIS"));
                sw.WriteLine(s);
                sw.Close();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 空フォルダを削除する
        /// </summary>
        /// <param name="folder"></param>
        public void DeleteNullDir(string folder)
        {
            // Runs apart from Execute: it loads the registry settings first so Log takes effect,
            // then prunes empty folders from the given folder down.
            try
            {
                // レジストリの読み込み
                GetRegistry();
                DeleteIfEmpty(folder);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Post-order: subfolders are pruned first, so a folder whose only contents were empty
        /// folders is empty by the time it is tested. For example, if X holds only Y and Y is
        /// empty, Y is deleted and then X. The starting folder is deleted too when it ends up
        /// empty.
        /// </summary>
        private void DeleteIfEmpty(string folder)
        {
            try
            {
                // 出力フォルダを削除しない。
                if (folder == OutputDir)
                {
                    // Returning before the recursion also leaves the output folder's whole subtree
                    // alone; the match is by exact string.
                    return;
                }

                // 選択されたフォルダ配下のフォルダのリストを取得する
                string[] Subfolders = Directory.GetDirectories(folder);
                foreach (string subfolder in Subfolders)
                {
                    // 配下のフォルダに対してこの関数を再帰的に呼出し
                    DeleteIfEmpty(subfolder);
                }
                //サブフォルダとフォルダ内のファイルが無ければフォルダを削除する
                if (IsDirectoryEmpty(folder))
                {
                    // Directory.Delete without recursion removes only an empty folder, which the
                    // check above has just confirmed.
                    Directory.Delete(folder);
                    if (Log)
                    {
                        WriteLog("フォルダ" + folder + "を削除しました。");
                    }
                }
            }
            catch (Exception e)
            {
                // Because each level rethrows, a failure such as a folder that cannot be listed
                // ends the whole prune.
                throw e;
            }
        }

        /// <summary>
        /// Any subfolder or file, hidden ones included, makes the folder count as not empty.
        /// </summary>
        private bool IsDirectoryEmpty(string dir)
        {
            try
            {
                if (Directory.GetDirectories(dir).Length > 0)
                {
                    return false;
                }
                if (Directory.GetFiles(dir).Length > 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
