/*
 * Plays recorded files through FilePlayer on a shown form and checks the playing second, the end
 * of play and the moves between files. Record makes a file by passing an ffmpeg test pattern
 * through Module1.WriteDownloadFrame with a header stamped on each frame, and Download takes one
 * from StandIn through StreamTests.Viewer. Open gives FilePlayer one queue of files per channel,
 * and the Play button starts it. The tests then watch the FileStreamer in tablelayout_Stream; when
 * it is gone, that channel has stopped. Each test deletes its files at the end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IrisController;
using IrisFileController;
using IrisNetworkControllerMC;
using Xunit;

namespace IrisTests
{
    /// <summary>
    /// The file player (FilePlayer with FileStreamer) on a shown form.
    /// </summary>
    public class PlayerTests
    {
        /// <summary>
        /// Frame headers count seconds from this UTC origin, and Sec and the download test convert
        /// through it.
        /// </summary>
        static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Writes a download file of 10 fps from start (the DVR's clock, stamped as UTC) through
        /// Module1.WriteDownloadFrame, the writer of StreamMC's download: ffmpeg encodes the frames, a key
        /// frame each second.
        /// </summary>
        static unsafe string Record(DateTime start, int seconds)
        {
            // 10 fps with -g 10 puts a key frame every ten frames. -bf 0 keeps frames in display
            // order, so a slice's position gives its time. -f h264 writes a raw Annex B stream to
            // standard output.
            ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-loglevel error -f lavfi -i testsrc=size=352x240:rate=10 -t " + seconds + " -c:v libx264 -bf 0 -g 10 -f h264 -");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            MemoryStream h264 = new MemoryStream();
            using (Process ffmpeg = Process.Start(psi))
            {
                // Standard output is read to its end before WaitForExit, so a full pipe cannot
                // stall ffmpeg.
                ffmpeg.StandardOutput.BaseStream.CopyTo(h264);
                ffmpeg.WaitForExit();
            }
            byte[] es = h264.ToArray();

            string path = Path.GetTempFileName();
            Decoder* decoder = (Decoder*)Module1.@new((uint)sizeof(Decoder));
            Module1.InitializeDecoder(decoder);
            // WriteDownloadFrame writes into this file, and ReleaseDecoderFile is called for it
            // before the decoder is destroyed.
            decoder->file = NativeMethods.fopen(path, "wb");
            uint sec = Sec(start);
            int frame = 0, unit = 0;
            bool key = false, slice = false;
            // Each frame is one slice NAL unit with the parameter sets before it.
            for (int i = 0; i + 3 <= es.Length; i++)
            {
                // A three-byte start code at i marks the beginning of a NAL unit.
                bool next = es[i] == 0 && es[i + 1] == 0 && es[i + 2] == 1;
                // A frame is cut at the start code after a slice, so parameter sets written before
                // a slice stay in that slice's frame. The last frame runs to the end of the
                // stream.
                if (next && slice || i + 3 == es.Length)
                {
                    // With a four-byte start code, the zero before i belongs to the next unit, so
                    // the cut moves back one byte.
                    int end = i + 3 == es.Length ? es.Length : es[i - 1] == 0 ? i - 1 : i;
                    byte[] body = new byte[FrameLayout.HEADER + end - unit];
                    // Frame n is stamped start + n/10 seconds and (n % 10) × 100 ms; frame 23 gets
                    // start + 2 s and 300 ms.
                    BitConverter.GetBytes(sec + (uint)(frame / 10)).CopyTo(body, FrameLayout.SEC_OFFSET);
                    BitConverter.GetBytes(frame % 10 * 100).CopyTo(body, FrameLayout.MSEC_OFFSET);
                    // Key is 1 only when the frame held an IDR slice.
                    BitConverter.GetBytes(key ? 1 : 0).CopyTo(body, FrameLayout.KEY_OFFSET);
                    Array.Copy(es, unit, body, FrameLayout.HEADER, end - unit);
                    fixed (byte* p = body)
                        Module1.WriteDownloadFrame(decoder, (sbyte*)p, body.Length);
                    frame++;
                    unit = end;
                    key = slice = false;
                }
                if (next)
                {
                    // The low five bits of the NAL header give its type: 5 is an IDR slice and 1 a
                    // non-IDR slice.
                    int type = es[i + 3] & 0x1f;
                    key |= type == 5;
                    slice |= type == 1 || type == 5;
                }
            }
            Module1.ReleaseDecoderFile(decoder);
            Module1.DestroyDecoder(decoder, 1u);
            return path;
        }

        /// <summary>
        /// Downloads two seconds of the stand-in's live channel 1 through StreamControl, as the
        /// viewer's Download does.
        /// </summary>
        internal static string Download()
        {
            string path = Path.GetTempFileName();
            // One channel on the StandIn. The using blocks dispose the viewer and the StandIn
            // before the path is returned.
            using (StandIn dvr = new StandIn(1, "admin", "1234"))
            using (StreamTests.Viewer v = new StreamTests.Viewer(dvr, 1, false, DateTime.MinValue))
                v.Download(path);
            return path;
        }

        static bool Coloured(Bitmap picture)
        {
            // Samples every eighth pixel in each direction and returns true at the first one that
            // differs from the top-left pixel, so a uniform picture gives false.
            for (int x = 0; x < picture.Width; x += 8)
                for (int y = 0; y < picture.Height; y += 8)
                    if (picture.GetPixel(x, y) != picture.GetPixel(0, 0))
                        return true;
            return false;
        }

        static uint Sec(DateTime time)
        {
            // Truncates to whole seconds. DateTime subtraction ignores Kind, so local times from
            // DateTime.Today count as if they were UTC.
            return (uint)(time - Epoch).TotalSeconds;
        }

        static FilePlayer Player(Form form)
        {
            FilePlayer fp = new FilePlayer();
            fp.Dock = DockStyle.Fill;
            form.Controls.Add(fp);
            form.Show();
            return fp;
        }

        /// <summary>Opens one channel per list of files, as frmFilePlayer opens a folder of channel subfolders.</summary>
        static void Open(FilePlayer fp, Form form, params string[][] channels)
        {
            // Channel keys are 0, 1, … in argument order, and each channel's files are queued to
            // play in the order given.
            Dictionary<int, Queue<FileInfo>> all = new Dictionary<int, Queue<FileInfo>>();
            for (int i = 0; i < channels.Length; i++)
                all.Add(i, new Queue<FileInfo>(channels[i].Select(f => new FileInfo(f))));
            fp.initialize(all, form.Width, form.Height, false);
        }

        /// <summary>Opens the files as one channel, as frmFilePlayer does, on a shown form.</summary>
        static FilePlayer Open(Form form, params string[] files)
        {
            FilePlayer fp = Player(form);
            Open(fp, form, files);
            return fp;
        }

        static Control Find(FilePlayer fp, string name)
        {
            // Searches child controls at every depth and takes the first match; a name with no
            // match throws.
            return fp.Controls.Find(name, true)[0];
        }

        static FileStreamer Streamer(FilePlayer fp, int channel = 0)
        {
            // Each FileStreamer's Tag holds its channel. This returns null when the channel has no
            // streamer, which the tests read as that channel having stopped.
            return Find(fp, "tablelayout_Stream").Controls.OfType<FileStreamer>().FirstOrDefault(s => (int)s.Tag == channel);
        }

        [Fact]
        public void DownloadPlaysWithItsTimesAndTakesAScreenShot()
        {
            string path = Download();
            byte[] file = File.ReadAllBytes(path);
            // The file's first four bytes come before the first frame's header, so the header
            // fields are read at offset 4.
            uint sec = BitConverter.ToUInt32(file, 4 + FrameLayout.SEC_OFFSET);
            DateTime first = Epoch.AddSeconds(sec).AddMilliseconds(BitConverter.ToInt32(file, 4 + FrameLayout.MSEC_OFFSET));
            using (Form form = new Form())
            {
                // The .g723 companion goes into the same channel queue, after the video.
                FilePlayer fp = Open(form, path, path + ".g723");
                FileStreamer s = Streamer(fp);
                ((Button)Find(fp, "btn_Play")).PerformClick();
                Assert.True(StandIn.Wait(() => s.PlayingSec != 0, 5000));
                Assert.Equal((int)sec, s.PlayingSec);
                Assert.InRange(s.time, first, first.AddMilliseconds(300));
                // The download covers about two seconds, so its last second lies one to three
                // seconds past the first.
                Assert.InRange(s.EndSec, (int)sec + 1, (int)sec + 3);

                // The download starts where the stream was; its first key frame brings a picture.
                Assert.True(StandIn.Wait(() => Coloured((Bitmap)s.image), 2000));
                ((Button)Find(fp, "btn_ScreenShot")).PerformClick();
                // The screenshot click must open exactly one ScreenShot form, which is closed at
                // once.
                ScreenShot shot = Application.OpenForms.OfType<ScreenShot>().Single();
                shot.Close();

                // Played in real time; at its end (the .g723 companion is no next file) the player stops.
                Stopwatch clock = Stopwatch.StartNew();
                Assert.True(StandIn.Wait(() => Streamer(fp) == null, 5000));
                // The bounds allow for the part already played and for timing slack.
                Assert.InRange(clock.ElapsedMilliseconds, 500, 3000);
                Assert.Equal(s.EndSec, s.PlayingSec);
            }
            File.Delete(path);
        }

        [Fact]
        public void SeekingMovesThePlayingSecond()
        {
            DateTime start = DateTime.Today.AddHours(10);
            // Ten seconds of frames, stamped from 0.0 s to 9.9 s.
            string path = Record(start, 10);
            using (Form form = new Form())
            {
                FilePlayer fp = Open(form, path);
                FileStreamer s = Streamer(fp);
                ((Button)Find(fp, "btn_Play")).PerformClick();
                Assert.True(StandIn.Wait(() => s.PlayingSec != 0, 5000));
                Assert.Equal((int)Sec(start), s.PlayingSec);

                // Half the bar is half the file's time: 4.95 s, shown from the frame at 5 s.
                ((TrackBar)Find(fp, "tb")).Value = 450;
                // Setting Value from code does not raise Scroll, so the handler is called by
                // reflection.
                ViewerTests.Call(fp, "tb_Scroll", null, EventArgs.Empty);
                // The seek takes effect at once, before play moves on.
                Assert.Equal((int)Sec(start) + 5, s.PlayingSec);
                // Play then carries on from the position sought.
                Assert.True(StandIn.Wait(() => s.PlayingSec == Sec(start) + 6, 2000));
                fp.Stop();
            }
            File.Delete(path);
        }

        [Fact]
        public void ChannelMovesOnToItsSecondFile()
        {
            DateTime first = DateTime.Today.AddHours(11);
            DateTime second = first.AddHours(1);
            // Two 2-second files an hour apart, in one channel.
            string a = Record(first, 2);
            string b = Record(second, 2);
            using (Form form = new Form())
            {
                FilePlayer fp = Open(form, a, b);
                FileStreamer s = Streamer(fp);
                ((Button)Find(fp, "btn_Play")).PerformClick();
                // A new streamer that replaced the first one and is already playing shows that the
                // channel moved on to b.
                Assert.True(StandIn.Wait(() => Streamer(fp) != s && Streamer(fp) != null && Streamer(fp).PlayingSec != 0, 6000));
                // A 2-second file's last frame is at 1.9 s, so the first streamer ended at second
                // 1.
                Assert.Equal((int)Sec(first) + 1, s.PlayingSec);
                Assert.Equal((int)Sec(second), Streamer(fp).PlayingSec);
                // After b the queue is empty and the channel stops.
                Assert.True(StandIn.Wait(() => Streamer(fp) == null, 5000));
            }
            File.Delete(a);
            File.Delete(b);
        }

        [Fact]
        public void ChannelsPlayedAgainWaitForTheLongerFile()
        {
            DateTime start = DateTime.Today.AddHours(13);
            string longer = Record(start, 4);
            string first = Record(start, 2);
            string next = Record(start.AddHours(1), 2);
            // Message boxes are closed as they open.
            Timer closer = new Timer();
            closer.Interval = 100;
            closer.Tick += (s, e) =>
            {
                // Message boxes are found as open forms whose type is declared inside MessageBox;
                // setting DialogResult closes each one.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().DeclaringType == typeof(MessageBox)).ToList())
                    f.DialogResult = DialogResult.OK;
            };
            closer.Start();
            using (Form form = new Form())
            {
                FilePlayer fp = Player(form);
                // Channel 1's first file ends after 2 s and waits for channel 0's, whose end ends the play.
                for (int run = 0; run < 2; run++)
                {
                    // Channel 0 gets the 4-second file; channel 1 gets the 2-second file and one
                    // an hour later.
                    Open(fp, form, new[] { longer }, new[] { first, next });
                    FileStreamer s = Streamer(fp, 0);
                    ((Button)Find(fp, "btn_Play")).PerformClick();
                    // When channel 0's streamer is gone, the play has ended.
                    Assert.True(StandIn.Wait(() => Streamer(fp, 0) == null, 8000));
                    Assert.True(fp.Visible);
                    Assert.Equal(s.EndSec, s.PlayingSec);
                }
            }
            closer.Stop();
            File.Delete(longer);
            File.Delete(first);
            File.Delete(next);
        }

        [Fact]
        public void PauseAndPlayKeepAChannelWaitingAtItsEnd()
        {
            DateTime start = DateTime.Today.AddHours(14);
            // Channel 0 has 5 s then 1 s, and channel 1 has 2 s then 1 s, each second file an hour
            // later.
            string[] longer = { Record(start, 5), Record(start.AddHours(1), 1) };
            string[] shorter = { Record(start, 2), Record(start.AddHours(1), 1) };
            using (Form form = new Form())
            {
                FilePlayer fp = Player(form);
                Open(fp, form, longer, shorter);
                FileStreamer s = Streamer(fp, 0);
                Button play = (Button)Find(fp, "btn_Play");
                play.PerformClick();
                // Channel 1 has ended its first file and waits for channel 0 when play is paused and resumed.
                Assert.True(StandIn.Wait(() => (int)ViewerTests.Field(fp, "ReadyChangeCount") == 1, 5000));
                // The first click pauses and the second resumes.
                play.PerformClick();
                play.PerformClick();
                // Channel 0 moving on to its second file shows that the pause did not leave it
                // stuck.
                Assert.True(StandIn.Wait(() => Streamer(fp, 0) != s, 8000));
                // Channel 0's first file played to its last second.
                Assert.Equal(s.EndSec, s.PlayingSec);
                fp.Stop();
            }
            foreach (string path in longer.Concat(shorter))
                File.Delete(path);
        }

        [Fact]
        public void OpeningAnotherFileStopsThePlayingOne()
        {
            DateTime start = DateTime.Today.AddHours(15);
            string a = Record(start, 2);
            string b = Record(start.AddHours(1), 4);
            using (Form form = new Form())
            {
                FilePlayer fp = Open(form, a);
                FileStreamer s = Streamer(fp);
                ((Button)Find(fp, "btn_Play")).PerformClick();
                Assert.True(StandIn.Wait(() => s.PlayingSec != 0, 5000));
                // The second file, opened while the first plays, plays to its own end.
                Open(fp, form, new[] { b });
                FileStreamer next = Streamer(fp);
                ((Button)Find(fp, "btn_Play")).PerformClick();
                Assert.True(StandIn.Wait(() => Streamer(fp) == null, 8000));
                // b's four seconds played through to its last second.
                Assert.Equal(next.EndSec, next.PlayingSec);
            }
            File.Delete(a);
            File.Delete(b);
        }
    }
}
