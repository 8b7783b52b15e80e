// Stand-in for the ESRI.ArcGIS.AnalysisTools part of ESRI ArcObjects, written for this add-in.
using ESRI.ArcGIS.Geoprocessor;

namespace ESRI.ArcGIS.AnalysisTools
{
    public class Intersect : IGPProcess
    {
        public object in_features { get; set; }
        public object out_feature_class { get; set; }
    }
}
