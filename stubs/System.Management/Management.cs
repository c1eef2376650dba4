// Stand-in for System.Management (WMI), which Mono does not implement: the two queries the program
// makes, "SELECT * FROM Win32_SerialPort" (Description, DeviceID) and root\WMI
// "SELECT * FROM MSSerial_PortName" (InstanceName, Active, PortName), answered from this
// machine's serial ports (SerialPort.GetPortNames) and the ports file, which gives a port its
// description and USB ids, one port a line: name TAB description TAB ids (e.g. Vid_067b&Pid_2303).
// A port not in the file has no USB ids and the generic description of a built-in port.
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string query;

        public ManagementObjectSearcher(string queryString)
        {
            query = queryString;
        }

        public ManagementObjectSearcher(string scope, string queryString)
        {
            query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            Dictionary<string, string[]> settings = new Dictionary<string, string[]>();
            string file = Path.Combine(Path.GetTempPath(), "quataza-ports.txt");
            foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            {
                string[] fields = line.Split('\t');
                if (fields.Length == 3)
                {
                    settings[fields[0]] = fields;
                }
            }

            ManagementObjectCollection result = new ManagementObjectCollection();
            foreach (string port in SerialPort.GetPortNames())
            {
                string[] fields;
                settings.TryGetValue(port, out fields);
                Dictionary<string, object> properties = new Dictionary<string, object>();
                if (query.Contains("Win32_SerialPort"))
                {
                    properties["DeviceID"] = port;
                    properties["Description"] = fields != null ? fields[1] : "Communications Port";
                }
                else if (query.Contains("MSSerial_PortName"))
                {
                    properties["PortName"] = port;
                    properties["Active"] = true;
                    properties["InstanceName"] = fields != null ? "USB\\" + fields[2] + "\\" + port : port;
                }
                else
                {
                    continue;
                }
                result.Add(new ManagementObject(properties));
            }
            return result;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>, IDisposable
    {
        public void Dispose()
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        public ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }
    }
}
