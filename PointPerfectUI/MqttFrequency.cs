/*
 * Turns the per-region frequency table into a flat sequence of ThingStreamFrequency entries, one
 * for each region that is present, each tagged with a two-letter region code.
 */
using System.Collections.Generic;

namespace PointPerfectUI
{
    public class MqttFrequency
    {
        public FreqByRegions frequencies;
        /// <summary>
        /// Runs lazily, so a null frequencies field only throws once enumeration starts; output
        /// order is US, AU, SA, KR, EU, JP, not the field order.
        /// </summary>
        public IEnumerable<ThingStreamFrequency> GetFrequencies()
        {
            if (this.frequencies.us != null)
                yield return new ThingStreamFrequency(this.frequencies.us, "US");
            if (this.frequencies.au != null)
                yield return new ThingStreamFrequency(this.frequencies.au, "AU");
            if (this.frequencies.sa != null)
                yield return new ThingStreamFrequency(this.frequencies.sa, "SA");
            if (this.frequencies.kr != null)
                yield return new ThingStreamFrequency(this.frequencies.kr, "KR");
            if (this.frequencies.eu != null)
                yield return new ThingStreamFrequency(this.frequencies.eu, "EU");
            if (this.frequencies.jp != null)
                yield return new ThingStreamFrequency(this.frequencies.jp, "JP");
        }
    }
}
