using System.Text.RegularExpressions;
using IrisNetworkController;
using IrisNetworkControllerMC;
using NAudio.Wave;
using Xunit;

namespace IrisTests
{
    /// <summary>
    /// Listen and talk through CommandControl against the DVR stand-in. This machine has no sound
    /// device: the received audio is read where CommandMC buffers it for the device.
    /// </summary>
    public class AudioTests
    {
        static int Buffered(CommandControl c)
        {
            object mc = ViewerTests.Field(c, "commandMC");
            BufferedWaveProvider buffer = (BufferedWaveProvider)ViewerTests.Field(mc, "bufferedWaveProvider");
            return buffer == null ? 0 : buffer.BufferedBytes;
        }

        [Fact]
        public void AudioStartBuffersTheDvrsSoundUntilStop()
        {
            using (StandIn dvr = new StandIn(4, "admin", "1234"))
            {
                CommandControl c = CommandTests.Login(dvr);
                c.SendReqAudioStart(2);
                Assert.True(StandIn.Wait(() => Buffered(c) >= 3200, 5000));
                c.SendReqAudioStop();
                Assert.True(StandIn.Wait(() => dvr.Printed("stopped:"), 5000));
                int sent = int.Parse(Regex.Match(dvr.Output.ToString(), @"audio channel 2 stopped: (\d+) bytes sent").Groups[1].Value);
                int buffered = Buffered(c);
                StandIn.Wait(() => false, 300);
                Assert.Equal(buffered, Buffered(c));
                Assert.InRange(buffered, sent - 10 * AudioFormat.PACKET, sent);
                c.StopThread();
            }
        }

        [Fact]
        public void MicStartAndStopReachTheDvr()
        {
            using (StandIn dvr = new StandIn(4, "admin", "1234"))
            {
                CommandControl c = CommandTests.Login(dvr);
                c.SendReqMicStart();
                Assert.True(StandIn.Wait(() => dvr.Printed("talk started") && dvr.Printed("talk audio:"), 5000));
                System.Threading.Thread talk = (System.Threading.Thread)ViewerTests.Field(c, "AudioSendThread");
                c.SendReqMicStop();
                Assert.True(StandIn.Wait(() => dvr.Printed("talk stopped:"), 5000));
                // The talk thread ends with the stop, so a later talk starts a new one.
                Assert.True(talk.Join(5000));
                c.StopThread();
            }
        }
    }
}
