using System.Windows.Forms;
using CanParserUI;
using Xunit;

namespace Tests.MissingControlsTests
{
    [Collection("CANTables")]
    public class CanParserTests
    {
        static string Parse(CanParser parser, string id, string data)
        {
            parser.Controls.Find("idTextBox", true)[0].Text = id;
            parser.Controls.Find("dataTextBox", true)[0].Text = data;
            ((Button)parser.Controls.Find("parseBtn", true)[0]).PerformClick();
            return parser.Controls.Find("resultTextBox", true)[0].Text;
        }

        [Fact]
        public void IdAndDataAreParsedIntoHeaderPgnAndSpns()
        {
            using (CanParser parser = new CanParser())
            {
                string result = Parse(parser, "18FEF100", "04 32 32 10 FF 3C FF FF");
                Assert.Contains("Priority: 6", result);
                Assert.Contains("PGN: 65265 (0FEF1) CCVS1 - Cruise Control/Vehicle Speed 1", result);
                Assert.Contains("PDU Format: FE (GE)", result);
                Assert.Contains("Source Address: 00 Engine #1", result);
                Assert.Contains("(84) Wheel-Based Vehicle Speed: 50.1953125 km/h (Bits: 8 to 24)", result);
                Assert.Contains("(70) Parking Brake Switch: (01) Parking brake set (Bits: 4 to 6)", result);

                result = Parse(parser, "18EEFF1C", "34 12 00 E8 00 17 00 A0");
                Assert.Contains("PGN: 60928 (0EE00) AC - Address Claimed", result);
                Assert.Contains("Manufacturer: 1856 Trimble", result);
                Assert.Contains("Industry Group: 2 Agricultural and Forestry Equipment", result);
                Assert.Contains("Function: 23 Vehicle Navigation, instance 0", result);
                Assert.Contains("Claimed Address: 1C Vehicle Navigation", result);

                Assert.Equal("Incorrect data length of 3, Data length must be equal", Parse(parser, "18FEF100", "04 3"));
            }
        }
    }
}
