/*
 * Tests the static GeneralLib: sending parsed lines to tabs, hiding developer tabs by clearance,
 * building debug masks from the device's tag list, and saving and restoring settings and option
 * values. GeneralLib's tabs, clearance, paths and window delegates are static, so each test saves
 * and restores what it changes, and the class is in the GeneralLib collection so xUnit runs none
 * of its tests alongside other tests that use them. The option classes have one field of each type
 * the settings file and the option dialog must handle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GenericUILib;
using Xunit;

namespace Tests.GenericUILibTests
{
    /// <summary>
    /// Gives the option tests an enum field to save by name and to pick from a combo box.
    /// </summary>
    public enum TestMode { Off, Slow, Fast }

    public class TestOptions : Options
    {
        public int Count = 5;
        public bool Enabled = true;
        public string Name = "first";
        public TestMode Mode = TestMode.Off;
        /// <summary>
        /// Three slots, so the dialog test can show that editing the text changes only the first
        /// slot.
        /// </summary>
        public string[] Commands = { "", "", "" };
        public double Ratio = 0.5;
    }

    /// <summary>
    /// A separate type, so the dialog's page for it has its own name, "DialogTestOptions".
    /// </summary>
    public class DialogTestOptions : TestOptions { }

    // A tab's control that records what it is given.
    public class RecordingControl : UserControl, IToolBoxControl
    {
        /// <summary>
        /// 0 marks a user tab. The tests give 1 and 2 to developer tabs, which are shown only with
        /// clearance.
        /// </summary>
        public int IsForDeveloper { get; set; }
        public List<Tuple<string, string, string[]>> Received = new List<Tuple<string, string, string[]>>();
        public void ConnectionUI(bool comConnected, bool btConnected) { }
        public void ConstantUIUpdate() { }
        /// <summary>
        /// Keeps each id, text and tag array as passed, so the tests can check that they arrive
        /// unchanged.
        /// </summary>
        public void ManageTags(string id, string data, string[] tags) => Received.Add(Tuple.Create(id, data, tags));
    }

    [Collection("GeneralLib")]
    public class GeneralLibTests
    {
        /// <summary>
        /// A ToolboxTabPage with the control as its child, as the main window builds its tabs.
        /// </summary>
        static ToolboxTabPage Page(string name, Control control)
        {
            ToolboxTabPage page = new ToolboxTabPage { Name = name };
            page.Controls.Add(control);
            return page;
        }

        // Runs the body with GeneralLib's tab and clearance state put back afterwards.
        static void WithTabs(Action<TabControl> body, params TabPage[] pages)
        {
            // The tab control, current tab and developer flag are saved before the test's tabs
            // take their place, and they are put back in finally even when an assert throws.
            TabControl oldTabs = GeneralLib.tabControl;
            TabPage oldCurrent = GeneralLib.CurrentTab;
            bool oldDeveloper = GeneralLib.isDeveloper;
            TabControl tabs = new TabControl();
            tabs.TabPages.AddRange(pages);
            GeneralLib.tabControl = tabs;
            try
            {
                body(tabs);
            }
            finally
            {
                // Clearance is dropped before isDeveloper is restored, so a temporary clearance
                // from the test does not carry over.
                GeneralLib.ChangeClearance(false);
                GeneralLib.isDeveloper = oldDeveloper;
                GeneralLib.tabControl = oldTabs;
                GeneralLib.CurrentTab = oldCurrent;
                tabs.Dispose();
            }
        }

        [Fact]
        public void ParsedLineReachesEveryTabWithArgumentsInPlace()
        {
            RecordingControl a = new RecordingControl(), b = new RecordingControl { IsForDeveloper = 1 };
            WithTabs(tabs =>
            {
                // Without clearance, the developer page b is taken out of the tabs.
                GeneralLib.InitTabPages();
                string[] tags = { "$LLGPS", "1", "2" };
                // The text keeps its checksum and CRLF; the control gets it as given.
                GeneralLib.ManageTabData("$LLGPS", tags, "$LLGPS,1,2*3A\r\n");

                // The developer tab hidden by clearance and the plain control are skipped.
                Assert.Empty(b.Received);
                GeneralLib.GiveTempClearance();
                GeneralLib.ManageTabData("$LLGPS", tags, "$LLGPS,1,2*3A\r\n");
                // a got both lines, but b only the one sent after clearance.
                Assert.Equal(2, a.Received.Count);
                foreach (RecordingControl control in new[] { a, b })
                {
                    Tuple<string, string, string[]> got = control.Received.Last();
                    Assert.Equal("$LLGPS", got.Item1);
                    Assert.Equal("$LLGPS,1,2*3A\r\n", got.Item2);
                    // The same tag array instance reaches every control, not a copy.
                    Assert.Same(tags, got.Item3);
                }
            }, Page("a", a), Page("plain", new Label()), Page("b", b));
        }

        [Fact]
        public void DeveloperTabsFollowClearance()
        {
            ToolboxTabPage user = Page("user", new RecordingControl()), plain = Page("plain", new Label()),
                sfb = Page("sfb", new RecordingControl { IsForDeveloper = 1 }), pp = Page("pp", new RecordingControl { IsForDeveloper = 2 });
            WithTabs(tabs =>
            {
                Func<string> shown = () => string.Join(",", tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                GeneralLib.isDeveloper = false;
                GeneralLib.InitTabPages();
                // The pages were added as user, sfb, plain, pp; without clearance both developer
                // pages go, and the first shown page becomes the current tab.
                Assert.Equal("user,plain", shown());
                Assert.Same(user, GeneralLib.CurrentTab);

                GeneralLib.GiveTempClearance();
                // Clearance puts the developer pages back in their first order.
                Assert.Equal("user,sfb,plain,pp", shown());

                GeneralLib.ChangeClearance(false);
                // Dropping clearance also clears isDeveloper.
                Assert.False(GeneralLib.isDeveloper);
                Assert.Equal("user,plain", shown());
            }, user, sfb, plain, pp);
        }

        [Fact]
        public void DebugTagsComeFromTheDeviceReply()
        {
            DebugTagCollection oldTags = GeneralLib.DebugTags;
            ulong oldMask = GeneralLib.debugOptions;
            GeneralLib.DebugTags = new DebugTagCollection();
            try
            {
                // Each name:number pair sets that bit of a 64-bit mask, e.g. dGPS:3 → 8 and
                // dCAN:12 → 4096. "junk" has no colon and dBig:64 is past bit 63, so both are left
                // out.
                string[] reply = "$DEBUGIDREQUEST,dIMU:0,dGPS:3,junk,dCAN:12,dBig:64,dTop:63".Split(',');
                GeneralLib.ManageTabData("$DEBUGIDREQUEST", reply, string.Join(",", reply) + "\r\n");

                Assert.Equal(new[] { "dCAN", "dGPS", "dIMU", "dTop" }, GeneralLib.DebugTags.GetAlphaSortedTagNames());
                Assert.Equal(8UL, GeneralLib.DebugTags["dGPS"]);
                Assert.Equal(1UL << 63, GeneralLib.DebugTags["dTop"]);
                // A name that is not known maps to 0.
                Assert.Equal(0UL, GeneralLib.DebugTags["unknown"]);

                using (CheckedListBox list = new CheckedListBox())
                {
                    list.Items.Add("dCAN", true);
                    list.Items.Add("dGPS", false);
                    list.Items.Add("dIMU", true);
                    // Only the ticked items count: dCAN 4096 | dIMU 1 = 4097.
                    Assert.Equal(4096UL | 1UL, GeneralLib.DebugTags.GetCombined(list));
                }
                // Adds the named tag's bit to the mask: 4097 | 8 = 4105.
                Assert.Equal("$DEBUG_OUT,4105", GeneralLib.DebugTags.GetDebugCommand(4097, "dGPS"));

                GeneralLib.debugOptions = 4105;
                // Clears the dGPS bit from the current mask: 4105 → 4097.
                Assert.Equal("$DEBUG_OUT,4097", GeneralLib.ResetDiagnosticTag());
            }
            finally
            {
                GeneralLib.DebugTags = oldTags;
                GeneralLib.debugOptions = oldMask;
            }
        }

        [Fact]
        public void SettingsAreSavedAndReadBackInPlace()
        {
            string oldPath = GeneralLib.SAVE_FILES_PATH;
            Func<Point, Point> oldLocation = GeneralLib.initLocation;
            Func<Size, Size> oldSize = GeneralLib.initSize;
            bool oldDeveloper = GeneralLib.isDeveloper;
            GeneralLib.SAVE_FILES_PATH = Path.Combine(Path.GetTempPath(), "generic-test-" + Path.GetRandomFileName());
            Point windowAt = new Point(40, 30);
            Size windowSize = new Size(900, 600);
            // The window delegates read when given an empty value and store otherwise, so the test
            // can see what a save reads and what a load writes.
            GeneralLib.initLocation = p => { if (p.IsEmpty) return windowAt; windowAt = p; return Point.Empty; };
            GeneralLib.initSize = s => { if (s.IsEmpty) return windowSize; windowSize = s; return Size.Empty; };
            TestOptions options = new TestOptions();
            // Registering the options makes them part of what SaveSettings writes and InitFromFile
            // reads.
            OptionDialog.AddOptions(options);
            string settingsFile = Path.Combine(GeneralLib.SAVE_FILES_PATH, "Settings.json");
            try
            {
                // A missing file leaves the defaults.
                GeneralLib.InitFromFile();
                Assert.Equal(5, options.Count);

                options.Count = 7; options.Enabled = false; options.Name = "second"; options.Mode = TestMode.Fast;
                options.Commands = new[] { "$SN?", "", "$VERSION?" }; options.Ratio = 2.25;
                GeneralLib.ChangeClearance(true);
                GeneralLib.SaveSettings();

                options.Count = 5; options.Enabled = true; options.Name = "first"; options.Mode = TestMode.Off;
                options.Commands = new[] { "", "", "" }; options.Ratio = 0.5;
                GeneralLib.ChangeClearance(false);
                // The window position and size are cleared, so the asserts below show they came
                // back from the file.
                windowAt = Point.Empty; windowSize = Size.Empty;

                GeneralLib.InitFromFile();
                Assert.Equal(7, options.Count);
                Assert.False(options.Enabled);
                Assert.Equal("second", options.Name);
                Assert.Equal(TestMode.Fast, options.Mode);
                Assert.Equal(new[] { "$SN?", "", "$VERSION?" }, options.Commands);
                Assert.Equal(2.25, options.Ratio);
                // Lasting clearance is written, but a start never takes clearance from the file.
                Assert.False(GeneralLib.isDeveloper);
                Assert.Equal(new Point(40, 30), windowAt);
                Assert.Equal(new Size(900, 600), windowSize);

                // A damaged file leaves what is there.
                File.WriteAllText(settingsFile, "{ \"Options\": { \"TestOptions\": { \"Count\": 9,");
                GeneralLib.InitFromFile();
                Assert.Equal(7, options.Count);

                // A value of the wrong type is skipped, the others are still read.
                File.WriteAllText(settingsFile, "{ \"Options\": { \"TestOptions\": { \"Count\": \"many\", \"Name\": \"third\" } } }");
                GeneralLib.InitFromFile();
                Assert.Equal(7, options.Count);
                Assert.Equal("third", options.Name);
            }
            finally
            {
                GeneralLib.ChangeClearance(false);
                GeneralLib.isDeveloper = oldDeveloper;
                GeneralLib.SAVE_FILES_PATH = oldPath;
                GeneralLib.initLocation = oldLocation;
                GeneralLib.initSize = oldSize;
            }
        }

        [Fact]
        public void OptionDialogHoldsEveryRegisteredGroupAndKeepsEdits()
        {
            DialogTestOptions options = new DialogTestOptions();
            // Registered here with the COM options and then once more alone; Assert.Single below
            // shows it gets only one page.
            OptionDialog.AddOptions(GeneralLib._ComOptions, options);
            OptionDialog.AddOptions(options);
            using (OptionDialog dialog = new OptionDialog())
            {
                dialog.Show();
                TabControl pages = dialog.Controls.OfType<TabControl>().Single();
                string[] names = pages.TabPages.Cast<TabPage>().Select(p => p.Text).ToArray();
                Assert.Contains("ComPortOptions", names);
                Assert.Single(names, "DialogTestOptions");

                TabPage page = pages.TabPages.Cast<TabPage>().Single(p => p.Text == "DialogTestOptions");
                // The input controls are named after the fields and appear in declaration order;
                // the labels are filtered out.
                Assert.Equal(new[] { "Count", "Enabled", "Name", "Mode", "Commands", "Ratio" },
                    page.Controls[0].Controls.Cast<Control>().Where(c => !(c is Label)).Select(c => c.Name));
                page.Controls.Find("Count", true)[0].Text = "12";
                ((CheckBox)page.Controls.Find("Enabled", true)[0]).Checked = false;
                ((ComboBox)page.Controls.Find("Mode", true)[0]).SelectedItem = "Slow";
                // The text replaces the first slot only, so the array becomes { "$SN?", "", "" }.
                page.Controls.Find("Commands", true)[0].Text = "$SN?";
                ((Button)dialog.Controls.Find("okBtn", true)[0]).PerformClick();

                // OK closes the dialog and writes each edited value back into the options object.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(12, options.Count);
                Assert.False(options.Enabled);
                Assert.Equal(TestMode.Slow, options.Mode);
                Assert.Equal(new[] { "$SN?", "", "" }, options.Commands);
            }
        }
    }
}
