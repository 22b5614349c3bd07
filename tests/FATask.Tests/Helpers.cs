using System;
using System.Collections.Generic;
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

        /// <summary>FATaskCon's folder arguments for this folder, the rest appended.</summary>
        public string Args(string more) =>
            "/TargetDir:\"" + Win(In) + "\" /OutputDir:\"" + Win(Out) + "\" /MoveDir:\"" + Win(Move) + "\" " + more;

        public string Events => Path.Combine(Root, "events");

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

    /// <summary>
    /// Sets FATask's registry settings, first to the defaults FormEnv seeds, and puts the old
    /// values back at the end.
    /// </summary>
    public sealed class RegistryValues : IDisposable
    {
        private readonly FATaskCon.WinRegistry reg = new FATaskCon.WinRegistry();
        private readonly Dictionary<string, string> saved = new Dictionary<string, string>();

        public RegistryValues()
        {
            Set("Sep_Type", "Comma").Set("Ext", "CSV").Set("HTML_Ext", "HTM").Set("Log", "0").Set("SystemHidden", "0").Set("Folder", "0");
            foreach (string ext in new[] { "HTM", "HTML", "CSV", "TSV", "TXT" })
                Set("Index_" + ext, "1");
        }

        public RegistryValues Set(string name, string value)
        {
            if (!saved.ContainsKey(name)) saved[name] = reg.GetRegistry(name);
            reg.SetRegistry(name, value);
            return this;
        }

        public string Get(string name) => reg.GetRegistry(name);

        public void Dispose()
        {
            foreach (var kv in saved)
            {
                if (kv.Value == null) reg.DeleteRegistry(kv.Key);
                else reg.SetRegistry(kv.Key, kv.Value);
            }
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
