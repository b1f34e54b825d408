using System;

namespace PCANToolbox
{
    /// <summary>
    /// Container for Manufacturer Object on the CAN Bus Network
    /// </summary>
    public class Manufacturer : CANDefinitions, IComparable
    {
        /// <summary>
        /// Id is the 11-bit manufacturer code read by CANAddress.ManufactureCode.
        /// </summary>
        public Manufacturer(uint id, string name, string location)
        {
            Id = id;
            Name = name;
            Location = location;
        }

        /// <summary>
        /// Id Of Manufacturer</summary>
        public uint Id { get; protected set; }

        /// <summary>
        /// Name of Manufacturer
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// Location of Manufacturer
        /// </summary>
        public string Location { get; protected set; }
        protected override string ClassName
        {
            get { return "Manufacturer"; }
        }

        /// <summary>
        /// Returns ID String by the Display Mode
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows only the Id, in decimal or as 8 hex digits depending on
            // CANBusLookup.UseHexNums.
            return CANBusLookup.WriteNum(Id, 8);
        }

        public int CompareTo(object obj)
        {
            var RHS = obj as Manufacturer;
            if (RHS == null) throw new ArgumentException("Cannot compare obj to Manufacturer");
            return Id.CompareTo(RHS.Id);
        }

        /// <summary>
        /// Equality is by Id only; name and location are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            var RHS = obj as Manufacturer;
            if (RHS == null) return false;
            return Id.Equals(RHS.Id);
        }

        public override int GetHashCode()
        {
            return 0;
        }

        protected override string vConstructorParameters()
        {
            return string.Format("{0}, \"{1}\", \"{2}\"", Id, Name, Location);
        }
    }
}
