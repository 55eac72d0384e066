// Stand-in for the WMI service (System.Management): only the members the library calls.
// Answers SELECT * FROM <class> [WHERE <property>=<value>] (property names case-insensitive):
// Win32_Process from this machine's live processes (/proc), every other class from the XML
// repository file named by the environment variable WMI_REPOSITORY:
// <Repository><Namespace Name="root\CIMV2"><Class Name="..."><Instance>
//   <Property Name="..." [Type="uint32|sint32|boolean"]>value</Property></Instance></Class></Namespace></Repository>

using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        /// <summary>
        /// Real WQL also accepts property lists, AND/OR, LIKE and other operators; this stub
        /// accepts only SELECT * with at most one equality test and throws ManagementException for
        /// anything else.
        /// </summary>
        private static readonly Regex QueryPattern = new Regex(
            @"^\s*select\s+\*\s+from\s+(?<class>\w+)(\s+where\s+(?<property>\w+)\s*=\s*(?<value>'[^']*'|""[^""]*""|\S+))?\s*$",
            RegexOptions.IgnoreCase);

        private readonly ManagementScope _scope;
        private readonly ObjectQuery _query;

        public ManagementObjectSearcher(string queryString) : this(new ManagementScope(@"root\CIMV2"), new ObjectQuery(queryString))
        {
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            _scope = scope;
            _query = query;
        }

        public ManagementObjectCollection Get()
        {
            var match = QueryPattern.Match(_query.QueryString);
            if (!match.Success)
            {
                throw new ManagementException("Invalid query: " + _query.QueryString);
            }

            string className = match.Groups["class"].Value;
            IEnumerable<ManagementObject> instances = className.Equals("Win32_Process", StringComparison.OrdinalIgnoreCase)
                ? ReadProcesses()
                : ReadRepository(_scope.Path, className);

            if (match.Groups["property"].Success)
            {
                string property = match.Groups["property"].Value;
                string value = match.Groups["value"].Value.Trim('\'', '"');
                instances = instances.Where(i => i.Properties.Any(p => p.Name.Equals(property, StringComparison.OrdinalIgnoreCase)
                                                                       && string.Equals(Convert.ToString(p.Value, CultureInfo.InvariantCulture), value, StringComparison.OrdinalIgnoreCase)));
            }

            return new ManagementObjectCollection(instances.ToList());
        }

        public void Dispose()
        {
        }

        private static IEnumerable<ManagementObject> ReadProcesses()
        {
            foreach (string directory in Directory.GetDirectories("/proc"))
            {
                if (!uint.TryParse(Path.GetFileName(directory), out uint processId))
                {
                    continue;
                }

                string stat;
                try
                {
                    stat = File.ReadAllText(Path.Combine(directory, "stat"));
                }
                catch (IOException)
                {
                    continue; // the process has ended
                }

                // pid (comm) state ppid ...
                int nameEnd = stat.LastIndexOf(')');
                string name = stat.Substring(stat.IndexOf('(') + 1, nameEnd - stat.IndexOf('(') - 1);
                uint parentProcessId = uint.Parse(stat.Substring(nameEnd + 2).Split(' ')[1], CultureInfo.InvariantCulture);
                // Real Win32_Process carries many more properties, such as CommandLine and
                // ExecutablePath. This stub gives only these three, and Name is the kernel's comm
                // field, cut to 15 characters, rather than the full executable file name.
                yield return new ManagementObject($"Win32_Process.Handle=\"{processId}\"", new[]
                {
                    new PropertyData("ProcessId", processId),
                    new PropertyData("ParentProcessId", parentProcessId),
                    new PropertyData("Name", name),
                });
            }
        }

        private static IEnumerable<ManagementObject> ReadRepository(string namespaceName, string className)
        {
            string repository = Environment.GetEnvironmentVariable("WMI_REPOSITORY");
            if (string.IsNullOrEmpty(repository) || !File.Exists(repository))
            {
                throw new ManagementException("Invalid namespace: no WMI repository file (WMI_REPOSITORY)");
            }

            var wmiClass = XDocument.Load(repository).Root
                .Elements("Namespace").FirstOrDefault(n => string.Equals((string)n.Attribute("Name"), namespaceName, StringComparison.OrdinalIgnoreCase))
                ?.Elements("Class").FirstOrDefault(c => string.Equals((string)c.Attribute("Name"), className, StringComparison.OrdinalIgnoreCase));
            if (wmiClass == null)
            {
                throw new ManagementException($"Invalid class: {namespaceName}:{className}");
            }

            int index = 0;
            foreach (var instance in wmiClass.Elements("Instance"))
            {
                var properties = instance.Elements("Property").Select(p => new PropertyData((string)p.Attribute("Name"), ToValue(p))).ToList();
                // Real WMI builds the relative path from the class's key properties; this stub
                // simply takes the first listed property as the key.
                var key = properties.FirstOrDefault();
                string relativePath = key == null ? $"{className}=@{index}" : $"{className}.{key.Name}=\"{key.Value}\"";
                index++;
                yield return new ManagementObject(relativePath, properties);
            }
        }

        private static object ToValue(XElement property)
        {
            string text = property.Value;
            switch (((string)property.Attribute("Type"))?.ToLowerInvariant())
            {
                case "uint32":
                    return uint.Parse(text, CultureInfo.InvariantCulture);
                case "sint32":
                    return int.Parse(text, CultureInfo.InvariantCulture);
                case "boolean":
                    return bool.Parse(text);
                default:
                    return text;
            }
        }
    }
}
