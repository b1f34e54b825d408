/*
 * A CAN frame parsed from hex text, plus the timestamp CANStack uses for ordering, duplicate
 * checks and interval averaging.
 */
using System;

namespace PCANToolbox
{
    public class CANTracer : CANData
    {
        public Int64 TimeStamp { get; private set; }


        public CANTracer(string id, string data,Int64 timeOffset) : base(id,data)
        {
            TimeStamp = timeOffset;
        }
    }
}
