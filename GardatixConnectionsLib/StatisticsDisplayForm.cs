using System;
using System.Drawing;
using System.Windows.Forms;

namespace GardatixConnectionsLib
{
    /// <summary>
    /// Shows a connection manager's statistics, refreshed twice a second while the form is open.
    /// </summary>
    public class StatisticsDisplayForm : Form
    {
        private GardatixSingleConnectionManager _manager;
        private Label statisticsLabel;
        private Timer refreshTimer;

        public StatisticsDisplayForm()
        {
            Text = "Connection Statistics";
            ClientSize = new Size(260, 100);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;

            statisticsLabel = new Label { Name = "statisticsLabel", Location = new Point(12, 12), Size = new Size(236, 76), Font = new Font(FontFamily.GenericMonospace, 9) };
            Controls.Add(statisticsLabel);

            refreshTimer = new Timer { Interval = 500 };
            refreshTimer.Tick += RefreshTimer_Tick;
            FormClosed += (sender, e) => refreshTimer.Dispose();
        }

        public void SetManager(GardatixSingleConnectionManager manager)
        {
            _manager = manager;
            ShowStatistics();
            refreshTimer.Start();
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            ShowStatistics();
        }

        private void ShowStatistics()
        {
            statisticsLabel.Text =
                $"Lines per second:        {_manager.LinesPerSecond}\r\n" +
                $"Characters per second:   {_manager.CharactersPerSecond}\r\n" +
                $"Lines parsed per second: {_manager.LinesParsedPerSecond}\r\n" +
                $"Lines left to process:   {_manager.LinesLeftToProcess}";
        }
    }
}
