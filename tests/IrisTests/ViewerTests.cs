/*
 * Drives the viewer's main window, frmMain, and its child forms as a user would, calling their
 * private handlers and reading their private controls through reflection. Each test gets a fresh
 * temporary working directory and writes DVR.db beside the program in its "[split]" record format
 * before opening frmMain. Tests that need a DVR start a StandIn and connect to it over loopback. A
 * timer closes every message box and records its text in boxes, so tests can assert on the
 * messages in order. StandIn.Wait pumps the message loop while a test waits for links, streams or
 * lists, and Dispose closes the forms, ends the StandIn and removes the files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IrisNetworkController;
using IrisNetworkViewer;
using Xunit;

namespace IrisTests
{
    /// <summary>
    /// The viewer's jobs through frmMain, against the DVR stand-in where a DVR is needed. The
    /// current directory is a temp folder (EventDB and LogDB go there); DVR.db is beside the program.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        /// <summary>
        /// Instance members of any visibility. Private members inherited from a base type are not
        /// found with these flags, so Field and Call reach only members declared on the object's
        /// own type, or public ones.
        /// </summary>
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// A new folder for every test, so the EventDB and LogDB folders created under the working
        /// directory never carry over from one test to the next.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N"));
        readonly string oldDir = Environment.CurrentDirectory;
        readonly List<string> boxes = new List<string>();
        readonly Timer boxCloser = new Timer();
        frmMain main;
        StandIn standIn;

        public ViewerTests()
        {
            // The code joins paths with backslashes; the test builds its paths the same way, so
            // they match with or without MONO_IOMAP.
            Directory.CreateDirectory(Path.Combine(root, "run"));
            Environment.CurrentDirectory = Path.Combine(root, "run");
            // DVR.db sits beside the program, outside root, so a file left from a previous run is
            // removed before any test opens the viewer.
            File.Delete(DbPath);

            // Message boxes are modal: record their text and close them.
            boxCloser.Interval = 100;
            // Ticks run inside the modal loop of a shown box, because that loop keeps dispatching
            // timer messages on this thread; without the timer, a box would block the test. boxes
            // only grows, so assertions compare every message since the test began.
            boxCloser.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The box's form type is nested in MessageBox, which this check picks out
                    // among the open forms. Its text is read from the private msgbox_text field,
                    // or from the caption when that field is absent.
                    if (f.GetType().DeclaringType == typeof(MessageBox))
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", Any);
                        boxes.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        // Closes it, answering Yes where it asks.
                        f.DialogResult = DialogResult.Yes;
                    }
                }
            };
            boxCloser.Start();
        }

        public void Dispose()
        {
            // Child forms are closed first and main last. Closing main writes DVR.db again, and
            // the File.Delete below removes that file.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main).ToList())
                f.Close();
            if (main != null && !main.IsDisposed)
                main.Close();
            boxCloser.Stop();
            if (standIn != null)
                standIn.Dispose();
            // Restored before root is deleted, so that the working directory no longer lies inside
            // root.
            Environment.CurrentDirectory = oldDir;
            File.Delete(DbPath);
            Directory.Delete(root, true);
        }

        static string DbPath
        {
            // Application.StartupPath is the program's folder, so every test shares this one file;
            // the assembly attribute in StandIn.cs runs the tests one at a time.
            get { return Application.StartupPath + "\\DVR.db"; }
        }

        internal static object Field(object o, string name)
        {
            // When the type has no field of that name, GetField gives null and the GetValue call
            // throws, which fails the test at the lookup.
            return o.GetType().GetField(name, Any).GetValue(o);
        }

        internal static void Call(object o, string name, params object[] args)
        {
            // An exception raised inside the handler arrives wrapped in TargetInvocationException,
            // which some tests unwrap. The name must match a single method, because GetMethod
            // throws AmbiguousMatchException on overloads.
            o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        TreeView Tree
        {
            get { return (TreeView)Field(main, "trvConnect"); }
        }

        void Open(params string[] db)
        {
            // Each string is one record. "1[split]Name" is a group; "2[split]" is followed by node
            // text, unique key, DVR name, address, port, user id and password, which the load test
            // reads back as "Front door", k1, Front and port 9000.
            File.WriteAllLines(DbPath, db);
            // The file is written before frmMain is created and shown, since the form's tree is
            // filled from it. DoEvents then lets the shown form handle its pending messages.
            main = new frmMain();
            main.Show();
            Application.DoEvents();
        }

        /// <summary>Runs act on the first open form of type T, from a timer, while the caller shows it modally.</summary>
        static void OnOpen<T>(Action<T> act) where T : Form
        {
            // The handler under test shows its form modally and blocks the caller, so act runs
            // from a timer tick inside that form's message loop. The timer stops before act, so
            // act runs once even if it pumps messages or opens boxes.
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (f == null)
                    return;
                t.Stop();
                act(f);
            };
            t.Start();
        }

        /// <summary>Opens the viewer with one DVR on the stand-in and connects it from the DVR menu.</summary>
        DVR Connect(int channels, params string[] spans)
        {
            standIn = new StandIn(channels, "admin", "1234", spans);
            Open("1[split]Site", "2[split]Front[split]k1[split]Front[split]127.0.0.1[split]" + standIn.BasePort + "[split]admin[split]1234");
            // Root node, then the Site group, then its only DVR; the DVR object is kept on the
            // node's Tag.
            TreeNode node = Tree.Nodes[0].Nodes[0].Nodes[0];
            Tree.SelectedNode = node;
            // The tree's selection and frmMain.SelectedNode are both set, so the connect handler
            // finds the node through either one.
            main.SelectedNode = node;
            Call(main, "cmsDVR_Connect_Click", main, EventArgs.Empty);
            DVR dvr = (DVR)node.Tag;
            // Connected alone is not enough: the test also waits for the event-recording setup to
            // be filled in, which shows the DVR's options have been read.
            Assert.True(StandIn.Wait(() => dvr.GetConnectState() && dvr.GetOption().GetEventInfo().m_SETUP_EVTREC_FRAME != null, 10000), "connected");
            return dvr;
        }

        /// <summary>Connects and plays every channel live, until each shows a picture.</summary>
        DVR Play(int channels)
        {
            DVR dvr = Connect(channels);
            Call(main, "btnLivePlay_Click", main, EventArgs.Empty);
            // A playing time above zero on every channel is taken as the sign that all of them
            // render frames.
            Assert.True(StandIn.Wait(() => Enumerable.Range(0, channels).All(i => dvr.GetStreamControl(i).GetPlayingSec() > 0), 15000), "playing");
            return dvr;
        }

        /// <summary>Connects a one-channel DVR and plays its recording back from its start.</summary>
        DVR PlayBack()
        {
            DVR dvr = Connect(1, "2013-08-08T06:00:00/2013-08-08T06:10:00");
            ((TabControl)Field(main, "tabMain")).SelectedIndex = 2;
            Assert.True(StandIn.Wait(() => dvr.GetPBConnectState(), 10000), "playback link");
            dvr.PlabackStart(new DateTime(2013, 8, 8, 6, 0, 0));
            return dvr;
        }

        static bool PlaysOn(StreamControl sc)
        {
            // Succeeds when the playing time moves past the value sampled here within three
            // seconds, which shows the stream still runs wherever its control now sits.
            uint sec = sc.GetPlayingSec();
            return StandIn.Wait(() => sc.GetPlayingSec() > sec, 3000);
        }

        /// <summary>Holds Ctrl down or lets it go, as Mono's X11 keyboard state that Control.ModifierKeys reads.</summary>
        static void Ctrl(bool down)
        {
            // Works only under Mono's X11 backend, since the type lookup gives null on any other
            // backend. The key table is static, so every Ctrl(true) needs a matching Ctrl(false)
            // before later tests run.
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] keys = (byte[])Field(keyboard, "key_state_table");
            keys[(int)Keys.ControlKey] = (byte)(down ? 0x80 : 0);
        }

        [Fact]
        public void DvrDbLoadsIntoTreeAndIsWrittenBackOnClose()
        {
            string[] db = { "1[split]Site", "2[split]Front door[split]k1[split]Front[split]127.0.0.1[split]9000[split]admin[split]1234", "1[split]Empty" };
            Open(db);

            TreeNode site = Tree.Nodes[0].Nodes[0];
            // The "Empty" group, which holds no DVR, still loads as a node of its own, after Site.
            Assert.Equal(new[] { "Site", "Empty" }, Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            DVR dvr = (DVR)site.Nodes[0].Tag;
            Assert.Equal("Front door", site.Nodes[0].Text);
            Assert.Equal(new object[] { "Front", "127.0.0.1", 9000, "admin", "1234", "k1" },
                new object[] { dvr.GetDVRName(), dvr.GetDVRIP(), dvr.GetDVRPort(), dvr.GetDVRId(), dvr.GetDVRPw(), dvr.GetDVRUniqueKey() });
            Assert.Same(dvr, main.GetDVRFromKey("k1"));

            // The file that was read is deleted first, so the lines read below can only come from
            // what main.Close writes.
            File.Delete(DbPath);
            main.Close();
            // The password is written encrypted, and read back as it was.
            string[] written = File.ReadAllLines(DbPath);
            // record is the DVR line up to where the password starts. Every written line that
            // starts with it is cut back to it, so the comparison ignores the password's written
            // form but checks the rest of each line, in order.
            string record = db[1].Substring(0, db[1].Length - "1234".Length);
            Assert.Equal(new[] { db[0], record, db[2] }, written.Select(l => l.StartsWith(record) ? record : l));
            Assert.NotEqual("1234", written[1].Substring(record.Length));
            // Opening on the written lines proves that the stored form decodes back to the
            // password typed in.
            Open(written);
            Assert.Equal("1234", ((DVR)Tree.Nodes[0].Nodes[0].Nodes[0].Tag).GetDVRPw());
        }

        [Fact]
        public void AddDvrRefusesEmptyFieldAndModifyRenamesInEventList()
        {
            Open("1[split]Site");
            TreeNode site = Tree.Nodes[0].Nodes[0];
            Tree.SelectedNode = site;
            // Fills the add form and presses OK. A refused entry leaves the form open, and Cancel
            // then closes it so that the modal call returns.
            Action<frmAddDVR, string> fill = (f, pw) =>
            {
                ((TextBox)Field(f, "txtName")).Text = "Gate";
                ((TextBox)Field(f, "txtAddress")).Text = "127.0.0.1";
                ((TextBox)Field(f, "txtPort")).Text = "9000";
                ((TextBox)Field(f, "txtId")).Text = "admin";
                ((TextBox)Field(f, "txtPassword")).Text = pw;
                Call(f, "btnOK_Click", f, EventArgs.Empty);
                if (!f.IsDisposed)
                    Call(f, "btnCancel_Click", f, EventArgs.Empty);
            };

            // An empty password is refused with a single message and adds no node.
            OnOpen<frmAddDVR>(f => fill(f, ""));
            Call(main, "cmsGroup_AddDVR_Click", main, EventArgs.Empty);
            Assert.Equal(new[] { "Type in all field" }, boxes);
            Assert.Empty(site.Nodes);

            OnOpen<frmAddDVR>(f => fill(f, "1234"));
            Call(main, "cmsGroup_AddDVR_Click", main, EventArgs.Empty);
            TreeNode node = site.Nodes.Cast<TreeNode>().Single();
            DVR dvr = (DVR)node.Tag;
            Assert.Equal("Gate", node.Text);
            Assert.Same(dvr, main.GetDVRFromKey(dvr.GetDVRUniqueKey()));

            Tree.SelectedNode = node;
            // Modify opens the same form on the selected DVR with only the name changed. The new
            // name must reach the node, the DVR and the DVR filter of the event list.
            OnOpen<frmAddDVR>(f =>
            {
                ((TextBox)Field(f, "txtName")).Text = "Back gate";
                Call(f, "btnOK_Click", f, EventArgs.Empty);
            });
            Call(main, "cmsDVR_Modify_Click", main, EventArgs.Empty);
            Assert.Equal("Back gate", node.Text);
            Assert.Equal("Back gate", dvr.GetDVRName());
            Assert.Contains("Back gate", ((ComboBox)Field(main.fel, "cmbSearchDVR")).Items.Cast<object>());
        }

        [Fact]
        public void ConnectSetsNodeIconAndChannelCountWithEveryChannelOn()
        {
            DVR dvr = Connect(16);

            // A connected DVR node shows image 3; once it plays live, it shows image 4, as the
            // live play test expects.
            Assert.Equal(3, Tree.SelectedNode.ImageIndex);
            Assert.Equal(16, dvr.GetChannelCount());
            Assert.All(dvr.GetAllLiveChannelState(), on => Assert.True(on));
            Assert.All(dvr.GetAllPBChannelState(), on => Assert.True(on));
            // Each channel icon shows its on image (tag 201 + 5(n-1)).
            for (int n = 1; n <= 16; n++)
                Assert.Equal(201 + 5 * (n - 1), (int)main.Controls.Find("picLiveChannel" + n, true)[0].Tag);
        }

        [Fact]
        public void LivePlayFillsPanelsWithStreams()
        {
            DVR dvr = Connect(4);

            Call(main, "btnLivePlay_Click", main, EventArgs.Empty);

            Assert.True(StandIn.Wait(() => Enumerable.Range(0, 4).All(i => dvr.GetStreamControl(i).GetPlayingSec() > 0), 15000), "playing");
            FlowLayoutPanel grid = (FlowLayoutPanel)Field(main, "flpStreamGroup");
            for (int i = 0; i < 4; i++)
            {
                StreamControl sc = dvr.GetStreamControl(i);
                // Each stream sits in a panel inside flpStreamGroup, and the distinct parent count
                // shows that the panels differ. Cameras are named CAM1 to CAM4 in channel order.
                Assert.Same(grid, sc.Parent.Parent);
                Assert.Equal("CAM" + (i + 1), sc.GetCamID());
            }
            Assert.Equal(4, Enumerable.Range(0, 4).Select(i => dvr.GetStreamControl(i).Parent).Distinct().Count());
            Assert.Equal(4, Tree.SelectedNode.ImageIndex);
        }

        [Fact]
        public void LiveAndPlaybackStartsWithAllPanelsTakenStartNoMoreStreamsAndStop()
        {
            // All five DVR records point at the same 16-channel StandIn, each with its own key and
            // name.
            standIn = new StandIn(16, "admin", "1234", "2013-08-08T06:00:00/2013-08-08T06:10:00");
            Open(new[] { "1[split]Site" }.Concat(Enumerable.Range(1, 5).Select(n => "2[split]D" + n + "[split]k" + n + "[split]D" + n +
                "[split]127.0.0.1[split]" + standIn.BasePort + "[split]admin[split]1234")).ToArray());
            DVR dvr = null;
            ((CheckBox)Field(main, "chkLiveIframe")).Checked = true;
            foreach (TreeNode node in Tree.Nodes[0].Nodes[0].Nodes)
            {
                Tree.SelectedNode = node;
                dvr = (DVR)node.Tag;
                // Only the tree's selection is set here. After the loop, dvr holds the fifth DVR.
                Call(main, "cmsDVR_Connect_Click", main, EventArgs.Empty);
                Assert.True(StandIn.Wait(() => dvr.GetConnectState() && dvr.GetOption().GetEventInfo().m_SETUP_EVTREC_FRAME != null, 10000), "connected");
                Call(main, "btnLivePlay_Click", main, EventArgs.Empty);
                // I-frames only, which keeps 64 streams light.
                Call(main, "chkLiveIframe_CheckedChanged", main, EventArgs.Empty);
            }
            // Four DVRs of 16 channels take the 64 panels: the fifth gets no stream, and stops.
            Assert.All(Enumerable.Range(0, 16), i => Assert.Null(dvr.GetStreamControl(i)));
            Call(main, "btnLiveStop_Click", main, EventArgs.Empty);

            ((TabControl)Field(main, "tabMain")).SelectedIndex = 2;
            Assert.True(StandIn.Wait(() => dvr.GetPBConnectState(), 10000), "playback link");
            dvr.PlabackStart(new DateTime(2013, 8, 8, 6, 0, 0));
            // The fifth DVR's playback gets no stream control either: every entry's control stays
            // null.
            Assert.All(((Array)Field(dvr, "PBstreamControl")).Cast<object>(), c => Assert.Null(Field(c, "control")));
            dvr.StopPBStreaming();
        }

        [Fact]
        public void PlaybackListsHoursOfDayAndMinutesOfHourAlsoAfterAReconnect()
        {
            // The span covers hour 6 and the first half of hour 7 on its day, so the day lists
            // hours 6 and 7, and hour 7 lists minutes 0 to 29.
            DVR dvr = Connect(4, "2013-08-08T06:00:00/2013-08-08T07:30:00");
            TabControl tabs = (TabControl)Field(main, "tabMain");
            ListBox hours = (ListBox)Field(main, "lstHour");
            Action listHours = () =>
            {
                tabs.SelectedIndex = 2;
                Assert.True(StandIn.Wait(() => dvr.GetPBConnectState(), 10000), "playback link");
                DateTime day = new DateTime(2013, 8, 8);
                MonthCalendar mc = (MonthCalendar)Field(main, "mc");
                mc.SetDate(day);
                // SetDate raises no DateSelected, so the handler is called directly with the
                // chosen day.
                Call(main, "mc_DateSelected", mc, new DateRangeEventArgs(day, day));
                Assert.True(StandIn.Wait(() => hours.Items.Count == 2, 5000), "hours");
                Assert.Equal(new object[] { 6, 7 }, hours.Items.Cast<object>());
            };
            listHours();

            ListBox minutes = (ListBox)Field(main, "lstMinute");
            hours.SelectedItem = 7;
            // The minutes arrive from the DVR after the hour is selected, so the list is awaited
            // rather than read at once.
            Assert.True(StandIn.Wait(() => minutes.Items.Count > 0, 5000), "minutes");
            Assert.Equal(Enumerable.Range(0, 30).Cast<object>(), minutes.Items.Cast<object>());

            // Disconnect and connect again: the Search tab opens a new playback link.
            Call(main, "cmsDVR_Disconnect_Click", main, EventArgs.Empty);
            // Going back to the first tab makes the later switch to tab 2 a real change, which is
            // what opens the new playback link.
            tabs.SelectedIndex = 0;
            Call(main, "cmsDVR_Connect_Click", main, EventArgs.Empty);
            Assert.True(StandIn.Wait(() => dvr.GetConnectState(), 10000), "connected again");
            listHours();
        }

        [Fact]
        public void SeparateViewSpeedNeverDropsBelowNormal()
        {
            DVR dvr = PlayBack();
            // PBstreamControl holds entries whose control field is the StreamControl; the first
            // entry plays the only channel.
            StreamControl sc = (StreamControl)Field(((Array)Field(dvr, "PBstreamControl")).GetValue(0), "control");
            // Double-clicking opens the stream in a SepView window of its own.
            Call(sc, "OnDoubleClick", EventArgs.Empty);
            SepView view = Application.OpenForms.OfType<SepView>().Single();
            Func<int> speed = () => (int)Field(view, "speed");

            // Each Faster doubles the speed starting from 1, giving 2 and then 4.
            Call(view, "btnFast_Click", view, EventArgs.Empty);
            Call(view, "btnFast_Click", view, EventArgs.Empty);
            Assert.Equal(4, speed());
            // Slower halves down to normal speed and stays there; Faster then doubles again.
            foreach (int expected in new[] { 2, 1, 1 })
            {
                Call(view, "btnSlow_Click", view, EventArgs.Empty);
                Assert.Equal(expected, speed());
            }
            Call(view, "btnFast_Click", view, EventArgs.Empty);
            Assert.Equal(2, speed());

            // A click on the stream hides the speed buttons, and the next shows them again.
            Button fast = (Button)Field(view, "btnFast");
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);
            // Both clicks go to the stream itself, and each one toggles the speed buttons.
            Call(sc, "OnMouseClick", click);
            Assert.False(fast.Visible);
            Call(sc, "OnMouseClick", click);
            Assert.True(fast.Visible);
        }

        [Fact]
        public void PlaybackAudioStopsOnItsLinkAndALostLinkStopsPlayback()
        {
            DVR dvr = PlayBack();
            Func<object> control = () => Field(((Array)Field(dvr, "PBstreamControl")).GetValue(0), "control");
            // Clicking the stream selects it, so the audio button acts on its channel, which the
            // StandIn prints as channel 0.
            Call(control(), "OnClick", EventArgs.Empty);

            Call(main, "btnAudio_Click", main, EventArgs.Empty);
            Assert.True(StandIn.Wait(() => standIn.Printed("audio channel 0 to"), 5000), "audio on");
            Call(main, "btnAudio_Click", main, EventArgs.Empty);
            Assert.True(StandIn.Wait(() => standIn.Printed("audio channel 0 stopped"), 5000), "audio off");

            // The DVR goes away: the playback streams are stopped with their link.
            standIn.Process.Kill();
            // control() is read again on every poll, because the entry's control is cleared when
            // playback stops.
            Assert.True(StandIn.Wait(() => control() == null, 10000), "playback stopped");
        }

        [Fact]
        public void OptionsWindowReadsSettingsAndUpdateSendsPage()
        {
            DVR dvr = Connect(4);
            Call(main, "btnLivePlay_Click", main, EventArgs.Empty);

            string read = null;
            OnOpen<frmOption>(f =>
            {
                ((TabControl)Field(f, "RemoteConfigTab")).SelectedIndex = 2;
                // Tab 2 is the camera page, where CameraID holds camera 1's id as the DVR sent it,
                // padded with NUL characters that TrimEnd drops.
                TextBox id = (TextBox)Field(f, "CameraID");
                read = id.Text.TrimEnd('\0');
                id.Text = "GATE";
                Call(f, "Update_Click", f, EventArgs.Empty);
                f.Close();
            });
            Call(main, "btnSetting_Click", main, EventArgs.Empty);
            Assert.Equal("CAM1", read);
            Assert.Contains("Success!", boxes);

            // Read back from the DVR: it now holds the new camera id.
            dvr.GetCommandControl().SendReqRemoteOption();
            // The first row of m_SETUP_CAMID holds camera 1's id characters; four are read to
            // compare with GATE.
            Func<string> cam1 = () => new string(Enumerable.Range(0, 4).Select(j => (char)dvr.GetOption().GetCameraInfo().m_SETUP_CAMID[0, j]).ToArray());
            Assert.True(StandIn.Wait(() => cam1() == "GATE", 5000), "camera id written");

            // The HDD, Event and Sub Users pages keep what is set there: Update, then a new window
            // reads it back from the DVR.
            Func<Form, string, CheckBox> box = (f, name) => (CheckBox)Field(f, name);
            OnOpen<frmOption>(f =>
            {
                // HDD is tab 8, Event tab 5 and Sub Users tab 9. Each is selected before its
                // controls are set, and Update sends the page currently shown.
                TabControl tabs = (TabControl)Field(f, "RemoteConfigTab");
                tabs.SelectedIndex = 8;
                box(f, "OverWrite").Checked = true;
                Call(f, "Update_Click", f, EventArgs.Empty);
                tabs.SelectedIndex = 5;
                ((ComboBox)Field(f, "EventList")).SelectedItem = "MOTION";
                Call(f, "Update_Click", f, EventArgs.Empty);
                tabs.SelectedIndex = 9;
                ((TextBox)Field(f, "UserID0")).Text = "guest";
                box(f, "Search0").Checked = box(f, "PTZ0").Checked = box(f, "Network0").Checked = true;
                Call(f, "Update_Click", f, EventArgs.Empty);
                f.Close();
            });
            Call(main, "btnSetting_Click", main, EventArgs.Empty);
            object[] back = null;
            OnOpen<frmOption>(f =>
            {
                // The second window shows the same three pages in turn before their controls are
                // read.
                TabControl tabs = (TabControl)Field(f, "RemoteConfigTab");
                tabs.SelectedIndex = 8;
                tabs.SelectedIndex = 5;
                tabs.SelectedIndex = 9;
                back = new object[] { box(f, "OverWrite").Checked, ((ComboBox)Field(f, "EventList")).SelectedItem, ((ComboBox)Field(f, "SensorType")).SelectedItem,
                    box(f, "Search0").Checked, box(f, "PTZ0").Checked, box(f, "Network0").Checked, box(f, "Setup0").Checked };
                f.Close();
            });
            Call(main, "btnSetting_Click", main, EventArgs.Empty);
            // SensorType was not touched and reads back as N.O. Setup0 stays unchecked, so only
            // the three rights ticked above were granted.
            Assert.Equal(new object[] { true, "MOTION", "N.O", true, true, true, false }, back);
        }

        [Fact]
        public void OptionsMotionGridIgnoresAHeaderAndDragsCells()
        {
            Play(4);
            Exception error = null;
            int picked = -1;
            OnOpen<frmOption>(f =>
            {
                ((TabControl)Field(f, "RemoteConfigTab")).SelectedIndex = 4;
                // A grid on tab 4 whose cells hold in their Tag whether they are picked.
                DataGridView grid = (DataGridView)Field(f, "grdMotionArea");
                // DataGridViewCellMouseEventArgs takes the column first, so at(row, col) swaps its
                // arguments; row -1 is the column header.
                Func<int, int, DataGridViewCellMouseEventArgs> at = (row, col) => new DataGridViewCellMouseEventArgs(col, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Action<int, int, int, int> drag = (r1, c1, r2, c2) =>
                {
                    Call(f, "grdMotionArea_CellMouseDown", grid, at(r1, c1));
                    Call(f, "grdMotionArea_CellMouseUp", grid, at(r2, c2));
                    Call(f, "grdMotionArea_CellClick", grid, new DataGridViewCellEventArgs(c2, r2));
                };
                try
                {
                    // A click on column 2's header, a drag from row 3 onto it, then a drag over four cells.
                    drag(-1, 2, -1, 2);
                    drag(3, 2, -1, 2);
                    drag(1, 1, 2, 2);
                }
                catch (TargetInvocationException e)
                {
                    error = e.InnerException;
                }
                // The header click and the drag ending on a header pick nothing, and the drag from
                // row 1, column 1 to row 2, column 2 covers a two-by-two block, hence four. Every
                // cell's Tag must hold a bool for the cast.
                picked = grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Count(c => (bool)c.Tag);
                f.Close();
            });
            Call(main, "btnSetting_Click", main, EventArgs.Empty);
            Assert.Null(error);
            Assert.Equal(4, picked);
        }

        [Fact]
        public void OptionsDisplayUpdateAnswersTextThatIsNoNumber()
        {
            Play(4);
            Exception error = null;
            string[] shown = null;
            OnOpen<frmOption>(f =>
            {
                ((TabControl)Field(f, "RemoteConfigTab")).SelectedIndex = 1;
                ((TextBox)Field(f, "Contrast")).Text = "";
                ((TextBox)Field(f, "DWELTime")).Text = "ten";
                try
                {
                    // Contrast is empty and the dwell time is a word, so neither box holds a
                    // number.
                    Call(f, "Update_Click", f, EventArgs.Empty);
                }
                catch (TargetInvocationException e)
                {
                    error = e.InnerException;
                }
                shown = new[] { ((TextBox)Field(f, "Contrast")).Text, ((TextBox)Field(f, "DWELTime")).Text };
                f.Close();
            });
            Call(main, "btnSetting_Click", main, EventArgs.Empty);
            Assert.Null(error);
            // Each box gets its message and the value read from the DVR again, and the page is sent.
            Assert.Equal(new[] { "Contrast는 0부터 100의 값입니다.", "SEQ.DWEL Time은 1부터 60의 값입니다.", "Success!" }, boxes);
            // Each box shows the value the DVR sent for it, written back after its message.
            Assert.Equal(new[] { "50", "0" }, shown);
            Assert.True(StandIn.Wait(() => standIn.Printed("OPT_DISP stored"), 5000), "display page sent");
        }

        [Fact]
        public void MotionEventAddsRowToEventListAndEventDB()
        {
            Connect(4);
            ListView rows = (ListView)Field(main.fel, "lstSearchResult");

            // The StandIn reads console lines; this one makes it raise a motion event on channel 2
            // of the connected DVR.
            standIn.Type("motion 2");

            Assert.True(StandIn.Wait(() => rows.Items.Count == 1, 5000), "event row");
            Assert.Equal("Front", rows.Items[0].SubItems[1].Text);
            Assert.Equal("True", rows.Items[0].SubItems[2].Text);
            Assert.Equal("Front ch: 2 Motion detected!", ((Label)Field(main, "lblEvent")).Text);
            // Events are appended to one file per day, under EventDB in the working directory and
            // named by that day's date.
            string file = Environment.CurrentDirectory + @"\EventDB\" + DateTime.Now.ToString("yyyy-MM-dd") + @"\EventLog.db";
            string[] line = File.ReadAllLines(file).Single().Split('\t');
            // Fields are tab-separated: field 1 is the DVR key, field 3 its name, and fields 4 and
            // 5 two event flags, here the motion flag set and the next one clear.
            Assert.Equal(new[] { "k1", "Front", "True", "False" }, new[] { line[1], line[3], line[4], line[5] });
        }

        [Fact]
        public void EventListFiltersByDvrAndDate()
        {
            DateTime day1 = new DateTime(2013, 8, 8), day2 = day1.AddDays(1);
            Action<DateTime, string[]> write = (day, names) =>
            {
                string dir = Environment.CurrentDirectory + @"\EventDB\" + day.ToString("yyyy-MM-dd");
                Directory.CreateDirectory(dir);
                // Each line holds a time, the DVR key, the DVR's own time text, the name, four
                // event flags and a final number, in the layout the viewer writes.
                File.WriteAllLines(dir + @"\EventLog.db", names.Select(n => day.AddHours(6) + "\tk" + n + "\t130808 06:00:00\t" + n + "\tTrue\tFalse\tFalse\tFalse\t30"));
            };
            write(day1, new[] { "A", "B" });
            write(day2, new[] { "A" });
            Open("1[split]Site", "2[split]A[split]kA[split]A[split]127.0.0.1[split]9000[split]admin[split]1234",
                "2[split]B[split]kB[split]B[split]127.0.0.1[split]9100[split]admin[split]1234");
            frmEventList fel = main.fel;
            ListView rows = (ListView)Field(fel, "lstSearchResult");
            Func<string[]> names = () => rows.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text).ToArray();

            ((DateTimePicker)Field(fel, "dateSearchEnd")).Value = day2;
            ((DateTimePicker)Field(fel, "dateSearchStart")).Value = day1;
            // Setting the range refreshes the list, which shows both days' rows with day 1 first.
            Assert.Equal(new[] { "A", "B", "A" }, names());

            ((ComboBox)Field(fel, "cmbSearchDVR")).SelectedItem = "B";
            // The DVR filter leaves B's single row.
            Assert.Equal(new[] { "B" }, names());

            ((DateTimePicker)Field(fel, "dateSearchStart")).Value = day2;
            // With the start moved to day 2, the list shows A, the only row of day 2.
            Assert.Equal(new[] { "A" }, names());
        }

        [Fact]
        public void DvrLogFiltersTheShownDayByDvr()
        {
            DateTime yesterday = DateTime.Today.AddDays(-1);
            string dir = Environment.CurrentDirectory + @"\LogDB\" + yesterday.ToString("yyyy-MM-dd");
            Directory.CreateDirectory(dir);
            // Yesterday's lines exist only in this file and today's only through AddLog, so the
            // two assertions tell the two sources apart.
            File.WriteAllLines(dir + @"\DVRLog.db", new[] { yesterday + "\tA\tlogin success!", yesterday + "\tB\tlogin success!" });
            Open("1[split]Site", "2[split]A[split]kA[split]A[split]127.0.0.1[split]9000[split]admin[split]1234",
                "2[split]B[split]kB[split]B[split]127.0.0.1[split]9100[split]admin[split]1234");
            ListView rows = (ListView)Field(main.fel, "lstLog");
            Func<string[]> lines = () => rows.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text + " " + r.SubItems[2].Text).ToArray();
            ComboBox dvrs = (ComboBox)Field(main.fel, "cmbLogDVR");

            main.AddLog("A", "Connection Established!");
            main.AddLog("B", "Connection Established!");
            dvrs.SelectedItem = "B";
            Assert.Equal(new[] { "B Connection Established!" }, lines());

            ((DateTimePicker)Field(main.fel, "dateLog")).Value = yesterday;
            dvrs.SelectedItem = "A";
            Assert.Equal(new[] { "A login success!" }, lines());
        }

        [Fact]
        public void EventMenuStaysClosedWithoutASelectedRow()
        {
            Open("1[split]Site", "2[split]Front[split]k1[split]Front[split]127.0.0.1[split]9000[split]admin[split]1234");
            // One event row keeps the list from being empty, while the right-click below lands
            // under it.
            main.AddEventLog(null, DateTime.Now, "Front", true, false, false, false, 30, DateTime.Now.ToString("yyMMdd HH:mm:ss"), "k1");
            main.fel.Show();
            ContextMenuStrip menu = (ContextMenuStrip)Field(main.fel, "cmsPB");

            // A right-click beside the rows, none selected.
            menu.Show((ListView)Field(main.fel, "lstSearchResult"), new Point(10, 100));
            // Shown at a point with no selected row, the menu must not stay visible.
            Assert.False(menu.Visible);
        }

        [Fact]
        public void TodaysEventsAreListedOnceAfterARestart()
        {
            string dir = Environment.CurrentDirectory + @"\EventDB\" + DateTime.Today.ToString("yyyy-MM-dd");
            Directory.CreateDirectory(dir);
            string line = DateTime.Now + "\tk1\t" + DateTime.Now.ToString("yyMMdd HH:mm:ss") + "\tFront\tTrue\tFalse\tFalse\tFalse\t30";
            // The day's file already holds the same line twice. At startup both are listed, and
            // AddEventLog adds one more, so three rows show that each stored line appears once.
            File.WriteAllLines(dir + @"\EventLog.db", new[] { line, line });
            Open("1[split]Site", "2[split]Front[split]k1[split]Front[split]127.0.0.1[split]9000[split]admin[split]1234");
            main.AddEventLog(null, DateTime.Now, "Front", false, false, false, true, 30, DateTime.Now.ToString("yyMMdd HH:mm:ss"), "k1");

            Assert.Equal(3, ((ListView)Field(main.fel, "lstSearchResult")).Items.Count);
        }

        [Fact]
        public void NewGroupAndRemovalsRefusedWhileItsDvrIsConnected()
        {
            Connect(1);
            TreeNode site = Tree.Nodes[0].Nodes[0], node = site.Nodes[0];
            Func<string[]> groups = () => Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
            ComboBox dvrs = (ComboBox)Field(main.fel, "cmbSearchDVR");

            OnOpen<frmNewGroup>(f =>
            {
                ((TextBox)Field(f, "txtGroupName")).Text = "Yard";
                Call(f, "btnOK_Click", f, EventArgs.Empty);
            });
            // The new group is added under the root, beside Site.
            Call(main, "cmsRoot_NewGroup_Click", main, EventArgs.Empty);
            Assert.Equal(new[] { "Site", "Yard" }, groups());

            Tree.SelectedNode = node;
            Call(main, "cmsDVR_Delete_Click", main, EventArgs.Empty);
            Tree.SelectedNode = site;
            Call(main, "cmsGroup_DelGroup_Click", main, EventArgs.Empty);
            // Deleting a connected DVR is refused. Deleting its group first asks for confirmation,
            // which the box timer answers with Yes, and is then refused as well.
            Assert.Equal(new[] { "DVR connected to the node can not be removed.",
                "This will remove selected group and ALL of its childs. Are You sure?",
                "Group in which you are connecting to the DVR can not be removed." }, boxes);
            Assert.Same(site, node.Parent);
            Assert.Equal(new[] { "Site", "Yard" }, groups());

            Tree.SelectedNode = node;
            Call(main, "cmsDVR_Disconnect_Click", main, EventArgs.Empty);
            Call(main, "cmsDVR_Delete_Click", main, EventArgs.Empty);
            Assert.Empty(site.Nodes);
            // GetDVRFromKey throws KeyNotFoundException for a key it no longer holds, so the
            // deleted DVR cannot be found by its key.
            Assert.Throws<KeyNotFoundException>(() => main.GetDVRFromKey("k1"));
            Assert.DoesNotContain("Front", dvrs.Items.Cast<object>());
            Tree.SelectedNode = site;
            Call(main, "cmsGroup_DelGroup_Click", main, EventArgs.Empty);
            Assert.Equal(new[] { "Yard" }, groups());
        }

        [Fact]
        public void CellSettingAspectAndSidePaneSizeTheGrid()
        {
            Open("1[split]Site");
            FlowLayoutPanel grid = (FlowLayoutPanel)Field(main, "flpStreamGroup");
            Action<double> cells = rate =>
            {
                // Three columns share the grid width less 20. For a grid 980 wide, each cell is
                // 320 wide, 240 high at rate 0.75 and 180 high at 0.5625.
                int w = (grid.Width - 20) / 3;
                Assert.Equal(Enumerable.Repeat(new Size(w, (int)(w * rate)), 6), grid.Controls.Cast<Control>().Select(c => c.Size));
            };

            OnOpen<frmCellSetting>(f =>
            {
                ((NumericUpDown)Field(f, "nudX")).Value = 3;
                ((NumericUpDown)Field(f, "nudY")).Value = 2;
                // Three columns by two rows give the six cells that cells checks.
                Call(f, "btnOK_Click", f, EventArgs.Empty);
            });
            Call(main, "btnCell_Click", main, EventArgs.Empty);
            cells(0.75);

            // Expand hides the side pane: the grid widens and its cells with it; reduce brings it back.
            int narrow = grid.Width;
            // The first click hides the side pane and widens the grid by at least 200; the second
            // click restores the exact width.
            Call(main, "btnExpand_Click", main, EventArgs.Empty);
            Assert.InRange(grid.Width, narrow + 200, int.MaxValue);
            cells(0.75);
            Call(main, "btnExpand_Click", main, EventArgs.Empty);
            Assert.Equal(narrow, grid.Width);

            // The stream rate button changes cell height from 0.75 to 0.5625 of the width.
            Call(main, "btnStreamRate_Click", main, EventArgs.Empty);
            cells(0.5625);
        }

        [Fact]
        public void DoubleClickedStreamGetsItsOwnWindowAndClosingReturnsIt()
        {
            StreamControl sc = Play(1).GetStreamControl(0);
            Control panel = sc.Parent;

            // The stream takes the SepView as its parent; closing the view returns it to the same
            // panel.
            Call(sc, "OnDoubleClick", EventArgs.Empty);
            SepView view = Application.OpenForms.OfType<SepView>().Single();
            Assert.Same(view, sc.Parent);
            Assert.True(PlaysOn(sc), "plays in its window");

            view.Close();
            Assert.Same(panel, sc.Parent);
            Assert.True(PlaysOn(sc), "plays on in its panel");
        }

        [Fact]
        public void CtrlClicksBuildSequenceThatMaximizesAndGoesBack()
        {
            DVR dvr = Play(4);
            StreamControl[] sc = Enumerable.Range(0, 4).Select(dvr.GetStreamControl).ToArray();
            Control[] panels = sc.Select(s => s.Parent).ToArray();
            ContextMenuStrip menu = sc[0].ContextMenuStrip;

            // With Ctrl held, each click appends its stream to the static DVR.lstSeqStream in
            // click order, so the list holds stream 2 and then stream 0.
            Ctrl(true);
            Call(sc[2], "OnClick", EventArgs.Empty);
            Call(sc[0], "OnClick", EventArgs.Empty);
            Ctrl(false);
            Assert.Equal(new[] { sc[2], sc[0] }, DVR.lstSeqStream);

            // The streams in the sequence move into frmMaximum, while the others stay in their
            // panels.
            Call(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items[0]));  // Maximize
            frmMaximum max = Application.OpenForms.OfType<frmMaximum>().Single();
            Assert.Equal(new[] { max, panels[1], max, panels[3] }, sc.Select(s => s.Parent));

            ContextMenuStrip back = sc[0].ContextMenuStrip;
            // In frmMaximum the streams carry another menu whose first item goes back. It closes
            // the window, returns every stream to its panel, restores the original menu and
            // empties the sequence.
            Call(back, "OnItemClicked", new ToolStripItemClickedEventArgs(back.Items[0]));  // Back
            Assert.True(max.IsDisposed);
            Assert.Equal(panels, sc.Select(s => s.Parent));
            Assert.All(sc, s => Assert.Same(menu, s.ContextMenuStrip));
            Assert.All(sc, s => Assert.False(s.GetSeqState()));
            Assert.Empty(DVR.lstSeqStream);
        }

        [Fact]
        public void EMapShowsTheDvrsLiveStreamsAndClosingReturnsThem()
        {
            DVR dvr = Play(2);
            StreamControl[] sc = { dvr.GetStreamControl(0), dvr.GetStreamControl(1) };
            Control[] panels = sc.Select(s => s.Parent).ToArray();

            // The E-Map window is titled with the DVR's name and takes both of its live streams as
            // children.
            Call(main, "cmsDVR_EMap_Click", main, EventArgs.Empty);
            frmEMap map = Application.OpenForms.OfType<frmEMap>().Single();
            Assert.Equal("E-Map: Front", map.Text);
            Assert.All(sc, s => Assert.Same(map, s.Parent));

            map.Close();
            Assert.Equal(panels, sc.Select(s => s.Parent));
            Assert.True(PlaysOn(sc[1]), "plays on in its panel");
        }

        [Fact]
        public void CaptureShowsTheSelectedStreamsPicture()
        {
            StreamControl sc = Play(1).GetStreamControl(0);

            // Nothing selected, in the grid or in the tree: nothing to capture.
            Call(main, "btnCapture_Click", main, EventArgs.Empty);
            TreeNode node = Tree.SelectedNode;
            Tree.SelectedNode = null;
            Call(main, "btnCapture_Click", main, EventArgs.Empty);
            Tree.SelectedNode = node;
            Assert.Empty(Application.OpenForms.OfType<frmCapture>());

            Call(sc, "OnClick", EventArgs.Empty);
            Call(main, "btnCapture_Click", main, EventArgs.Empty);
            frmCapture capture = Application.OpenForms.OfType<frmCapture>().Single();
            Bitmap still = (Bitmap)((PictureBox)Field(capture, "picCapture")).Image;
            Assert.Equal(352, still.Width);
            // Samples every eighth pixel of the middle row; one pixel unlike the corner shows a
            // picture rather than a blank frame.
            Assert.True(Enumerable.Range(0, still.Width / 8).Any(x => still.GetPixel(x * 8, still.Height / 2) != still.GetPixel(0, 0)), "not blank");
            // The caption begins with the DVR name and the camera id, each followed by two spaces.
            Assert.StartsWith("Front  CAM1  ", ((Label)Field(capture, "lblInfo")).Text);
        }

        [Fact]
        public void RemoteSearchPlaysFourChannelsAtItsSetTime()
        {
            standIn = new StandIn(4, "admin", "1234", "2013-08-08T06:00:00/2013-08-08T06:10:00");
            // RemoteSearch logs in by itself with address, port and credentials, without frmMain.
            // The channel box filling with four entries shows that the login succeeded.
            RemoteSearch search = new RemoteSearch("127.0.0.1", standIn.BasePort, "admin", "1234");
            search.Show();
            ComboBox channels = (ComboBox)Field(search, "cmbCH");
            Assert.True(StandIn.Wait(() => channels.Items.Count == 4, 10000), "logged in");

            Call(search, "btnPlay_Click", search, EventArgs.Empty);
            StreamControl[] sc = Enumerable.Range(1, 4).Select(i => (StreamControl)Field(search, "streamControl" + i)).ToArray();
            // Seconds since 1970 at the start of the span, the same scale GetPlayingSec reports;
            // each stream must lie within three seconds of it.
            uint at = (uint)(new DateTime(2013, 8, 8, 6, 0, 0) - new DateTime(1970, 1, 1)).TotalSeconds;
            Assert.True(StandIn.Wait(() => sc.All(s => s.GetPlayingSec() > 0), 15000), "playing");
            Assert.All(sc, s => Assert.InRange(s.GetPlayingSec(), at, at + 3));
            search.Close();
        }

        static string Probe(string avi)
        {
            // ffprobe decodes every frame and prints only the counted frame number of each stream;
            // it has to be on PATH.
            ProcessStartInfo psi = new ProcessStartInfo("ffprobe", "-v error -count_frames -show_entries stream=nb_read_frames -of csv=p=0 \"" + avi + "\"");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process probe = Process.Start(psi))
            {
                string frames = probe.StandardOutput.ReadToEnd().Trim();
                probe.WaitForExit();
                return frames;
            }
        }

        [Fact]
        public void AviConvertTurnsADownloadIntoAnAvi()
        {
            string path = PlayerTests.Download();
            byte[] file = File.ReadAllBytes(path);
            // The AVI holds the download's frames from its first key frame on.
            int frames = 0;
            // Walks the download's records, each a 4-byte length followed by that many bytes.
            // Counting starts at the first record with a nonzero key field, so key, delta, delta
            // counts 3 and delta, key, delta counts 2.
            for (int at = 0; at + 4 <= file.Length; at += 4 + BitConverter.ToInt32(file, at))
                if (frames > 0 || BitConverter.ToInt32(file, at + 4 + IrisNetworkControllerMC.FrameLayout.KEY_OFFSET) != 0)
                    frames++;

            // Mono's open dialog is a form declared in CommonDialog: type the file's name and click Open.
            Timer answer = new Timer();
            answer.Interval = 100;
            answer.Tick += (s, e) =>
            {
                // The open dialog is recognised by its form type, which is nested in CommonDialog,
                // and by its "Open" title.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().DeclaringType == typeof(CommonDialog) && o.Text == "Open");
                if (f == null)
                    return;
                answer.Stop();
                // A breadth-first walk: all grows while it is read by index, so every nested
                // control is gathered.
                List<Control> all = new List<Control> { f };
                for (int i = 0; i < all.Count; i++)
                    all.AddRange(all[i].Controls.Cast<Control>());
                // The editable combo box is the file name entry; the Open button then accepts the
                // path typed into it.
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                all.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            };
            answer.Start();

            // The converter is found beside the program, not in the current directory. That is an
            // empty folder that outlives the test: Mono's dialog opens the last one it showed.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dialog")).FullName;
            // avc2avi.exe is looked up in Application.StartupPath, so it is copied there and
            // removed once the click returns.
            string converter = Path.Combine(Application.StartupPath, "avc2avi.exe");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "avc2avi.exe"), converter, true);
            frmFilePlayer player = new frmFilePlayer();
            player.Show();
            ((ToolStripButton)Field(player, "btnOpenConvert")).PerformClick();
            File.Delete(converter);
            Assert.Equal(new[] { "Converting Start!" }, boxes);
            // Done when the AVI exists and ffprobe counts as many frames as the loop above.
            Assert.True(StandIn.Wait(() => File.Exists(path + ".avi") && Probe(path + ".avi") == frames.ToString(), 10000), "avi");
            File.Delete(path);
            File.Delete(path + ".avi");
        }
    }
}
