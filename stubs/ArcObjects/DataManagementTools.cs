// Stand-in for the ESRI.ArcGIS.DataManagementTools part of ESRI ArcObjects, written for this add-in.
namespace ESRI.ArcGIS.DataManagementTools
{
    // Placeholder so that `using ESRI.ArcGIS.DataManagementTools;` resolves; no tool from here is used.
    public static class NamespaceDoc { }
}
