/*
 * Holds one CAN frame: the 29-bit header wrapped in ParsedPGNHeader, the payload bytes as a uint
 * array, and the bus the frame came from. The payload comes either from a hex string, parsed two
 * characters per byte, or from a ready-made array. Equals and CompareTo use the full header, while
 * the two IEqualityComparer classes compare only the PGN or only the source address.
 * CANDataCompareOverride carries one of those comparers so that Equals on a CANData can be
 * redirected to it.
 */
using System;
using System.Globalization;
using System.Linq;

namespace PCANToolbox
{
    public class CANData : IComparable
    {
        public ParsedPGNHeader Id;

        public enum DataBUS
        {
            ErrBus = 0,
            IsoBus,
            MachineBus,
            AuxBus,
            Unknown
        }

        public uint SA
        {
            get
            {
                return Id.SourceAddress;
            }
        }

        public string SourceAddress
        {
            get { return SA.ToString("X2"); }
        }

        public uint Identity
        {
            get
            {
                return Id.Header;
            }
        }

        public uint PGN
        {
            get
            {
                return Id.PGN;
            }
        }

        public DataBUS Bus { get; protected set; } = DataBUS.Unknown;

        public int Length
        {
            get
            {
                return Data.Length;
            }
        }
        
        public uint[] Data { get; protected set; }

        
        public CANData(string id, string data)
        {
            // Only spaces are removed, so "01 A2 FF" becomes "01A2FF" and parses to { 0x01, 0xA2,
            // 0xFF }. An odd length such as "1A2" throws before any byte is parsed.
            data = data.Trim().Replace(" ", "");
            if (data.Length % 2 != 0) throw new ArgumentException(string.Format("Incorrect data length of {0}, Data length must be equal", data.Length));

            Data = new uint[data.Length / 2];
            for (int i = 0; i < data.Length;i+=2)
            {
                uint byteValue;
                if (!uint.TryParse(
                    String.Format("{0}{1}", data[i], data[i + 1]),
                    NumberStyles.HexNumber,
                    CultureInfo.InvariantCulture,
                    out byteValue))
                {
                    throw new ArgumentException("Data could not be correctly parsed into CAN Data!");
                }
                Data[i / 2] = byteValue;
            }
            // This constructor does not check the id length; ParsedPGNHeader parses it as hex.
            Id = new ParsedPGNHeader(id);
        }
        public CANData(string id, uint[] data)
        {
            // Requires exactly eight characters, the width that CANAddress produces with
            // ToString("X8").
            if (id.Length != 8) throw new ArgumentException("Id for CAN Data invalid length");
            Id = new ParsedPGNHeader(id);
            Data = data;
        }
        public CANData(int bus, string id, uint[] data) : this(id,data)
        {
            // Maps channel numbers 0, 1 and 2 to IsoBus, MachineBus and AuxBus, and any other
            // number to ErrBus; the other constructors leave Bus as Unknown.
            switch (bus)
            {
                case 0:
                    Bus = DataBUS.IsoBus; break;
                case 1:
                    Bus = DataBUS.MachineBus;break;
                case 2:
                    Bus = DataBUS.AuxBus;break;
                default:
                    Bus = DataBUS.ErrBus;break;
            }
        }

        public override string ToString()
        {
            int AddressLength = 8;
            // The inner Format builds "{0:X8},{1}, ", so header 0x18FEF100 with three bytes prints
            // "18FEF100,3, 01 A2 FF".
            return String.Format(string.Format("{{0:X{0}}},{{1}}, ",AddressLength),Id.Header,Length) + string.Join<string>(" ", Data.Select(b=> {return string.Format("{0:X2}", b);  }));
        }

        public bool Matches(CANData data) {
            return Identity == data.Identity;
        }

        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            // When the right-hand side is an override, its own comparer decides equality instead
            // of the header comparison.
            var compareOverride = obj as CANDataCompareOverride;
            if (compareOverride != null) {
                return compareOverride.Equals(this);
            }
            var RHS = obj as CANData;
            if (RHS == null) return false;
            // Compares the raw 32-bit header, so the same PGN sent from two source addresses is
            // unequal here, unlike with ParsedPGNHeader.Equals.
            return this.Id.Header.Equals(RHS.Id.Header);
        }

        public virtual int CompareTo(object obj)
        {
            var RHS = obj as CANData;
            if (RHS == null) throw new ArgumentException("Cannot compare obj to CANData");
            // Orders by raw header value; an argument that is not CANData throws
            // ArgumentException.
            return Id.Header.CompareTo(RHS.Id.Header);
        }
    }
    public class CanDataPGNComparer : System.Collections.Generic.IEqualityComparer<CANData>
    {
        public bool Equals(CANData x, CANData y)
        {
            // Frames from different senders are equal when their PGN matches.
            return x.PGN.Equals(y.PGN);
        }

        public int GetHashCode(CANData product)
        {
            // Returning the same hash for every item keeps hashing consistent with this Equals.
            return 0;
        }
    }
    public class CanDataAddressComparer : System.Collections.Generic.IEqualityComparer<CANData>
    {
        public bool Equals(CANData x, CANData y)
        {
            return x.SA.Equals(y.SA);
        }

        public int GetHashCode(CANData product)
        {
            return 0;
        }
    }
    /// <summary>
    /// Wraps a comparer and a frame; Equals on any CANData returns whether the comparer matches it
    /// with the wrapped frame.
    /// </summary>
    public class CANDataCompareOverride {
        private System.Collections.Generic.IEqualityComparer<CANData> _useToCompare;
        private CANData _realData;
        public CANDataCompareOverride(System.Collections.Generic.IEqualityComparer<CANData> comparer, CANData compareTo) {
            _useToCompare = comparer;
            _realData = compareTo;
        }
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            var RHS = obj as CANData;
            if (RHS == null) return false;
            return _useToCompare.Equals(_realData, RHS);
        }
    }

}
