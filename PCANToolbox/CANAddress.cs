/*
 * Interprets the inherited Data bytes of an address message as NAME fields, with each property
 * masking and shifting bytes of Data. Data therefore needs at least eight entries, or the getters
 * throw IndexOutOfRangeException. Two CANAddress objects are equal when their 21-bit identity and
 * their header source address match. Comparison against any other CANData falls back to the header
 * comparison in the base class.
 */
using System;

namespace PCANToolbox
{
    /// <summary>
    /// Container of CAN Bus Address (PGN 60928) for out of the box functionality
    /// </summary>
    public class CANAddress : CANData
    {
        /// <summary>
        /// Hides CANData.Identity, which is the raw header, and returns the low 21 bits built from
        /// byte 0, byte 1 and the low five bits of byte 2. Code that holds the object as CANData
        /// still gets the header.
        /// </summary>
        public uint Identity
        {
            get
            {
                return ((Data[2] & 0x1F) << 16) + (Data[1] << 8) + Data[0];
            }
        }

        public uint ManufactureCode
        {
            get
            {
                // Eleven bits, made of the top three bits of byte 2 and all of byte 3. Example:
                // byte 2 = 0xE0 and byte 3 = 0x01 give (0x100 + 0xE0) >> 5 = 15.
                return ((Data[3] << 8) + (Data[2] & 0xE0)) >> 5;
            }
        }

        public uint ECUInstance
        {
            get
            {
                return Data[4] & 0x07;
            }
        }

        public uint FunctionInstance
        {
            get
            {
                return (Data[4] & 0xF8) >> 3;
            }
        }

        public uint Function
        {
            get
            {
                return Data[5];
            }
        }

        public uint DeviceClass
        {
            get
            {
                return (Data[6] & 0xFE) >> 1;
            }
        }

        public uint DeviceClassInstance
        {
            get
            {
                return Data[7] & 0x0F;
            }
        }

        public uint IndustryGroup
        {
            get
            {
                return (Data[7] & 0x70) >> 4;
            }
        }

        public bool IsSelfConfigurable
        {
            get
            {
                return ((Data[7] & 0x80) >> 7) != 0;
            }
        }

        public CANAddress(string ID, uint[] data) : base(ID, data)
        {
        }

        public CANAddress(string ID, string data) : base(ID, data)
        {
        }

        /// <summary>
        /// Formats the header as exactly eight hex digits because the uint[] constructor rejects
        /// any other length. The Data array is shared rather than copied. Bus is copied explicitly
        /// because the chained constructor leaves it Unknown.
        /// </summary>
        public CANAddress(CANData canData) : this(canData.Id.Header.ToString("X8"), canData.Data)
        {
            Bus = canData.Bus;
        }

        public override bool Equals(object obj)
        {
            CANAddress addy = obj as CANAddress;
            if(addy != null)
            {
                
                if (Identity.Equals(addy.Identity)) {
                    if (Identity.Equals(addy.Identity))
                    {
                        return SA.Equals(addy.SA);
                    }
                    
                }
                return false;
            }

            var data = obj as CANData;
            if (data != null)
            {
                return base.Equals(data);
            }
            return false;
        }

        public override int CompareTo(object obj)
        {
            return base.CompareTo(obj);
        }

        public override int GetHashCode()
        {
            // Every instance hashes to 0, so hashed collections decide matches with Equals alone.
            return 0;
        }
    }
}
