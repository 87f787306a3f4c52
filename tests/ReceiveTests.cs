/*
 * Runs frmReceive on its own UI thread through Rig, with the machine sending from the far end of a
 * Cable. Each test checks which boxes appeared, whether the port is open, and what was written to
 * the target file. The class is in the "Serial" xUnit collection with SendTests, so their tests
 * never run at the same time. That matters because every Cable uses the same two fixed link paths.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using ElneLin;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Receive: frmReceive as CMainFrontEnd builds it for "/receive nc /machine m", the
    /// machine sending over a socat pseudo-terminal pair (see Cable and Rig in SendTests.cs).
    /// </summary>
    [Collection("Serial")]
    public class ReceiveTests
    {
        public ReceiveTests() { HostEnv.Part1(); }

        static string NewFile() { return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".nc"); }

        [Fact]
        public void ReceivedProgramIsSavedWithoutNulsAndOpenedInTheEditor()
        {
            using (var cable = new Cable())
            {
                // With FlowControl "1" and receiveSendWaitForXOn on, pressing Receive sends XON to
                // the machine.
                string machine = Rig.Machine(cable.Port, "FlowControl", "1", "receiveSendWaitForXOn", "true");
                string file = NewFile();
                var boxes = new System.Collections.Generic.List<string>();
                // Start returns the form's UI thread, so the test keeps talking on the cable while
                // the form runs.
                Thread receiving = Rig.Start(() => new frmReceive(file, machine), form => Rig.Click(form, "cmdReceive"), boxes);
                // The machine starts punching when the Receive button sends XON.
                Assert.Equal("\x11", cable.Wait(1));
                // NULs come before the program, inside a line and after it. The saved file must
                // hold none of them, and "\0M30" must come out as "M30".
                cable.Send("\0\0\0%\r\nO1000\r\nG0 X0\r\n\0M30\r\n%\r\n\0\0");
                Assert.True(receiving.Join(30000));
                // A finished receive shows exactly one box, the string with id 1141.
                Assert.Equal(new[] { CReader.ReadResource(1141) }, boxes);
                Assert.Equal("%\r\nO1000\r\nG0 X0\r\nM30\r\n%\r\n", File.ReadAllText(file));
                string log = Path.Combine(Path.GetDirectoryName(HostEnv.MachinesDir), "opened.log");
                // The log sits beside the machines folder. The loop polls for up to 10 s (100 ×
                // 100 ms) until the received file's path appears in it.
                for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains(file)); i++) Thread.Sleep(100);
                Assert.Contains(file, File.ReadAllText(log));
            }
        }

        [Fact]
        public void StopWhileWaitingClosesThePortAndWritesNothing()
        {
            using (var cable = new Cable())
            {
                string machine = Rig.Machine(cable.Port);
                string file = NewFile();
                frmReceive shown = null;
                bool openWhileWaiting = false;
                // Show blocks until the form closes. The callback checks whether the port is open
                // before it presses Stop.
                var boxes = Rig.Show(() => new frmReceive(file, machine), form =>
                {
                    shown = (frmReceive)form;
                    openWhileWaiting = Rig.Field<SciCom.PortController>(form, "portController1").IsOpen;
                    Rig.Click(form, "cmdStop");
                });
                Assert.True(openWhileWaiting);
                // Stop before any data arrives must close the port, raise no box and create no
                // file.
                Assert.False(Rig.Field<SciCom.PortController>(shown, "portController1").IsOpen);
                Assert.Empty(boxes);
                Assert.False(File.Exists(file));
            }
        }

        [Theory]
        [InlineData("cmdClose")]
        [InlineData("cmdStop")]
        public void AnsweringNoWhileDataArrivesGoesOnReceiving(string button)
        {
            using (var cable = new Cable())
            {
                string machine = Rig.Machine(cable.Port);
                string file = NewFile();
                var boxes = new System.Collections.Generic.List<string>();
                frmReceive shown = null;
                // Every Yes/No box in this test is answered No.
                Thread receiving = Rig.Start(() => new frmReceive(file, machine), form => { Rig.Click(form, "cmdReceive"); shown = (frmReceive)form; }, boxes, System.Windows.Forms.DialogResult.No);
                // This waits up to 10 s for the form to be shown, so that shown can be used below.
                for (int i = 0; i < 200 && shown == null; i++) Thread.Sleep(50);
                cable.Send("%\r\nO1000\r\n");
                // The question is asked only while data is arriving: click in the same UI step that sees it.
                bool clicked = false;
                for (int i = 0; i < 100 && !clicked; i++)
                {
                    Thread.Sleep(50);
                    // Invoke runs the check and the click together on the form's thread, so
                    // bReading cannot change between them.
                    shown.Invoke((Action)(() => { if (Rig.Field<bool>(shown, "bReading")) { clicked = true; Rig.Click(shown, button); } }));
                }
                Assert.True(clicked);
                // After the No answer the port must still be open.
                Assert.True(Rig.Field<SciCom.PortController>(shown, "portController1").IsOpen);
                cable.Send("M30\r\n%\r\n");
                Assert.True(receiving.Join(30000));
                // The boxes must come in this order: the question answered No (id 1140), then the
                // finished-receive box (id 1141).
                Assert.Equal(new[] { CReader.ReadResource(1140), CReader.ReadResource(1141) }, boxes);
                // The file holds both chunks, which shows that reception went on across the No.
                Assert.Equal("%\r\nO1000\r\nM30\r\n%\r\n", File.ReadAllText(file));
            }
        }
    }
}
