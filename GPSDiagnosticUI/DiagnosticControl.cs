using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GenericUILib;

namespace GPSDiagnosticUI
{
    public partial class DiagnosticControl : UserControl, IToolBoxControl
    {
        #region Internals of the control

        /// <summary>
        /// These fields are static, so every instance of the control shares the enable flag, the
        /// counter, the protection levels and the incoming queues.
        /// </summary>
        private static bool DiagnosticEnable = false;
        private static long ValidDataCount = 0;

        /// <summary>
        /// Protection levels in metres, updated by ConstantUIUpdate. A negative value means none
        /// has arrived yet, and ManageTags then plots a 999 m ellipse.
        /// </summary>
        private static double northPL = -1;
        private static double eastPL = -1;

        private bool ChartCenterInitialized = false;
        private double centerLatitude;
        private double centerLongitude;

        /// <summary>
        /// Fixed ring buffer shared by all three scatter plots. The plots hold these same arrays,
        /// so writing a slot changes what the next Refresh draws without re-adding anything.
        /// </summary>
        private const int PointsMax = 10000;
        private int pointIndex = 0;
        private double[] pointsX = new double[PointsMax];
        private double[] pointsY = new double[PointsMax];

        private static List<GPSData> gpsData = new List<GPSData>();
        private static List<PLData> plData = new List<PLData>();

        /// <summary>
        /// Seventeen entries with "N" repeated at the end, so headings that round up to index 16
        /// (from 348.75 deg) still read "N". Example: 350 / 22.5 = 15.56, which rounds to 16,
        /// giving "N".
        /// </summary>
        private string[] Compass = { "N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW", "N" };

        private ScottPlot.Plottable.Ellipse totalAccuracy;
        private ScottPlot.Plottable.DataStreamer streamer;

        /// <summary>
        /// Called to add a new position (latitude, longitude, north accuracy, east accuracy) to the plots
        /// </summary>
        public static Action<double, double, double, double> AddPointEvent = null;

        /// <summary>
        /// For filtering the diagnostics control, for anything other than 0, the diagnostics user control will not render on start up
        /// </summary>
        public int IsForDeveloper { get; }

        /// <summary>
        /// A point in the projected plane, in metres from the first fix.
        /// </summary>
        private struct PosXY
        {
            public double X;
            public double Y;

            public PosXY(double x, double y)
            {
                X = x;
                Y = y;
            }
        }

        private struct CRGSendData
        {
            public double latitude;        // Latitude in degrees
            public double longitude;       // Longitude in degrees
            public double altitude;        // Altitude in meters
            public double roll;            // Roll angle in degrees (can be -9999 to 9999)
            public double pitch;           // Pitch angle in degrees (can be -9999 to 9999)
            public double bearing;         // Bearing in degrees (0 to 360)
            public double speed;           // Speed in km/h
            public double yawRate;         // Yaw rate in deg/s
            public int steerAlgo;          // Steering algorithm: 0 = Lateral, 1 = Hybrid, 2 = Combined
            public double timeMS;          // Milliseconds since loop start 
        }

        private struct CRGE2Data
        {
            public double roll;            // Roll angle in degrees (can be -9999 to 9999)
            public double pitch;           // Pitch angle in degrees (can be -9999 to 9999)
            public double yaw;             // Yaw or true heading angle in degrees (0 to 360)
            public double speed;           // Speed in km/h
            public double latitude;        // Latitude in degrees
            public double longitude;       // Longitude in degrees
            public double altitude;        // Altitude in meters
            public int opMode;             // Operation Mode: DEACTIVATED = 0, INACTIVE = 1, SETUP = 1, ACTIVE = 2
            public double timeMS;          // Milliseconds since loop start 
        }
        #endregion

        public DiagnosticControl()
        {
            InitializeComponent();
        }

        private void DiagnosticControl_Load(object sender, EventArgs e)
        {
            PopulateToolTips();

            InitializeChart();

            // Only needed if using other then a simple ManageTags operation
            AddPointEvent = AddPoint;
        }

        #region Graph

        private void InitializeChart()
        {
            // The plots are refreshed explicitly from ConstantUIUpdate rather than after each
            // change, so the library warning about this is turned off.
            sp_driftSmall.Configuration.WarnIfRenderNotCalledManually = false;
            sp_driftLarge.Configuration.WarnIfRenderNotCalledManually = false;
            sp_map.Configuration.WarnIfRenderNotCalledManually = false;

            // Position Line    
            ScottPlot.Plottable.ScatterPlot posLine = sp_driftSmall.Plot.AddScatter(
                pointsX,
                pointsY,
                Color.Green, 1, 1, ScottPlot.MarkerShape.filledCircle, ScottPlot.LineStyle.Solid
            );
            posLine.OnNaN = ScottPlot.Plottable.ScatterPlot.NanBehavior.Gap;

            //Disable user inputs on the plots
            sp_driftSmall.Plot.YAxis.Hide(true);
            sp_driftLarge.Plot.YAxis.Hide(true);
            sp_driftSmall.Plot.XAxis.Hide(true);
            sp_driftLarge.Plot.XAxis.Hide(true);

            sp_driftSmall.Plot.YAxis2.Hide(true);
            sp_driftLarge.Plot.YAxis2.Hide(true);

            sp_driftSmall.Configuration.Pan = false;
            sp_driftLarge.Configuration.Pan = false;
            sp_driftSmall.Configuration.Zoom = false;
            sp_driftLarge.Configuration.Zoom = false;

            // Equal axis scaling keeps the range rings and accuracy ellipse circular.
            sp_driftSmall.Plot.AxisScaleLock(true);
            sp_driftLarge.Plot.AxisScaleLock(true);


            //Draws the titles on the graph and don't manually call sp_driftLarge.Refresh();
            sp_driftSmall.Plot.Title("GNSS Position Drift Monitor", true);
            sp_driftLarge.Plot.Title("GNSS Position Drift Monitor", true);

            //Draws the crosshair in the center of the graph
            sp_driftSmall.Plot.AddCrosshair(0, 0);
            sp_driftLarge.Plot.AddCrosshair(0, 0);

            // Small Map

            //(0.1m)
            sp_driftSmall.Plot.AddEllipse(0, 0, 0.1, 0.1, Color.LightGreen, 1, ScottPlot.LineStyle.Dash);
            sp_driftLarge.Plot.AddEllipse(0, 0, 1.0, 1.0, Color.Orange, 1, ScottPlot.LineStyle.Dash);
            sp_driftSmall.Plot.AddText("0.1 m", 0, -0.1, color: Color.Gray);
            sp_driftLarge.Plot.AddText("1.0 m", 0, -1.0, color: Color.Gray);
            // (0.25)
            sp_driftSmall.Plot.AddEllipse(0, 0, 0.25, 0.25, Color.LightGreen, 1, ScottPlot.LineStyle.DashDotDot);
            sp_driftLarge.Plot.AddEllipse(0, 0, 5, 5, Color.Red, 1, ScottPlot.LineStyle.Dash);
            sp_driftSmall.Plot.AddText("0.25 m", 0, -0.25, color: Color.Gray);
            sp_driftLarge.Plot.AddText("5.0 m", 0, -5, color: Color.Gray);
            //(0.5m)
            sp_driftSmall.Plot.AddEllipse(0, 0, 0.5, 0.5, Color.Orange, 1, ScottPlot.LineStyle.DashDotDot);
            sp_driftLarge.Plot.AddEllipse(0, 0, 10, 10, Color.Black, 1, ScottPlot.LineStyle.Dash);
            sp_driftSmall.Plot.AddText("0.5 m", 0, -0.5, color: Color.Gray);
            sp_driftLarge.Plot.AddText("10.0 m", 0, -10, color: Color.Gray);

            // The point arrays are all zero here, so the fit is set by the rings.
            sp_driftSmall.Plot.AxisAuto();
            sp_driftLarge.Plot.AxisAuto();

            //Adds the lines to the plot
            ScottPlot.Plottable.ScatterPlot posLine2 = sp_driftLarge.Plot.AddScatter(
                pointsX,
                pointsY,
                Color.Green, 3, 1, ScottPlot.MarkerShape.filledCircle, ScottPlot.LineStyle.Solid
            );
            posLine2.OnNaN = ScottPlot.Plottable.ScatterPlot.NanBehavior.Gap;

            // FIELD MAP

            // Big X and Y centered plot            
            ScottPlot.Plottable.ScatterPlot posBigLine = sp_map.Plot.AddScatterLines(
                pointsX,
                pointsY,
                Color.Green, 2, lineStyle: ScottPlot.LineStyle.Solid
            );
            posBigLine.OnNaN = ScottPlot.Plottable.ScatterPlot.NanBehavior.Gap;
            //Draws plot in square area
            sp_map.Plot.AxisScaleLock(true);
            //Draws the crosshair in the center of the graph
            sp_map.Plot.AddCrosshair(0, 0); //X=0, Y=0

            lock (sp_driftSmall)
            {
                sp_driftSmall.Refresh(false, false);
            }
            sp_driftLarge.Refresh(false, false);
            sp_map.Refresh(false, false);
        }

        #endregion

        #region Interface implementation

        /// <summary>
        /// This method is called when any UDP message from any CModule, of which the data uses $,,,*
        /// Tags will contain the id and data and tags.
        /// 
        /// So for example a UDP message "$OGI,0.000,672.534,0.007,0.004,0.001,0.000,0.000,0.000,0*66" would be treated
        /// as id = $OGI and tags = ["0.000", "672.534", "0.007", "0.004", "0.001", "0.000", "0.000", "0.000", "0"].
        /// </summary>
        public void ManageTags(string id, string data, string[] tags)
        {            
            // Only $LLGPS and $GPS_PL are handled, and only while diagnostics are enabled. Each
            // parsed message is queued under a lock because ConstantUIUpdate takes from the same
            // list.
            if (DiagnosticEnable && id == "$LLGPS")
            {
                if (TryParseLLGPSData(tags, out GPSData gPSData))
                {
                    // On first receive, use ellipse to show accuracy of current position
                    // This will be removed on the next received data tag

                    /* Reduce the amount of drawing by reducing the frequency of data being added to the control
                       This is done by diving the frequency by 5 eg:
                            fixdRateHz / 5
                      Eg of out the Lenovo P1 Mk4    
                        | 5 Hz  | 10 Hz | Control Used                                  |
                        | ------ | ----- + --------------------------------------------- |
                        | 1 sec  | n/a   | Eventually become unreponsive/freeze          |
                        | 200 ms | n/a   | Periodic freeze for several whole seconds     |
                        | 500 ms | 250ms | No freeze action                              |
                    */
                    if (ValidDataCount++ % 5 == 0)
                    {
                        //Use the pl data (already in meters) if it exists
                        double northAccuracyM = northPL < 0 ? 999 : northPL;
                        double eastAccuracyM = eastPL < 0 ? 999 : eastPL;

                        // This runs on the thread that called ManageTags, so AddPoint writes the
                        // point arrays from that thread.
                        AddPointEvent?.Invoke(gPSData.latitude, gPSData.longitude, northAccuracyM, eastAccuracyM);
                    }

                    // Add the data atomatically so the List is not appended at the same time as its being read below
                    lock (gpsData)
                    {
                        gpsData.Add(gPSData);
                    }
                }
            }
            else if (DiagnosticEnable && id == "$GPS_PL")
            {
                if (TryParsePLData(tags, out PLData gPLData))
                {
                    // Add the data atomatically so the List is not appended at the same time as its being read below
                    lock (plData)
                    {
                        plData.Add(gPLData);
                    }
                }
            }

        }

        public void ConnectionUI(bool comConnected, bool btConnected)
        {
            // Not used
        }

        /// <summary>
        /// Only the newest queued sample of each kind is shown. Earlier ones in the same tick are
        /// dropped when the list is cleared.
        /// </summary>
        public void ConstantUIUpdate()
        {
            if (DiagnosticEnable == false) return;

            //Process the last GPS set in the list, then clear the list
            if (gpsData.Count > 0)
            {
                GPSData pGPSData;

                lock (gpsData)
                {
                    pGPSData = gpsData.Last();
                    gpsData.Clear();
                }

                string rtkState = (pGPSData.rtkState == GPSData.FIXED) ? "FIXED" : (pGPSData.rtkState == GPSData.FLOAT) ? "FLOAT" : "UNKNOWN";

                l_validUpdates.Text = $"{ValidDataCount}";                
                l_longitude.Text = $"{pGPSData.longitude:F7} deg";
                l_latitude.Text = $"{pGPSData.latitude:F7} deg";
                l_velocity.Text = $"{pGPSData.velocity:F2} m/s";
                l_heading.Text = $"{pGPSData.heading:F1} deg ({HeadingToCompass(pGPSData.heading)})";
                l_sats.Text = $"{pGPSData.numberOfSatellites}";
                l_satVisibility.Text = $"{pGPSData.pDOP} - {DOPQuality(pGPSData.pDOP)}";
                l_correctionAge.Text = $"> {pGPSData.correctionAge} seconds";
                l_correctionState.Text = $"{rtkState}";
                // When a $GPS_PL set is also pending in this tick, the block below overwrites this
                // text with percentages.
                l_positionAccuracy.Text = $"{pGPSData.horizontalAccuracyMM} mm";
            }

            //Process the last PL set in the list, then clear the list
            if (plData.Count > 0)
            {
                PLData pPLData;

                lock (plData)
                {
                    pPLData = plData.Last();
                    plData.Clear();
                }

                // pPLData.plPos1 and pPLData.plPos2 is a value in mm, where pPLData.plPos3 (z axit) for GNSS is not used
                // Our protection levels in mm convert into meters
                northPL = (pPLData.plPos1 / 1000.0);
                eastPL = (pPLData.plPos2 / 1000.0);

                // AccuracyMetersToPercent returns 0 to 1, so it is scaled by 100 here. Example:
                // 1.5 m gives exp(-0.1) = 0.905, shown as 90.5%. A negative level shows 0.0%.
                l_positionAccuracy.Text = 
                    $"N-S: {(100.0 * AccuracyMetersToPercent(northPL)):F1}% | E-W: {(100.0 * AccuracyMetersToPercent(eastPL)):F1}%";
            }

            /* Do the graph and map refreshing here.            
             * As the issue with base Chart control was that updating the points was taking too long and the UI would lag. 
             */
            try
            {
                // Shares the lock with AddPoint, which removes and re-adds the accuracy ellipse on
                // another thread. An ArgumentException drops only this frame, and the next tick
                // redraws.
                lock (sp_driftSmall) // May be being called by the Apply Changes event which is its own thread
                {
                    sp_driftSmall.Refresh(lowQuality: false, skipIfCurrentlyRendering: false);
                }
            }
            catch (ArgumentException) { }

            sp_driftLarge.Refresh(lowQuality: false, skipIfCurrentlyRendering: false);
            sp_map.Refresh(lowQuality: false, skipIfCurrentlyRendering: false);
        }

        public string HeadingToCompass(double heading)
        {
            // Math.Round rounds halves to even: 11.25 deg gives 0.5, so "N", and 33.75 deg gives
            // 1.5, so "NE". A negative heading below -11.25 gives a negative index and "N/A".
            int index = (int)Math.Round((heading % 360) / 22.5, 0);

            if (index < 0 || index >= Compass.Length)
            {
                return "N/A";
            }

            return Compass[index];
        }

        #endregion

        /// <summary>
        /// The first point after a reset becomes the plot origin (0, 0), and later points are drawn
        /// as metres of drift from it.
        /// </summary>
        public void AddPoint(double lat, double lon, double northAccuracy, double eastAccuracy)
        {
            //Initialize the center using the first latitude or longitude
            if (!ChartCenterInitialized)
            {
                centerLatitude = lat;
                centerLongitude = lon;
                ChartCenterInitialized = true;

                // Reset the plots
                Array.Clear(pointsX, 0, pointsX.Length);
                Array.Clear(pointsY, 0, pointsY.Length);

                //Reset
                ValidDataCount = 0;
            }

            // Flat-earth projection around the first fix in metres, using 111319.5 m per degree.
            // Example: 0.00001 deg of latitude is about 1.11 m north. At a centre latitude of 60
            // deg, cos is 0.5, so 0.00001 deg of longitude is about 0.56 m east.
            double x = (lon - centerLongitude) * 111319.5 * Math.Cos(Deg2Rad(centerLatitude));
            double y = (lat - centerLatitude) * 111319.5;

            lock (sp_driftSmall)
            {
                //Removes the ellipse so it "Moves" and shows the latest accuracy data
                sp_driftSmall.Plot.Remove(totalAccuracy);
                totalAccuracy = sp_driftSmall.Plot.AddEllipse(x, y, eastAccuracy, northAccuracy, Color.Red, 1, ScottPlot.LineStyle.DashDotDot);
            }        

            //Assigns the current array position in meters
            pointsX[pointIndex] = x;
            pointsY[pointIndex] = y;

            if (pointIndex > 1)
            {
                double dist = CalculateDistance(new PosXY(x, y), new PosXY(pointsX[pointIndex - 1], pointsY[pointIndex - 1]));

                streamer?.Add(dist);
            }

            // Wraps at PointsMax, so after 10000 plotted points the oldest slots are overwritten
            // one at a time.
            pointIndex = (pointIndex + 1) % PointsMax;

            //Clears the next array position for NaN, this is so the line gets "cut" preventing it from rending back to the start
            pointsX[pointIndex] = double.NaN;
            pointsY[pointIndex] = double.NaN;

        }

        #region Helpers

        private double Deg2Rad(double x) => x * Math.PI / 180.0;

        private double Rad2Deg(double x) => x * 180.0 / Math.PI;

        /// <summary>
        /// Straight-line distance in the projected metre plane. Example: (3, 4) and (0, 0) are 5 m
        /// apart.
        /// </summary>
        private double CalculateDistance(PosXY posA, PosXY posB)
        {
            double dLon = (posA.X - posB.X);
            double dLat = (posA.Y - posB.Y);
            return Math.Sqrt(dLon * dLon + dLat * dLat);
        }

        public void PopulateToolTips()
        {
            b_enable.SetToolTip("Turns on the GPS output on the device to enable the graphs to be drawn with the current lat/lon positions", ToolTipIcon.Info);
            b_resetAll.SetToolTip("Resets and clears the GPS graphs and received data.", ToolTipIcon.Warning);
        }

        /// <summary>
        /// Needs at least 18 entries because elements[0] is not read and the 17 fields come from
        /// indices 1 to 17. If any field fails to parse, it returns false and the data is not used.
        /// </summary>
        private static bool TryParseLLGPSData(string[] elements, out GPSData data)
        {
            data = new GPSData();

            if (elements.Length < 18)
            {
                return false;
            }

            if (int.TryParse(elements[1], out int fixType) &&
                double.TryParse(elements[2], out double latitude) &&
                double.TryParse(elements[3], out double longitude) &&
                double.TryParse(elements[4], out double altitude) &&
                int.TryParse(elements[5], out int rtkState) &&
                int.TryParse(elements[6], out int numberOfSatellites) &&
                double.TryParse(elements[7], out double correctionAge) &&
                double.TryParse(elements[8], out double velocity) &&
                double.TryParse(elements[9], out double heading) &&
                double.TryParse(elements[10], out double pDOP) &&
                double.TryParse(elements[11], out double hDOP) &&
                double.TryParse(elements[12], out double vDOP) &&
                int.TryParse(elements[13], out int horizontalAccuracyMM) &&
                int.TryParse(elements[14], out int verticalAccuracyMM) &&
                int.TryParse(elements[15], out int gnssFixOK) &&
                int.TryParse(elements[16], out int diffSoln) &&
                double.TryParse(elements[17], out double timeDiff)
                )
            {
                data.fixType = fixType;
                data.latitude = latitude;
                data.longitude = longitude;
                data.altitude = altitude;
                data.rtkState = rtkState;
                data.numberOfSatellites = numberOfSatellites;
                data.correctionAge = correctionAge;
                data.velocity = velocity;
                data.heading = heading;
                data.pDOP = pDOP;
                data.hDOP = hDOP;
                data.vDOP = vDOP;
                data.horizontalAccuracyMM = horizontalAccuracyMM;
                data.verticalAccuracyMM = verticalAccuracyMM;
                data.gnssFixOK = gnssFixOK;
                data.diffSoln = diffSoln;
                data.timeDiff = timeDiff;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Needs 11 entries: index 0 is skipped and fields 1 to 10 are parsed. The result is false
        /// if any field fails, but the fields that did parse stay filled in.
        /// </summary>
        private static bool TryParseCRGSendData(string[] elements, out CRGSendData data)
        {
            data = new CRGSendData();

            if (elements.Length < 11)
            {
                return false;
            }

            bool success = true;
            success &= double.TryParse(elements[1], out data.latitude);
            success &= double.TryParse(elements[2], out data.longitude);
            success &= double.TryParse(elements[3], out data.altitude);
            success &= double.TryParse(elements[4], out data.roll);
            success &= double.TryParse(elements[5], out data.pitch);
            success &= double.TryParse(elements[6], out data.bearing);
            success &= double.TryParse(elements[7], out data.speed);
            success &= double.TryParse(elements[8], out data.yawRate);
            success &= int.TryParse(elements[9], out data.steerAlgo);
            success &= double.TryParse(elements[10], out data.timeMS);

            return success;
        }

        private static bool TryParseCRGE2CData(string[] elements, out CRGE2Data data)
        {
            data = new CRGE2Data();

            if (elements.Length < 10)
            {
                return false;
            }

            bool success = true;
            success &= double.TryParse(elements[1], out data.roll);
            success &= double.TryParse(elements[2], out data.pitch);
            success &= double.TryParse(elements[3], out data.yaw);
            success &= double.TryParse(elements[4], out data.speed);
            success &= double.TryParse(elements[5], out data.latitude);
            success &= double.TryParse(elements[6], out data.longitude);
            success &= double.TryParse(elements[7], out data.altitude);          
            success &= int.TryParse(elements[8], out data.opMode);
            success &= double.TryParse(elements[9], out data.timeMS);      

            if (success)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Needs 12 entries, with fields taken from indices 1 to 11. Every field must parse or the
        /// set is rejected.
        /// </summary>
        private static bool TryParsePLData(string[] elements, out PLData data)
        {
            data = new PLData();

            if (elements.Length < 12)
            {
                return false;
            }

            if (double.TryParse(elements[1], out double tmirValue) &&
                int.TryParse(elements[2], out int plPosValid) &&
                int.TryParse(elements[3], out int plVelValid) &&
                int.TryParse(elements[4], out int plTimeValid) &&
                int.TryParse(elements[5], out int plPos1) &&
                int.TryParse(elements[6], out int plPos2) &&
                int.TryParse(elements[7], out int plPos3) &&
                int.TryParse(elements[8], out int plVel1) &&
                int.TryParse(elements[9], out int plVel2) &&
                int.TryParse(elements[10], out int plVel3) &&
                int.TryParse(elements[11], out int plTime)
                )
            {
                data.tmirValue = tmirValue;
                data.plPosValid = plPosValid;
                data.plVelValid = plVelValid;
                data.plTimeValid = plTimeValid;
                data.plPos1 = plPos1;
                data.plPos2 = plPos2;
                data.plPos3 = plPos3;
                data.plVel1 = plVel1;
                data.plVel2 = plVel2;
                data.plVel3 = plVel3;
                data.plTime = plTime;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Each band includes its lower bound. Example: exactly 1.0 is "Good" and exactly 20.0
        /// falls to the last band.
        /// </summary>
        private string DOPQuality(double dopValue)
        {
            //Negative values are not usual e.g. DOP acquisition states are "pDOP": -1.0, "hDOP": -1.0,  "vDOP": -1.0  
            if (dopValue < 0) return "INVALID";
            else if (dopValue < 1.0)   return "★★★★★ (Excellent)";     // 0.1-1.0   - Excellent precision
            else if (dopValue < 2.0)   return "★★★★☆ (Good)";          // 1.0-2.0   - Adequate for surveying
            else if (dopValue < 5.0)   return "★★★☆☆ (Moderate)";      // 2.0-5.0   - Acceptable for most applications
            else if (dopValue < 10.0)  return "★★☆☆☆ (Poor)";          // 5.0-10.0  - Limited accuracy
            else if (dopValue < 20.0)  return "★☆☆☆☆ (Very Poor)";     // 10.0-20.0 - Poor satellite geometry
            else return "☆☆☆☆☆ (Poor)";                                // >=20.0    - Very unreliable
        }

        /// <summary>
        /// Returns a fraction, not a percentage: exp(-m / 15). Example: 0 m gives 1.0 and 15 m
        /// gives 0.368. Negative input gives 0.
        /// </summary>
        double AccuracyMetersToPercent(double accuracyMeters)
        {
            if (accuracyMeters < 0) return 0; //Negative values are not usualy e.g. PL values are -1

            //Exponential decay of the accuracy percentage with a 15 m scale
            return (1.0 / Math.Exp(accuracyMeters / 15.0));
        }

        #endregion

        #region UI Controls

        private void b_resetAll_Click(object sender, EventArgs e)
        {
            ResetAllDiagnostics();
        }

        private void b_enable_Click(object sender, EventArgs e)
        {
            // Disabling only stops ManageTags from queueing data. Nothing is sent to the device on
            // disable.
            DiagnosticEnable = !DiagnosticEnable; //Toggle between Enable/Disable

            if (DiagnosticEnable)
            {
                // Resetting before the request goes out makes the first fix after enabling the new
                // origin.
                ResetAllDiagnostics();
                SendMessageEnable();

                b_enable.Text = "Disable GNSS Diagnostics";
            }
            else
            {
                b_enable.Text = "Enable GNSS Diagnostics";
            }

            // Reset is only usable while enabled, matching the designer default of disabled.
            b_resetAll.Enabled = DiagnosticEnable;
        }

        /// <summary>
        /// Clearing the centre flag makes the next AddPoint re-centre the plots. The labels and the
        /// accuracy ellipse are left as they are until new data arrives.
        /// </summary>
        private void ResetAllDiagnostics()
        {
            ChartCenterInitialized = false;
            ValidDataCount = 0;
           
            Array.Clear(pointsX, 0, pointsX.Length);
            Array.Clear(pointsY, 0, pointsY.Length);
        }

        private void SendMessageEnable()
        {
            // If no sender is installed, enabling only toggles local state and no stream request
            // is made.
            if (GeneralLib.SendData != null)
            {
                GeneralLib.SendData(GeneralLib.DebugTags.GetDebugCommand(GeneralLib.debugOptions, "dGPS"));
            }
        }

        #endregion
    }
}
