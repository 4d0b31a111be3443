/*
 * Runs CommandControl against a StandIn DVR over loopback and checks each request by the event it
 * raises or by the line StandIn prints. Connect attaches the login to ConnectionEstablished before
 * StartThread, so the login goes out as soon as the link is up, and Login then waits on isLogined.
 * Each test after that sends one request, waits on a flag its handler sets, and stops the thread.
 * Disposing the StandIn at the end of its using block closes the DVR side, which the
 * connection-lost test relies on.
 */
using System;
using System.Text;
using IrisNetworkController;
using IrisNetworkControllerMC;
using Xunit;

namespace IrisTests
{
    /// <summary>
    /// The command link through CommandControl against the DVR stand-in, driven as DVR.cs drives
    /// it: connect, login on ConnectionEstablished, then the requests.
    /// </summary>
    public class CommandTests
    {
        /// <summary>
        /// One recorded span from 06:00 to 07:30, so day info flags hours 6 and 7, and hour 7's
        /// minute list flags minutes 0 to 29.
        /// </summary>
        const string Span = "2013-08-08T06:00:00/2013-08-08T07:30:00";

        /// <summary>
        /// Returns without waiting for the login answer. The handler is attached before StartThread
        /// so that the ConnectionEstablished raised from the thread is not missed. The command port
        /// is the StandIn's BasePort plus 17.
        /// </summary>
        internal static CommandControl Connect(StandIn dvr, string password)
        {
            CommandControl c = new CommandControl();
            c.InitializeMe();
            c.SetServer("127.0.0.1", dvr.BasePort + 17);
            c.ConnectionEstablished += (s, e) => c.SendReqLogin("admin", password);
            c.StartThread();
            return c;
        }

        internal static CommandControl Login(StandIn dvr)
        {
            CommandControl c = Connect(dvr, "1234");
            // Gives isLogined up to ten seconds; the message names the step that timed out.
            Assert.True(StandIn.Wait(c.isLogined, 10000), "login");
            return c;
        }

        [Fact]
        public void LoginGivesSessionAndWrongPasswordFails()
        {
            using (StandIn dvr = new StandIn(4, "admin", "1234"))
            {
                CommandControl ok = Login(dvr);
                Assert.True(ok.getSessionID() > 0);
                // Same user with a password the StandIn was not built with, so it refuses and
                // prints the refusal.
                CommandControl bad = Connect(dvr, "999");
                bool failed = false;
                bad.LoginFailed += (s, e) => failed = true;
                Assert.True(StandIn.Wait(() => failed, 10000));
                Assert.True(dvr.Printed("login admin: refused"));
                ok.StopThread();
                bad.StopThread();
            }
        }

        [Fact]
        public void SystemVersionGivesChannelCount()
        {
            using (StandIn dvr = new StandIn(4, "admin", "1234"))
            {
                CommandControl c = Login(dvr);
                int channels = 0;
                // DVRType carries the channel count, here the 4 the StandIn was built with.
                c.DVRTypeChanged += (s, e) => channels = e.DVRType;
                c.SendReqSysver();
                Assert.True(StandIn.Wait(() => channels != 0, 5000));
                Assert.Equal(4, channels);
                c.StopThread();
            }
        }

        [Fact]
        public void OptionsReadWrittenAndReadBack()
        {
            using (StandIn dvr = new StandIn(4, "admin", "1234"))
            {
                CommandControl c = Login(dvr);
                DVROptionArgs opt = null;
                c.OptionReceived += (s, e) => opt = e;
                c.SendReqRemoteOption();
                Assert.True(StandIn.Wait(() => opt != null, 5000));
                // The row index is the zero-based channel, so row 1 is the second camera.
                Assert.Equal("CAM2", CamId(opt.caminfo.m_SETUP_CAMID, 1));
                Assert.Equal(500f, opt.hddinfo.m_SETUP_HDD_TOTALSIZE);

                CameraInfo cam = opt.caminfo;
                // Row 1 gets the four ASCII bytes of the new name and then twelve zeros, the
                // terminator CamId stops at.
                for (int i = 0; i < 16; i++)
                    cam.m_SETUP_CAMID[1, i] = i < 4 ? (byte)"GATE"[i] : (byte)0;
                c.SendCaminfo(cam);
                // Waiting on the StandIn's print keeps the next read from overtaking the store.
                Assert.True(StandIn.Wait(() => dvr.Printed("OPT_CAM stored"), 5000));

                opt = null;
                c.SendReqRemoteOption();
                Assert.True(StandIn.Wait(() => opt != null, 5000));
                Assert.Equal("GATE", CamId(opt.caminfo.m_SETUP_CAMID, 1));
                // Channel 2 keeps its old name, so only the edited row changed.
                Assert.Equal("CAM3", CamId(opt.caminfo.m_SETUP_CAMID, 2));
                c.StopThread();
            }
        }

        /// <summary>
        /// Reads one channel's row as ASCII up to the first zero byte or the sixteenth byte; a row
        /// starting with zero gives an empty string.
        /// </summary>
        static string CamId(byte[,] ids, int ch)
        {
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < 16 && ids[ch, i] != 0; i++)
                s.Append((char)ids[ch, i]);
            return s.ToString();
        }

        [Fact]
        public void DayHoursAndHourMinutesFollowRecordedSpans()
        {
            using (StandIn dvr = new StandIn(4, "admin", "1234", Span))
            {
                CommandControl c = Login(dvr);
                bool hours = false, minutes = false;
                c.HourListReceived += (s, e) => hours = true;
                c.MinuteListReceived += (s, e) => minutes = true;
                c.SendReqPlaybackDayInfo(new DateTime(2013, 8, 8));
                Assert.True(StandIn.Wait(() => hours, 5000));
                // One byte per hour of the day, 1 where something was recorded.
                byte[] day = c.getm_DAYTIME();
                for (int h = 0; h < 24; h++)
                    Assert.Equal(h == 6 || h == 7 ? 1 : 0, day[h]);

                c.SendReqPlaybackHourInfo(new DateTime(2013, 8, 8, 7, 0, 0));
                Assert.True(StandIn.Wait(() => minutes, 5000));
                // Channels by minutes: for hour 7 the four channels hold 1 in minutes 0 to 29, and
                // the twelve unused rows stay 0.
                byte[,] pb = c.getm_PBDATA();
                for (int ch = 0; ch < 16; ch++)
                    for (int m = 0; m < 60; m++)
                        Assert.Equal(ch < 4 && m < 30 ? 1 : 0, pb[ch, m]);
                c.StopThread();
            }
        }

        [Fact]
        public void PlaybackStartAtUnrecordedTimeFails()
        {
            using (StandIn dvr = new StandIn(4, "admin", "1234", Span))
            {
                CommandControl c = Login(dvr);
                bool failed = false;
                c.PlaybackFail += (s, e) => failed = true;
                // 08:00 is after the span ends at 07:30, so the start request fails.
                c.SendReqPlaybackStart(new DateTime(2013, 8, 8, 8, 0, 0), 1);
                Assert.True(StandIn.Wait(() => failed, 5000));
                c.StopThread();
            }
        }

        [Fact]
        public void PtzAndFocusReachTheDvr()
        {
            using (StandIn dvr = new StandIn(4, "admin", "1234"))
            {
                CommandControl c = Login(dvr);
                c.SetPTZ(3, 1);
                c.SetFocus(0, 2);
                Assert.True(StandIn.Wait(() => dvr.Printed("PTZ code 3 channel 1") && dvr.Printed("FOCUS code 0 channel 2"), 5000));
                c.StopThread();
            }
        }

        [Fact]
        public void MotionEventRaisesMotionDetectedWithItsChannel()
        {
            using (StandIn dvr = new StandIn(4, "admin", "1234"))
            {
                CommandControl c = Login(dvr);
                // The test sets this itself, because no stream link is opened here.
                c.isStreamConnected = true;
                int ch = -1;
                c.MotionDetected += (s, e) =>
                {
                    ch = c.MotionCh;
                    // Resets the motion channel so that a later event is seen afresh.
                    c.setMotioned_Ch(-1);
                };
                dvr.Type("motion 3");
                Assert.True(StandIn.Wait(() => ch != -1, 5000));
                // Channel 3 typed at the StandIn comes back as MotionCh 2, so MotionCh counts from
                // zero.
                Assert.Equal(2, ch);
                c.StopThread();
            }
        }

        [Fact]
        public void DvrGoneRaisesConnectionLost()
        {
            CommandControl c;
            bool lost = false;
            using (StandIn dvr = new StandIn(4, "admin", "1234"))
            {
                c = Login(dvr);
                // The handler is attached before the using block disposes the StandIn, whose
                // closing raises ConnectionLost.
                c.ConnectionLost += (s, e) => lost = true;
            }
            Assert.True(StandIn.Wait(() => lost, 5000));
            c.StopThread();
        }

        [Fact]
        public void DisposeTwiceFreesTheAddressOnce()
        {
            CommandMC mc = new CommandMC();
            mc.setServerInfo("127.0.0.1", 9017);
            // The second Dispose must return without an exception.
            mc.Dispose();
            mc.Dispose();
        }
    }
}
