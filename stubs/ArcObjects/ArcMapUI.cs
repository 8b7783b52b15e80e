// Stand-in for the ESRI.ArcGIS.ArcMapUI part of ESRI ArcObjects, written for this add-in.
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;

namespace ESRI.ArcGIS.ArcMapUI
{
    public interface IMxApplication { IAppDisplay Display { get; } }

    public interface IMxDocument
    {
        IActiveView ActiveView { get; }
        IMap FocusMap { get; }
        void UpdateContents();
    }
}
