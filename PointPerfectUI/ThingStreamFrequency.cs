/*
 * Describes one region's current and optional next frequency in hertz, with display strings for
 * both and the next start date. Built either from a FreqRegion, converting MHz and
 * Unix-millisecond values, or from a region and a frequency already in hertz.
 */
using UtilityFunctions;

namespace PointPerfectUI
{
    public class ThingStreamFrequency
    {
        public string Region;
        public ulong CurrentFrequency;

        public string CurrentFrequencyMHz
        {
            get { return UtilityFunctions.UtilityFunctions.GetShortSizeString(CurrentFrequency) + "Hz"; }
        }

        public ulong NextFrequency;

        public string NextFrequencyMHz
        {
            get { return UtilityFunctions.UtilityFunctions.GetShortSizeString(NextFrequency) + "Hz"; }
        }

        /// <summary>
        /// Stays MinValue when no next frequency is known, so the date string then reads
        /// 0001-01-01.
        /// </summary>
        public System.DateTime NextStartDate = System.DateTime.MinValue;

        public string NextFrequencyStartDate
        {
            get { return NextStartDate.ToString("yyyy-MM-dd"); }
        }
        public ThingStreamFrequency(FreqRegion freqR, string region)
        {
            this.Region = region;
            // Scales MHz to Hz and truncates; for example, 1557.5 becomes 1557500000.
            this.CurrentFrequency = (ulong)(freqR.current.Value * 1e6);
            if (freqR.next!=null)
            {
                // The epoch DateTime has Kind Unspecified, not UTC.
                NextStartDate = new System.DateTime(1970, 1, 1);
                NextStartDate = NextStartDate.AddMilliseconds(freqR.next.Start);
                this.NextFrequency = (ulong)(freqR.next.Value * 1e6); 
            }
        }

        /// <summary>
        /// The next frequency stays zero and the next date stays MinValue.
        /// </summary>
        public ThingStreamFrequency(string region, ulong frequency)
        {
            this.Region = region;
            this.CurrentFrequency = frequency;
        }
    }
}
