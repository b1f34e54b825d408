/*
 * Groups one frequency record per region; a null field means that region is absent.
 */
namespace PointPerfectUI
{ 
    public class FreqByRegions
    {
        public FreqRegion us;
        public FreqRegion sa;
        public FreqRegion jp;
        public FreqRegion kr;
        public FreqRegion au;
        public FreqRegion eu;
    }
}
