/*
 * Groups CANTracer frames that share a PGN. The first tracer fixes Id, Add accepts later tracers
 * whose header has the same PGN, and Frequency reports the mean gap between their timestamps.
 * Because ParsedPGNHeader equality ignores priority and source address, one stack can mix frames
 * from different senders.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PCANToolbox
{
    /// <summary>
    /// Container For regulating all messages which match that particular stack (Id Match/PGN Match/Address Match)
    /// </summary>
    public class CANStack
    {
        public ParsedPGNHeader Id;
        List<CANTracer> stack = new List<CANTracer>();


        public CANStack(CANTracer tracer)
        {
            Id = tracer.Id;
            stack.Add(tracer);
        }


        public int Count
        {
            get
            {
                return stack.Count;
            }
        }

        public Int64 Frequency
        {
            get
            {
                return new Func<Int64>(() => {
                    // Fewer than two frames give no interval, so this returns 0 and
                    // CalculateFrequency never divides by zero.
                    if (stack.Count <= 1) return 0;
                    return CalculateFrequency();}).Invoke();
            }
        }
        /// <summary>
        /// Yields from the live list, so adding to this stack while the result is being enumerated
        /// throws InvalidOperationException.
        /// </summary>
        public IEnumerable<CANTracer> ReadData()
        {
            foreach (CANTracer o in stack)
                yield return o;
        }

        /// <summary>
        /// Returns true whenever the PGN matches, even if a duplicate was not added. Repeats are stacked;
        /// only a true duplicate (the same full header at the same time) is skipped.
        /// </summary>
        public bool Add(CANTracer canData)
        {
            if (!Id.Equals(canData.Id)) return false;
            // t.Equals compares the full header, so a frame is dropped only when an identical
            // header already exists with the same timestamp.
            if (!stack.Any(t => t.Equals(canData) && t.TimeStamp == canData.TimeStamp))
                stack.Add(canData);
            return true;
        }

        private long CalculateFrequency()
        {
            Int64 previousTimeMilliseconds = stack.Min(x => x.TimeStamp);
            Int64 total = 0;
            // The running sum telescopes to newest minus oldest. Timestamps 0, 100 and 250 give
            // 250 / 2 = 125, and integer division truncates, so 0, 100 and 201 give 100.
            foreach (CANTracer cd in stack.OrderBy(x => x.TimeStamp).Skip(1))
            {
                total += (cd.TimeStamp - previousTimeMilliseconds);
                previousTimeMilliseconds = cd.TimeStamp;
            }
            total /= (stack.Count - 1);
            return total;
        }

        /// <summary>
        /// Accepts a stack, a frame or a header and compares by PGN in every case; any other object
        /// is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            ParsedPGNHeader Rhs = null;
            CANStack s = obj as CANStack;
            if (s != null)
            {
                Rhs = s.Id;
            }
            else
            {
                var d = obj as CANData;
                if (d != null)
                {
                    Rhs = d.Id;
                }
                else
                {
                    var i = obj as ParsedPGNHeader;
                    if (i != null)
                    {
                        Rhs = i;
                    }
                }
            }
            if (Rhs == null) return false;
            return Rhs.Equals(Id);
        }

        public override int GetHashCode()
        {
            return 0;
        }

    }
}
