/*
 * Tests the GPS diagnostic tab by feeding device lines through TabHost and reading back its labels
 * and its small drift plot. WithTab builds a fresh control each time; the cleanup passed to
 * TabHost switches the tab back off, because its queues and enable flag are shared by every
 * instance. Fixes change the labels only after b_enable is clicked. The first fix after enabling
 * or a reset becomes the drift plot's centre, and after that only every fifth fix adds an accuracy
 * ellipse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GenericUILib;
using GPSDiagnosticUI;
using ScottPlot.Plottable;
using Xunit;

namespace Tests.GPSDiagnosticTests
{
    [Collection("GeneralLib")]
    public class DiagnosticControlTests
    {
        /// <summary>
        /// An $LLGPS line with 18 fields: field 9 is the heading (123.4), field 10 the satellite
        /// visibility (1.21) and field 13 the position accuracy in millimetres (14). The tests
        /// build other lines by replacing parts of it.
        /// </summary>
        const string Fix = "$LLGPS,4,52.0000000,5.0000000,45.300,4,17,0.4,1.50,123.4,1.21,0.68,1.00,14,21,1,1,0.100";

        // The tab as the main window holds it (see TabHost); the control's shared enable flag is put
        // back afterwards.
        static void WithTab(Action<DiagnosticControl, ToolboxTabPage, List<object>> body)
        {
            TabHost.With(new DiagnosticControl(), body, (control, page) =>
            {
                // The queues and the enable flag are shared by every instance: empty, then switch off.
                if (Find(control, "b_enable").Text.StartsWith("Disable"))
                {
                    // UpdateUI runs before the disabling click, so the lines still queued are
                    // handled first.
                    page.UpdateUI();
                    Click(control, "b_enable");
                }
            });
        }

        /// <summary>
        /// Takes the first match and searches nested controls too.
        /// </summary>
        static Control Find(Control control, string name) => control.Controls.Find(name, true)[0];

        static void Click(Control control, string name) => ((Button)Find(control, name)).PerformClick();

        /// <summary>
        /// The most recently added ellipse. If a fix adds no ellipse, the same object comes back,
        /// which the tests check with Assert.Same.
        /// </summary>
        static Ellipse Accuracy(Control control) =>
            ((ScottPlot.FormsPlot)Find(control, "sp_driftSmall")).Plot.GetPlottables().OfType<Ellipse>().Last();

        [Fact]
        public void EnablingSendsTheGpsCommandAndFixesFillTheLabels()
        {
            WithTab((control, page, sent) =>
            {
                // The debug-id answer registers dGPS at bit 3, i.e. the value 8.
                TabHost.Line("$DEBUGIDREQUEST,dIMU:1,dGPS:3");
                GeneralLib.debugOptions = 2;
                // A fix that arrives before enabling leaves the labels at their defaults.
                TabHost.Line(Fix);
                page.UpdateUI();
                Assert.Equal("NONE", Find(control, "l_correctionState").Text);

                Click(control, "b_enable");
                // Enabling ORs the dGPS bit into the current mask: 2 | 8 = 10.
                Assert.Equal(new object[] { "$DEBUG_OUT,10" }, sent);
                Assert.True(Find(control, "b_resetAll").Enabled);

                TabHost.Line(Fix);
                page.UpdateUI();
                // The first fix after enabling is the centre and restarts the count.
                Assert.Equal("0", Find(control, "l_validUpdates").Text);
                Assert.Equal("FIXED", Find(control, "l_correctionState").Text);
                Assert.Equal("123.4 deg (ESE)", Find(control, "l_heading").Text);
                Assert.Equal("1.21 - ★★★★☆ (Good)", Find(control, "l_satVisibility").Text);
                Assert.Equal("14 mm", Find(control, "l_positionAccuracy").Text);

                // A protection level pending in the same tick replaces the accuracy text; -1 mm is none.
                TabHost.Line("$LLGPS,5,52.0000000,5.0000000,45.300,5,17,0.4,1.50,350.0,1.21,0.68,1.00,350,520,1,1,0.100");
                TabHost.Line("$GPS_PL,20.0,0,0,0,1500,-1,3000,300,300,500,0");
                page.UpdateUI();
                Assert.Equal("FLOAT", Find(control, "l_correctionState").Text);
                Assert.Equal("350.0 deg (N)", Find(control, "l_heading").Text);
                Assert.Equal("N-S: 90.5% | E-W: 0.0%", Find(control, "l_positionAccuracy").Text);

                // A negative heading gives N/A as the direction, and a visibility of -1 is shown
                // as INVALID.
                TabHost.Line("$LLGPS,1,52.0000000,5.0000000,45.300,3,5,0.4,1.50,-20,-1,0.68,1.00,350,520,1,1,0.100");
                page.UpdateUI();
                Assert.Equal("UNKNOWN", Find(control, "l_correctionState").Text);
                Assert.Equal("-20.0 deg (N/A)", Find(control, "l_heading").Text);
                Assert.Equal("-1 - INVALID", Find(control, "l_satVisibility").Text);
            });
        }

        [Fact]
        public void MalformedLinesAreDropped()
        {
            WithTab((control, page, sent) =>
            {
                Click(control, "b_enable");
                // Three broken lines: a heading that is not a number, a fix missing its last
                // field, and a GPS_PL with 10 fields instead of 11. All are dropped without
                // changing any label.
                TabHost.Line(Fix.Replace("123.4", "12x"));
                TabHost.Line(Fix.Substring(0, Fix.LastIndexOf(',')));
                TabHost.Line("$GPS_PL,20.0,0,0,0,1500,1500,3000,300,300,500");
                page.UpdateUI();
                Assert.Equal("0", Find(control, "l_validUpdates").Text);
                Assert.Equal("NONE", Find(control, "l_correctionState").Text);
                Assert.Equal("Unknown", Find(control, "l_positionAccuracy").Text);
            });
        }

        [Fact]
        public void EveryFifthFixIsPlottedAndResetMakesTheNextFixTheCentre()
        {
            WithTab((control, page, sent) =>
            {
                Click(control, "b_enable");
                // In GPS_PL, field 5 (120) and field 6 (150) set the ellipse size, and UpdateUI
                // applies it before any fix arrives.
                TabHost.Line("$GPS_PL,20.0,0,0,0,120,150,240,300,300,500,0");
                page.UpdateUI();

                TabHost.Line(Fix);
                // East-west (x) is 150 mm wide, north-south (y) 120 mm.
                Ellipse first = Accuracy(control);
                // The millimetres become metres (150 → 0.15, 120 → 0.12), and the first fix sits
                // at the origin.
                Assert.Equal(new[] { 0.0, 0.0, 0.15, 0.12 }, new[] { first.X, first.Y, first.RadiusX, first.RadiusY });

                // 0.0001 deg north is 11.13 m. The centre restarts the count, so the next fix moves the
                // ellipse too, then only every fifth.
                string north = Fix.Replace("52.0000000", "52.0001000");
                TabHost.Line(north);
                Ellipse second = Accuracy(control);
                Assert.Equal(11.132, second.Y, 3);
                string further = Fix.Replace("52.0000000", "52.0002000");
                // Four more fixes add no ellipse, so Accuracy still returns the second one.
                for (int i = 0; i < 4; i++)
                    TabHost.Line(further);
                Assert.Same(second, Accuracy(control));
                TabHost.Line(further);
                // The fifth fix adds one at 0.0002 deg north, twice 11.132, i.e. 22.264 m.
                Assert.Equal(22.264, Accuracy(control).Y, 3);

                Click(control, "b_resetAll");
                TabHost.Line(north);
                // After the reset, the next fix is the new centre, so its ellipse is back at Y =
                // 0.
                Assert.Equal(0.0, Accuracy(control).Y);
                // After the reset only one red ellipse is on the plot.
                Assert.Single(((ScottPlot.FormsPlot)Find(control, "sp_driftSmall")).Plot.GetPlottables().Where(p => p is Ellipse e && e.Color == System.Drawing.Color.Red));
            });
        }
    }
}
