using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Xunit;

// The tests share the registry (and FormSet's static fields), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FATask.Tests
{
    /// <summary>
    /// A folder of the test's own with in, out and move subfolders; FATaskCon gets them with
    /// backslashes (MONO_IOMAP=all maps them back).
    /// </summary>
    public sealed class TempDirs : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "fatask-" + Guid.NewGuid().ToString("N"));

        public TempDirs()
        {
            Directory.CreateDirectory(In);
            Directory.CreateDirectory(Out);
            Directory.CreateDirectory(Move);
        }

        public string In => Path.Combine(Root, "in");
        public string Out => Path.Combine(Root, "out");
        public string Move => Path.Combine(Root, "move");

        public static string Win(string path) => path.Replace('/', '\\');

        public string File(string relative, string text = "x")
        {
            string path = Path.Combine(In, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            System.IO.File.WriteAllText(path, text);
            return path;
        }

        /// <summary>The report in out whose name ends with the extension, read as Shift_JIS.</summary>
        public string Report(string extension)
        {
            string[] found = Directory.GetFiles(Out, "*" + extension);
            Assert.Single(found);
            return System.IO.File.ReadAllText(found[0], Encoding.GetEncoding("Shift_JIS"));
        }

        public void Dispose()
        {
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }

    /// <summary>Runs FATaskCon.exe under mono the way Task Scheduler would start it.</summary>
    public static class Con
    {
        public static string Exe => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FATaskCon.exe");

        public static string Run(string args, string eventLogDir = null, string wmiDir = null)
        {
            var psi = new ProcessStartInfo("mono", "\"" + Exe + "\" " + args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            if (eventLogDir != null) psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + eventLogDir;
            if (wmiDir != null) psi.EnvironmentVariables["WMI_DIR"] = wmiDir;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(120000), "FATaskCon.exe did not end");
                return output;
            }
        }

        /// <summary>All event-log entries written to the folder, one string.</summary>
        public static string EventLog(string eventLogDir)
        {
            var sb = new StringBuilder();
            if (Directory.Exists(eventLogDir))
                foreach (string f in Directory.GetFiles(eventLogDir, "*", SearchOption.AllDirectories))
                    sb.AppendLine(System.IO.File.ReadAllText(f));
            return sb.ToString();
        }
    }
}
