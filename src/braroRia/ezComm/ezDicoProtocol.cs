namespace braroRia.ezComm
{
    /// <summary>
    /// First byte of a frame sent to the box.
    /// </summary>
    public enum ezDicoRxH : byte
    {
        e_RxH_TYPE2_REQUEST = 0xA5,
    }

    /// <summary>
    /// First byte of a frame the box answers with.
    /// </summary>
    public enum ezDicoTxH : byte
    {
        e_TxH_TYPE2_RESPONSE = 0x5A,
    }

    /// <summary>
    /// Byte 2 of a frame carrying a session byte; it differs from every requestType code, so the
    /// box tells a session frame from a plain one.
    /// </summary>
    public enum ezDicoRxC : byte
    {
        e_RxC_DID_SESSION_REQUEST = 0x10,
    }

    /// <summary>
    /// Who sends the request.
    /// </summary>
    public enum ezDicoSrc : byte
    {
        e_Src_APP = 0x01,
    }

    /// <summary>
    /// Status code of a write answer.
    /// </summary>
    public enum ezDicoTxErr : byte
    {
        e_TxErr_OK = 0x00,
    }

    /// <summary>
    /// Data ids: the entry index of a group of parameters.
    /// </summary>
    public enum ezDicoData : byte
    {
        e_BATTERY_MODULE_STATUSDID = 0x02,
        e_BATTERY_MODULE_MODEL_STATUSDID = 0x03,
        e_MOTOR_MODULE_STATUSDID = 0x06,
        e_MOTOR_MODEL_STATUSDID = 0x07,
        e_BOX_GENERAL_CONFIGURATIONDID = 0x0A,
        e_RPM_POSITIONDID = 0x0B,
    }

    /// <summary>
    /// Sub-indexes of the CommandMSP entries. Writing a flash command to index 0xFF, sub-index
    /// e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD, runs it on the periph addressed.
    /// </summary>
    public enum ezDicoCmdMSP : byte
    {
        e_BOX_GENERAL_CONFIGURATION_SET_FLASH_CMD = 0x01,
        e_BOX_GENERAL_CONFIGURATION_SET_NB_MIN_PERIPH_CONNECT = 0x02,
        e_BOX_GENERAL_CONFIGURATION_SET_CHANNEL = 0x03,
        e_BOX_GENERAL_CONFIGURATION_SET_BOX_MAC_ADDRESS = 0x04,
        e_BOX_GENERAL_CONFIGURATION_SET_NB_WHEELS = 0x05,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_START_CONNECTED = 0x10,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_DEVICE_TYPE = 0x11,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_MAC_ADDRESS = 0x12,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_DECELERATION = 0x13,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_REFERENCE = 0x14,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL1_DIAMETER = 0x15,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_START_CONNECTED = 0x20,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_DEVICE_TYPE = 0x21,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_MAC_ADDRESS = 0x22,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_DECELERATION = 0x23,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_REFERENCE = 0x24,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL2_DIAMETER = 0x25,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_START_CONNECTED = 0x30,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_DEVICE_TYPE = 0x31,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_MAC_ADDRESS = 0x32,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_DECELERATION = 0x33,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_REFERENCE = 0x34,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL3_DIAMETER = 0x35,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_START_CONNECTED = 0x40,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_DEVICE_TYPE = 0x41,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_MAC_ADDRESS = 0x42,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_DECELERATION = 0x43,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_REFERENCE = 0x44,
        e_BOX_GENERAL_CONFIGURATION_SET_WHEEL4_DIAMETER = 0x45,
        e_RPM_POSITION_SET_FRONT_SETPOINT = 0x50,
        e_RPM_POSITION_SET_REVERSE_SETPOINT = 0x51,
        e_RPM_POSITION_SET_ACC = 0x52,
        e_RPM_POSITION_SET_SLEEP_TIMER = 0x53,
        e_RPM_POSITION_SET_TIMER_NO_FONC = 0x54,
        e_RPM_POSITION_SET_VMIN_UTIL_BOX = 0x55,
        e_RPM_POSITION_SET_GPIO2_BP = 0x56,
        e_RPM_POSITION_SET_GPIO2_BP_TYPE = 0x57,
        e_RPM_POSITION_SET_GPIO2_BP_LEVEL_POS = 0x58,
        e_RPM_POSITION_SET_ZERO_START = 0x59,
    }

    /// <summary>
    /// Sub-indexes of the wheel's MSP status entries.
    /// </summary>
    public enum ezDicoCmdRueMSP : byte
    {
        e_STATUS_MSP_CHARGE_BATTERY = 0x01,
        e_STATUS_MODEL_MSP_VBATT = 0x02,
        e_STATUS_MODEL_MSP_CURRENT = 0x03,
    }

    /// <summary>
    /// Sub-indexes of the wheel's STM status entries.
    /// </summary>
    public enum ezDicoCmdRueSTM : byte
    {
        e_STATUS_STM_TEMPERATURE = 0x01,
        e_STATUS_MODEL_STM_SPEED_LEVEL = 0x02,
    }
}
