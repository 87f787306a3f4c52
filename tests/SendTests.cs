/*
 * Runs frmSendStatus the way the front end builds it, from a temporary program file and a machine
 * file written by Rig.Machine, and checks the bytes that reach the far end of a Cable. Cable uses
 * socat to join two pseudo-terminals under fixed link names, and a background thread collects
 * everything the far end reads. Rig.Start runs each form on its own STA thread; a WinForms timer
 * on that thread records every message box and answers it. Both Cable's fixed paths and this
 * class's collection are shared with ReceiveTests, so the tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ElneLin;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Transmit: frmSendStatus as CMainFrontEnd builds it for "/transmit nc /machine m",
    /// sending over a socat pseudo-terminal pair to the machine's end of the cable.
    /// </summary>
    [Collection("Serial")]
    public class SendTests
    {
        public SendTests() { HostEnv.Part1(); }

        /// <summary>
        /// The program file gets a fresh temporary name, and the form is built on it with the given
        /// machine file.
        /// </summary>
        static frmSendStatus Build(string program, string machine)
        {
            string nc = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".nc");
            File.WriteAllText(nc, program);
            return new frmSendStatus(nc, machine);
        }

        [Fact]
        public void SendWritesTheProgramBetweenTheTriggersFiltered()
        {
            using (var cable = new Cable())
            {
                // Lines end in CR LF. "(FEED)" is sent first and "(END)" last. Sending starts at
                // "%" and stops at "M30". Any line holding "(SETUP" is dropped, and every "*" is
                // removed.
                string machine = Rig.Machine(cable.Port, "sendCRLF", @"\13\10", "sendAtStartFeed", "(FEED)", "sendAtEndFeed", "(END)",
                    "sendStartTrigger", "%", "sendEndTrigger", "M30", "sendIgnoreLinesContaining", "(SETUP", "sendRemoveChars", "*");
                var boxes = Rig.Show(() => Build("LEADER\n%\nO1000\n(SETUP SHEET)\nG0* X0 Y0\nG1 X10*\nM30\n%\n", machine),
                    form => Rig.Click(form, "cmdSend"));
                // Tracing the program: LEADER comes before the start trigger and is not sent. "%"
                // and O1000 are sent. The SETUP line is dropped. Both G lines lose their "*". M30
                // and the closing "%" are not sent, and "(END)" follows G1 X10.
                string expected = "(FEED)\r\n%\r\nO1000\r\nG0 X0 Y0\r\nG1 X10\r\n(END)\r\n";
                Assert.Equal(expected, cable.Wait(expected.Length));
                // A full send shows exactly one box, the transfer-complete text.
                Assert.Equal(new[] { CReader.ReadResource((int)RES_ID.TRANSFERCOMPLETE) }, boxes);
            }
        }

        [Fact]
        public void WaitForXonHoldsTheSendUntilTheMachineSendsXon()
        {
            using (var cable = new Cable())
            {
                // This turns on software flow control and waiting for XON. A CRLF of "\10" ends
                // each line with LF only.
                string machine = Rig.Machine(cable.Port, "FlowControl", "1", "sendWaitForXOn", "true", "sendCRLF", @"\10");
                var clicked = new ManualResetEvent(false);
                // The event is set on the UI thread just before Send is pressed, so the test knows
                // when the wait began.
                Thread sending = Rig.Start(() => Build("G0 X0\nM30\n", machine), form => { clicked.Set(); Rig.Click(form, "cmdSend"); }, new List<string>());
                Assert.True(clicked.WaitOne(20000));
                Thread.Sleep(1500);
                // After 1.5 s with no XON, nothing may have arrived.
                Assert.Equal("", cable.Received);
                // Byte 0x11 is XON.
                cable.Send("\x11");
                Assert.True(sending.Join(20000));
                // The whole program is 10 characters.
                Assert.Equal("G0 X0\nM30\n", cable.Wait(10));
            }
        }

        [Fact]
        public void StopDuringTheSendAbortsAndClosesThePort()
        {
            using (var cable = new Cable())
            {
                // The one-second delay before each line leaves time to press Stop between lines.
                string machine = Rig.Machine(cable.Port, "sendCRLF", @"\10", "sendDelayEachLine", "1");
                var boxes = new List<string>();
                frmSendStatus shown = null;
                Thread sending = Rig.Start(() => Build("N1\nN2\nN3\nN4\nN5\nN6\n", machine), form => { shown = (frmSendStatus)form; Rig.Click(form, "cmdSend"); }, boxes);
                Assert.Equal("N1\n", cable.Wait(3));
                // BeginInvoke queues the click on the form's thread and returns at once, without
                // waiting for the question the click raises.
                shown.BeginInvoke((Action)(() => Rig.Click(shown, "cmdStop")));
                Assert.True(sending.Join(20000));
                // The question is answered Yes, and the form then reports the abort.
                Assert.Equal(new[] { CReader.ReadResource((int)RES_ID.CANCELTRANSFERAREYOUSURE), "Transfer Aborted" }, boxes);
                Assert.False(Rig.Field<SciCom.PortController>(shown, "portController1").IsOpen);
                Thread.Sleep(500);
                // All six lines make 18 characters, so fewer than 12 after a further half second
                // means no fourth line was sent.
                Assert.True(cable.Received.Length < 12, cable.Received);
            }
        }

        [Fact]
        public void StopAnsweredNoDuringALineDelayGoesOnSending()
        {
            using (var cable = new Cable())
            {
                string machine = Rig.Machine(cable.Port, "sendCRLF", @"\10", "sendDelayEachLine", "1");
                var boxes = new List<string>();
                frmSendStatus shown = null;
                Thread sending = Rig.Start(() => Build("N1\nN2\nN3\n", machine), form => { shown = (frmSendStatus)form; Rig.Click(form, "cmdSend"); }, boxes, DialogResult.No);
                Assert.Equal("N1\n", cable.Wait(3));
                // Invoke returns only when the click handler does, after its question has been
                // answered No.
                shown.Invoke((Action)(() => Rig.Click(shown, "cmdStop")));
                Assert.True(sending.Join(20000));
                Assert.Equal(new[] { CReader.ReadResource((int)RES_ID.CANCELTRANSFERAREYOUSURE), CReader.ReadResource((int)RES_ID.TRANSFERCOMPLETE) }, boxes);
                // All three lines, 9 characters, still arrive.
                Assert.Equal("N1\nN2\nN3\n", cable.Wait(9));
            }
        }

        [Fact]
        public void PortMissingFromTheSystemIsReportedNotShownAsComplete()
        {
            // No Cable is made, so the machine points at a port path with no device behind it.
            string machine = Rig.Machine("/dev/ttyS99");
            // Send and Close run in one step, so the form ends and Show returns whatever the send
            // reported.
            var boxes = Rig.Show(() => Build("G0 X0\n", machine), form => { Rig.Click(form, "cmdSend"); form.Close(); });
            Assert.Equal(CReader.ReadResource((int)RES_ID.COMMPORTNOTFOUND), boxes.Last());
            Assert.DoesNotContain(CReader.ReadResource((int)RES_ID.TRANSFERCOMPLETE), boxes);
        }

        [Fact]
        public void SettingThatFailsDuringTheSendIsReportedNotShownAsComplete()
        {
            using (var cable = new Cable())
            {
                // A hand-edited half-second delay: the send reads whole seconds.
                string machine = Rig.Machine(cable.Port, "sendDelayEachLine", "0.5");
                var boxes = Rig.Show(() => Build("G0 X0\n", machine), form => Rig.Click(form, "cmdSend"));
                // The failing setting gives exactly one box, and that box is not the
                // transfer-complete text.
                Assert.Single(boxes);
                Assert.NotEqual(CReader.ReadResource((int)RES_ID.TRANSFERCOMPLETE), boxes[0]);
            }
        }
    }

    /// <summary>A socat pseudo-terminal pair: Port for the machine file, the far end read and written here.</summary>
    sealed class Cable : IDisposable
    {
        /// <summary>
        /// This is the link the machine file names as its port. The test reads and writes the other
        /// link, farEnd.
        /// </summary>
        public readonly string Port;
        readonly Process socat;
        readonly FileStream farIn, farOut;
        readonly StringBuilder got = new StringBuilder();

        public Cable()
        {
            Port = "/dev/ttyS92";
            string farEnd = "/dev/ttyS93";
            File.Delete(Port); // links a killed run left behind
            File.Delete(farEnd);
            // socat makes two raw pseudo-terminals with echo off and places a symlink at each
            // path. Bytes written to one come out of the other.
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + farEnd) { UseShellExecute = false });
            // This waits up to 5 s (100 × 50 ms) for socat to create both links.
            for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(farEnd)); i++) Thread.Sleep(50);
            // Separate read and write streams let the reader thread block on a read while Send
            // writes. A buffer size of 1 keeps bytes from waiting in a FileStream buffer.
            farIn = new FileStream(farEnd, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            farOut = new FileStream(farEnd, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(() =>
            {
                var buffer = new byte[4096];
                int n1;
                // Reading stops when a read returns 0 or throws; the exception is swallowed so the
                // thread ends quietly. Each chunk is added under the lock that Received also
                // takes.
                try { while ((n1 = farIn.Read(buffer, 0, buffer.Length)) > 0) lock (got) got.Append(Encoding.GetEncoding(28591).GetString(buffer, 0, n1)); }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// A copy taken under the lock, so a reader never sees a half-appended chunk.
        /// </summary>
        public string Received { get { lock (got) return got.ToString(); } }

        /// <summary>Waits up to 10 s for count characters, then returns what arrived.</summary>
        public string Wait(int count)
        {
            // Gives up after 200 × 50 ms and returns everything received, which may be shorter or
            // longer than count. Callers compare the whole string.
            for (int i = 0; i < 200 && Received.Length < count; i++) Thread.Sleep(50);
            return Received;
        }

        public void Send(string text)
        {
            // Code page 28591 is Latin-1, so each character from 0 to 255 is exactly one byte in
            // each direction, NUL and XON included.
            byte[] bytes = Encoding.GetEncoding(28591).GetBytes(text);
            farOut.Write(bytes, 0, bytes.Length);
            farOut.Flush();
        }

        public void Dispose()
        {
            Process.Start("kill", socat.Id.ToString()).WaitForExit(); // TERM: socat removes its links
            // Waiting for both the kill command and socat means the links are gone before the next
            // Cable deletes and recreates them.
            socat.WaitForExit();
            farOut.Dispose();
            socat.Dispose();
        }
    }

    /// <summary>Machine files and the forms run as CMainFrontEnd runs them, with their message boxes answered.</summary>
    static class Rig
    {
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// PerformClick raises the button's Click on the calling thread, so callers run it on the
        /// form's own thread.
        /// </summary>
        public static void Click(Form form, string button) { Field<Button>(form, button).PerformClick(); }

        /// <summary>Writes a machine file on port, 8 data bits, no parity, no flow control, with the
        /// given property/value pairs; returns its path.</summary>
        public static string Machine(string port, params string[] settings)
        {
            // These defaults come first, and the pairs below can override any of them.
            var m = new CMachine
            {
                FileName = Path.Combine(HostEnv.MachinesDir, Guid.NewGuid().ToString("N") + ".xml"),
                Port = port, DataBits = "8", Parity = "None", StopBits = "1", FlowControl = "0",
            };
            // Settings are read as name/value pairs and set by property name on CMachineConfig. An
            // unknown name, an odd count or a non-string property throws.
            for (int i = 0; i < settings.Length; i += 2) typeof(CMachineConfig).GetProperty(settings[i]).SetValue(m, settings[i + 1]);
            // WriteMachineInfo reports success as a bool; the test fails here if the file could
            // not be written.
            Assert.True(m.WriteMachineInfo());
            return m.FileName;
        }

        /// <summary>Runs the form to its end; returns the texts of the message boxes it showed.</summary>
        public static List<string> Show(Func<Form> build, Action<Form> shown)
        {
            var boxes = new List<string>();
            // The form gets 60 s to finish before the test fails.
            Assert.True(Start(build, shown, boxes).Join(60000));
            return boxes;
        }

        /// <summary>
        /// On a UI thread of its own: builds the form, shows it modally unless it set shutDown, and
        /// runs shown once it is up. Every message box is recorded in boxes and answered yesNo
        /// (a Yes/No question) or OK.
        /// </summary>
        public static Thread Start(Func<Form> build, Action<Form> shown, List<string> boxes, DialogResult yesNo = DialogResult.Yes)
        {
            var thread = new Thread(() =>
            {
                // The timer is created on the new thread, so it ticks in that thread's message
                // loop. That loop keeps running inside ShowDialog and inside each message box.
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += delegate
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToArray())
                        {
                            // The list is shared with the test thread, so each add takes its lock.
                            // Here the box's message text is recorded, not its caption.
                            lock (boxes) boxes.Add(Field<string>(box, "msgbox_text"));
                            // Yes/No boxes get the test's chosen answer; any other box gets OK.
                            box.DialogResult = Field<MessageBoxButtons>(box, "msgbox_buttons") == MessageBoxButtons.YesNo ? yesNo : DialogResult.OK;
                        }
                    };
                    timer.Start();
                    using (Form form = build())
                    {
                        // The form's public shutDown field is read by name. When it is set, the
                        // form is closed without being shown, and shown never runs.
                        if ((bool)form.GetType().GetField("shutDown").GetValue(form))
                            form.Close();
                        else
                        {
                            // The BeginInvoke defers shown until the Shown event has finished.
                            // shown then runs inside the form's modal loop, where its clicks and
                            // boxes are handled.
                            form.Shown += delegate { form.BeginInvoke((Action)(() => shown(form))); };
                            form.ShowDialog();
                        }
                    }
                }
            }) { IsBackground = true }; // a failed test must not leave the run waiting on its dialog
            // WinForms forms and message boxes need a single-threaded apartment thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }
    }
}
