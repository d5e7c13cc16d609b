/*
 * Wraps SerialPort so Open and Close do nothing when the port is already in that state, the base
 * stream is kept off the finalizer queue while open, disposal exceptions are printed rather than
 * thrown, and Write and ReadByte raise events with the data.
 */
using System;
using System.IO.Ports;


namespace braroRia.Lib.Communication.ezSerialPort
{
    public class SafeSerialPort : SerialPort
    {
        public event writeEventHandler writeEvent;
        public event readEventHandler readEvent;

        /// <summary>
        /// These members hide rather than override the base ones, so the guards and events apply
        /// only when called through a SafeSerialPort reference, not a SerialPort one.
        /// </summary>
        public new void Open()
        {
            if (this.IsOpen != true)
            {
                base.Open();
                GC.SuppressFinalize(this.BaseStream);
            }
        }
        public new void Close()
        {
            if (this.IsOpen == true)
            {
                GC.ReRegisterForFinalize(this.BaseStream);
                base.Close();
            }
        }
        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        public new void Write(byte[] buffer, int offset, int count)
        {
            base.Write(buffer, offset, count);
            if (writeEvent != null)
            {
                writeEvent(this, buffer, offset, count);
            }
        }
        public new int ReadByte()
        {
            int data = base.ReadByte();
            if (readEvent != null)
            {
                readEvent(this, (byte)data);
            }
            return data;
        }
    }
}
