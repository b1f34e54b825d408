/*
 * Groups the current, next and any future keys and formats them as a tab-indented multi-line
 * block.
 */
namespace PointPerfectUI
{
    public class DynamicKeysSet
    {
        private const string StaticTabs = "\t";

        public DynamicKey current;
        public DynamicKey next;
        public DynamicKey[] futureKeys;

        public DynamicKeysSet() { }

        public DynamicKeysSet(DynamicKey Current, DynamicKey Next, DynamicKey[] Future = null)
        {
            current = Current;
            next = Next;
            futureKeys = Future;
        }

        public override string ToString()
        {
            return $"{StaticTabs}Current: {current}\r\n" +
                   $"{StaticTabs}Next: {next}\r\n" +
                   "\tFuture:" + WriteFutureKeys() + "\r\n";
        }

        /// <summary>
        /// Returns empty text when there are no future keys. Otherwise each key is indented by two
        /// tabs and ends its own line, and the first one follows "Future:" directly on that line.
        /// </summary>
        private string WriteFutureKeys()
        {
            string ret = "";

            if (futureKeys == null)
                return ret;

            foreach (var k in futureKeys)
            {
                ret += $"{StaticTabs}\t{k}\r\n";
            }

            return ret;
        }
    }
}
