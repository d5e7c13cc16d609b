/*
 * Defines one-byte codes for session frame types, numbered 0 to 8, and for get and set requests.
 */
namespace braroRia.ezComm
{
    public enum sessionTrameType : byte
    {
        e_SessionMan_Open = 0x00,
        e_SessionMan_Run = 0x01,
        e_SessionMan_Wait = 0x02,
        e_SessionMan_StartSeg = 0x03,
        e_SessionMan_Ack = 0x04,
        e_SessionMan_Close = 0x05,
        e_SessionMan_Error = 0x06,
        e_SessionMan_Abort = 0x07,
        e_SessionMan_Quick = 0x08,
    }
    public enum requestType : byte
    {
        getReqType = 0x01,
        /// <summary>
        /// A response code is its request code with bit 0x40 set, so 0x01 | 0x40 gives 0x41.
        /// </summary>
        getRespType = (0x01 | 0x40),
        setReqType = 0x02,
        setRespType = (0x02 | 0x40),
        setLostReqType = 0x03
    }
}
