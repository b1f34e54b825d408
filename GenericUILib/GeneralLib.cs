using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace GenericUILib
{
    /// <summary>
    /// State and calls shared by the main window and every tab.
    /// </summary>
    public static class GeneralLib
    {
        /// <summary>
        /// The one way to the device: a string is a command (the link adds the line end), a byte[]
        /// goes as raw bytes.
        /// </summary>
        public static Action<object> SendData;

        public static ComPortOptions _ComOptions = new ComPortOptions();
        public static OnConnectOptions _OnConnectOption = new OnConnectOptions();

        /// <summary>
        /// The main window's place and size: a non-empty value sets it, an empty one returns it.
        /// </summary>
        public static Func<Point, Point> initLocation;
        public static Func<Size, Size> initSize;

        public static TabControl tabControl;
        public static TabPage CurrentTab;

        public static bool isDeveloper = false;
        // Clearance kept in the settings file, as opposed to clearance for this run only.
        private static bool lastingClearance = false;
        public static int secretClickCounter = 0;

        public static bool CrashDetectorEnabled = false;
        public static CrashDetector.MbedCrashDetector crashDetector = new CrashDetector.MbedCrashDetector();

        public static bool ActiveMode = true;
        public static bool powerSavingMode => _OnConnectOption.PowerSavingMode;
        public static Point formLocationCenter;

        /// <summary>
        /// The folder for the settings file and the files the tabs save.
        /// </summary>
        public static string SAVE_FILES_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EvriMex");
        private const string SETTINGS_FILE_NAME = "Settings.json";

        public static DeviceInfo.SerialNumber device = new DeviceInfo.SerialNumber(0);
        public static bool RequestInfo = false;

        /// <summary>
        /// The debug output mask last set from the terminal.
        /// </summary>
        public static ulong debugOptions = 0;
        public static DebugTagCollection DebugTags = new DebugTagCollection();

        // Every tab page in the Designer's order, shown or hidden, and the ones shown, for the
        // connection thread.
        private static TabPage[] allTabs;
        private static TabPage[] shownTabs;
        private static TabControl allTabsOwner;

        /// <summary>
        /// Shows the tabs the clearance allows: a tab whose control has a non-zero IsForDeveloper
        /// only while isDeveloper.
        /// </summary>
        public static void InitTabPages()
        {
            if (tabControl == null)
                return;
            if (allTabsOwner != tabControl)
            {
                allTabs = tabControl.TabPages.Cast<TabPage>().ToArray();
                allTabsOwner = tabControl;
            }
            int index = 0;
            foreach (TabPage page in allTabs)
            {
                bool show = isDeveloper || !((page as ToolboxTabPage)?.GetMainControl() is IToolBoxControl control) || control.IsForDeveloper == 0;
                bool shown = tabControl.TabPages.Contains(page);
                if (show && !shown)
                    tabControl.TabPages.Insert(index, page);
                else if (!show && shown)
                    tabControl.TabPages.Remove(page);
                if (show)
                    index++;
            }
            shownTabs = tabControl.TabPages.Cast<TabPage>().ToArray();
            CurrentTab = tabControl.SelectedTab;
        }

        /// <summary>
        /// Hands a parsed line to the control of every tab shown. Runs on the connection thread.
        /// </summary>
        public static void ManageTabData(string id, string[] tags, string message)
        {
            if (id == "$DEBUGIDREQUEST")
                DebugTags.Fill(tags);
            TabPage[] pages = allTabsOwner == tabControl ? shownTabs : tabControl?.TabPages.Cast<TabPage>().ToArray();
            if (pages == null)
                return;
            foreach (TabPage page in pages)
                ((page as ToolboxTabPage)?.GetMainControl() as IToolBoxControl)?.ManageTags(id, message, tags);
        }

        /// <summary>
        /// The command that turns the GPS diagnostics tag off again, leaving the rest of the mask.
        /// </summary>
        public static string ResetDiagnosticTag()
        {
            return "$DEBUG_OUT," + (debugOptions & ~DebugTags["dGPS"]);
        }

        /// <summary>
        /// Developer clearance for this run only.
        /// </summary>
        public static void GiveTempClearance()
        {
            isDeveloper = true;
            InitTabPages();
        }

        /// <summary>
        /// Gives or takes developer clearance, kept in the settings file.
        /// </summary>
        public static void ChangeClearance(bool developer)
        {
            isDeveloper = developer;
            lastingClearance = developer;
            InitTabPages();
        }

        private static string SettingsFile => Path.Combine(SAVE_FILES_PATH, SETTINGS_FILE_NAME);

        /// <summary>
        /// Fills the registered option objects and the window's place and size from the settings
        /// file. A missing or damaged file leaves the defaults. Clearance is never taken from the
        /// file: only the access code dialog gives it.
        /// </summary>
        public static void InitFromFile()
        {
            JObject settings;
            try
            {
                settings = JObject.Parse(File.ReadAllText(SettingsFile));
            }
            catch (Exception)
            {
                return;
            }
            JObject groups = settings["Options"] as JObject;
            foreach (Options options in OptionDialog.RegisteredOptions)
            {
                JObject group = groups?[options.GetType().Name] as JObject;
                if (group == null)
                    continue;
                foreach (OptionValue value in options.GetValues())
                {
                    try
                    {
                        if (group[value.Name] != null)
                            value.Set(group[value.Name].ToObject(value.Type));
                    }
                    catch (Exception) { }
                }
            }
            try
            {
                if (settings["Width"] != null && settings["Height"] != null)
                    initSize?.Invoke(new Size((int)settings["Width"], (int)settings["Height"]));
                if (settings["X"] != null && settings["Y"] != null)
                    initLocation?.Invoke(new Point((int)settings["X"], (int)settings["Y"]));
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Writes the registered option objects, the window's place and size and the lasting
        /// clearance to the settings file.
        /// </summary>
        public static void SaveSettings()
        {
            JObject groups = new JObject();
            foreach (Options options in OptionDialog.RegisteredOptions)
            {
                JObject group = new JObject();
                foreach (OptionValue value in options.GetValues())
                {
                    object current = value.Get();
                    group[value.Name] = current == null ? JValue.CreateNull() : JToken.FromObject(current is Enum ? current.ToString() : current);
                }
                groups[options.GetType().Name] = group;
            }
            JObject settings = new JObject();
            settings["Options"] = groups;
            settings["Developer"] = lastingClearance;
            Point location = initLocation?.Invoke(Point.Empty) ?? Point.Empty;
            Size size = initSize?.Invoke(Size.Empty) ?? Size.Empty;
            if (!location.IsEmpty)
            {
                settings["X"] = location.X;
                settings["Y"] = location.Y;
            }
            if (!size.IsEmpty)
            {
                settings["Width"] = size.Width;
                settings["Height"] = size.Height;
            }
            Directory.CreateDirectory(SAVE_FILES_PATH);
            File.WriteAllText(SettingsFile, settings.ToString());
        }

        /// <summary>
        /// For a text box that acts on KeyUp: keeps Enter from ringing the bell.
        /// </summary>
        public static void IgnoreKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                e.SuppressKeyPress = true;
        }

        // One tooltip per icon, since the icon belongs to the ToolTip, not to the control.
        private static readonly Dictionary<ToolTipIcon, ToolTip> toolTips = new Dictionary<ToolTipIcon, ToolTip>();

        public static void SetToolTip(this Control control, string text, ToolTipIcon icon)
        {
            ToolTip toolTip;
            if (!toolTips.TryGetValue(icon, out toolTip))
            {
                toolTip = new ToolTip { ToolTipIcon = icon, ToolTipTitle = icon == ToolTipIcon.None ? "" : icon.ToString(), AutoPopDelay = 20000 };
                toolTips[icon] = toolTip;
            }
            toolTip.SetToolTip(control, text);
        }
    }
}
