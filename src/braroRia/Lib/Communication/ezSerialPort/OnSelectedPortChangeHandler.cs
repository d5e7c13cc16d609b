/*
 * Declares a callback type that carries a SerialPortSelector_Comp and a serial port name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using braroRia;
using System.IO.Ports;

namespace braroRia.Lib.Communication.ezSerialPort
{
    public delegate void OnSelectedPortChangeHandler(SerialPortSelector_Comp sender, string serialPortName);
}
