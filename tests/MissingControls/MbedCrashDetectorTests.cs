using System.Linq;
using System.Windows.Forms;
using CrashDetector;
using Xunit;

namespace Tests.MissingControlsTests
{
    public class MbedCrashDetectorTests
    {
        static Form[] ReportWindows()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.Text == "MbedOS Fault Report").ToArray();
        }

        [Fact]
        public void FaultReportIsShownAndPlainLinesIgnored()
        {
            MbedCrashDetector detector = new MbedCrashDetector();
            detector.Dispatch("$LLGPS,1,2\r\n");
            detector.Dispatch("-- MbedOS Fault Handler --\r\n");
            Assert.Empty(ReportWindows());

            detector.Dispatch("++ MbedOS Fault Handler ++\r\n");
            detector.Dispatch("FaultType: HardFault\r\n");
            Assert.Empty(ReportWindows());
            detector.Dispatch("-- MbedOS Fault Handler --\r\n");
            detector.Dispatch("$LLGPS,1,2\r\n");

            Form window = ReportWindows().Single();
            try
            {
                Assert.Equal("++ MbedOS Fault Handler ++\r\nFaultType: HardFault\r\n-- MbedOS Fault Handler --\r\n", window.Controls[0].Text);
            }
            finally
            {
                window.Close();
            }
        }
    }
}
