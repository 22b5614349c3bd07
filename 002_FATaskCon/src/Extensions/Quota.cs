/*
 * Builds an HTML page of the disk quota entries for the volume in VolumePath, read through WMI
 * from root\cimv2. Execute first calls IsEnable, which looks up the Win32_QuotaSetting for that
 * volume; when quotas are off it returns a short page saying the quota feature is disabled.
 * Otherwise it writes one table row for each Win32_DiskQuota entry on that volume, and the private
 * Get helpers turn status, user, usage, limit and warning level into text. VolumePath must be set
 * before Execute is called, and WMI errors are rethrown.
 */
using System;
using System.Linq;
using System.Web;
using System.Management;

namespace FATaskCon.Extensions
{
    public class Quota
    {

        static void Main(string[] args)
        {
        }

        /// <summary>
        /// IsEnable compares this value with Win32_QuotaSetting.VolumePath exactly, while Execute
        /// trims trailing backslashes before matching it against the drive ID. A value such as
        /// "C:\" therefore suits both checks.
        /// </summary>
        public string VolumePath = "";

        public string Execute()
        {
            try
            {
                string ret = "";


                // This branch also covers an empty VolumePath, because IsEnable returns false for
                // it without querying WMI.
                if (IsEnable() == false)
                {
                    ret = "<html>\r\n";
                    ret += "<head>\r\n";
                    ret += "<title>Quota</title>\r\n";
                    ret += "</head>\r\n";
                    ret += "<body>\r\n";
                    ret += "クォータ機能が無効になっています。\r\n";
                    ret += "</body>\r\n";
                    ret += "</html>\r\n";

                    return ret;
                }
                
                var scope = new ManagementScope(
                "\\\\.\\ROOT\\cimv2");
                var query = new ObjectQuery(
                  "SELECT * FROM Win32_DiskQuota");
                using var search = new ManagementObjectSearcher(
                                  scope, query);
                using var col = search.Get();

                ret = "<html>\r\n";
                ret += "<head>\r\n";
                ret += "<title>Quota</title>\r\n";
                ret += "</head>\r\n";
                ret += "<body>\r\n";
                ret += "<table border=\"1\">" + "\r\n";
                ret += "<tr>" + "\r\n";


                ret += "<td align=\"center\">" + "状態" + "</td>";
                ret += "<td align=\"center\">" + "ユーザー" + "</td>";
                ret += "<td align=\"center\">" + "使用量" + "</td>";
                ret += "<td align=\"center\">" + "クォータ制限" + "</td>";
                ret += "<td align=\"center\">" + "警告レベル" + "</td>";

                ret += "</tr>" + "\r\n";
               
                // Rows are added in the order WMI enumerates the entries, with no sorting.
                foreach (ManagementObject item in col)
                {
                    // Only the entries of the volume checked above are listed; QuotaVolume refers
                    // to its disk, for example Win32_LogicalDisk.DeviceID="C:" for C:\.
                    if (this.GetVolume(item["QuotaVolume"].ToString()) != this.VolumePath.TrimEnd('\\'))
                    {
                        continue;
                    }
                    ret += "<tr>" + "\r\n";
                    ret += "<td align=\"center\">" + this.GetStatus(item["Status"].ToString()) + "</td>";
                    ret += "<td align=\"center\">" + this.GetUser(item["User"].ToString()) + "</td>";
                    // The 2 passed here, and to the limit helpers, goes on as the second argument
                    // of HumanReadable.DiskSpace.
                    ret += "<td align=\"right\">" + this.GetDiskSpaceUsed(item["DiskSpaceUsed"].ToString(),2) + "</td>";
                    ret += "<td align=\"right\">" + this.GetLimit(item["Limit"].ToString(),2) + "</td>";
                    ret += "<td align=\"right\">" + this.GetWarningLimit(item["WarningLimit"].ToString(), 2) + "</td>";
                    ret += "</tr>" + "\r\n";
                    
                }

                ret += "</table>\r\n";
                ret += "</body>\r\n";
                ret += "</html>\r\n";
                
                return ret;
            }
            catch (Exception ex)
            {
                throw ex;
            }
           
        }

        private string GetVolume(string s)
        {
            // This expects a reference like Win32_LogicalDisk.DeviceID="C:" and keeps what stands
            // between the quotes, for example "C:".
            s = s.Substring("Win32_LogicalDisk.DeviceID=\"".Length).TrimEnd('"');
            return s;

        }

        /// <summary>
        /// Expects a Win32_Account reference such as Win32_Account.Domain="DOM",Name="NAME". Each
        /// part keeps the text after its first quote and drops the last character (the closing
        /// quote), so the result is DOM\NAME.
        /// </summary>
        private string GetUser(string s)
        {

            string[] sep = s.Split(',');

            #region Domain

            string a = sep[0];

            a = a.Substring(a.IndexOf('"') + 1);
            a = a.Substring(0, a.Length - 1);

            #endregion

            #region Name

            string b = sep[1];

            b = b.Substring(b.IndexOf('"') + 1);
            b = b.Substring(0, b.Length - 1);

            #endregion


            return a + "\\" + b;
        }


        /// <summary>
        /// Zero is returned directly as 0 bytes. Any other value is parsed as a double and
        /// formatted by HumanReadable.DiskSpace.
        /// </summary>
        private string GetDiskSpaceUsed(string s,int i)
        {
            switch (s)
            {
                case "0":
                    return "0バイト";
            }

            double size = Convert.ToDouble(s);
            return s = HumanReadable.DiskSpace(size, i);


        }

        /// <summary>
        /// Both 0 and UInt64.MaxValue count as no limit and are shown as unlimited. Any other value
        /// is parsed and formatted the same way as usage.
        /// </summary>
        private string GetLimit(string s, int i)
        {
            switch (s)
            {
                case "0":
                    return "無制限";
                case "18446744073709551615": // 64bitの限界(UInt64)
                    return "無制限";
            }

            double size = Convert.ToDouble(s);
            return s = HumanReadable.DiskSpace(size, i);
            
        }


        /// <summary>
        /// The warning level follows the limit's rules, so 0 or UInt64.MaxValue also shows as
        /// unlimited.
        /// </summary>
        private string GetWarningLimit(string s, int i)
        {
            return this.GetLimit(s, i);
        }

        /// <summary>
        /// Status codes 0, 1 and 2 become OK, Warning and Exceeded. Any other code gives an empty
        /// cell.
        /// </summary>
        private string GetStatus(string s) {
            switch (s)
            {
                case "0":
                    return "OK";
                case "1":
                    return "Warning";
                case "2":
                    return "Exceeded";
               
            }
            return "";

        }


        public bool IsEnable() {

            try
            {
                if (VolumePath == "")
                {
                    return false;
                }

                var scope = new ManagementScope(
                "\\\\.\\ROOT\\cimv2");
                var query = new ObjectQuery(
                  "Select * from Win32_QuotaSetting");
                using var search = new ManagementObjectSearcher(
                                  scope, query);
                using var col = search.Get();


                // The first setting whose VolumePath matches decides the result. State 0 is
                // disabled, 1 (tracking) and 2 (enforcing) count as enabled, and any other value
                // counts as disabled.
                foreach (ManagementObject item in col)
                {
                    if (item["VolumePath"].ToString() == this.VolumePath)
                    {
                        switch (Convert.ToInt16(item["State"]))
                        {
                            case 0:
                                return false;
                            case 1: 
                                return true;
                            case 2:
                                return true;

                            default:
                                return false;
                        }
                    }
                }

                // When no setting matches the volume, quotas are treated as disabled.
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
