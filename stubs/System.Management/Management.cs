// Stand-in for WMI (System.Management), a Windows host service that Mono does not provide.
// It has only the members that FATaskCon's Extensions/Quota.cs calls, and serves WMI instances
// from plain text files: for "SELECT * FROM <Class>" it reads <Class>.txt in the folder named by
// the environment variable WMI_DIR. Each non-empty line is one instance, its properties written
// Name=Value and separated by tabs. No variable or no file means no instances.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementObject(string line)
        {
            foreach (string property in line.Split('\t'))
            {
                int eq = property.IndexOf('=');
                if (eq > 0)
                    properties[property.Substring(0, eq)] = property.Substring(eq + 1);
            }
        }

        /// <summary>The property's value, or null when the instance has none of that name.</summary>
        public object this[string propertyName]
        {
            get { return properties.TryGetValue(propertyName, out object value) ? value : null; }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        /// <summary>Holds nothing to release: the instances are read whole from the file.</summary>
        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            var found = new List<ManagementObject>();
            Match from = Regex.Match(query.QueryString, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase);
            string dir = Environment.GetEnvironmentVariable("WMI_DIR");
            if (from.Success && !string.IsNullOrEmpty(dir))
            {
                string file = Path.Combine(dir, from.Groups[1].Value + ".txt");
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file))
                    {
                        if (line.Trim() != "")
                            found.Add(new ManagementObject(line));
                    }
                }
            }
            return new ManagementObjectCollection(found);
        }

        public void Dispose()
        {
        }
    }
}
