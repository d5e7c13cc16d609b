/*
 * Lists serial port names, preferring ports whose WMI description marks them as STMicroelectronics
 * virtual COM ports and otherwise falling back to every port name the system reports.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace braroRia.Lib.Communication.ezSerialPort
{
    public static class ezPortSearcher
    {
        //STMicroelectronics
        public static  List<string> searchezUsbPort() //USB 2023.07.18
        {
            ManagementObjectSearcher Objbuf = new ManagementObjectSearcher("Select * from WIN32_SerialPort");
            List<string> portName = new List<string>();

            foreach (ManagementObject Descr in Objbuf.Get())
            {
                if (Convert.ToString(Descr.GetPropertyValue("Description")) == "STMicroelectronics Virtual COM Port")
                    portName.Add((string)Descr.GetPropertyValue("DeviceID"));
            }
            if (portName.Count <= 0)
            {
                foreach (string com in System.IO.Ports.SerialPort.GetPortNames())
                {
                    portName.Add(com);
                }
                // With exactly one fallback port, a two-space blank entry is appended, giving two
                // items; an empty system list stays empty.
                if (portName.Count == 1)
                    portName.Add("  ");
            }
            return portName;
        }
    }
}
