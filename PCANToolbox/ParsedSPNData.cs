/*
 * Extracts one SPN's raw value from a frame's payload bytes, scales it, and offers text views of
 * the result and of the SPN's metadata. The constructor does all of the parsing. When the SPN
 * cannot be parsed, the constructor stops early, leaving the raw and scaled values at 0, and the
 * display members report "N/A".
 */
using System;
using System.Linq;

namespace PCANToolbox
{
    public class ParsedSPNData
    {
        public SPN UsedSPN { get; protected set; }
        public string SPNName { get { return string.Format("({0}) {1}", UsedSPN.Id, UsedSPN.Name); } }
        public string SPNDescription { get { return UsedSPN.Description; } }
        public string SPNNotes { get { return UsedSPN.Notes; } }

        public string SPNDisplayValue
        {
            get
            {
                if (!UsedSPN.CanParse) return "N/A";
                return string.Format("{0} {1}", SPNValue, UsedSPN.Units);
            }
        }

        public double SPNValue { get; protected set; }

        public UInt64 UnparsedValue { get; protected set; }
        public string DataRange { get { return UsedSPN.DataRange; } }
        public string Calculation {
            get {
                return string.Format("{0}(Raw Value) * {1}(Scale) + {2}(Offset) = {3}(Final Value)", UnparsedValue, UsedSPN.ScaleFactor, UsedSPN.Offset, SPNValue);
            }
        }
        public int StartBit { get { return UsedSPN.StartBit; } }
        public string DataLocation
        {
            get
            {
                if (UsedSPN.CanParse) {
                    if (UsedSPN.LengthMin != UsedSPN.LengthMax)
                    {
                        return string.Format("Bits: {0} to ({1} or {2}", UsedSPN.StartBit, UsedSPN.StartBit + UsedSPN.LengthMin, StartBit + UsedSPN.LengthMax);
                    }
                    // For example, start 4 and length 8 print "Bits: 4 to 12".
                    return string.Format("Bits: {0} to {1}", UsedSPN.StartBit, UsedSPN.StartBit + UsedSPN.LengthMin);
                }
                return "N/A";
            }
        }


        public ParsedSPNData(SPN spn, uint[] data) {
            UsedSPN = spn;
            if (!spn.CanParse) return;
            ulong joined = 0;
            foreach (uint b in data)
            {
                joined <<= 8;
                // Bytes are joined with the first byte most significant. A ulong holds eight
                // bytes, so with more bytes the earliest ones are shifted out.
                joined |= b;
            }                
            // StartBit counts from the top of the first byte. Example: bytes 0x12 and 0x34 with
            // StartBit 4 and LengthMin 8 shift by 16 - 8 - 4 = 4, giving 0x123, and the mask 0xFF
            // leaves 0x23.
            UnparsedValue = (joined >> ((data.Length * 8) - spn.LengthMin - spn.StartBit))
                & ((ulong)Math.Pow(2, spn.LengthMin) - 1);

            SPNValue = (UnparsedValue) * spn.ScaleFactor + spn.OffsetValue; 
        }
        public string GetDisplayValue()
        {
            if (!UsedSPN.CanParse) return "N/A";
            if (UsedSPN.Units == "bit")
            {
                string binaryString = "";
                ulong parseValue = UnparsedValue;
                // Builds LengthMin binary digits, most significant first; for example, raw 2 with
                // length 2 gives "10".
                for (int i = 0; i < UsedSPN.LengthMin; i++)
                {
                    if ((parseValue & 1) == 1)
                    {
                        binaryString = "1" + binaryString;
                    }
                    else
                    {
                        binaryString = "0" + binaryString;
                    }
                    parseValue >>= 1;
                }
                // When the description does not mention the code, the digits and the scaled value
                // are shown instead.
                if (!UsedSPN.Description.Contains(binaryString))
                    return string.Format("{0} ({1})", binaryString,SPNValue);
                // Takes the text after the code and one separator character, up to the first
                // carriage return. For example, the description "00 Off\r\n01 On" with code "01"
                // yields "(01) On".
                string desc = UsedSPN.Description.Substring(UsedSPN.Description.IndexOf(binaryString) + binaryString.Length + 1);
                if (desc.Contains("\r")) desc = desc.Substring(0, desc.IndexOf("\r"));
                return "(" + binaryString + ") " + desc;
            }
            return string.Format("{0} {1}", SPNValue, UsedSPN.Units);
        }
    }
}
