using System;
using System.Collections.Generic;
using System.Linq;

using System.IO.Ports;

using System.Management;

namespace braroRia.ezComm
{
    /// <summary>
    /// This class manage the communication with the ezBox
    /// </summary>
    public class ezBox
    {
        /// <summary>
        /// Reference to the dictionnary description, set by the constructor
        /// </summary>
        private ezDico.DicoDesc _dicoDesc;

        /// <summary>
        /// If true, use the session byte in the protocol
        /// Automaticly find by SearchCommType function
        /// </summary>
        public bool useSession;

        /// <summary>
        /// Constructor, set the references
        /// </summary>
        /// <param name="dico"></param>
        public ezBox(ezDico.DicoDesc dico, bool useSession = false)
        {
            // The dictionary given here is used by getConfig when no other dictionary is passed,
            // and by SearchCommType and SearchCommTypeBox to look up the soft version entries.
            _dicoDesc = dico;
            this.useSession = useSession;
            // Each get or set is sent up to three times before it counts as failed; the field is
            // public and can be changed after construction.
            maxNumberOfRetry = 3;
        }//ezBox()

        /// <summary>
        /// Collect all the parameters in the box
        /// </summary>
        /// <param name="sp"> Port to use </param>
        /// <param name="dicoToRead"> Null to use all the dictionnary of the ezBox, other value to read only this Dictionnary </param>
        /// <returns></returns>
        public ezDico.DicoConf getConfig(SerialPort sp, ezDico.DicoDesc dicoToRead = null)
        {
            // Entries that could not be read are left out of the result, so the returned DicoConf
            // can hold fewer entries than the dictionary that was read.
            ezDico.DicoConf newDico = new ezDico.DicoConf();
            IEnumerable<ezDico.EntryDesc> ListeEntrees;

            // A null dicoToRead means the whole dictionary given to the constructor is read.
            if (dicoToRead == null)
                ListeEntrees = this._dicoDesc.entries;
            else
                ListeEntrees = dicoToRead.entries;

            // Count and ElementAt are called on an IEnumerable, so a source that is not a list may
            // be walked again on every pass.
            for (int i = 0; i < ListeEntrees.Count(); i++) //between all entries
            {
                ezDico.EntryDesc ed = ListeEntrees.ElementAt(i);

                ezDico.EntryConf ec; 
                ec = getEntryConfig(ed, sp);

                if (ec != null)
                {
                    // A value just read from the box is marked as being in RAM, not yet saved to
                    // flash.
                    ec.valueStatut = ezDico.EntryConf.ValueStatusType.Ram;
                    newDico.addEntryConf(ec);
                }
            }//for i

            return newDico;
        }//getConfig

        /// <summary>
        /// Update the value of the parameters insed the given DicoConf
        /// </summary>
        /// <param name="sp"> The port to use </param>
        /// <param name="dico"> The dico to update </param>
        public void MajConfig(SerialPort sp, ezDico.DicoConf dico)
        {
            // A null dico is ignored without error, and each entry is updated in place rather than
            // copied.
            if (dico == null)
                return;

            IEnumerable<ezDico.EntryConf> ListeEntrees = dico._entries;

            for (int i = 0; i < ListeEntrees.Count(); i++) //between all entries
            {
                ezDico.EntryConf ec = ListeEntrees.ElementAt(i);
                MajEntryConfig(ec, sp);
            }//for i
        }//MajConfig
        
        /// <summary>
        /// Decode the answer to an entry get request
        /// </summary>
        /// <param name="ed"> The Entry Description </param>
        /// <param name="sp"> Port to use </param>
        /// <returns> The value getted </returns>
        public ezDico.EntryConf getEntryConfig(ezDico.EntryDesc ed, SerialPort sp)
        {
            // A null entry or port returns null, the same result as a failed read, so the caller
            // cannot tell them apart.
            if (ed == null || sp == null)
                return null;

            ezRequestTrame trameGet = ezRequestBuilder.BuildGetRequest(
                ed._idxPeriph,
                (short)ed._idx,
                ed._ssIdx,
                ed._length,
                useSession);                    //build the request

            ezDico.EntryConf ec = new ezDico.EntryConf(ed);
            bool success = false;

            // Each attempt sends the same request again; the loop stops on the first acknowledged
            // answer.
            for (int i = 0; !success && i < maxNumberOfRetry; i++)             //while the get isn't success, try again
            {
                ezRequestTrame trameGetAck = ezRequestBuilder.manageGetRequest(sp, trameGet);   //send the request and get the response

                
                if (ezRequestBuilder.DecodeAck(trameGet, trameGetAck, useSession))      //specific treatment for get ack
                {
                    int indiceStart;
                    // The value starts after the answer header: 8 bytes when the session byte is
                    // used, 4 bytes without it. For example, a 2 byte entry read with a session is
                    // taken from data[8] and data[9].
                    if (useSession)
                        indiceStart = 8;
                    else
                        indiceStart = 4;
                    
                    // The value is copied using the length from the entry description, so the
                    // answer must hold at least indiceStart plus _length bytes.
                    byte[] valuegetted = new byte[ed._length];

                    for (int j = 0; j < ed._length; j++)
                    {
                        valuegetted[j] = trameGetAck.data[indiceStart + j];
                    }//for j

                    ec.setValueByteTab(valuegetted);

                    success = true;

                    return ec;
                }
            }//for i

            return null; //no success to get the value
        }//getEntryConfig

        /// <summary>
        /// Updatethe value of the parameter insed the given EntryConf
        /// </summary>
        /// <param name="ec"> The EntryConf to update </param>
        /// <param name="sp"> Port to use </param>
        public void MajEntryConfig(ezDico.EntryConf ec, SerialPort sp)
        {
            // A null entry or port leaves the entry unchanged, unlike a failed read, which clears
            // it.
            if (ec == null || sp == null)
                return;

            ezRequestTrame trameGet = ezRequestBuilder.BuildGetRequest(
                ec.eDesc._idxPeriph,
                (short)ec.eDesc._idx,
                ec.eDesc._ssIdx,
                ec.eDesc._length,
                useSession);                    //build the request

            bool success = false;

            for (int i = 0; !success && i < maxNumberOfRetry; i++)             //while the get isn't success, try again
            {
                ezRequestTrame trameGetAck = ezRequestBuilder.manageGetRequest(sp, trameGet);   //send the request and get the response


                if (ezRequestBuilder.DecodeAck(trameGet, trameGetAck, useSession))      //specific treatment for get ack
                {
                    int indiceStart;
                    if (useSession)
                        indiceStart = 8;
                    else
                        indiceStart = 4;

                    byte[] valuegetted = new byte[ec.eDesc._length];

                    for (int j = 0; j < ec.eDesc._length; j++)
                    {
                        valuegetted[j] = trameGetAck.data[indiceStart + j];
                    }//for j

                    ec.setValueByteTab(valuegetted);
                    ec.valueStatut = ezDico.EntryConf.ValueStatusType.Ram;

                    success = true;

                    return;
                }
            }//for i

            // After every retry fails, the value is cleared and its status is set to Inconnu, so
            // an old value cannot be taken for a current one.
            ec.setValueString(""); //no success to get the value
            ec.valueStatut = ezDico.EntryConf.ValueStatusType.Inconnu;
        }//MajEntryConfig

        /// <summary>
        /// Set the configuration with the given DicoConf
        /// </summary>
        /// <param name="sp"> Port to use </param>
        /// <param name="conf"> The DicoConf with the new values </param>
        /// <returns> Number of entries successfully set </returns>
        public short setConfig(SerialPort sp, ezDico.DicoConf conf)
        {
            short nbSet = 0;
            List<ezDico.EntryConf> ListeEntrees = conf._entries;

            for (int i = 0; i < ListeEntrees.Count(); i++) //between all entries
            {
                ezDico.EntryConf ec = ListeEntrees.ElementAt(i);
                // Every entry is sent, changed or not, and each entry has its own retries; a
                // failed entry does not stop the loop.
                if (setEntryConfig(ec, sp, true))
                    nbSet++;
            }//for i

            return nbSet;
        }//setConfig

        /// <summary>
        /// Communicate the new value to the ezBox with a Set request
        /// </summary>
        /// <param name="ec"> The entry and the new value </param>
        /// <param name="sp"> The port to use </param>
        /// <param name="ackNeeded"> If true, an answer is needed. Else, use SetLost. </param>
        /// <returns> True if the set is acknowledged </returns>
        public bool setEntryConfig(ezDico.EntryConf ec, SerialPort sp, bool ackNeeded)
        {
            ezRequestTrame trameSet;

            // Only a set with an acknowledgement is built through BuildSetRequest; the other path
            // builds a SetLost request.
            if (ackNeeded)
                trameSet = ezRequestBuilder.BuildSetRequest(
                    ec.eDesc._idxPeriph,
                    (short)ec.eDesc._idx,
                    ec.eDesc._ssIdx,
                    ec.eDesc._length,
                    ec.getValueByteTab(),
                    useSession);                    //build the request
            else
                trameSet = ezRequestBuilder.BuildSetLostRequest(
                    ec.eDesc._idxPeriph,
                    (short)ec.eDesc._idx,
                    ec.eDesc._ssIdx,
                    ec.eDesc._length,
                    ec.getValueByteTab(),
                    useSession);                    //build the request

            bool success = false;

            // A set that is never acknowledged is still sent maxNumberOfRetry times, so the box
            // can receive the same value several times.
            for (int i = 0; !success && i < maxNumberOfRetry; i++)             //while the set isn't success, try again
            {
                ezRequestTrame trameSetAck = ezRequestBuilder.manageSetRequest(sp, trameSet);   //send the request and get the response


                if (ezRequestBuilder.DecodeAck(trameSet, trameSetAck, useSession))      //specific treatment for set ack
                {
                    success = true;
                }
            }//for i

            return success;
        }//setEntryConfig

        /// <summary>
        /// Set the configuration with the given DicoConf, but only change the parameters different from the confActual
        /// </summary>
        /// <param name="sp"> Port to use </param>
        /// <param name="confActual"> The DicoConf with the actual values </param>
        /// <param name="confNew"> The DicoConf with the new values </param>
        /// <returns> Number of entries successfully set </returns>
        public short setConfigChangeOnly(SerialPort sp, ezDico.DicoConf confActual, ezDico.DicoConf confNew)
        {
            short nbSet = 0;
            List<ezDico.EntryConf> ListeEntrees = confNew._entries;

            foreach(ezDico.EntryConf ec in ListeEntrees) //between all entries
            {
                ezDico.EntryConf actual = confActual.getEntryConf(ec.eDesc._idxPeriph, ec.eDesc._idx, ec.eDesc._ssIdx);
                // An entry missing from confActual is always sent; the other entries are compared
                // by their string value, and only those that differ are sent.
                if (actual == null
                    || actual.getValueString() != ec.getValueString())
                {
                    if (setEntryConfig(ec, sp, true))
                        nbSet++;
                }
            }//foreach

            return nbSet;
        }//setConfigChangeOnly

        #region Other Request

        /// <summary>
        /// Send the save User request to the ezBox
        /// </summary>
        /// <param name="sp">The Port to use</param>
        public void saveUserFlash(SerialPort sp)
        {
            ezRequestTrame trameSaveUser = ezRequestBuilder.BuildSaveUserFlash(
                ezDicoPeriph.e_CmdMSP,
                this.useSession
            );
            ezRequestBuilder.manageSetRequest(sp, trameSaveUser);
            // The pause after the flash save gives the box time to finish before the next request.
            // The answer is not checked.
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// Send the save User request and the save on the CommandEBoxEntry to the ezBox
        /// </summary>
        /// <param name="sp">The Port to use</param>
        public void saveUserFlash_E_Box(SerialPort sp)
        {
            ezRequestTrame trameTemp;

            // First, eight zero bytes are written to entry 254, sub-index 1 of CommandMSP, and
            // then the user flash save is sent; the 300 ms pause keeps these two requests apart.
            byte[] eWheel = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            trameTemp = ezRequestBuilder.BuildSetRequest(
                ezDicoPeriph.e_CmdMSP,
                254,
                1,
                8,
                eWheel,
                this.useSession
            );

            ezRequestBuilder.manageSetRequest(sp, trameTemp);
            System.Threading.Thread.Sleep(300);

            trameTemp = ezRequestBuilder.BuildSaveUserFlash(
                ezDicoPeriph.e_CmdMSP,
                this.useSession
            );
            ezRequestBuilder.manageSetRequest(sp, trameTemp);
            System.Threading.Thread.Sleep(500);
        }//saveUserFlash_E_Box(System.IO.Ports.SerialPort sp)

        /// <summary>
        /// Send the save User request and the save on the CommandEBoxEntry to the given periph
        /// </summary>
        /// <param name="sp">The Port to use</param>
        /// <param name="p">The periph to save</param>
        public void saveUserFlash_E_periph(SerialPort sp, ezDicoPeriph p)
        {
            ezRequestTrame trameTemp;

            byte[] eWheel = new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            trameTemp = ezRequestBuilder.BuildSetRequest(
                p,
                254,
                1,
                8,
                eWheel,
                this.useSession
            );

            ezRequestBuilder.manageSetRequest(sp, trameTemp);
            System.Threading.Thread.Sleep(300);

            // For a given periph, the save is done by writing the save-user flash command to
            // entry 255, after the zero block is written to entry 254.
            byte[] eWheel2 = new byte[1] { (byte)ezFlashCmd.e_SaveUserParam };
            trameTemp = ezRequestBuilder.BuildSetRequest(
                p,
                255,
                (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD,
                1,
                eWheel2,
                this.useSession
            );

            ezRequestBuilder.manageSetRequest(sp, trameTemp);
            System.Threading.Thread.Sleep(500);
        }//saveUserFlash_E_periph(System.IO.Ports.SerialPort sp, ezDicoPeriph p)

        /// <summary>
        /// Send the save Default request to the ezBox
        /// </summary>
        /// <param name="sp">The Port to use</param>
        public void saveDefaultFlash(SerialPort sp)
        {
            ezRequestTrame trameSaveDefault = ezRequestBuilder.BuildSaveDefaultFlash(
                ezDicoPeriph.e_CmdMSP,
                this.useSession
            );
            ezRequestBuilder.manageSetRequest(sp, trameSaveDefault);
            // As with the user save, the answer is not checked and the pause lets the box finish
            // writing.
            System.Threading.Thread.Sleep(500);
        }
        
        /// <summary>
        /// Send the reboot request to the ezBox
        /// </summary>
        /// <param name="sp">The Port to use</param>
        public void reboot(SerialPort sp)
        {
            ezRequestTrame trameSaveDefault = ezRequestBuilder.BuildRebootCmd(
                ezDicoPeriph.e_CmdMSP,
                this.useSession
            );
            ezRequestBuilder.manageSetRequest(sp, trameSaveDefault);
            // After the reboot request the port may stop answering, so no acknowledgement is used.
            System.Threading.Thread.Sleep(500);
        }

        #endregion
        
        /// <summary>
        /// Find the type of communication with the ezBox and update the setting of this element.
        /// </summary>
        /// <param name="sp">The port to use</param>
        /// <returns>The content of the communication type entry</returns>
        public string SearchCommType(SerialPort sp)
        {
            // The ID entry is read as an 8 character string from entry 5, sub-index 8 of
            // CommandMSP.
            ezDico.EntryDesc ed = new ezDico.EntryDesc(
                ezDicoPeriph.e_CmdMSP,                                          // of the CommandMSP
                5,                                                              // CommandEBoxEntry
                8,                                                              // ssidx = 8
                8,                                                              // taille : 8 caracteres
                ezDico.EntryType.t_string,
                8
            );//searsh CommandEBoxEntry

            string idCommandEBoxEntry = string.Empty;
            // The read is first tried without the session byte and then once with it. useSession
            // keeps whichever form got an answer, and it is left true when both fail.
            useSession = false;

            ezDico.EntryConf ec = getEntryConfig(ed, sp);
            if (ec != null)
            { //succes
                idCommandEBoxEntry = ec.getValueString();
            }
            else
            {
                useSession = true;
                ec = getEntryConfig(ed, sp);
                if (ec != null)
                { //succes
                    idCommandEBoxEntry = ec.getValueString();
                }
            }

            // The soft version is read only after the ID was read; an empty ID means no answer,
            // and indiceSoft then keeps its previous value.
            if (idCommandEBoxEntry != string.Empty)//communication done
            {//Find the soft version of the ezBox

                ed = _dicoDesc.getEntryDesc(
                    ezDicoPeriph.e_CmdMSP,                          // periph = CommandMSP
                    8,                                              // index = 8 (RFU in cmdMSP)
                    12                                              // ssIdx = 12
                );

                ec = getEntryConfig(ed, sp);
                if (ec == null)
                    indiceSoft = 0;
                else
                {
                    // A missing or non-numeric version string sets indiceSoft to 0.
                    if (!Int32.TryParse(ec.getValueString(), out indiceSoft)) //for old cpu without soft version
                        indiceSoft = 0;
                }
            }//communication done

            return idCommandEBoxEntry;
        }

        /// <summary>
        /// Find the type of communication with the box periph and update the setting of this element,
        /// with the soft version and sub-version.
        /// </summary>
        /// <param name="sp">The port to use</param>
        /// <returns>The content of the communication type entry</returns>
        public string SearchCommTypeBox(SerialPort sp)
        {
            // This does the same detection as SearchCommType, but the ID is read from entry 5,
            // sub-index 5 of the box periph, while the versions are still read from CommandMSP.
            ezDico.EntryDesc ed = new ezDico.EntryDesc(
                ezDicoPeriph.e_Box,                                             // of the box periph
                5,                                                              // CommandEBoxEntry
                5,                                                              // ssidx = 5
                8,                                                              // taille : 8 caracteres
                ezDico.EntryType.t_string,
                8
            );//searsh CommandEBoxEntry

            string idCommandEBoxEntry = string.Empty;
            useSession = false;

            ezDico.EntryConf ec = getEntryConfig(ed, sp);
            if (ec != null)
            { //succes
                idCommandEBoxEntry = ec.getValueString();
            }
            else
            {
                useSession = true;
                ec = getEntryConfig(ed, sp);
                if (ec != null)
                { //succes
                    idCommandEBoxEntry = ec.getValueString();
                }
            }

            if (idCommandEBoxEntry != string.Empty)//communication done
            {//Find the soft version of the ezBox

                ed = _dicoDesc.getEntryDesc(
                    ezDicoPeriph.e_CmdMSP,                          // periph = CommandMSP
                    8,                                              // index = 8
                    12                                              // ssIdx = 12
                );

                ec = getEntryConfig(ed, sp);
                if (ec == null || !Int32.TryParse(ec.getValueString(), out indiceSoft))
                    indiceSoft = 0;

                ed = _dicoDesc.getEntryDesc(
                    ezDicoPeriph.e_CmdMSP,                          // periph = CommandMSP
                    8,                                              // index = 8
                    24                                              // ssIdx = 24
                );

                ec = getEntryConfig(ed, sp);
                // The sub-version comes from sub-index 24 and falls back to 0 in the same way as
                // the version.
                if (ec == null || !Int32.TryParse(ec.getValueString(), out ssindiceSoft))
                    ssindiceSoft = 0;
            }//communication done

            return idCommandEBoxEntry;
        }//SearchCommTypeBox

        /// <summary>
        /// Search the ezBox connected on USB port.
        /// </summary>
        /// <param name="portNameList">List of active ports where an ezBox is connected</param>
        /// <returns>Number of ezBox find</returns>
        public static int SearchUsbBoxPort(out List<string> portNameList)
        {
            ManagementObjectSearcher mSerches = new System.Management.ManagementObjectSearcher("Select * from WIN32_SerialPort");

            portNameList = new List<string>();

            //look for USB
            foreach (ManagementObject tempPort in mSerches.Get())
            {
                // A port is taken only when its description matches this text exactly, and the
                // DeviceID gives the port name, such as COM3.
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

                // A SerialPort that was just built is never open; the port is not opened here,
                // only set to 57600 baud, 8 data bits, no parity, one stop bit and no handshake.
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
                // Any error while building the port, such as an invalid name, gives null.
                return null;
            }
        }//initPort

        /// <summary>
        /// Create and initialize a SafeSerialPort to communicate with the ezBox.
        /// </summary>
        /// <param name="portName">Name of port. ex : COM1</param>
        /// <returns>The SafeSerialPort created if success. Else, null.</returns>
        public static Lib.Communication.ezSerialPort.SafeSerialPort SafeInitPort(string portName)
        {
            try
            {
                Lib.Communication.ezSerialPort.SafeSerialPort curPort = new Lib.Communication.ezSerialPort.SafeSerialPort();
                curPort.PortName = portName;

                // The port is returned closed; the caller opens it.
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
        }//SafeInitPort


        /// <summary>
        /// Number of time we do the commmunication through an request before decalre a fail.
        /// </summary>
        public short maxNumberOfRetry;

        /// <summary>
        /// Indice in SoftVersion
        /// </summary>
        public int indiceSoft;

        /// <summary>
        /// Sub-Indice in SoftVersion
        /// </summary>
        public int ssindiceSoft;
    }//class ezBox
}
