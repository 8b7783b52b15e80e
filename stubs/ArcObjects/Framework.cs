// Stand-in for the ESRI.ArcGIS.Framework part of ESRI ArcObjects, written for this add-in.
namespace ESRI.ArcGIS.Framework
{
    public interface IApplication { }
}
