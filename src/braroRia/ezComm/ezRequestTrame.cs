namespace braroRia.ezComm
{
    /// <summary>
    /// A frame sent to or received from the box: the bytes, how many of them are used, and how
    /// many bytes the answer to it must have.
    /// </summary>
    public class ezRequestTrame
    {
        public byte[] data;
        public int length;
        public int expectedResponseLength;

        public ezRequestTrame(int size)
        {
            data = new byte[size];
        }
    }
}
