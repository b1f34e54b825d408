/*
 * Holds one time-limited key whose start and duration are milliseconds since the Unix epoch. It
 * turns them into calendar dates for display and into signed spans measured from the current UTC
 * time. A key can be built from its fields directly or from a split record whose entries 2, 3 and
 * 4 hold start, duration and value.
 */
using System;

namespace PointPerfectUI
{
    public class DynamicKey
    {
        public ulong start;
        public ulong duration;
        public string value;

        /// <summary>
        /// Example: start 86400000 gives 1970-01-02 00:00.
        /// </summary>
        public DateTime KeyStartTime { get { return new DateTime(1970, 1, 1).AddMilliseconds(start); } }

        public DateTime KeyEndTime { get { return KeyStartTime.AddMilliseconds(duration); } }

        public DynamicKey()
        {

        }

        public DynamicKey(ulong startval, ulong durval, string val)
        {
            start = startval;
            duration = durval;
            value = val;
        }

        /// <summary>
        /// tags needs at least five entries. A null or unparsable number becomes 0, while a number
        /// beyond ulong range raises OverflowException, which is not caught here.
        /// </summary>
        public DynamicKey(string[] tags)
        {
            try
            {
                start = UInt64.Parse(tags[2]);
            }
            catch (ArgumentException)
            {
                start = 0;
            }
            catch (FormatException)
            {
                start = 0;
            }

            try
            {
                duration = UInt64.Parse(tags[3]);
            }
            catch (ArgumentException)
            {
                duration = 0;
            }
            catch (FormatException)
            {
                duration = 0;
            }
            value = tags[4].Trim();

        }

        public override string ToString()
        {
            return value ?? "";
        }

        public string GetStartTime()
        {
            // Zero stands for no start, so an empty string is shown instead of 1970-01-01.
            if (start == 0)
                return "";

            return KeyStartTime.ToString("yyyy-MM-dd");
        }

        public TimeSpan DaysTillActive()
        {
            // Positive once the start has passed, negative while it still lies ahead.
            return DateTime.UtcNow.Subtract(KeyStartTime);
        }

        public string GetEndTime()
        {
            // Only duration is tested, so a key with start 0 and a nonzero duration still prints
            // an end date counted from the epoch.
            if (duration == 0)
                return "";

            return KeyEndTime.ToString("yyyy-MM-dd");
        }

        public TimeSpan DaysTillExiry()
        {
            // Negative until the end date, positive after it.
            return DateTime.UtcNow.Subtract(KeyEndTime);
        }
    }
}
