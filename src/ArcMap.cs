using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.Framework;

namespace ArcFuels
{
    /// <summary>
    /// The running ArcMap application and its document, as the host hands them to the add-in.
    /// </summary>
    internal static class ArcMap
    {
        internal static IApplication Application
        {
            get { return AddInHost.Application; }
        }
        internal static IMxDocument Document
        {
            get { return AddInHost.Document; }
        }
    }
}
