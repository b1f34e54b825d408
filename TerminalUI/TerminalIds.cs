namespace TerminalUI
{
    /// <summary>
    /// A line id seen by the terminal and how often it came. Two entries are equal when their
    /// names are.
    /// </summary>
    public class TerminalIds
    {
        public string IDName { get; }

        public int Count { get; private set; }

        public TerminalIds(string id)
        {
            IDName = id;
            Count = 1;
        }

        public void IncrementCount()
        {
            Count++;
        }

        public void ResetCount()
        {
            Count = 0;
        }

        public override bool Equals(object obj)
        {
            return obj is TerminalIds other && other.IDName == IDName;
        }

        public override int GetHashCode()
        {
            return IDName?.GetHashCode() ?? 0;
        }

        public static int CompareByName(TerminalIds a, TerminalIds b)
        {
            return string.CompareOrdinal(a.IDName, b.IDName);
        }

        /// <summary>
        /// Highest count first.
        /// </summary>
        public static int CompareByCountDesc(TerminalIds a, TerminalIds b)
        {
            return b.Count.CompareTo(a.Count);
        }
    }
}
