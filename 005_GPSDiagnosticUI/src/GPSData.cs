namespace GPSDiagnosticUI
{
    /// <summary>
    /// One satellite fix as displayed; fields are set directly with no range checks.
    /// </summary>
    internal class GPSData
    {
        public int fixType; // 0=None 1=GPS 2=DGPS(SBAS,LBAND,BeiDou?) 4=RTK Fixed 5=RTK Float
        public double latitude; // decimal degrees
        public double longitude; // decimal degrees
        public double altitude; // metres
        public int rtkState; // 0=Absolute 1=WeakFloat 2=StrongFloat 3=WeakFixed 4=StrongFixed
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

    }
}
