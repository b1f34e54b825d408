using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GenericUILib
{
    /// <summary>
    /// The device's debug tag names and their bits, filled from its reply to $DEBUGIDREQUEST:
    /// "$DEBUGIDREQUEST,&lt;name&gt;:&lt;bit&gt;,&lt;name&gt;:&lt;bit&gt;,..." with bit 0..63.
    /// </summary>
    public class DebugTagCollection
    {
        // Replaced whole, so the UI thread never reads a half filled table.
        private Dictionary<string, ulong> _tags = new Dictionary<string, ulong>();

        /// <summary>
        /// The tag's bit as a mask, 0 for a name the device has not given.
        /// </summary>
        public ulong this[string name]
        {
            get
            {
                ulong mask;
                return _tags.TryGetValue(name, out mask) ? mask : 0;
            }
        }

        public List<string> GetAlphaSortedTagNames()
        {
            return _tags.Keys.OrderBy(name => name, System.StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// The mask of the names checked in the list.
        /// </summary>
        public ulong GetCombined(CheckedListBox list)
        {
            ulong mask = 0;
            foreach (object item in list.CheckedItems)
                mask |= this[item.ToString()];
            return mask;
        }

        /// <summary>
        /// The command that sets the debug output to the mask with the tag's bit added.
        /// </summary>
        public string GetDebugCommand(ulong mask, string tag)
        {
            return "$DEBUG_OUT," + (mask | this[tag]);
        }

        /// <summary>
        /// Takes the tags of the device's $DEBUGIDREQUEST reply; entries that are not name:bit are
        /// skipped.
        /// </summary>
        internal void Fill(string[] tags)
        {
            Dictionary<string, ulong> found = new Dictionary<string, ulong>();
            foreach (string entry in tags.Skip(1))
            {
                string[] parts = entry.Split(':');
                int bit;
                if (parts.Length == 2 && parts[0].Trim() != "" && int.TryParse(parts[1], out bit) && bit >= 0 && bit < 64)
                    found[parts[0].Trim()] = 1UL << bit;
            }
            _tags = found;
        }
    }
}
