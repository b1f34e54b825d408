using System;

namespace PCANToolbox
{
    /// <summary>
    /// Container for the Industry object on the can bus network
    /// </summary>
    public class Industry : CANDefinitions, IComparable
    {
        protected override string ClassName
        {
            get {return "Industry";}
        }
        protected override string vConstructorParameters()
        {
            return string.Format("{0},\"{1}\"", Id,Name);
        }
        /// <summary>
        /// Identification of The CAN Bus Industry Object
        /// </summary>
        public uint Id { get; protected set; }

        /// <summary>
        /// Name of The Industry Object
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// Id is the only key for equality, ordering and table lookups.
        /// </summary>
        public Industry(uint id, string name)
        {
            Id = id;
            Name = name;
        }

        public override string ToString()
        {
            // Shown with one hex digit when hex mode is on, enough for the 3-bit industry group.
            return "(" + Id.WriteNum(1) + ") " + Name;
        }
        /// <summary>
        /// Compares Industry A with Industry B
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            var RHS = obj as Industry;
            if (RHS == null) throw new ArgumentException("Cannot compare obj to Industry");
            return Id.CompareTo(RHS.Id);
        }

        public override bool Equals(object obj)
        {
            var RHS = obj as Industry;
            if (RHS == null) return false;
            return Id.Equals(RHS.Id);
        }

        /// <summary>
        /// A constant hash keeps equal Ids equal in hashed sets, at the cost of one bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
    }
}
