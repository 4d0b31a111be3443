/*
 * Exercises the video path on its own. A Viewer shows a StreamControl on a form and logs a
 * CommandControl in through CommandTests.Login for the session id. It can ask for playback from a
 * given time, then points the stream at the channel's port and waits for StreamingEstablished.
 * Tests then read the frame counters of the StreamMC behind the control, its playing time and its
 * surface image, or parse a downloaded file record by record. The last test uses a StreamMC with
 * no control around it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IrisNetworkController;
using IrisNetworkControllerMC;
using Xunit;

namespace IrisTests
{
    /// <summary>
    /// The video link through StreamControl against the DVR stand-in, as DVR.cs joins them: a
    /// CommandControl logs in for the session id, a StreamControl on a shown form plays a channel.
    /// </summary>
    public class StreamTests
    {
        static readonly DateTime Epoch = new DateTime(1970, 1, 1);

        /// <summary>
        /// Owns one stream and its login. Dispose stops the stream thread before the command
        /// thread, then closes the form.
        /// </summary>
        internal sealed class Viewer : IDisposable
        {
            public readonly Form Form = new Form();
            public readonly CommandControl Command;
            public readonly StreamControl Stream = new StreamControl();
            public bool Streaming;

            public Viewer(StandIn dvr, int ch, bool playback, DateTime start)
            {
                Stream.Dock = DockStyle.Fill;
                Form.Controls.Add(Stream);
                Form.Show();
                Command = CommandTests.Login(dvr);
                // Playback is requested on the command link before the stream connects. The mask
                // has bit ch - 1 set, so channel 2 sends 2 and channel 3 sends 4.
                if (playback)
                    Command.SendReqPlaybackStart(start, 1 << (ch - 1));
                // Attached before StartThread so that the event cannot fire unseen; construction
                // fails the test unless it fires within ten seconds.
                Stream.StreamingEstablished += (s, e) => Streaming = true;
                Stream.InitializeMe(playback, Command.getSessionID());
                // Channel ch's video is served at BasePort + ch, for example BasePort + 2 for
                // channel 2.
                Stream.SetServer("127.0.0.1", dvr.BasePort + ch, ch);
                Stream.StartThread();
                Assert.True(StandIn.Wait(() => Streaming, 10000), "streaming");
            }

            /// <summary>The StreamMC behind the control, whose counters its timer reads each second.</summary>
            public StreamMC MC
            {
                // Read through the control's private streamMC field.
                get { return (StreamMC)ViewerTests.Field(Stream, "streamMC"); }
            }

            /// <summary>Downloads two seconds of the stream into path, as the viewer's Download does.</summary>
            public void Download(string path)
            {
                Stream.DownloadSwitch(true, path);
                // The condition never holds, so this only pumps the message loop for two seconds
                // while frames are written.
                StandIn.Wait(() => false, 2000);
                Stream.DownloadSwitch(false, "");
            }

            public void Dispose()
            {
                Stream.StopThread();
                Command.StopThread();
                Form.Close();
            }
        }

        [Fact]
        public void LiveChannelShowsMovingPictureAtPresentTime()
        {
            using (StandIn dvr = new StandIn(2, "admin", "1234"))
            using (Viewer v = new Viewer(dvr, 2, false, DateTime.MinValue))
            {
                // The first read is discarded, so the next one spans the one-second sleep: about
                // 15 frames a second are expected, and 8 to 20 are allowed.
                v.MC.getRendredFrame();
                Thread.Sleep(1000);
                Assert.InRange(v.MC.getRendredFrame(), 8, 20);
                Assert.True(v.MC.getReceivedBits() > 0);
                // Seconds since 1970 on the local clock, the scale GetPlayingSec reports; live
                // time may lag by up to three seconds.
                double now = (DateTime.Now - Epoch).TotalSeconds;
                Assert.InRange(v.Stream.GetPlayingSec(), now - 3, now + 1);
                Bitmap first = (Bitmap)v.Stream.getSurfaceImage();
                Thread.Sleep(500);
                Bitmap later = (Bitmap)v.Stream.getSurfaceImage();
                Assert.Equal(352, first.Width);
                bool colours = false, moved = false;
                // Samples every eighth pixel. colours needs one pixel unlike the corner, and moved
                // needs one that changed over the half second between the two images.
                for (int x = 0; x < first.Width; x += 8)
                    for (int y = 0; y < first.Height; y += 8)
                    {
                        colours |= first.GetPixel(x, y) != first.GetPixel(0, 0);
                        moved |= first.GetPixel(x, y) != later.GetPixel(x, y);
                    }
                Assert.True(colours && moved);
            }
        }

        [Fact]
        public void IFrameOnlyShowsOnlyKeyFrames()
        {
            using (StandIn dvr = new StandIn(1, "admin", "1234"))
            using (Viewer v = new Viewer(dvr, 1, false, DateTime.MinValue))
            {
                v.Stream.SetIFrame(true);
                v.MC.getRendredFrame();
                v.MC.getDroppedFrame();
                // Over three seconds at 15 fps, 45 frames arrive: about 3 are key frames and
                // render, and the others count as dropped.
                Thread.Sleep(3000);
                // One key frame a second (15 fps, a key every 15 frames); the rest are skipped.
                Assert.InRange(v.MC.getRendredFrame(), 2, 4);
                Assert.InRange(v.MC.getDroppedFrame(), 30, 45);
            }
        }

        [Fact]
        public void DownloadWritesReceivedFramesWithTheirTimes()
        {
            string path = Path.GetTempFileName();
            using (StandIn dvr = new StandIn(1, "admin", "1234"))
            using (Viewer v = new Viewer(dvr, 1, false, DateTime.MinValue))
            {
                double start = (DateTime.Now - Epoch).TotalSeconds;
                v.Download(path);
                Assert.False(v.Stream.DownloadState());

                byte[] file = File.ReadAllBytes(path);
                int frames = 0, keys = 0;
                uint last = 0;
                // Each record is a 4-byte length followed by that many bytes, starting with a
                // FrameLayout header that holds seconds at SEC_OFFSET and a key flag at
                // KEY_OFFSET; the payload follows at HEADER. A length of 1000 at offset 0 puts the
                // next record at 1004.
                for (int at = 0; at < file.Length; frames++)
                {
                    int length = BitConverter.ToInt32(file, at);
                    uint sec = BitConverter.ToUInt32(file, at + 4 + FrameLayout.SEC_OFFSET);
                    // Frame times never go back, and they stay between two seconds before the
                    // download's start and four seconds after it.
                    Assert.InRange(sec, Math.Max(last, (uint)start - 2), (uint)start + 4);
                    keys += BitConverter.ToInt32(file, at + 4 + FrameLayout.KEY_OFFSET);
                    Assert.Equal(1, file[at + 4 + FrameLayout.HEADER + 3]);    // Annex B start code
                    last = sec;
                    at += 4 + length;
                }
                // Two seconds at 15 fps give about 30 frames, with 1 to 3 of them key frames.
                Assert.InRange(frames, 25, 35);
                Assert.InRange(keys, 1, 3);
            }
            File.Delete(path);
        }

        [Fact]
        public void PlaybackShowsFramesOfTheRecordedTime()
        {
            DateTime from = DateTime.Today.AddDays(-1).AddHours(10);
            // The StandIn takes each recorded span as start/end in ISO form; this one runs for one
            // minute, from ten o'clock yesterday.
            using (StandIn dvr = new StandIn(2, "admin", "1234", from.ToString("yyyy-MM-ddTHH:mm:ss") + "/" + from.AddMinutes(1).ToString("yyyy-MM-ddTHH:mm:ss")))
            using (Viewer v = new Viewer(dvr, 2, true, from.AddSeconds(20)))
            {
                // Twenty seconds into the span, in seconds since 1970; the first frame shown must
                // lie within a second of it.
                double asked = (from.AddSeconds(20) - Epoch).TotalSeconds;
                Assert.InRange(v.Stream.GetPlayingSec(), asked, asked + 1);
                StandIn.Wait(() => false, 2000);
                // Paced by the frames' times: two seconds on, not the whole span sent ahead.
                Assert.InRange(v.Stream.GetPlayingSec(), asked + 1, asked + 3);
            }
        }

        [Fact]
        public void DisposeTwiceFreesOnceAndCountersReadZero()
        {
            using (Form form = new Form())
            {
                form.Show();
                // Built on the form's handle with no control around it. Dispose is called twice
                // and must not throw, and both counters read zero afterwards.
                StreamMC mc = new StreamMC(form.Handle);
                mc.setServerInfo("127.0.0.1", 9001, 1);
                mc.Dispose();
                mc.Dispose();
                Assert.Equal(0, mc.getRendredFrame());
                Assert.Equal(0u, mc.getPlayingSec());
            }
        }
    }
}
