// Stand-in for the ESRI.ArcGIS.Geoprocessor part of ESRI ArcObjects, written for this add-in.
using System;
using System.IO;
using System.Linq;
using ESRI.ArcGIS.AnalysisTools;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geoprocessing;

namespace ESRI.ArcGIS.Geoprocessor
{
    public interface IGPProcess { }

    public class Geoprocessor
    {
        /// <summary>
        /// Runs the Intersect tool on the two feature classes of its value table into the shapefile its
        /// output names; as in ArcMap, the output joins the map as a layer named after it. Returns the output path.
        /// </summary>
        public object Execute(IGPProcess process, ITrackCancel trackCancel)
        {
            Intersect tool = process as Intersect;
            if (tool == null) throw new NotSupportedException("Geoprocessing tool not in the stand-in: " + process);
            FeatureClass[] inputs = ((GpValueTableObjectClass)tool.in_features).Rows.Select(r => (FeatureClass)r[0]).ToArray();
            if (inputs.Length != 2) throw new NotSupportedException("The stand-in intersects two feature classes");
            string path = AsciiGrid.Native((string)tool.out_feature_class), name = ShapefileClass.Strip(Path.GetFileName(path));
            ShapefileClass result = ShapefileClass.Write(Overlay.Intersect(inputs[0], inputs[1], name), Path.GetDirectoryName(path), name);
            if (AddInHost.Document != null) AddInHost.Document.FocusMap.AddLayer(new FeatureLayerClass { FeatureClass = result, Name = name });
            return path;
        }
    }
}
