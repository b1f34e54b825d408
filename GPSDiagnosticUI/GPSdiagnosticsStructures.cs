namespace GPSDiagnosticUI
{
    /// <summary>
    /// Field order matches the $LLGPS tag positions 1 to 17 read by TryParseLLGPSData.
    /// One satellite fix as displayed; fields are set directly with no range checks.
    /// </summary>
    public class GPSData
    {
        public int fixType; // 0=None 1=GPS 2=DGPS(SBAS,LBAND,BeiDou?) 4=RTK Fixed 5=RTK Float
        public double latitude; // decimal degrees
        public double longitude; // decimal degrees
        public double altitude; // metres
        public int rtkState;
        public int numberOfSatellites;
        public double correctionAge; // seconds (age)
        public double velocity;      // metres/sec
        public double heading;       // degrees
        public double pDOP;
        public double hDOP;
        public double vDOP;
        /// <summary>
        /// Accuracy figures are whole millimetres, so 1500 means 1.5 m; the DOP values above carry
        /// no unit.
        /// </summary>
        public int horizontalAccuracyMM; // mm
        public int verticalAccuracyMM; // mm
        public int gnssFixOK;
        public int diffSoln;     // If Base is loading fixes from elsewhere there will be no correction age or RTK state
        public double timeDiff;
        public double absoluteTimeSeconds; // Absolute time in seconds since midnight UTC (offset by gpsTimeCorrection)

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
