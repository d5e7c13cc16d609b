/*
 * Declares byte-level callback types: one passes a single read byte, the other a buffer slice
 * given by offset and count.
 */
using System;
using System.IO.Ports;
namespace braroRia.Lib.Communication.ezSerialPort
{
    //Serial Port Packer
    //------------------------------------------------
    public delegate void readEventHandler(Object sender, Byte readData);
    public delegate void writeEventHandler(Object sender, Byte[] buffer,
                                    Int32 offset, Int32 count);

}
