/*
 * Splits a 29-bit extended CAN identifier into priority, data page bits, PDU format, PDU specific
 * and source address, and derives the PGN from those fields. Equals and CompareTo look only at the
 * PGN, which is how CANStack groups frames from different senders.
 */
using System;

namespace PCANToolbox
{
    public class ParsedPGNHeader : IComparable
    {
        public uint Header { get;protected set; }

        public uint PGN
        {
            get
            {
                // Example: header 0x18FEF100 has format 0xFE and specific 0xF1, giving PGN 0xFEF1
                // = 65265. Header 0x0CEF0203 has format 0xEF, which is below 0xF0, so the specific
                // byte is dropped and the PGN is 0xEF00.
                return (ExtendedDataPage << 17) + (DataPage << 16) + (PDUFormat << 8) + PDUSpecific;
            }
        }
        public uint Priority
        {
            get
            {
                // Bits 26 to 28; for example, 0x18FEF100 gives 6.
                return (Header & 0x1C000000) >> 0x1A;
            }
        }
        public uint ExtendedDataPage
        {
            get
            {

                return (Header & 0x02000000) >> 0x19;
            }
        }
        public uint DataPage
        {
            get
            {
                return ((Header & 0x01000000) >> 0x18);
            }
        }
        public uint PDUFormat
        {
            get
            {
                return (Header & 0x00FF0000) >> 0x10;
            }
        }

        public string PGNFormat
        {
            get
            {
                if (PDUFormat >= 0xF0) return "GE";
                return "DA";
            }
        }
        public uint PDUSpecific
        {
            get
            {
                // Below 0xF0 this byte holds a destination address rather than part of the PGN, so
                // 0 is reported.
                return PDUFormat >= 0xF0 ? (Header & 0x0000FF00) >> 0x08 : 0;
            }
        }
        public uint SourceAddress
        {
            get
            {
                return (Header & 0x000000ff);
            }
        }

        public ParsedPGNHeader(uint identity)
        {
            Header = identity;
        }

        public ParsedPGNHeader(string hexId)
        {
            // Accepts plain hex digits; invalid characters or a value wider than 32 bits make
            // uint.Parse throw.
            Header = uint.Parse(hexId, System.Globalization.NumberStyles.HexNumber);
        }

        public override int GetHashCode()
        {
            // The hash is constant, so equal PGNs always hash alike.
            return 1;
        }

        public override bool Equals(object obj)
        {
            var RHS = obj as ParsedPGNHeader;
            if (RHS == null) return false;
            return PGN.Equals(RHS.PGN);
        }
        public int CompareTo(object obj)
        {
            var RHS = obj as ParsedPGNHeader;
            if (RHS == null) throw new ArgumentException("Cannot compare obj to CAN Bus ID");
            return PGN.CompareTo(RHS.PGN);
        }
        public override string ToString()
        {
            return string.Format("{0} ({1})", PGN, PGN.ToString("X5"));
        }
    }
}
