/*
 * Holds one frequency value in MHz and its start time in Unix milliseconds.
 */
namespace PointPerfectUI
{
    public class FreqStatus
    {
        public ulong Start;
        public double Value;
    }
}
