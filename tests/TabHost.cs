using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GenericUILib;

namespace Tests
{
    internal static class TabHost
    {
        /// <summary>
        /// Runs body with the control as the main window holds it: on a tab page, shown so its Load
        /// runs. Lines go through GeneralLib.ManageTabData and the UI update through the tab page;
        /// what is sent is collected. cleanup puts back the control's own shared state, then
        /// GeneralLib is put back.
        /// </summary>
        internal static void With<T>(T control, Action<T, ToolboxTabPage, List<object>> body, Action<T, ToolboxTabPage> cleanup) where T : Control
        {
            TabControl oldTabs = GeneralLib.tabControl;
            Action<object> oldSend = GeneralLib.SendData;
            DebugTagCollection oldTags = GeneralLib.DebugTags;
            ulong oldMask = GeneralLib.debugOptions;
            List<object> sent = new List<object>();
            ToolboxTabPage page = new ToolboxTabPage();
            page.Controls.Add(control);
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add(page);
            Form form = new Form { Width = 900, Height = 520 };
            form.Controls.Add(tabs);
            try
            {
                GeneralLib.tabControl = tabs;
                GeneralLib.SendData = sent.Add;
                GeneralLib.DebugTags = new DebugTagCollection();
                form.Show();
                body(control, page, sent);
            }
            finally
            {
                cleanup(control, page);
                form.Dispose();
                GeneralLib.tabControl = oldTabs;
                GeneralLib.SendData = oldSend;
                GeneralLib.DebugTags = oldTags;
                GeneralLib.debugOptions = oldMask;
            }
        }

        internal static void Line(string line)
        {
            string[] tags = line.Split(',');
            GeneralLib.ManageTabData(tags[0], tags, line + "\r\n");
        }
    }
}
