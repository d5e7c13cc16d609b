/*
 * One-byte flash command codes starting at 1 and counting up, so e_RebootMsp is 7.
 */
namespace braroRia.ezComm
{
    public enum ezFlashCmd : byte
    {
        e_SaveUserParam = 0x01,
        e_SaveDefaultParam,
        e_RestoreUserParam,
        e_RestoreDefaultParam,
        e_EraseUserParam,
        e_EraseDefaultParam,
        e_RebootMsp,
    }
}
