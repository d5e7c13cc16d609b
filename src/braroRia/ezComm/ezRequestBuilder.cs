using System;
using System.IO.Ports;

namespace braroRia.ezComm
{
    /// <summary>
    /// Request builder class
    /// </summary>
    public class ezRequestBuilder
    {
        /// <summary>
        /// Build request to get front rpm
        /// </summary>
        /// <returns>Request</returns>
        public static ezRequestTrame BuildGetFrontRpm(bool useSession = false)
        {
            // The value size passed here (1, 2 or 8 bytes) must match what the device stores. It
            // sets both the request's length byte and the expected reply length.
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_FRONT_SETPOINT, 2, useSession);
        }

        /// <summary>
        /// Build request to set front RPM
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetFrontRpm(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_FRONT_SETPOINT, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get reverse RPM
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetReverseRpm(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_REVERSE_SETPOINT, 2, useSession);
        }

        /// <summary>
        /// Build request to set reverse RPM
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetReverseRpm(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_REVERSE_SETPOINT, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get accelaration
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetAcceleration(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_ACC, 1, useSession);
        }

        /// <summary>
        /// Build request toset accelaration
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetAcceleration(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_ACC, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get sleep timer
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetSleepTimer(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_SLEEP_TIMER, 2, useSession);
        }

        /// <summary>
        /// Build request to set sleep timer
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetSleepTimer(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_SLEEP_TIMER, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get timer no function
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetTimerNoFonc(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_TIMER_NO_FONC, 2, useSession);
        }

        /// <summary>
        /// Build request to set timer no function
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetTimerNoFonc(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_TIMER_NO_FONC, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get Vmin utilisation boite
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetVminUtilBox(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_VMIN_UTIL_BOX, 2, useSession);
        }

        /// <summary>
        /// Build request to set Vmin utilisation boite
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetVminUtilBox(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_VMIN_UTIL_BOX, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get number of minutes to start peripheral
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetNbMinPeriphStart(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_NB_MIN_PERIPH_CONNECT, 2, useSession);
        }

        /// <summary>
        /// Build request to set number of minutes to start peripheral
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetNbMinPeriphStart(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_NB_MIN_PERIPH_CONNECT, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get box channel RF
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetBoxCanalRF(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_CHANNEL, 1, useSession);
        }

        /// <summary>
        /// Build request to set box channel RF
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetBoxCanalRF(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_CHANNEL, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 1 Start Connected
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel1StartConnected(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_START_CONNECTED, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 1 Start Connected
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel1StartConnected(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_START_CONNECTED, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 1 Device Type
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel1DeviceType(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_DEVICE_TYPE, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 1 Device Type
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel1DeviceType(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_DEVICE_TYPE, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 1 Mac Adress
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel1MacAdr(bool useSession = false)
        {
            // MAC addresses are read and written as 8 bytes. A set call needs data holding at
            // least 8 bytes.
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_MAC_ADDRESS, 8, useSession);
        }

        /// <summary>
        /// Built request to set Wheel 1 mac adress
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel1MacAdr(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_MAC_ADDRESS, 8, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 1 Deceleration
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel1Deceleration(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_DECELERATION, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 1 Deceleration
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel1Deceleration(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_DECELERATION, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 1 Reference
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel1Reference(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_REFERENCE, 2, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 1 Reference
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel1Reference(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_REFERENCE, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 1 Diameter
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel1Diameter(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_DIAMETER, 2, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 1 Diameter
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel1Diameter(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_DIAMETER, 2, data, useSession);
        }
        
        /// <summary>
        /// Build request to get Wheel 2 Start Connected
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel2StartConnected(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_START_CONNECTED, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 2 Start Connected
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel2StartConnected(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_START_CONNECTED, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 2 Device Type
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel2DeviceType(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_DEVICE_TYPE, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 2 Device Type
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel2DeviceType(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_DEVICE_TYPE, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 2 Mac Adress
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel2MacAdr(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_MAC_ADDRESS, 8, useSession);
        }

        /// <summary>
        /// Built request to set Wheel 2 mac adress
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel2MacAdr(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_MAC_ADDRESS, 8, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 2 Deceleration
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel2Deceleration(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_DECELERATION, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 2 Deceleration
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel2Deceleration(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_DECELERATION, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 2 Reference
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel2Reference(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_REFERENCE, 2, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 2 Reference
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel2Reference(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_REFERENCE, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 2 Diameter
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel2Diameter(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_DIAMETER, 2, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 2 Diameter
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel2Diameter(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_DIAMETER, 2, data, useSession);
        }
        
        /// <summary>
        /// Build request to get Wheel 3 Start Connected
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel3StartConnected(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_START_CONNECTED, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 3 Start Connected
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel3StartConnected(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_START_CONNECTED, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 3 Device Type
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel3DeviceType(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_DEVICE_TYPE, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 3 Device Type
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel3DeviceType(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_DEVICE_TYPE, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 3 Mac Adress
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel3MacAdr(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_MAC_ADDRESS, 8, useSession);
        }

        /// <summary>
        /// Built request to set Wheel 3 mac adress
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel3MacAdr(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_MAC_ADDRESS, 8, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 3 Deceleration
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel3Deceleration(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_DECELERATION, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 3 Deceleration
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel3Deceleration(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_DECELERATION, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 3 Reference
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel3Reference(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_REFERENCE, 2, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 3 Reference
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel3Reference(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_REFERENCE, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 3 Diameter
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel3Diameter(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_DIAMETER, 2, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 3 Diameter
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel3Diameter(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_DIAMETER, 2, data, useSession);
        }
        
        /// <summary>
        /// Build request to get Wheel 4 Start Connected
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel4StartConnected(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_START_CONNECTED, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 4 Start Connected
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel4StartConnected(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_START_CONNECTED, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 4 Device Type
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel4DeviceType(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_DEVICE_TYPE, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 4 Device Type
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel4DeviceType(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_DEVICE_TYPE, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 4 Mac Adress
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel4MacAdr(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_MAC_ADDRESS, 8, useSession);
        }

        /// <summary>
        /// Built request to set Wheel 4 mac adress
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel4MacAdr(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_MAC_ADDRESS, 8, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 4 Deceleration
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel4Deceleration(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_DECELERATION, 1, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 4 Deceleration
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel4Deceleration(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_DECELERATION, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 4 Reference
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel4Reference(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_REFERENCE, 2, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 4 Reference
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel4Reference(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_REFERENCE, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get Wheel 4 Diameter
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetWheel4Diameter(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_DIAMETER, 2, useSession);
        }

        /// <summary>
        /// Build request to set Wheel 4 Diameter
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetWheel4Diameter(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_DIAMETER, 2, data, useSession);
        }

        /// <summary>
        /// Build request to get GPIO2 BP
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetGpio2BP(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_GPIO2_BP, 1, useSession);
        }

        /// <summary>
        /// Build request to set GPIO2 Bp
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetGpio2BP(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_GPIO2_BP, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get GPIO 2 type BP
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetGpio2BPType(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_GPIO2_BP_TYPE, 1, useSession);
        }

        /// <summary>
        /// Build request to set GPIO 2 type BP
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetGpio2BPType(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_GPIO2_BP_TYPE, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get GPIO2 level BP positive
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetGpio2BPLevelPos(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_GPIO2_BP_LEVEL_POS, 1, useSession);
        }

        /// <summary>
        /// Build request to set GPIO2 level BP positive
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetGpio2BPLevelPos(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_GPIO2_BP_LEVEL_POS, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get 0 vitesse au démarrage
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetZeroStart(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_ZERO_START, 1, useSession);
        }

        /// <summary>
        /// Build request to set 0 vitesse au démarrage
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetZeroStart(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_RPM_POSITIONDID, (byte)ezDicoCmdMSP.e_RPM_POSITION_SET_ZERO_START, 1, data, useSession);
        }

        /// <summary>
        /// Build request to set command flash command
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetCmdFlash(byte[] data, bool useSession = false)
        {
            // Flash commands use index 0xFF rather than a data-dictionary index. The single data
            // byte selects the flash operation.
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, 0xFF, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD, 1, data, useSession); 
        }

        /// <summary>
        /// Build request to get box mac adress
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetBoxMacAdr(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_BOX_MAC_ADDRESS, 8, useSession);
        }

        /// <summary>
        /// Build request to set box mac adress
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetBoxMacAdr(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID,(byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_BOX_MAC_ADDRESS, 8, data, useSession);
        }

        /// <summary>
        /// Build request to get nb wheels
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetNbWheels(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_NB_WHEELS, 2, useSession);
        }

        /// <summary>
        /// Build request to set nb wheels
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetNbWheels(byte[] data, bool useSession = false)
        {
            return BuildSetRequest(ezDicoPeriph.e_CmdMSP, (short)ezDicoData.e_BOX_GENERAL_CONFIGURATIONDID, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_NB_WHEELS, 2, data, useSession);
        }

        /// <summary>
        /// Build request to save user flash
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildSaveUserFlash(ezDicoPeriph periph, bool useSession = false)
        {
            // Flash and reboot commands all carry one byte naming the operation, and can be sent
            // to any peripheral passed in.
            byte[] data = new byte[1];
            data[0] = (byte)ezFlashCmd.e_SaveUserParam;
            return BuildSetRequest(periph, 0xFF, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD, 1, data, useSession);
        }

        /// <summary>
        /// Build request to save default flash
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildSaveDefaultFlash(ezDicoPeriph periph, bool useSession = false)
        {
            byte[] data = new byte[1];
            data[0] = (byte)ezFlashCmd.e_SaveDefaultParam;
            return BuildSetRequest(periph, 0xFF, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD, 1, data, useSession);
        }
        
        /// <summary>
        /// Build request to restore user flash
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuilRestoreUserFlash(ezDicoPeriph periph, bool useSession = false)
        {
            byte[] data = new byte[1];
            data[0] = (byte)ezFlashCmd.e_RestoreUserParam;
            return BuildSetRequest(periph, 0xFF, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD, 1, data, useSession);
        }

        /// <summary>
        /// Build request to restore default flash
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildRestoreDefaultFlash(ezDicoPeriph periph, bool useSession = false)
        {
            byte[] data = new byte[1];
            data[0] = (byte)ezFlashCmd.e_RestoreDefaultParam;
            return BuildSetRequest(periph, 0xFF, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD, 1, data, useSession);
        }

        /// <summary>
        /// Build reuest to erase user flash
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildEraseUserFlash(ezDicoPeriph periph, bool useSession = false)
        {
            byte[] data = new byte[1];
            data[0] = (byte)ezFlashCmd.e_EraseUserParam;
            return BuildSetRequest(periph, 0xFF, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD, 1, data, useSession);
        }

        /// <summary>
        /// Build reuest to erase default flash
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildEraseDefaultFlash(ezDicoPeriph periph, bool useSession = false)
        {
            byte[] data = new byte[1];
            data[0] = (byte)ezFlashCmd.e_EraseDefaultParam;
            return BuildSetRequest(periph, 0xFF, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD, 1, data, useSession);
        }

        /// <summary>
        /// Build request to restart device
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildRebootCmd(ezDicoPeriph periph, bool useSession = false)
        {
            byte[] data = new byte[1];
            data[0] = (byte)ezFlashCmd.e_RebootMsp;
            return BuildSetRequest(periph, 0xFF, (byte)ezDicoCmdMSP.e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD, 1, data, useSession);
        }

        /// <summary>
        /// Build request to get etat charge batterie
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetEtatChargeBatterie(bool useSession = false)
        {
            // Battery and motor status reads target the wheel peripherals rather than e_CmdMSP,
            // and are read-only.
            return BuildGetRequest(ezDicoPeriph.e_RoueMSP, (short)ezDicoData.e_BATTERY_MODULE_STATUSDID, (byte)ezDicoCmdRueMSP.e_STATUS_MSP_CHARGE_BATTERY, 1, useSession);
        }

        /// <summary>
        /// Build request to get tension vbatt
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetTensionBatterie(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_RoueMSP, (short)ezDicoData.e_BATTERY_MODULE_MODEL_STATUSDID, (byte)ezDicoCmdRueMSP.e_STATUS_MODEL_MSP_VBATT, 2, useSession);
        }

        /// <summary>
        /// Build request to get courant instant
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetCourantInstant(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_RoueMSP, (short)ezDicoData.e_BATTERY_MODULE_MODEL_STATUSDID, (byte)ezDicoCmdRueMSP.e_STATUS_MODEL_MSP_CURRENT, 2, useSession);
        }

        /// <summary>
        /// Build request to get vitesse
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetVitesse(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_RoueSTM, (short)ezDicoData.e_MOTOR_MODEL_STATUSDID, (byte)ezDicoCmdRueSTM.e_STATUS_MODEL_STM_SPEED_LEVEL, 2, useSession);
        }

        /// <summary>
        /// Build request to get Temperature moteur
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame BuildGetTemperatureMoteur(bool useSession = false)
        {
            return BuildGetRequest(ezDicoPeriph.e_RoueSTM, (short)ezDicoData.e_MOTOR_MODULE_STATUSDID, (byte)ezDicoCmdRueSTM.e_STATUS_STM_TEMPERATURE, 2, useSession);
        }

        /// <summary>
        /// Time out in ms
        /// </summary>
        public static double timeOutms = 60;
        /// <summary>
        /// The next session id to use. It is shared by every session builder and is incremented on
        /// each session frame built.
        /// </summary>
        public static byte SessionId = 0;

        /// <summary>
        /// These counters are shared static state, updated by manageGetRequest.
        /// </summary>
        public static int ErreurTimeOut = 0;
        public static double MsRespTOut = 0;

        /// <summary>
        /// Build get request
        /// </summary>
        /// <param name="idxPeriph"></param>
        /// <param name="idx"></param>
        /// <param name="ssIdx"></param>
        /// <param name="dataLength"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildGetRequest(ezDicoPeriph idxPeriph, short idx, byte ssIdx, byte dataLength, bool useSession = false)
        {
            // Frame layout without a session (9 bytes): header, length, command, source,
            // peripheral, index MSB, index LSB, sub-index, data length. With a session there are 8
            // more bytes of session header plus a trailing checksum, 17 bytes in all.
            ezRequestTrame req;
            if (!useSession)
            {
                req = new ezRequestTrame(9);
            }
            else
            {
                req = new ezRequestTrame(9 + 8);
            }
                
            //Header
            req.data[0] = (byte)ezDicoRxH.e_RxH_TYPE2_REQUEST;
            if (!useSession)
            {
                // The length byte counts the bytes after the header and length bytes: 9 - 2 = 7.
                req.data[1] = 0x07;
                req.data[2] = (byte)requestType.getReqType;
                req.data[3] = (byte)ezDicoSrc.e_Src_APP;               
                //Data field
                req.data[4] = (byte)idxPeriph; //periph
                // The 16-bit index is sent most significant byte first.
                req.data[5] = (byte)((idx & 0xFF00) >> 8); //Idx MSB
                req.data[6] = (byte)(idx & 0xFF); //Idx LSB
                req.data[7] = ssIdx; //SubIdx
                req.data[8] = dataLength; 

                req.length = 0x09;
                // Example: a 2-byte read expects 2 + 4 = 6 reply bytes. DecodeAck compares
                // resp.length against this value exactly.
                req.expectedResponseLength = dataLength + 4; //Response header + checksum + idx + data
            }
            else
            {
                // 17 total bytes minus the header and length bytes gives 15.
                req.data[1] = 7 + 8;
                req.data[2] = (byte)ezDicoRxC.e_RxC_DID_SESSION_REQUEST;
                // Each session frame takes the next id. The id is a byte, so after 255 it wraps to
                // 0.
                req.data[3] = SessionId++;
                //Len TRAME_SAP_TOTAL
                req.data[4] = 0;
                // 2 + 8 = 10, the count of bytes from the command code through the checksum: bytes
                // 9 to 16 plus two.
                req.data[5] = 2 + 8; //Len TRAME_SAP_TC
                //Len TRAME_SAP_DATA
                req.data[6] = 0;
                req.data[7] = 0;
                req.data[8] = 0;
                req.data[9] = (byte)requestType.getReqType;
                req.data[10] = (byte)ezDicoSrc.e_Src_APP;
                //Data Field
                req.data[11] = (byte)idxPeriph;
                req.data[12] = (byte)((idx & 0xFF00) >> 8); //Idx MSB
                req.data[13] = (byte)(idx & 0xFF); //Idx LSB
                req.data[14] = ssIdx; //SubIdx
                req.data[15] = dataLength;
                req.data[16] = 0; //Checksum

                //calculate checsum
                for(int i = 2; i <= 15; i++)
                { 
                    req.data[16] += req.data[i];
                }

                req.length = 0x11;
                // Example: a 2-byte session read expects 2 + 9 = 11 reply bytes. That is 8 bytes
                // before the payload plus 1 checksum byte, which matches the offsets DecodeAck
                // reads.
                req.expectedResponseLength = dataLength + 9;
            }

            return req;
        }
        
        /// <summary>
        /// Build set request
        /// </summary>
        /// <param name="idxPeriph"></param>
        /// <param name="idx"></param>
        /// <param name="ssIdx"></param>
        /// <param name="dataLength"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetRequest(ezDicoPeriph idxPeriph, short idx, byte ssIdx, byte dataLength, byte[] data, bool useSession = false)
        {
            // The data array must hold at least dataLength bytes, or the copy loops throw. Only
            // the first dataLength bytes are sent.
            ezRequestTrame req;
            //Overall Length
            byte dataLen = 7;
            //Fields length
            dataLen += dataLength;
            // dataLen is 7 plus the payload size, kept in a byte. Example: a 2-byte write gives 9
            // and an 11-byte frame.
            if (!useSession)
            {
                req = new ezRequestTrame(9 + dataLength);
            }
            else
            {
                req = new ezRequestTrame(18 + dataLength);
            }

            //Header
            req.data[0] = (byte)ezDicoRxH.e_RxH_TYPE2_REQUEST;

            if (!useSession)
            {
                req.data[1] = dataLen;
                req.data[2] = (byte)requestType.setReqType;
                req.data[3] = (byte)ezDicoSrc.e_Src_APP;               
                //Data Field
                req.data[4] = (byte)idxPeriph;
                req.data[5] = (byte)((idx & 0xFF00) >> 8); //Idx MSB
                req.data[6] = (byte)(idx & 0xFF); //Idx LSB
                req.data[7] = ssIdx;
                req.data[8] = dataLength;
                for (int i = 0; i < dataLength; i++)
                {
                    req.data[9 + i] = data[i];
                }
                req.length = 9 + dataLength;
                // A non-session write is acknowledged by a fixed 4-byte frame, whatever the
                // payload size.
                req.expectedResponseLength = 0x04;
            }
            else
            {
                // Example: a 2-byte session write has a length byte of 17, an inner length of 12
                // at byte 5, and a frame length of 19.
                req.data[1] = (byte)(15 + dataLength);
                req.data[2] = (byte)ezDicoRxC.e_RxC_DID_SESSION_REQUEST;
                req.data[3] = SessionId++;
                //Len TRAME_SAP_TOTAL
                req.data[4] = 0;
                req.data[5] = (byte)(2 + 8 + dataLength); //Len TRAME_SAP_TC
                //Len TRAME_SAP_DATA
                req.data[6] = 0;
                req.data[7] = 0;
                req.data[8] = 0;
                req.data[9] = (byte)requestType.setReqType;
                req.data[10] = (byte)ezDicoSrc.e_Src_APP;
                //Data Field
                req.data[11] = (byte)idxPeriph;
                req.data[12] = (byte)((idx & 0xFF00) >> 8); //Idx MSB
                req.data[13] = (byte)(idx & 0xFF); //Idx LSB
                req.data[14] = ssIdx;
                req.data[15] = dataLength;
                for (int i = 0; i < dataLength; i++)
                {
                    req.data[16 + i] = data[i];
                }
                req.data[16 + dataLength] = 0; //Checksum

                //calculate checsum
                for (int i = 2; i < (16 + dataLength)  ; i++)
                {
                    req.data[16 + dataLength] += req.data[i];
                }

                req.length = 17 + dataLength;
                // A session write acknowledgement is always 9 bytes, independent of the payload.
                req.expectedResponseLength = 0x09;
            }

            return req;
        }

        /// <summary>
        /// Build set request for lost message
        /// </summary>
        /// <param name="idxPeriph"></param>
        /// <param name="idx"></param>
        /// <param name="ssIdx"></param>
        /// <param name="dataLength"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static ezRequestTrame BuildSetLostRequest(ezDicoPeriph idxPeriph, short idx, byte ssIdx, byte dataLength, byte[] data, bool useSession = false)
        {
            // The lost-message frame has the same layout as the write frame, but uses command
            // setLostReqType.
            ezRequestTrame req;
            //Overall Length
            byte dataLen = 7;
            //Fields length
            dataLen += dataLength;
            if (!useSession)
            {
                req = new ezRequestTrame(9 + dataLength);
            }
            else
            {
                req = new ezRequestTrame(18 + dataLength);
            }

            //Header
            req.data[0] = (byte)ezDicoRxH.e_RxH_TYPE2_REQUEST;

            if (!useSession)
            {
                req.data[1] = dataLen;
                req.data[2] = (byte)requestType.setLostReqType;
                req.data[3] = (byte)ezDicoSrc.e_Src_APP;
                //Data Field
                req.data[4] = (byte)idxPeriph;
                req.data[5] = (byte)((idx & 0xFF00) >> 8); //Idx MSB
                req.data[6] = (byte)(idx & 0xFF); //Idx LSB
                req.data[7] = ssIdx;
                req.data[8] = dataLength;
                for (int i = 0; i < dataLength; i++)
                {
                    req.data[9 + i] = data[i];
                }
                req.length = 9 + dataLength;
                req.expectedResponseLength = 0x04;
            }
            else
            {
                req.data[1] = (byte)(15 + dataLength);
                req.data[2] = (byte)ezDicoRxC.e_RxC_DID_SESSION_REQUEST;
                req.data[3] = SessionId++;
                //Len TRAME_SAP_TOTAL
                req.data[4] = 0;
                req.data[5] = (byte)(2 + 8 + dataLength); //Len TRAME_SAP_TC
                //Len TRAME_SAP_DATA
                req.data[6] = 0;
                req.data[7] = 0;
                req.data[8] = 0;
                req.data[9] = (byte)requestType.setLostReqType;
                req.data[10] = (byte)ezDicoSrc.e_Src_APP;
                //Data Field
                req.data[11] = (byte)idxPeriph;
                req.data[12] = (byte)((idx & 0xFF00) >> 8); //Idx MSB
                req.data[13] = (byte)(idx & 0xFF); //Idx LSB
                req.data[14] = ssIdx;
                req.data[15] = dataLength;
                for (int i = 0; i < dataLength; i++)
                {
                    req.data[16 + i] = data[i];
                }
                req.data[16 + dataLength] = 0; //Checksum

                //calculate checsum
                for (int i = 2; i < (16 + dataLength); i++)
                {
                    req.data[16 + dataLength] += req.data[i];
                }

                req.length = 17 + dataLength;
                // Zero means no reply is expected. manageSetRequest then returns immediately after
                // sending, without waiting.
                req.expectedResponseLength = 0x00;
            }

            return req;
        }

        /// <summary>
        /// Manage set request
        /// </summary>
        /// <param name="sp"></param>
        /// <param name="ezReq"></param>
        /// <returns></returns>
        public static ezRequestTrame manageSetRequest(SerialPort sp, ezRequestTrame ezReq)
        {
            // The receive buffer is allocated before sending, so it is sized from
            // expectedResponseLength, with one byte to spare.
            ezRequestTrame resp = new ezRequestTrame(ezReq.expectedResponseLength + 1);
            bool closePort = false;

            //On ouvre le port
            if (!sp.IsOpen)
            {
                // If this call opens the port, it also closes it before returning. A port that was
                // already open stays open.
                closePort = true;
                sp.Open();
            }

            //clear old data
            while (sp.BytesToRead > 0)
            {
                sp.Read(resp.data, 0, 1);
            }       

            //On envoi la requette
            SendRequest(sp, ezReq);

            //On attend la reponse
            if (ezReq.expectedResponseLength != 0)
            {
                int rxData = 0;
                DateTime tms = DateTime.Now;
                TimeSpan sp1 = (DateTime.Now - tms);
                // This loop polls one byte at a time until the expected count or the timeOutms
                // deadline (60 ms by default). It stops early on a short reply, and resp.length
                // then holds the count actually read.
                while ((rxData < ezReq.expectedResponseLength) && ((sp1.TotalMilliseconds < timeOutms)))
                {
                    if (sp.BytesToRead > 0)
                    {
                        rxData += (sp.Read(resp.data, rxData, 1));
                    }

                    sp1 = (DateTime.Now - tms);
                }

                resp.length = rxData;
            }
            
            //Close port if needed
            if (closePort)
            {
                sp.Close();
            }

            return resp;
        }

        /// <summary>
        /// Manage get request
        /// </summary>
        /// <param name="sp"></param>
        /// <param name="ezReq"></param>
        /// <returns></returns>
        public static ezRequestTrame manageGetRequest(SerialPort sp, ezRequestTrame ezReq)
        {
            // Unlike the set path, the buffer here is exactly expectedResponseLength bytes, so the
            // read loop can never write past it.
            ezRequestTrame resp = new ezRequestTrame(ezReq.expectedResponseLength);
            bool closePort = false;

            //On ouvre le port
            if (!sp.IsOpen)
            {
                closePort = true;
                sp.Open();
            }

            //clear old data
            while (sp.BytesToRead > 0)
            {
                sp.Read(resp.data, 0, 1);
            }

            //On envoi la requette
            SendRequest(sp, ezReq);

            //On attend la reponse
            int rxData = 0;
            DateTime tms = DateTime.Now;
            DateTime tms2 = DateTime.Now;
            TimeSpan sp1 = (DateTime.Now - tms);

            // The deadline is measured from after the send, and it is not extended when bytes
            // arrive.
            while ((rxData < ezReq.expectedResponseLength) && ((sp1.TotalMilliseconds < timeOutms)))
            {
                if (sp.BytesToRead > 0)
                {
                    rxData += (sp.Read(resp.data, rxData, 1));
                    tms2 = DateTime.Now;
                }

                sp1 = (DateTime.Now - tms);
            }

            // This counter only ever grows. It records reads that got no byte at all within the
            // timeout.
            if (rxData == 0)
            {
                ErreurTimeOut++;
            }

            // MsRespTOut is updated only for 4-byte replies. It is the time from send to the last
            // byte received.
            if (rxData == 4)
            {
                MsRespTOut = (tms2 - tms).TotalMilliseconds;
            }

            resp.length = rxData;

            //Close port if needed
            if (closePort)
            {
                sp.Close();
            }

            return resp;
        }

        /// <summary>
        /// Send request
        /// </summary>
        /// <param name="sp"></param>
        /// <param name="req"></param>
        public static void SendRequest(SerialPort sp, ezRequestTrame req)
        {
            // A null port or null frame is silently ignored, and nothing is sent.
            if ((sp == null) || (req == null))
            {
                return;
            }

            bool closePort = false;

            //Open serial port if needed
            if (!sp.IsOpen)
            {
                closePort = true;
                sp.Open();
            }            

            //send request
            sp.Write(req.data, 0, req.length);

            //Close serial port if needed
            if (closePort)
            {
                sp.Close();
            }
        }

        /// <summary>
        /// Wait for session frame
        /// </summary>
        /// <returns></returns>
        public static ezRequestTrame WaitSessionTrame(SerialPort sp, out byte SessionId)
        {
            ezRequestTrame response = null;
            bool closePort = false;

            //Open serial port if needed
            if (!sp.IsOpen)
            {
                closePort = true;
                sp.Open();
            }

            SessionId = 0;
            // A session frame is at most 32 bytes. The real length is only known once the length
            // byte has arrived.
            int respLen = 32;
            response = new ezRequestTrame(respLen);
            int bytesRxed = 0;
            DateTime tms = DateTime.Now;
            TimeSpan sp1 = (DateTime.Now - tms);
            while ((bytesRxed < respLen) && ((sp1.TotalMilliseconds < timeOutms)))
            {
                // The header is checked right after the first byte arrives. Anything other than a
                // type-2 response aborts with null.
                if (bytesRxed == 1)
                {// on le H
                    if (response.data[0] != (int)ezDicoTxH.e_TxH_TYPE2_RESPONSE)
                    {
                        break;
                    }
                }
                else if (bytesRxed == 2)
                {// on le LEN
                    // The total length is the length byte plus the header and length bytes. A
                    // length byte of 30 gives 32, the most allowed.
                    respLen = response.data[1] + 2;
                    if (respLen > 32)
                    {
                        break;
                    }
                }

                if (sp.BytesToRead > 0)
                {
                    bytesRxed += sp.Read(response.data, bytesRxed, 1);
                }
                sp1 = (DateTime.Now - tms);
            }

            response.length = bytesRxed;
            // Only a frame received complete before the timeout yields a session id, taken from
            // byte 3. Otherwise the out value stays 0 and the result is null.
            if (response.length == respLen)
            {
                SessionId = response.data[3];
            }
            else
            {
                if (closePort)
                    sp.Close();
                return null;
            }

            //Close serial port if needed
            if (closePort)
            {
                sp.Close();
            }

            return response;
        }

        /// <summary>
        /// Decode ack frame
        /// </summary>
        /// <param name="req"></param>
        /// <param name="resp"></param>
        /// <returns></returns>
        public static bool DecodeAck(ezRequestTrame req, ezRequestTrame resp, bool useSession = false)
        {
            bool success = true;

            if (!useSession)
            {
                //Verif
                switch (req.data[2])
                {
                    case ((byte)requestType.getReqType):
                        if (resp.length != req.expectedResponseLength)
                        {
                            success = false;
                        }

                        if (success)
                        {
                            if (resp.data[0] != (byte)ezDicoTxH.e_TxH_TYPE2_RESPONSE)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // A read reply's length byte is the requested data length plus 2. For
                            // a 2-byte read the reply has 0x04 here and is 6 bytes long, matching
                            // expectedResponseLength.
                            if (resp.data[1] != req.data[8] + 2)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            if (resp.data[2] != (byte)requestType.getRespType)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // The reply echoes the requested data length in byte 3, so the payload
                            // begins at byte 4.
                            if (resp.data[3] != req.data[8])
                            {
                                success = false;
                            }
                        }

                        break;

                    case ((byte)requestType.setReqType):
                        if (resp.length != req.expectedResponseLength)
                        {
                            success = false;
                        }

                        if (success)
                        {
                            if (resp.data[0] != (byte)ezDicoTxH.e_TxH_TYPE2_RESPONSE)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // A write acknowledgement always carries a length byte of 2, whatever
                            // size was written.
                            if (resp.data[1] != 2)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // A successful write is reported as a status frame of type setRespType
                            // whose code byte is e_TxErr_OK. Both bytes must match for success.
                            if (resp.data[2] != (byte)requestType.setRespType)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            if (resp.data[3] != (byte)ezDicoTxErr.e_TxErr_OK)
                            {
                                success = false;
                            }
                        }
                        break;

                    // Any command other than read or write, including the lost-message request, is
                    // never treated as acknowledged.
                    default:
                        success = false;
                        break;
                }
            }
            else
            {
                //calcul du checksum 
                byte Checksum = 0;
                for (int i = 2; i < (resp.length - 1); i++)
                {
                    Checksum = (byte)(Checksum + resp.data[i]);
                }

                //Verif
                switch (req.data[9])
                {
                    case ((byte)requestType.getReqType):
                        if (resp.length != req.expectedResponseLength)
                        {
                            success = false;
                        }

                        if (success)
                        {
                            if (resp.data[0] != (byte)ezDicoTxH.e_TxH_TYPE2_RESPONSE)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // In session replies the length byte counts everything after the
                            // header and length bytes, that is the total length minus 2.
                            if (resp.data[1] != resp.length - 2)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            if (resp.data[2] != 0x01)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // The reply must carry the same session id that was placed in byte 3
                            // of the request. A reply to another session is rejected.
                            if (resp.data[3] != req.data[3])
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // Byte 5 is the inner length: the requested data length plus 2,
                            // mirroring the non-session read check.
                            if (resp.data[5] != req.data[15] + 2)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // The checksum is compared only after the length and header checks
                            // pass. This keeps resp.length - 1 inside the bytes actually received.
                            if (resp.data[resp.length - 1] != Checksum)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            if (resp.data[6] != (byte)requestType.getRespType)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // Byte 7 echoes the requested data length, so the session read payload
                            // begins at byte 8.
                            if (resp.data[7] != req.data[15])
                            {
                                success = false;
                            }
                        }

                        break;
                    case ((byte)requestType.setReqType):
                        if (success)
                        {
                            if (resp.length != req.expectedResponseLength)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            if (resp.data[0] != (byte)ezDicoTxH.e_TxH_TYPE2_RESPONSE)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            if (resp.data[1] != resp.length - 2)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            if (resp.data[2] != 0x01)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            if (resp.data[3] != req.data[3])
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // A session write acknowledgement has an inner length of 2, like the
                            // non-session one.
                            if (resp.data[5] != 2)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            if (resp.data[resp.length - 1] != Checksum)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            // As in the non-session case, success is a setRespType frame whose
                            // code is e_TxErr_OK.
                            if (resp.data[6] != (byte)requestType.setRespType)
                            {
                                success = false;
                            }
                        }

                        if (success)
                        {
                            if (resp.data[7] != (byte)ezDicoTxErr.e_TxErr_OK)
                            {
                                success = false;
                            }
                        }
                        break;
                    default:
                        success = false;
                        break;
                }
            }            

            return success;
        }
    }
}
