using System;

namespace GPSDiagnosticUI
{
    /// <summary>
    /// One sensor sample; velocities are integers in 0.0001 m/s, so 12345 means 1.2345 m/s, and
    /// positions keep whole metres only.
    /// </summary>
    internal class PLData
    {
        // Sensor timestamp and metadata
        public double tmirValue; // Sensor TMIR timestamp value
        public int plPosValid; // 0 = Not Valid, 1 = Valid-Projected, 2 = 3D-Valid
        public int plVelValid; // 0 = Not Valid, 1 = Valid, 2 = Blended Speed
        public int plTimeValid; // 0 = Not Valid, 1 = Valid

        // Position values (in meters)
        public int plPos1; // X-coordinate
        public int plPos2; // Y-coordinate
        public int plPos3; // Z-coordinate

        // Velocity values (in 0.0001 m/s)
        public int plVel1; // X-velocity
        public int plVel2; // Y-velocity
        public int plVel3; // Z-velocity

        // Time stamp
        public int plTime; // Time: 0.0001s - Range 0 to 359990sec (4.016 days)
    }
}
