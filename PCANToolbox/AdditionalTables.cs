/*
 * Fills CANTables.SourceAddressTable with SourceAddress rows for address ranges that have only a
 * generic reserved or self-configurable description. Each row is keyed by industry group (the
 * first argument) and address (the second), followed by two text fields.
 * CANBusLookup.SourceAddressLookup searches this table by industry and address and falls back to
 * industry group 0. The group-0 rows added here therefore also answer queries for other groups
 * that have no row of their own. The method only appends rows; it neither clears the table nor
 * checks what it already holds.
 */
using System;

namespace PCANToolbox
{
    public static class AdditionalTables
    {
        public static void AddAdditonalTables() {
            //99-127 in IG0
            for (UInt32 i = 99; i < 128; i++)
            {
                // Adds 29 group-0 rows, for addresses 99 through 127.
                CANTables.SourceAddressTable.Add(new SourceAddress(0, i, "Reserved for future assignment by SAE", ""));
            }
            // Runs for 120 addresses, 128 through 247, and the inner bounds narrow the range for
            // each group. For example, i = 200 adds rows for groups 0, 3, 4, 5 and 2 but not group
            // 1, because 200 is past 158.
            for (UInt32 i = 128; i < 248; i++)
            {
                //128-247 in IG0
                CANTables.SourceAddressTable.Add(new SourceAddress(0, i, "Used for dynamic address assignment.", ""));
                //128-158 in IG1
                if (i < 159) CANTables.SourceAddressTable.Add(new SourceAddress(1, i, "Used for dynamic address assignment", "Reserved for future assignment by SAE but available for use by self configurable ECUs"));
                //128-207 in IG3-5
                if (i < 208)
                {
                    CANTables.SourceAddressTable.Add(new SourceAddress(3, i, "Reserved for future assignment by SAE", "Used for dynamic address assignment (self-configurable)"));
                    CANTables.SourceAddressTable.Add(new SourceAddress(4, i, "Reserved for future assignment by SAE", "Used for dynamic address assignment (self-configurable)"));
                    CANTables.SourceAddressTable.Add(new SourceAddress(5, i, "Reserved for future assignment by SAE", "Used for dynamic address assignment (self-configurable)"));
                }
                //128-235 in IG2
                if (i < 236) CANTables.SourceAddressTable.Add(new SourceAddress(2, i, "Reserved by ISO for the self-configurable address capability", "All devices in IG2 using preferred addresses shall be " +
                    "self-configurable. IG2 devices shall include the value of the first full 32 bits of NAME field. The self-configurable " +
                    "address capability is specified in ISO 11783-5"));
            }
            //208-227 in IG1, IG4 and IG5
            for (UInt32 i = 208; i < 228; i++)
            {
                // Covers 20 addresses, 208 through 227, for groups 1, 4 and 5; group 3 gets only
                // 208 through 223.
                CANTables.SourceAddressTable.Add(new SourceAddress(1, i, "Reserved for future assignment by SAE", "To be used for individual preassigned addresses"));
                CANTables.SourceAddressTable.Add(new SourceAddress(4, i, "Reserved for future assignment by SAE", "To be used for individual preassigned addresses"));
                CANTables.SourceAddressTable.Add(new SourceAddress(5, i, "Reserved for future assignment by SAE", "To be used for individual preassigned addresses"));
                //208-223 in IG3
                if (i < 224) CANTables.SourceAddressTable.Add(new SourceAddress(3, i, "Reserved for future assignment", "Used for individual preassigned addresses"));

            }
            //228-229 in IG5
            CANTables.SourceAddressTable.Add(new SourceAddress(5, 228, "Reserved for future assignment by SAE", "To be used for individual preassigned addresses"));
            CANTables.SourceAddressTable.Add(new SourceAddress(5, 229, "Reserved for future assignment by SAE", "To be used for individual preassigned addresses"));
        }
    }
}
