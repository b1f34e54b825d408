namespace PelraNia.Properties
{
    /// <summary>
    /// The strongly typed resources of the main window (Resources.resx).
    /// </summary>
    internal static class Resources
    {
        private static readonly System.Resources.ResourceManager resourceMan =
            new System.Resources.ResourceManager("PelraNia.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap car_solid => (System.Drawing.Bitmap)resourceMan.GetObject("car_solid");

        internal static System.Drawing.Bitmap car_crash => (System.Drawing.Bitmap)resourceMan.GetObject("car_crash");
    }
}
