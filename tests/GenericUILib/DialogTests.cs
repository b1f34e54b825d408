/*
 * Checks two dialogs on their own: a refused access code keeps the dialog open and clears the box,
 * and a feedback log is sent line by line.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GenericUILib;
using Xunit;

namespace Tests.GenericUILibTests
{
    public class DialogTests
    {
        [Fact]
        public void AccessCodeIsRefused()
        {
            using (EnterAccessCodeDialog dialog = new EnterAccessCodeDialog())
            {
                dialog.Show();
                dialog.Controls.Find("codeTextBox", true)[0].Text = "1234";
                ((Button)dialog.Controls.Find("enterBtn", true)[0]).PerformClick();

                // DialogResult None means the dialog did not close.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Equal("Access code not accepted.", dialog.Controls.Find("messageLabel", true)[0].Text);
                Assert.Equal("", dialog.Controls.Find("codeTextBox", true)[0].Text);
            }
        }

        [Fact]
        public void FeedbackLogSendsEachLineOnce()
        {
            string log = Path.GetTempFileName();
            // The log has a blank line and ends without a newline.
            File.WriteAllText(log, "$SN,2100123\r\n$VERSION,CRG_1.2\r\n\r\n$LLGPS,1,2");
            List<string> lines = new List<string>();
            using (LogFeedbackForm form = new LogFeedbackForm())
            {
                form.MessageReady += (sender, e) => lines.Add(e.Message);
                form.SendLog(log);
            }
            File.Delete(log);
            // Each line is raised once with CRLF added, the blank line and the unterminated last
            // line included.
            Assert.Equal(new[] { "$SN,2100123\r\n", "$VERSION,CRG_1.2\r\n", "\r\n", "$LLGPS,1,2\r\n" }, lines);
        }
    }
}
