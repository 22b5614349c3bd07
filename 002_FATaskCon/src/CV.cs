/*
 * Holds the program's shared constants: names, separators, an event ID, a registry key path and
 * setting names, plus enums for separator, extension and output kinds. GetSep and GetExt turn enum
 * values into the literal separator or file extension, and return an empty string for any value
 * that isn't a named member.
 */
using System.Web;

namespace FATaskCon
{
    public class CV
    {

        public const string DefaultTaskName = "FATask";

        public const string ApplicationName = "FATaskCon.exe";

        public const string Comment = "FATaskの設定";

        public const string CryptoWord = "CRYPTO_WORD_PLACEHOLDER";

        public const string Sep1 = "/";
        public const string Sep2 = ":";

        public const int EventID = 20001;

        public const string RegKeyName = "Software\\\\FATask\\\\";

        public const string Sep_Type = "Sep_Type";
        public const string Ext = "Ext";
        public const string HTML_Ext = "HTML_Ext";

        public const string Index_HTM = "Index_HTM";
        public const string Index_HTML = "Index_HTML";

        public const string Index_CSV = "Index_CSV";
        public const string Index_TSV = "Index_TSV";
        public const string Index_TXT = "Index_TXT";

        public const string Log = "Log";

        public const string SystemHidden = "SystemHidden";

        public const string Folder = "Folder";

        public const string SepComma = ",";
        public const string SepTab = "\t";

        public enum EXT_TYPE
        {
            CSV = 0,
            TSV = 1,
            TXT = 2,
            HTM = 3,
            HTML = 4
        }

        /// <summary>
        /// Comma gives "," and Tab gives a tab character; an integer cast to SEP_TYPE outside 0 and
        /// 1 falls to default and gives "", so callers get no separator rather than an exception.
        /// </summary>
        public static string GetSep(SEP_TYPE _Sep_Type)
        {
            switch (_Sep_Type)
            {
                case SEP_TYPE.Comma:
                    return SepComma;
                case SEP_TYPE.Tab:
                    return SepTab;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns the extension with its leading dot; for example EXT_TYPE.HTML (4) gives ".html".
        /// A value outside 0 to 4 gives "".
        /// </summary>
        public static string GetExt(EXT_TYPE _Ext_Type)
        {
            switch (_Ext_Type)
            {
                case EXT_TYPE.CSV:
                    return ".csv";
                case EXT_TYPE.TSV:
                    return ".tsv";
                case EXT_TYPE.TXT:
                    return ".txt";
                case EXT_TYPE.HTM:
                    return ".htm";
                case EXT_TYPE.HTML:
                    return ".html";
                default:
                    return "";
            }
            
        }

        /// <summary>
        /// Comma is 0 and Tab is 1, so a stored integer can be cast straight to a member and handed
        /// to GetSep.
        /// </summary>
        public enum SEP_TYPE
        {
            Comma = 0,
            Tab = 1
        }
        /// <summary>
        /// Members are numbered 0 to 2, so a stored integer maps to a member by a plain cast.
        /// </summary>
        public enum OUTPUT_TYPE
        {
            Nothing = 0,
            Text = 1,
            HTML = 2
        }
    }

}
