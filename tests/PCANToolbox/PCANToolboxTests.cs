using System;
using System.IO;
using System.Linq;
using PCANToolbox;
using Xunit;

namespace Tests.PCANToolboxTests
{
    // Runs on the tables shipped in PCANToolbox/LookUpTables.
    [Collection("CANTables")]
    public class PCANToolboxTests
    {
        [Fact]
        public void HeaderSplitsIntoPriorityPgnAndAddresses()
        {
            ParsedPGNHeader broadcast = new ParsedPGNHeader("18FEF100");
            Assert.Equal(new uint[] { 6, 0xFE, 0xF1, 65265, 0 },
                new[] { broadcast.Priority, broadcast.PDUFormat, broadcast.PDUSpecific, broadcast.PGN, broadcast.SourceAddress });
            Assert.Equal("GE", broadcast.PGNFormat);
            Assert.Equal("65265 (0FEF1)", broadcast.ToString());

            // Below PF 0xF0 the specific byte is a destination and is left out of the PGN.
            ParsedPGNHeader request = new ParsedPGNHeader("18EA00F9");
            Assert.Equal("DA", request.PGNFormat);
            Assert.Equal(59904u, request.PGN);
            Assert.Equal(0xF9u, request.SourceAddress);
        }

        [Fact]
        public void CanDataReadsHexBytesAndRejectsBadData()
        {
            CANData data = new CANData("18FEF117", "04 32 32 10 FF 3C FF FF");
            Assert.Equal("18FEF117,8, 04 32 32 10 FF 3C FF FF", data.ToString());
            Assert.Equal("17", data.SourceAddress);

            ArgumentException odd = Assert.Throws<ArgumentException>(() => new CANData("18FEF100", "04 3"));
            Assert.Equal("Incorrect data length of 3, Data length must be equal", odd.Message);
            Assert.Throws<ArgumentException>(() => new CANData("18FEF100", "0G"));
        }

        [Fact]
        public void AddressClaimNameIsDecodedAndLookedUp()
        {
            // NAME: identity 0x1234, manufacturer 1856, function 23, industry group 2, self-configurable.
            CANAddress name = new CANAddress("18EEFF1C", "34 12 00 E8 00 17 00 A0");

            Assert.Equal(60928u, name.PGN);
            Assert.Equal(new uint[] { 0x1234, 1856, 0, 0, 23, 0, 0, 2 }, new[] { name.Identity, name.ManufactureCode,
                name.ECUInstance, name.FunctionInstance, name.Function, name.DeviceClass, name.DeviceClassInstance, name.IndustryGroup });
            Assert.True(name.IsSelfConfigurable);
            Assert.Equal("Trimble", CANBusLookup.ManufacturerLookup(name.ManufactureCode).Name);
            Assert.Equal("Agricultural and Forestry Equipment", CANBusLookup.IndustryLookup(name.IndustryGroup).Name);
            Assert.Equal("Vehicle Navigation", CANBusLookup.FunctionLookup(name.IndustryGroup, name.DeviceClass, name.Function).Description);
            Assert.Equal("Vehicle Navigation", CANBusLookup.SourceAddressLookup(name.IndustryGroup, name.SA).Name);
        }

        [Fact]
        public void PgnIsFoundAndItsSpnsDecoded()
        {
            CANData data = new CANData("18FEF100", "04 32 32 10 FF 3C FF FF");
            Assert.Equal("CCVS1", CANBusLookup.PGNLookup(data.PGN).Acronym);

            string[] decoded = CANBusLookup.GetSPNsByPGN(data.PGN)
                .Select(spn => new ParsedSPNData(spn, data.Data))
                .Select(p => p.SPNName + " = " + p.GetDisplayValue() + " | " + p.DataLocation).ToArray();
            Assert.Equal(new[]
            {
                "(70) Parking Brake Switch = (01) Parking brake set | Bits: 4 to 6",
                "(84) Wheel-Based Vehicle Speed = 50.1953125 km/h | Bits: 8 to 24",
                "(86) Cruise Control Set Speed = 60 km/h | Bits: 40 to 48",
                "(597) Brake Switch = (01) Brake pedal depressed | Bits: 26 to 28",
            }, decoded);
            Assert.Contains("Start Bit: 2.1\r\n", CANBusLookup.SPNLookup(65265, 84).ExtendedNotes);

            // A variable-length field has no numbers to parse.
            ParsedSPNData software = new ParsedSPNData(CANBusLookup.SPNLookup(65242, 234), data.Data);
            Assert.False(software.UsedSPN.CanParse);
            Assert.Equal("N/A", software.SPNDisplayValue);
            Assert.Equal("N/A", software.DataLocation);
            Assert.DoesNotContain("Start Bit", software.UsedSPN.ExtendedNotes);
        }

        [Fact]
        public void TracedMessagesStackByPgnWithTheirInterval()
        {
            CANStack stack = new CANStack(new CANTracer("18FEF100", "FF", 0));
            Assert.Equal(0, stack.Frequency);
            Assert.True(stack.Add(new CANTracer("18FEF100", "FF", 100)));
            Assert.True(stack.Add(new CANTracer("0CFEF117", "FF", 250)));
            // The same header at the same time is a duplicate; another PGN is not this stack's.
            Assert.True(stack.Add(new CANTracer("18FEF100", "FF", 100)));
            Assert.False(stack.Add(new CANTracer("18F00400", "FF", 300)));

            Assert.Equal(3, stack.Count);
            Assert.Equal(125, stack.Frequency);
        }

        [Fact]
        public void TableIsWrittenAsCSharpSource()
        {
            Industry first = CANBusLookup.GetIndustries().First();
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            first.WriteCS(writer, CANBusLookup.GetIndustries());
            writer.Flush();
            string source = System.Text.Encoding.UTF8.GetString(stream.ToArray());

            Assert.StartsWith("\t\t\t\tIndustryTable = new HashSet<Industry>(new Industry[]{" + Environment.NewLine +
                "\t\t\t\t\t\t\t\tnew Industry(0,\"Global, applies to all\"),", source);
            Assert.Contains("new Industry(4,\"Marine\")", source);
            Assert.Equal(CANTables.IndustryTable.Count, source.Split(new[] { "new Industry(" }, StringSplitOptions.None).Length - 1);
            Assert.EndsWith("\r\n\t\t\t\t\t\t\t\t});" + Environment.NewLine, source);
        }

        [Fact]
        public void AdditionalTablesFillTheReservedAndDynamicRanges()
        {
            AdditionalTables.AddAdditonalTables();

            Assert.Equal("Reserved for future assignment by SAE", CANBusLookup.SourceAddressLookup(0, 100).Name);
            Assert.Equal("Used for dynamic address assignment", CANBusLookup.SourceAddressLookup(1, 158).Name);
            Assert.Equal("Used for dynamic address assignment.", CANBusLookup.SourceAddressLookup(1, 159).Name);
            Assert.Equal("Reserved by ISO for the self-configurable address capability", CANBusLookup.SourceAddressLookup(2, 235).Name);
            Assert.Equal("Reserved for future assignment", CANBusLookup.SourceAddressLookup(3, 223).Name);
            Assert.Equal("Used for dynamic address assignment.", CANBusLookup.SourceAddressLookup(3, 224).Name);
            Assert.Equal("To be used for individual preassigned addresses", CANBusLookup.SourceAddressLookup(5, 229).Notes);
            // An address a shipped table names keeps its name.
            Assert.Equal("Task Controller (Mapping Computer)", CANBusLookup.SourceAddressLookup(2, 247).Name);
        }

        [Fact]
        public void LookupsFallBackToIndustryZeroAndThrowOnAnEmptyTable()
        {
            Assert.Equal("Task Controller (Mapping Computer)", CANBusLookup.FunctionLookup(2, 0, 130).Description);
            Assert.Equal("Task Controller (Mapping Computer)", CANBusLookup.FunctionLookup(2, 5, 130).Description);
            Assert.Equal("Engine", CANBusLookup.FunctionLookup(2, 5, 0).Description);
            Assert.Null(CANBusLookup.FunctionLookup(1, 0, 130));
            Assert.Equal("Task Controller (Mapping Computer)", CANBusLookup.SourceAddressLookup(2, 247).Name);
            Assert.Equal("Virtual Terminal (in cab)", CANBusLookup.SourceAddressLookup(4, 38).Name);
            Assert.Equal("Non-specific system", CANBusLookup.VehicleLookup(2, 0).Name);

            Industry[] saved = CANTables.IndustryTable.ToArray();
            CANTables.IndustryTable.Clear();
            try
            {
                Assert.Throws<ArgumentNullException>(() => CANBusLookup.IndustryLookup(2));
            }
            finally
            {
                CANTables.IndustryTable.UnionWith(saved);
            }
        }
    }
}
