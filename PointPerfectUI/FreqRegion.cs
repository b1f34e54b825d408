/*
 * Pairs the frequency now in use with an optional upcoming one.
 */
namespace PointPerfectUI
{
    public class FreqRegion
    {
        public FreqStatus current;
        public FreqStatus next;
    }
}
