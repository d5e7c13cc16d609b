using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO.Ports;
using System.Management;

using braroRia.Lib.Communication.ezSerialPort;

namespace braroRia.ezComm
{
    /// <summary>
    /// This class manage the communication between ezConfig and the ezBox throught a port.
    /// </summary>
    public class ezCommLink
    {
        /// <summary>
        /// Timeout (ms) for reserving the communication port.
        /// </summary>
        private readonly int maxPortWait = 200;

        /// <summary>
        /// Semaphore to acces the communication port.
        /// </summary>
        private Semaphore commSema;

        /// <summary>
        /// Port to communicate with the box or other periph.
        /// </summary>
        public SafeSerialPort serialPort;

        /// <summary>
        /// Communication protocol used for the port. ezBox communication porotcol.
        /// </summary>
        private ezRequestBuilder protocol;

        /// <summary>
        /// Session number, to prevent multimaster problems.
        /// </summary>
        private byte sessionId;

        /// <summary>
        /// Inialize one-time part of the ezCommLink.
        /// </summary>
        public ezCommLink()
        {
            commSema = new Semaphore(1, 1);
            sessionId = 0;
        }//ezCommLink

        /// <summary>
        /// Reserve access to the communication port.
        /// </summary>
        /// <param name="maxWait">Timeout (ms) for reserving the communication port.</param>
        /// <returns>False if another user still holds the port after maxWait.</returns>
        public bool ReservePort(int maxWait = 200)
        {
            if (serialPort != null)
            {
                // The semaphore is taken before the port is opened, and a failed open gives it back.
                if (!commSema.WaitOne(maxWait))
                    return false;
                try
                {
                    if (!serialPort.IsOpen)
                        serialPort.Open();
                }
                catch
                {
                    commSema.Release();
                    throw;
                }
            }
            return true;
        }//ReservePort

        /// <summary>
        /// Let communication port free to use for all. Only a successful ReservePort is released.
        /// </summary>
        public void ReleasePort()
        {
            if (serialPort != null)
            {
                // Releasing closes the port, so every IsolatedRequest opens the port and closes it
                // again.
                if (serialPort.IsOpen)
                    serialPort.Close();
                commSema.Release();
            }
        }//ReleasePort

        /// <summary>
        /// Reserve the port, send a trame and wait for answer. Release the port at the end.
        /// </summary>
        /// <param name="request">Request to send</param>
        /// <returns>Answer received. Null if error</returns>
        public ezRequestTrame IsolatedRequest(ezRequestTrame request)
        {
            // A port still held by another user after maxPortWait gives no answer.
            if (!ReservePort(maxPortWait))
                return null;
            try
            {
                return Request(request);
            }
            finally
            {
                ReleasePort();
            }
        }//IsolatedRequest(

        /// <summary>
        /// Send the request throught the serialPort port.
        /// </summary>
        /// <param name="request">Request to send.</param>
        /// <returns>The answer received. Null if error</returns>
        public ezRequestTrame Request(ezRequestTrame request)
        {
            // Every request, sets included, goes through manageGetRequest and waits for an answer.
            return ezRequestBuilder.manageGetRequest(serialPort, request);
        }//Request

        #region Could be static stuff and moved in ezRequestBuilder

        /// <summary>
        /// Search for ezBoxes connected on USB port.
        /// </summary>
        /// <param name="portNameList">List of active ports where an ezBox is connected.</param>
        /// <returns>Number of ezBox found.</returns>
        public static int SearchUsbBoxPort(out List<string> portNameList)
        {
            ManagementObjectSearcher mSerches = new System.Management.ManagementObjectSearcher("Select * from WIN32_SerialPort");

            portNameList = new List<string>();

            //look for USB
            foreach (ManagementObject tempPort in mSerches.Get())
            {
                if (((string)tempPort.GetPropertyValue("Description"))
                    == "STMicroelectronics Virtual COM Port")
                {
                    portNameList.Add((string)tempPort.GetPropertyValue("DeviceID"));
                }//if
            }//foreach

            return portNameList.Count;
        }//SearchUsbBoxPort

        /// <summary>
        /// Create and initialize a SerialPort to communicate with the ezBox.
        /// </summary>
        /// <param name="portName">Name of port. ex : COM1</param>
        /// <returns>The SerialPort created if success. Else, null.</returns>
        public static SerialPort initPort(string portName)
        {
            try
            {
                SerialPort curPort = new SerialPort(portName);

                if (curPort.IsOpen)
                    curPort.Close();

                curPort.BaudRate = 57600;
                curPort.Parity = System.IO.Ports.Parity.None;
                curPort.StopBits = System.IO.Ports.StopBits.One;
                curPort.DataBits = 8;
                curPort.Handshake = System.IO.Ports.Handshake.None;

                return curPort;
            }
            catch (Exception)
            {
                return null;
            }
        }//initPort

        #endregion
    }//class ezCommLink
}
