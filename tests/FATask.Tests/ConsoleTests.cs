/*
 * Each test creates files through TempDirs and runs Con.Run, usually with an argument string built
 * by Args. It then checks the reports under Out, the moved or deleted files, or the event text
 * from Con.EventLog. RegistryValues wraps every run, with Set choosing the settings a test needs,
 * and the using blocks dispose these scopes when the test ends.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace FATask.Tests
{
    /// <summary>FATaskCon.exe run as the scheduled task runs it, on folders the test makes.</summary>
    public class ConsoleTests
    {
        /// <summary>
        /// Expected dates are formatted with ja-JP because rows are compared as text, and the
        /// machine's own culture could print the same time differently.
        /// </summary>
        private static readonly CultureInfo Japan = new CultureInfo("ja-JP");

        /// <summary>
        /// Splits on CRLF and on LF alike and drops empty entries, so a trailing newline adds no
        /// row: a\r\nb\r\n gives two rows.
        /// </summary>
        private static string[] Lines(string text) =>
            text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

        [Fact]
        public void TextReportHasARowAFileWithTheChosenColumns()
        {
            using (new RegistryValues())
            using (var d = new TempDirs())
            {
                string a = d.File("a.txt", "hello");
                string b = d.File(Path.Combine("sub", "b.txt"), "hi");

                Con.Run(d.Args("/Method:0 /TextOut:True /HTMLOut:False /OutParam:LWFS /Index:false /Quota:false"), d.Events);

                string[] rows = Lines(d.Report(".csv"));
                // With /OutParam:LWFS each row is quoted and comma-separated as path, last write
                // time and size. "hello" is 5 bytes and "hi" is 2, and the sub folder itself gets
                // no row.
                Assert.Equal(new[]
                {
                    "\"" + a + "\",\"" + File.GetLastWriteTime(a).ToString(Japan) + "\",\"5\"",
                    "\"" + b + "\",\"" + File.GetLastWriteTime(b).ToString(Japan) + "\",\"2\"",
                }, rows);
                Assert.Empty(Directory.GetFiles(d.Out, "*.htm"));
                string events = Con.EventLog(d.Events);
                // The run should log its parameters under 0001 and its completion under 0002.
                Assert.Contains("0001:実行するタスクパラメータ", events);
                Assert.Contains("0002:実行しました。", events);
            }
        }

        [Fact]
        public void HtmlReportShowsSizesHumanReadable()
        {
            using (new RegistryValues())
            using (var d = new TempDirs())
            {
                string a = d.File("a.txt", new string('x', 1536));

                Con.Run(d.Args("/Method:0 /TextOut:False /HTMLOut:True /OutParam:FS /Index:false /Quota:false"));

                string html = d.Report(".htm");
                Assert.Contains("<tr><td>ファイル名・フォルダ名</td><td>ファイルサイズ</td></tr>", html);
                // 1536 bytes is 1.5 × 1024, so the size cell reads 1.5KB, right-aligned.
                Assert.Contains("<tr><td>" + a + "</td><td align=\"right\">1.5KB</td></tr>", html);
                Assert.Empty(Directory.GetFiles(d.Out, "*.csv"));
            }
        }

        [Fact]
        public void IndexIsWrittenOnlyWhenIndexIsTrue()
        {
            using (new RegistryValues())
            using (var on = new TempDirs())
            using (var off = new TempDirs())
            {
                on.File("a.txt");
                off.File("a.txt");

                Con.Run(on.Args("/TextOut:True /HTMLOut:True /OutParam:FS /Index:true /Quota:false"));
                Con.Run(off.Args("/TextOut:True /HTMLOut:True /OutParam:FS /Index:false /Quota:false"));

                string csv = Path.GetFileName(Directory.GetFiles(on.Out, "*.csv").Single());
                // index.htm also matches *.htm, so it is filtered out to find the single report
                // page.
                string htm = Path.GetFileName(Directory.GetFiles(on.Out, "*.htm").Single(f => !f.EndsWith("index.htm")));
                string index = File.ReadAllText(Path.Combine(on.Out, "index.htm"));
                Assert.Contains("<a href=\"" + csv + "\">" + csv + "</a>", index);
                Assert.Contains("<a href=\"" + htm + "\">" + htm + "</a>", index);
                Assert.False(File.Exists(Path.Combine(off.Out, "index.htm")));
                // Without the index, the off folder keeps just the two reports.
                Assert.Equal(2, Directory.GetFiles(off.Out).Length);
            }
        }

        /// <summary>An old file (2019) and a new one (now).</summary>
        private static (string Old, string New) OldAndNew(TempDirs d)
        {
            string old = d.File(Path.Combine("sub", "old.txt"), "old");
            // June 2019 lies before the 2020年1月1日 cut, and the new file is written during the
            // test, so the two files fall on opposite sides of each filter below.
            File.SetLastWriteTime(old, new DateTime(2019, 6, 1));
            return (old, d.File("new.txt", "new"));
        }

        [Fact]
        public void DateFiltersListOnlyMatchingFiles()
        {
            using (new RegistryValues())
            using (var absolute = new TempDirs())
            using (var relative = new TempDirs())
            {
                var a = OldAndNew(absolute);
                var r = OldAndNew(relative);

                // The absolute cut is a Japanese long date used with older. The relative one,
                // /LWDate2:3, is used with newer.
                Con.Run(absolute.Args("/TextOut:True /OutParam:FS /Index:false /Quota:false /LWDate:2020年1月1日 /LWDateComp:older"));
                Con.Run(relative.Args("/TextOut:True /OutParam:FS /Index:false /Quota:false /LWDate2:3 /LWDateComp:newer"));

                // "old" and "new" are three bytes each, so both expected rows end in 3.
                Assert.Equal(new[] { "\"" + a.Old + "\",\"3\"" }, Lines(absolute.Report(".csv")));
                Assert.Equal(new[] { "\"" + r.New + "\",\"3\"" }, Lines(relative.Report(".csv")));
            }
        }

        [Fact]
        public void MoveKeepsTheSubfolderAndReplacesAnExistingFile()
        {
            using (new RegistryValues())
            using (var d = new TempDirs())
            {
                var files = OldAndNew(d);
                // A file already sits where the move will put sub/old.txt, to show that the move
                // replaces it.
                string moved = Path.Combine(d.Move, "sub", "old.txt");
                Directory.CreateDirectory(Path.GetDirectoryName(moved));
                File.WriteAllText(moved, "there before");

                Con.Run(d.Args("/Method:1 /TextOut:True /OutParam:FS /Index:false /Quota:false /LWDate:2020年1月1日 /LWDateComp:older"));

                Assert.False(File.Exists(files.Old));
                // Method 1 keeps the path below the target under the move folder, and the content
                // is now the moved file's "old".
                Assert.Equal("old", File.ReadAllText(moved));
                Assert.True(File.Exists(files.New));
                // One file in the whole move tree means the new file, which missed the filter,
                // stayed where it was.
                Assert.Single(Directory.GetFiles(d.Move, "*", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void DeleteRemovesOnlyMatchingFiles()
        {
            using (new RegistryValues())
            using (var d = new TempDirs())
            {
                var files = OldAndNew(d);

                Con.Run(d.Args("/Method:2 /TextOut:True /OutParam:FS /Index:false /Quota:false /LWDate:2020年1月1日 /LWDateComp:older"));

                Assert.False(File.Exists(files.Old));
                Assert.True(File.Exists(files.New));
                // The report still lists the deleted file with its size.
                Assert.Equal(new[] { "\"" + files.Old + "\",\"3\"" }, Lines(d.Report(".csv")));
            }
        }

        [Fact]
        public void AnOutputFolderInsideTheTargetIsNeitherListedNorDeleted()
        {
            using (new RegistryValues())
            using (var d = new TempDirs())
            {
                string a = d.File("a.txt");
                string old = d.File(Path.Combine("out", "old-report.csv"));
                // The output folder out lies inside the target, and both paths are given by hand
                // through TempDirs.Win instead of Args.
                string args = "/TargetDir:\"" + TempDirs.Win(d.In) + "\" /OutputDir:\"" + TempDirs.Win(Path.GetDirectoryName(old)) + "\" /TextOut:True /OutParam:FS /Index:false /Quota:false";

                Con.Run("/Method:0 " + args);
                // The pattern 2*.csv picks the report this run wrote apart from old-report.csv in
                // the same folder.
                string report = Directory.GetFiles(Path.GetDirectoryName(old), "2*.csv").Single();
                Assert.Equal(new[] { "\"" + a + "\",\"1\"" }, Lines(File.ReadAllText(report)));

                // /LWDate2:0 with newer matches a.txt, which is deleted, while both report files
                // inside out remain.
                Con.Run("/Method:2 /LWDate2:0 /LWDateComp:newer " + args);
                Assert.False(File.Exists(a));
                Assert.True(File.Exists(old));
                Assert.True(File.Exists(report));
            }
        }

        [Fact]
        public void RegistrySettingsChooseSeparatorExtensionLogFoldersAndHiddenFiles()
        {
            // Tab separator, TSV extension, a log file, folder rows and SystemHidden 0 are set for
            // this test.
            using (new RegistryValues().Set("Sep_Type", "Tab").Set("Ext", "TSV").Set("Log", "1").Set("Folder", "1").Set("SystemHidden", "0"))
            using (var d = new TempDirs())
            {
                string a = d.File(Path.Combine("sub", "a.txt"), "abc");
                string hidden = d.File(".hidden", "secret");

                Con.Run(d.Args("/TextOut:True /OutParam:FS /Index:false /Quota:false"));

                string[] rows = Lines(d.Report(".tsv"));
                // With Folder 1 the sub folder gets its own row, with the path and an empty size
                // field, ahead of the file inside it.
                Assert.Equal(new[] { Path.Combine(d.In, "sub") + "\t", a + "\t3" }, rows);
                Assert.Empty(Directory.GetFiles(d.Out, "*.csv"));
                string log = d.Report(".log");
                Assert.Contains("ファイル" + hidden + "は隠しファイルのため対象外です。", log);
                Assert.Contains("ファイル" + a + "を処理しました。", log);
            }
        }

        [Fact]
        public void ABadValueEndsTheRunWithItsErrorInTheEventLogAndNoReport()
        {
            using (new RegistryValues())
            using (var d = new TempDirs())
            {
                d.File("a.txt");

                // /TextOut:yes is not accepted, so the run must write nothing, even with HTML and
                // index output on.
                Con.Run(d.Args("/TextOut:yes /HTMLOut:True /OutParam:FS /Index:true /Quota:false"), d.Events);

                Assert.Empty(Directory.GetFiles(d.Out));
                string events = Con.EventLog(d.Events);
                // An entry with code 0002 follows the program name, but the success text that
                // follows 0002 in a good run is absent.
                Assert.Contains("FATaskCon.exe 0002:", events);
                Assert.DoesNotContain("実行しました。", events);
            }
        }

        [Fact]
        public void QuotaPageTabulatesTheVolumesUsersFromWmi()
        {
            using (new RegistryValues())
            using (var d = new TempDirs())
            {
                string wmi = Path.Combine(d.Root, "wmi");
                Directory.CreateDirectory(wmi);
                // Only / has State=2. carol's quota row is on /mnt/other, whose State is 0, and
                // she must not appear on the page.
                File.WriteAllText(Path.Combine(wmi, "Win32_QuotaSetting.txt"), "VolumePath=/mnt/other\tState=0\nVolumePath=/\tState=2\n");
                const string root = "QuotaVolume=Win32_LogicalDisk.DeviceID=\"/\"\t";
                // The empty line after alice yields no instance, because the stub reader skips
                // blank lines.
                File.WriteAllText(Path.Combine(wmi, "Win32_DiskQuota.txt"),
                    root + "Status=0\tUser=Win32_Account.Domain=\"HOST\",Name=\"alice\"\tDiskSpaceUsed=1536\tLimit=18446744073709551615\tWarningLimit=0\n\n" +
                    "QuotaVolume=Win32_LogicalDisk.DeviceID=\"/mnt/other\"\tStatus=0\tUser=Win32_Account.Domain=\"HOST\",Name=\"carol\"\tDiskSpaceUsed=1\tLimit=0\tWarningLimit=0\n" +
                    root + "Status=2\tUser=Win32_Account.Domain=\"HOST\",Name=\"bob\"\tDiskSpaceUsed=3221225472\tLimit=2147483648\tWarningLimit=1073741824\n");

                Con.Run(d.Args("/TextOut:False /Index:false /Quota:true"), null, wmi);

                string page = d.Report(".htm");
                // Status 0 shows OK, and 1536 bytes shows 1.5KB. Limit 18446744073709551615
                // (ulong.MaxValue) and WarningLimit 0 both show 無制限, and the user shows as
                // Domain\Name.
                Assert.Contains("<td align=\"center\">OK</td><td align=\"center\">HOST\\alice</td><td align=\"right\">1.5KB</td><td align=\"right\">無制限</td><td align=\"right\">無制限</td>", page);
                // Status 2 shows Exceeded. 3221225472 is 3 × 2^30, so 3GB; 2147483648 is 2GB and
                // 1073741824 is 1GB.
                Assert.Contains("<td align=\"center\">Exceeded</td><td align=\"center\">HOST\\bob</td><td align=\"right\">3GB</td><td align=\"right\">2GB</td><td align=\"right\">1GB</td>", page);
                Assert.DoesNotContain("carol", page);
                // With text and index output off, the quota page is the only file, and its name
                // starts with q.
                Assert.StartsWith("q", Path.GetFileName(Directory.GetFiles(d.Out).Single()));
            }
        }

        [Fact]
        public void QuotaPageSaysDisabledWithoutWmiData()
        {
            using (new RegistryValues())
            using (var d = new TempDirs())
            {
                // The WMI folder named here is never created, so no instance files exist.
                Con.Run(d.Args("/TextOut:False /Index:false /Quota:true"), null, Path.Combine(d.Root, "no-wmi"));

                string page = d.Report(".htm");
                Assert.Contains("クォータ機能が無効になっています。", page);
                Assert.DoesNotContain("<table", page);
            }
        }
    }
}
