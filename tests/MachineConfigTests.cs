/*
 * Drives the machine-configuration dialog through reflection: each test builds the form, sets its
 * private controls directly, fires the toolbar handler by hand, and checks the resulting CMachine
 * or machine file. A WinForms timer closes any message box that appears during a step and records
 * its caption, so the steps never block. Snapshot turns the controls into a CMachine without
 * writing a file, and AssertSame compares two machines property by property. All machine files go
 * under HostEnv.MachinesDir, so HostEnv.Part1 must run first; the constructor does that.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElneLin;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The machine-configuration dialog: its toolbar (Save, Delete), its stop/data-bit
    /// check, the ASCII context menu, and the machine file read back through CMachine.
    /// </summary>
    public class MachineConfigTests
    {
        /// <summary>
        /// The dialog's controls, its toolbars manager and its handlers are private instance
        /// members, so every lookup here needs these flags.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Part1 installs the host files and loads the string table once per run; the dialog needs
        /// both before its constructor runs.
        /// </summary>
        public MachineConfigTests() { HostEnv.Part1(); }

        /// <summary>
        /// A fresh GUID name in the machines folder keeps each test's file apart from every other
        /// test's file.
        /// </summary>
        static string NewPath() { return Path.Combine(HostEnv.MachinesDir, Guid.NewGuid().ToString("N") + ".xml"); }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt control name fails with a
        /// NullReferenceException. A field of the wrong type fails with an InvalidCastException.
        /// </summary>
        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Private).GetValue(o); }

        // Runs act while a timer answers every message box with answer; returns the boxes' captions.
        static List<string> Answering(DialogResult answer, Action act)
        {
            // These are the boxes' window captions, not their message texts.
            var captions = new List<string>();
            // This is the System.Windows.Forms timer, so it ticks on this thread's message loop. A
            // modal message box runs that loop as well, so the tick still fires while act is
            // blocked inside the box.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // Message boxes are picked out by the name of their form class. ToArray copies
                    // the list first, because answering a box can change OpenForms during the
                    // loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToArray())
                    {
                        captions.Add(f.Text);
                        // Setting DialogResult on a modal form ends its modal loop, and that lets
                        // the call that raised the box return.
                        f.DialogResult = answer;
                    }
                };
                timer.Start();
                act();
            }
            return captions;
        }

        static frmMachineConfiguration Open(string machine)
        {
            frmMachineConfiguration form = null;
            // The constructor may raise boxes of its own. Wrapping it in Answering lets it return,
            // and each of those boxes is answered OK.
            Answering(DialogResult.OK, () => form = machine == null ? new frmMachineConfiguration() : new frmMachineConfiguration(machine));
            return form;
        }

        // The toolbars manager raises ToolClick with the clicked tool and, for a context menu, the
        // control the menu was opened on.
        static List<string> ClickTool(frmMachineConfiguration form, ToolBase tool, Control source, DialogResult answer)
        {
            var manager = Field<UltraToolbarsManager>(form, "ultraToolbarsManager1");
            MethodInfo handler = form.GetType().GetMethod("ultraToolbarsManager1_ToolClick", Private);
            // The handler is invoked directly with a built ToolClickEventArgs instead of a real
            // click. An exception thrown inside it therefore comes back wrapped in a
            // TargetInvocationException.
            return Answering(answer, () => handler.Invoke(form, new object[] { manager, new ToolClickEventArgs(tool, source) }));
        }

        static ToolBase Tool(frmMachineConfiguration form, string key)
        {
            // First throws an InvalidOperationException when no tool has that key.
            return Field<UltraToolbarsManager>(form, "ultraToolbarsManager1").Tools.First(t => t.Key == key);
        }

        static CMachine Snapshot(frmMachineConfiguration form)
        {
            // Type.EmptyTypes selects the parameterless ReadMachineInfo overload. That overload
            // builds a CMachine from the controls' current state and touches no file.
            return (CMachine)form.GetType().GetMethod("ReadMachineInfo", Private, null, Type.EmptyTypes, null).Invoke(form, null);
        }

        static void AssertSame(CMachine expected, CMachine actual)
        {
            // Each public property of CMachineConfig is read from both machines, and static Equals
            // treats two nulls as equal. The failure message names the property and gives expected
            // / actual.
            foreach (PropertyInfo p in typeof(CMachineConfig).GetProperties())
                Assert.True(Equals(p.GetValue(expected), p.GetValue(actual)), p.Name + ": " + p.GetValue(expected) + " / " + p.GetValue(actual));
        }

        [Fact]
        public void EditedMachineSavedByTheDialogReadsBackUnchanged()
        {
            string path = NewPath();
            using (frmMachineConfiguration form = Open(null))
            {
                var values = new Dictionary<string, object>
                {
                    { "txtMachineFilename", path }, { "txtMachineName", "Mill 1" }, { "txtControlName", "Fanuc 0i" }, { "txtNotes", "left cell" },
                    { "cboStopBits", "1" }, { "cboDataBits", "8" }, { "cboBaudRate", "19200" },
                    { "optFlowControlSettings", 3 }, { "optHardwareHandShake", 1 }, { "txtXONCharacter", "18" }, { "txtXOFFCharacter", "20" },
                    { "cboSendCRLF", @"\13" }, { "txtSendEndOfFeed", @"\20\20" }, { "txtSendStartOfFeed", "%" }, { "txtSendBreakAfterRecChars", "12" },
                    { "txtSendDelayBeforeEachLine", "3" }, { "txtSendEndTrigger", "M30" }, { "txtSendIgnoreLinesContaining", "(" },
                    { "chkSendRemoveWhiteSpace", true }, { "chkSendReplaceTabsWithSpaces", true }, { "txtSendStartTrigger", "O100" },
                    { "txtSendTimeout", "7" }, { "chkSendWaitForXOn", true },
                    { "cboReceiveCRLF", @"\10" }, { "txtReceiveEndTrigger", "M02" }, { "chkReceiveIgnoreEmptyLines", true }, { "txtReceiveOmitLines", ";" },
                    { "txtReceiveSendAtStartOfRecpetion", @"\17" }, { "chkReceiveSendXon", true }, { "txtReceiveStartTrigger", "%" }, { "txtReceiveTimeout", "9" },
                    { "txtDefaultSendDir", "/tmp/send" }, { "txtDefaultSendAdditionalExt", "*.h" }, { "txtDefaultSendDefaultExt", "nc" },
                    { "txtDefaultReceiveDir", "/tmp/rec" }, { "txtDefaultReceiveAdditionalExt", "*.i" }, { "txtDefaultReceiveExt", "iso" },
                };
                // Each value is written the way its control takes it: a bool to Checked, an int to
                // CheckedIndex, and a string to Text. A value of the wrong type for its control
                // throws here.
                foreach (var v in values)
                {
                    object c = Field<object>(form, v.Key);
                    if (c is CheckBox) ((CheckBox)c).Checked = (bool)v.Value;
                    else if (c is UltraOptionSet) ((UltraOptionSet)c).CheckedIndex = (int)v.Value;
                    else ((Control)c).Text = (string)v.Value;
                }
                // These three combos are set by position rather than by text.
                foreach (string combo in new[] { "cboParity", "cboSendRemoveChars", "cboReceiveRemoveCharacters" })
                    Field<UltraComboEditor>(form, combo).SelectedIndex = 2;
                CMachine edited = Snapshot(form);
                // The escape text is kept as typed: "\13" stays the three characters backslash, 1,
                // 3.
                Assert.Equal(@"\13", edited.sendCRLF);
                // The flow-control option set's index becomes the string "3", and hardware
                // handshake index 1 becomes EnableDTRDSR "true".
                Assert.Equal("3", edited.FlowControl);
                Assert.Equal("true", edited.EnableDTRDSR);

                ClickTool(form, Tool(form, "Save"), null, DialogResult.OK);

                // The file written by Save must read back through CMachine equal to the snapshot
                // taken before saving.
                AssertSame(edited, new CMachine().ReadMachineInfo(path));
                using (frmMachineConfiguration reopened = Open(path))
                {
                    // Reopening the dialog on the file must give the same snapshot again, and the
                    // version label must read "2".
                    AssertSame(edited, Snapshot(reopened));
                    Assert.Equal("2", Field<Label>(reopened, "lblVersion").Text);
                }
            }
        }

        [Fact]
        public void VersionZeroFileReadsTimeoutInSecondsAndMissingKeysAsNoFilter()
        {
            string path = NewPath();
            // The file is written straight through the settings store under the app and section
            // names the machine reader uses, with no other keys present.
            var store = new XMLSettings.Settings("CALTATRAEditor", path);
            store.SaveSettingInt("Machine", "Version", 0);
            store.SaveSettingStr("Machine", "sendTimeout", "2500");

            CMachine machine = new CMachine().ReadMachineInfo(path);

            // A version-0 file keeps sendTimeout as 2500; reading it gives "2.5", and the version
            // becomes the current one.
            Assert.Equal("2.5", machine.sendTimeout);
            Assert.Equal(CMachineConfig.VERSION, machine.Version);
            // An ignore filter would drop every program line that holds it.
            Assert.Equal("", machine.sendIgnoreLinesContaining);
        }

        [Fact]
        public void OnePointFiveStopBitsWithSevenDataBitsIsRejectedAndNothingSaved()
        {
            string path = NewPath();
            using (frmMachineConfiguration form = Open(null))
            {
                Field<Control>(form, "txtMachineFilename").Text = path;
                Field<Control>(form, "cboStopBits").Text = "1.5";
                Field<Control>(form, "cboDataBits").Text = "7";

                // Save must raise exactly one box, captioned "Invalid", and must write no file.
                List<string> shown = ClickTool(form, Tool(form, "Save"), null, DialogResult.OK);

                Assert.Equal(new[] { "Invalid" }, shown);
                Assert.False(File.Exists(path));
            }
        }

        [Fact]
        public void DeleteRemovesTheMachineFileAndResetsTheDialog()
        {
            string path = NewPath();
            Assert.True(new CMachine { FileName = path, MachineName = "Lathe" }.WriteMachineInfo());
            using (frmMachineConfiguration form = Open(path))
            {
                Assert.Equal("Lathe", Field<Control>(form, "txtMachineName").Text);

                // Delete raises exactly one box, answered OK. The file is then gone and the
                // dialog's name fields are empty.
                Assert.Single(ClickTool(form, Tool(form, "Delete"), null, DialogResult.OK));

                Assert.False(File.Exists(path));
                Assert.Equal("", Field<Control>(form, "txtMachineFilename").Text);
                Assert.Equal("", Field<Control>(form, "txtMachineName").Text);
            }
        }

        [Fact]
        public void NewPutsTheRemoveCharactersChoiceBackToNone()
        {
            string path = NewPath();
            // Only the file name and the remove-characters value are set; everything else keeps
            // the CMachine defaults.
            Assert.True(new CMachine { FileName = path, sendRemoveChars = "%" }.WriteMachineInfo());
            using (frmMachineConfiguration form = Open(path))
            {
                // Loading "%" selects index 1 of the remove-characters combo.
                Assert.Equal(1, Field<UltraComboEditor>(form, "cboSendRemoveChars").SelectedIndex);

                ClickTool(form, Tool(form, "New"), null, DialogResult.OK);

                // New must reset the combo to index 0.
                Assert.Equal(0, Field<UltraComboEditor>(form, "cboSendRemoveChars").SelectedIndex);
            }
        }

        [Fact]
        public void AsciiMenuCodeItemInsertsItsCodeAtTheCaret()
        {
            using (frmMachineConfiguration form = Open(null))
            {
                UltraTextEditor box = Field<UltraTextEditor>(form, "txtSendEndOfFeed");
                box.Text = "M30";
                // The caret sits after "M", and the zero-length selection means nothing gets
                // replaced.
                box.SelectionStart = 1;
                box.SelectionLength = 0;
                // Undo, Cut, Copy, Paste, Del, Select All, then NUL..SPC: the item at place 26 is
                // code 20, whose key reads "ACSII 19    DC4 / x20".
                ToolBase item = ((PopupMenuTool)Tool(form, "ASCII")).Tools[26];

                // The text box is passed as the control the menu was opened on, which tells the
                // handler where to insert.
                ClickTool(form, item, box, DialogResult.OK);

                // The escape "\20" is inserted at the caret: "M" + "\20" + "30".
                Assert.Equal(@"M\2030", box.Text);
            }
        }
    }
}
