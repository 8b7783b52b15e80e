namespace ArcFuels.Properties
{
    /// <summary>
    /// The add-in's images. The StandTool picture is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap StandTool
        {
            get { return new System.Drawing.Bitmap(16, 16); }
        }
    }
}
