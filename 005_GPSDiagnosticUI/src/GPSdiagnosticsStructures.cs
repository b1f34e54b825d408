namespace GPSDiagnosticUI
{
    /// <summary>
    /// Field order matches the $LLGPS tag positions 1 to 17 read by TryParseLLGPSData.
    /// </summary>
    public class GPSData
    {
        public int fixType;
        public double latitude;
        public double longitude;
        public double altitude;
        public int rtkState;
        public int numberOfSatellites;
        public double correctionAge;
        public double velocity;
        public double heading;
        public double pDOP;
        public double hDOP;
        public double vDOP;
        public int horizontalAccuracyMM;
        public int verticalAccuracyMM;
        public int gnssFixOK;
        public int diffSoln;
        public double timeDiff;

        /// <summary>
        /// rtkState codes displayed by ConstantUIUpdate. Any other value is shown as UNKNOWN.
        /// </summary>
        public const int FIXED = 4;
        public const int FLOAT = 5;
    }

    /// <summary>
    /// plPos1 and plPos2 are used as the north and east protection levels in mm. A negative value
    /// is treated as no protection level.
    /// </summary>
    public class PLData
    {
        public double tmirValue;     // Time staleness in milliseconds
        public int plPosValid;       // 0 -> valid estimate of the position-related part of the protection level, 1-> invalid
        public int plVelValid;       // 0 -> valid estimate of the velocity-related part of the protection level, 1-> invalid
        public int plTimeValid;      // 0 -> time-related part of the protection level, 1-> invalid
        public int plPos1;           // Positional related protection level in millimeters
        public int plPos2;           // Positional related protection level in millimeters
        public int plPos3;           // Positional related protection level in millimeters
        public int plVel1;           // Velocity related protection level
        public int plVel2;           // Velocity related protection level
        public int plVel3;           // Velocity related protection level
        public int plTime;           // (Not currently used)
    }

}
