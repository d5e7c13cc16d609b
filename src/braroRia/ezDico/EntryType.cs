/*
 * One-byte data type codes counting from 0 for t_bool up to 12 for t_mem.
 */
namespace braroRia.ezDico
{
    public enum EntryType : byte
    {
        t_bool = 0x00,
        t_char,
        t_u8,
        t_s8,
        t_u16,
        t_s16,
        t_u32,
        t_s32,
        t_float,
        t_string,
        t_hexChar,
        t_byteTab,
        t_mem
    }
}
