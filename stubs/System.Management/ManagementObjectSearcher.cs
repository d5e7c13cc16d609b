// Stand-in for WMI's System.Management off Windows (not the framework's assembly): only the
// members braroRia calls. "Select * from WIN32_SerialPort" lists the ports that
// SerialPort.GetPortNames() gives, DeviceID being the name and Description the USB interface
// name Linux shows in /sys/class/tty/NAME/device/interface, empty where there is none.
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public IEnumerable<ManagementObject> Get()
        {
            if (!string.Equals(query, "Select * from WIN32_SerialPort", StringComparison.OrdinalIgnoreCase))
                yield break;
            foreach (string port in SerialPort.GetPortNames())
            {
                string interfaceFile = "/sys/class/tty/" + Path.GetFileName(port) + "/device/interface";
                string description = File.Exists(interfaceFile) ? File.ReadAllText(interfaceFile).Trim() : "";
                yield return new ManagementObject(new Dictionary<string, object> { { "DeviceID", port }, { "Description", description } });
            }
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        public ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            return properties[propertyName];
        }
    }
}
