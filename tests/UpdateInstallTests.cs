/*
 * Drives the update manager end to end. Each test gets a temporary folder and emits small
 * installer executables into it. Some tests also write a feed XML and point UPDATE_FEED at it.
 * UpdateController then runs while a WinForms timer looks at every open form and presses its
 * buttons. Results come from the log the installers append to and from the files left in folders.
 * The step callback is called on every tick for every form, so each test keeps its own flags or
 * stage counter to act only once in each state.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using os.homeip.NativeResources;
using VelsaTo.QualityControl.UpdateManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The English update path (list and install, or install locally) through UpdateController as
    /// Main starts it. The feed is a folder named by UPDATE_FEED; the installers are tiny programs
    /// that append their name to a log; the dialogs are answered from a timer on the test's side.
    /// </summary>
    public class UpdateInstallTests : IDisposable
    {
        /// <summary>
        /// A fresh Guid per test instance keeps the logs and installers of different tests apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "updtest-" + Guid.NewGuid().ToString("N"));
        readonly string log;

        public UpdateInstallTests()
        {
            // The log path is written into each emitted installer as a string constant, so it must
            // be set before Installer runs.
            log = Path.Combine(dir, "ran.log");
            Directory.CreateDirectory(dir);
            // The program reads Resources\UpdateManagerRes.dll from its own folder (the output
            // folder; the runner may run shadow copies of the assemblies).
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Clearing the variable means a test that never calls Feed runs without a feed, which
            // the local-update test relies on.
            Environment.SetEnvironmentVariable("UPDATE_FEED", null);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("UPDATE_FEED", null);
            Directory.Delete(dir, true);
        }

        // A managed program that appends its name to the log and ends.
        void Installer(string folder, string name)
        {
            // Save access lets the dynamic assembly be written to disk in folder, so the program
            // under test can start it as an ordinary executable.
            AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, folder);
            TypeBuilder tb = ab.DefineDynamicModule(name, name + ".exe").DefineType("Installer");
            MethodBuilder main = tb.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            ILGenerator il = main.GetILGenerator();
            // The emitted Main amounts to File.AppendAllText(log, name + "\n"). For name "u2" it
            // appends the line u2, so the log lists installers in the order they ran.
            il.Emit(OpCodes.Ldstr, log);
            il.Emit(OpCodes.Ldstr, name + "\n");
            il.Emit(OpCodes.Call, typeof(File).GetMethod("AppendAllText", new[] { typeof(string), typeof(string) }));
            il.Emit(OpCodes.Ret);
            tb.CreateType();
            ab.SetEntryPoint(main, PEFileKinds.ConsoleApplication);
            ab.Save(name + ".exe");
        }

        // Feed: "Update 1", "Update 2", "Update 20" undated (installers u1, u2, u20), "Update 3"
        // dated, which the refusing licence hides.
        void Feed()
        {
            string feed = Path.Combine(dir, "feed");
            Directory.CreateDirectory(feed);
            string xml = "";
            foreach (string n in new[] { "1", "2", "20", "3" })
            {
                Installer(feed, "u" + n);
                // For n "3" this writes maintenancedate='2001-01-01'; the other three get an empty
                // attribute.
                xml += "<update title='Update " + n + "' size='1 KB' maintenancedate='" + (n == "3" ? "2001-01-01" : "") + "' reboot='' file='u" + n + ".exe'>Fix " + n + "</update>";
            }
            // The feed file is named after the configured guid setting, so a guid value g gives
            // g.xml.
            File.WriteAllText(Path.Combine(feed, new ConfigurationManager().GetSettingAsString("guid") + ".xml"), "<notifications>" + xml + "</notifications>");
            Environment.SetEnvironmentVariable("UPDATE_FEED", feed);
        }

        string[] Ran()
        {
            // A missing log means no installer has run, and this is returned as an empty array
            // instead of an exception.
            return File.Exists(log) ? File.ReadAllLines(log) : new string[0];
        }

        static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls[name];
        }

        // Clicks after the timer's tick returns, so a modal dialog it opens runs in the main loop.
        static void Click(Control b)
        {
            b.BeginInvoke((MethodInvoker)delegate { ((Button)b).PerformClick(); });
        }

        // The folder picker is Mono's own form; its dialog object sits in the form's owner field.
        static void AnswerFolder(Form f, string path)
        {
            // Tag marks the picker as answered, so later ticks that still see the form before it
            // closes do not set the path and click OK again.
            if (f.Tag != null) return;
            f.Tag = path;
            ((FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).SelectedPath = path;
            Click(f.Controls.Cast<Control>().First(c => c.Text == "OK"));
        }

        // Runs the update manager as Main does; step sees every open form on each tick.
        static void Run(Action<Form> step)
        {
            // One-minute deadline: once it passes, each tick closes every open form instead of
            // stepping, which lets RunUpdateManager return so the timeout assertion can report.
            DateTime end = DateTime.Now.AddSeconds(60);
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    // Copied to an array first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                        if (DateTime.Now > end) f.Close(); else step(f);
                };
                timer.Start();
                // The WinForms timer ticks on this thread, so step runs only while
                // RunUpdateManager is processing window messages.
                new UpdateController().RunUpdateManager();
            }
            Assert.True(DateTime.Now <= end, "timed out");
        }

        [Fact]
        public void OnlyUndatedUpdatesAreListed()
        {
            Feed();
            string[] listed = null;
            Run(f =>
            {
                // The listed check makes the step act once and ignore later ticks before the form
                // closes.
                if (!(f is UpdateListForm) || listed != null) return;
                // Sorting keeps the assertion independent of the order the rows are shown in.
                listed = Find<CheckedListBox>(f, "_UpdateListBox").Items.Cast<string>().OrderBy(s => s).ToArray();
                Click(Find<Button>(f, "_ButtonClose"));
            });
            Assert.Equal(new[] { "Update 1", "Update 2", "Update 20" }, listed);
        }

        [Fact]
        public void CheckedUpdatesInstallInListOrderAndLeaveTheOthers()
        {
            // "Update 20" stays unchecked, so finishing "Update 2" must not take its row.
            Feed();
            string[] order = null, rowsLeft = null;
            Run(f =>
            {
                if (!(f is UpdateListForm) || rowsLeft != null) return;
                CheckedListBox list = Find<CheckedListBox>(f, "_UpdateListBox");
                if (order == null)
                {
                    // Records the expected install order from the rows as shown, without "Update
                    // 20". Substring(7) drops "Update ", so "Update 2" becomes u2.
                    order = list.Items.Cast<string>().Where(t => t != "Update 20").Select(t => "u" + t.Substring(7)).ToArray();
                    for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, (string)list.Items[i] != "Update 20");
                    Click(Find<Button>(f, "_ButtonUpdate"));
                }
                else if (Ran().Length == 2 && Find<Button>(f, "_ButtonClose").Enabled)
                {
                    rowsLeft = list.Items.Cast<string>().ToArray();
                    Click(Find<Button>(f, "_ButtonClose"));
                }
            });
            // Equality with the recorded list shows the installers ran in the order their rows
            // were listed.
            Assert.Equal(order, Ran());
            Assert.Equal(new[] { "Update 20" }, rowsLeft);
        }

        [Fact]
        public void SaveForLocalUpdateAfterACancelledPickLeavesFilesAndRunsNone()
        {
            Feed();
            string target = Path.Combine(dir, "saved");
            Directory.CreateDirectory(target);
            // Stages: 0 checks all and presses Update; 1 cancels the picker; 2 checks all again
            // once nothing is checked and presses Update; 3 answers the picker with target, then
            // closes once the list is empty; 4 is done.
            int stage = 0;
            Run(f =>
            {
                if (f.GetType().Name == "DialogForm")
                {
                    // The first pick is cancelled, the second one answered.
                    if (stage == 1) { stage = 2; Click(f.Controls.Cast<Control>().First(c => c.Text == "Cancel")); }
                    else if (stage == 3) AnswerFolder(f, target);
                    return;
                }
                if (!(f is UpdateListForm)) return;
                CheckedListBox list = Find<CheckedListBox>(f, "_UpdateListBox");
                // After the cancelled pick, the step waits until the list shows no checked rows
                // before checking them all again.
                if (stage == 0 || (stage == 2 && list.CheckedItems.Count == 0))
                {
                    Find<CheckBox>(f, "_CheckBoxSaveForLocal").Checked = true;
                    for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, true);
                    Click(Find<Button>(f, "_ButtonUpdate"));
                    stage++;
                }
                else if (stage == 3 && list.Items.Count == 0 && Find<Button>(f, "_ButtonClose").Enabled)
                {
                    stage++;
                    Click(Find<Button>(f, "_ButtonClose"));
                }
            });
            // Ordinal order puts u2.exe before u20.exe because '.' sorts below '0'. u3.exe is
            // absent because "Update 3" is not listed.
            Assert.Equal(new[] { "u1.exe", "u2.exe", "u20.exe" }, Directory.GetFiles(target).Select(Path.GetFileName).OrderBy(s => s, StringComparer.Ordinal));
            // Saving for local update copies the installers but must run none of them.
            Assert.Empty(Ran());
        }

        [Fact]
        public void ListingAgainReplacesTheEarlierList()
        {
            // The relative resource path resolves because the constructor set the current
            // directory to the output folder.
            using (UpdateListForm form = new UpdateListForm(new NativeResourceReader(@"Resources\UpdateManagerRes.dll")))
            {
                form.SetListBox(new Hashtable { { "Update 1", "Fix 1" } });
                form.SetListBox(new Hashtable { { "Update 2", "Fix 2" } });
                CheckedListBox list = Find<CheckedListBox>(form, "_UpdateListBox");
                // Selecting the row makes the form show that update's description, the Hashtable
                // value "Fix 2".
                list.SelectedIndex = 0;
                Assert.Equal(new[] { "Update 2" }, list.Items.Cast<string>());
                Assert.Equal("Fix 2", Find<RichTextBox>(form, "_UpdateDescriptionRichTextBox").Text);
            }
        }

        [Fact]
        public void LocalUpdateRunsFolderInstallersSorted()
        {
            // No feed: the program offers the local-update dialog.
            string source = Path.Combine(dir, "local");
            Directory.CreateDirectory(source);
            // Created as b, c, a, so the expected a, b, c order can only come from sorting.
            foreach (string n in new[] { "b", "c", "a" }) Installer(source, n);
            bool clicked = false, told = false;
            Run(f =>
            {
                // clicked makes Update be pressed once even while the dialog stays open over later
                // ticks.
                if (f is UpdateDialogUpdateLocally && !clicked)
                {
                    clicked = true;
                    Click(Find<Button>(f, "_ButtonUpdate"));
                }
                else if (f.GetType().Name == "DialogForm")
                    AnswerFolder(f, source);
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    told = true;
                    // Closing the message box lets the run end, and told records that it appeared.
                    f.Close();
                }
            });
            Assert.True(told);
            Assert.Equal(new[] { "a", "b", "c" }, Ran());
        }
    }
}
