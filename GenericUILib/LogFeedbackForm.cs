using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GenericUILib
{
    public class MessageEventArgs : EventArgs
    {
        public string Message { get; }

        public MessageEventArgs(string message)
        {
            Message = message;
        }
    }

    /// <summary>
    /// Plays a saved log file back: each of its lines goes out through MessageReady, to be
    /// processed as if the device had sent it.
    /// </summary>
    public class LogFeedbackForm : Form
    {
        public event EventHandler<MessageEventArgs> MessageReady;

        private Button openLogBtn;
        private Label statusLabel;
        private OpenFileDialog openFileDialog;

        public LogFeedbackForm()
        {
            Text = "Feedback Log";
            ClientSize = new Size(360, 80);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;

            openLogBtn = new Button { Name = "openLogBtn", Text = "Open Log File...", Location = new Point(12, 12), Width = 130 };
            statusLabel = new Label { Name = "statusLabel", Location = new Point(12, 46), Size = new Size(336, 20), Text = "No log file sent." };
            openFileDialog = new OpenFileDialog { Filter = "Log files (*.txt;*.log)|*.txt;*.log|All files (*.*)|*.*" };
            openLogBtn.Click += OpenLogBtn_Click;
            Controls.Add(openLogBtn);
            Controls.Add(statusLabel);
            FormClosing += LogFeedbackForm_FormClosing;
        }

        private void OpenLogBtn_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                SendLog(openFileDialog.FileName);
        }

        /// <summary>
        /// Raises MessageReady once for every line of the file, its line end put back as the
        /// device sends it.
        /// </summary>
        public void SendLog(string fileName)
        {
            int count = 0;
            foreach (string line in File.ReadLines(fileName))
            {
                MessageReady?.Invoke(this, new MessageEventArgs(line + "\r\n"));
                count++;
            }
            statusLabel.Text = count + " lines sent from " + Path.GetFileName(fileName);
        }

        /// <summary>
        /// The main window keeps one instance and shows it again, so closing only hides it.
        /// </summary>
        private void LogFeedbackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
