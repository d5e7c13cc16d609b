/*
 * Numbers the peripherals as one-byte codes counting up from zero.
 */
namespace braroRia.ezComm
{
    public enum ezDicoPeriph : byte
    {
        e_RoueSTM = 0,
        e_RoueMSP,
        e_CmdSTM,
        e_CmdMSP,
        e_CmdCAN,
        e_DevTest,
        /// <summary>
        /// Numbered pairs start at 6: e_RoueSTM_n is 4 + 2n and e_RoueMSP_n is 5 + 2n, so
        /// e_RoueMSP_7 is 19.
        /// </summary>
        e_RoueSTM_1,
        e_RoueMSP_1,
        e_RoueSTM_2,
        e_RoueMSP_2,
        e_RoueSTM_3,
        e_RoueMSP_3,
        e_RoueSTM_4,
        e_RoueMSP_4,
        e_RoueSTM_5,
        e_RoueMSP_5,
        e_RoueSTM_6,
        e_RoueMSP_6,
        e_RoueSTM_7,
        e_RoueMSP_7,
        /// <summary>
        /// Gets 20; adding a member above shifts this code.
        /// </summary>
        e_Box,
    }
}
