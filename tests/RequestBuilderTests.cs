/*
 * Pins the byte layout of the request frames ezRequestBuilder builds, with and without the session
 * wrapper, and which answers DecodeAck accepts for them. The frames are compared whole, so any
 * change of header, field order or trailing byte shows up here. SessionId is static state on the
 * builder, and building a session frame advances it, so each test sets it first.
 */
using braroRia.ezComm;
using Xunit;

namespace Tests
{
    // The frames ezRequestBuilder builds and the answers DecodeAck takes.
    public class RequestBuilderTests
    {
        [Fact]
        public void GetAndSetFramesWithAndWithoutSession()
        {
            // Plain frame layout: 0xA5; a length byte counting the bytes after the first two (9 -
            // 2 = 7); the operation, 01 for get; 01; the peripheral byte; the index 0x0105, high
            // byte first; the sub-index; and the data length.
            ezRequestTrame get = ezRequestBuilder.BuildGetRequest(ezDicoPeriph.e_RoueSTM, 0x0105, 0x16, 2);
            Assert.Equal(new byte[] { 0xA5, 0x07, 0x01, 0x01, 0x00, 0x01, 0x05, 0x16, 0x02 }, get.data);
            Assert.Equal(9, get.length);
            // The expected answer is four header bytes plus the two data bytes asked for.
            Assert.Equal(6, get.expectedResponseLength);

            // A set adds its data bytes at the end, so its length byte grows to 9; the lost
            // variant differs only in the operation byte.
            ezRequestTrame set = ezRequestBuilder.BuildSetRequest(ezDicoPeriph.e_RoueSTM, 0x0105, 0x16, 2, new byte[] { 0x34, 0x12 });
            Assert.Equal(new byte[] { 0xA5, 0x09, 0x02, 0x01, 0x00, 0x01, 0x05, 0x16, 0x02, 0x34, 0x12 }, set.data);

            ezRequestTrame lost = ezRequestBuilder.BuildSetLostRequest(ezDicoPeriph.e_RoueSTM, 0x0105, 0x16, 2, new byte[] { 0x34, 0x12 });
            Assert.Equal(set.data[1], lost.data[1]);
            Assert.Equal(0x03, lost.data[2]);

            // A session frame wraps the plain body. It holds header 0x10, the session id, 0x00,
            // and an inner count 0x0A: three zero bytes plus the seven body bytes from offset 2 of
            // the plain frame. A trailing byte follows.
            ezRequestBuilder.SessionId = 0x20;
            ezRequestTrame sget = ezRequestBuilder.BuildGetRequest(ezDicoPeriph.e_RoueSTM, 0x0105, 0x16, 2, true);
            Assert.Equal(new byte[] { 0xA5, 0x0F, 0x10, 0x20, 0x00, 0x0A, 0, 0, 0, 0x01, 0x01, 0x00, 0x01, 0x05, 0x16, 0x02, 0x5A }, sget.data);
            Assert.Equal(11, sget.expectedResponseLength);

            // The id went from 0x20 to 0x21, so each session frame takes the next id. Only the
            // first length bytes of the data are compared.
            ezRequestTrame sset = ezRequestBuilder.BuildSetRequest(ezDicoPeriph.e_RoueSTM, 0x0105, 0x16, 2, new byte[] { 0x34, 0x12 }, true);
            Assert.Equal(19, sset.length);
            Assert.Equal(new byte[] { 0xA5, 0x11, 0x10, 0x21, 0x00, 0x0C, 0, 0, 0, 0x02, 0x01, 0x00, 0x01, 0x05, 0x16, 0x02, 0x34, 0x12, 0xA4 },
                         System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(sset.data, sset.length)));
        }

        [Fact]
        public void FlashAndRebootCommandsWriteOneByteToIndex255()
        {
            ezRequestTrame save = ezRequestBuilder.BuildSaveUserFlash(ezDicoPeriph.e_RoueSTM);
            // Flash and reboot commands are set frames to index 0x00FF, sub-index 1, with one data
            // byte holding the command.
            Assert.Equal(new byte[] { 0xA5, 0x08, 0x02, 0x01, 0x00, 0x00, 0xFF, 0x01, 0x01, (byte)ezFlashCmd.e_SaveUserParam }, save.data);
            Assert.Equal((byte)ezFlashCmd.e_RebootMsp, ezRequestBuilder.BuildRebootCmd(ezDicoPeriph.e_CmdMSP).data[9]);
            Assert.Equal((byte)ezDicoPeriph.e_CmdMSP, ezRequestBuilder.BuildGetNbWheels().data[4]);
        }

        static ezRequestTrame Answer(params byte[] bytes)
        {
            ezRequestTrame t = new ezRequestTrame(bytes.Length);
            bytes.CopyTo(t.data, 0);
            t.length = bytes.Length;
            return t;
        }

        [Fact]
        public void DecodeAckAcceptsTheMatchingAnswerOnly()
        {
            ezRequestTrame get = ezRequestBuilder.BuildGetRequest(ezDicoPeriph.e_RoueSTM, 0x0105, 0x16, 2);
            // A get answer is 0x5A, a length byte, 0x41, the data length and the data; an answer
            // one data byte short is refused. A set acknowledgement passes with status 00 and
            // fails with 05.
            Assert.True(ezRequestBuilder.DecodeAck(get, Answer(0x5A, 0x04, 0x41, 0x02, 0x34, 0x12)));
            Assert.False(ezRequestBuilder.DecodeAck(get, Answer(0x5A, 0x04, 0x41, 0x02, 0x34)));

            ezRequestTrame set = ezRequestBuilder.BuildSetRequest(ezDicoPeriph.e_RoueSTM, 0x0105, 0x16, 2, new byte[] { 0x34, 0x12 });
            Assert.True(ezRequestBuilder.DecodeAck(set, Answer(0x5A, 0x02, 0x42, 0x00)));
            Assert.False(ezRequestBuilder.DecodeAck(set, Answer(0x5A, 0x02, 0x42, 0x05)));

            ezRequestBuilder.SessionId = 0x20;
            ezRequestTrame sget = ezRequestBuilder.BuildGetRequest(ezDicoPeriph.e_RoueSTM, 0x0105, 0x16, 2, true);
            // The same answer bytes with the last byte off by one, or missing, are refused, and so
            // is an answer with session byte 0x21 instead of the request's 0x20.
            Assert.True(ezRequestBuilder.DecodeAck(sget, Answer(0x5A, 0x09, 0x01, 0x20, 0x00, 0x04, 0x41, 0x02, 0x34, 0x12, 0xAE), true));
            Assert.False(ezRequestBuilder.DecodeAck(sget, Answer(0x5A, 0x09, 0x01, 0x21, 0x00, 0x04, 0x41, 0x02, 0x34, 0x12, 0xAF), true));
            Assert.False(ezRequestBuilder.DecodeAck(sget, Answer(0x5A, 0x09, 0x01, 0x20, 0x00, 0x04, 0x41, 0x02, 0x34, 0x12, 0xAD), true));
            Assert.False(ezRequestBuilder.DecodeAck(sget, Answer(0x5A, 0x09, 0x01, 0x20, 0x00, 0x04, 0x41, 0x02, 0x34, 0x12), true));
        }
    }
}
