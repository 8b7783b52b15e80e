// Stand-in for the ESRI.ArcGIS.GeoDatabaseUI part of ESRI ArcObjects, written for this add-in.
using System;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    public interface IExportOperation
    {
        void ExportFeatureClass(IDatasetName inputDatasetName, IQueryFilter outputQueryFilter, ISelectionSet outputSelectionSet, IGeometryDef outputGeometryDef, IFeatureClassName outputFClassName, int parentHWnd);
    }

    public class ExportOperationClass : IExportOperation
    {
        /// <summary>Writes every feature of the named class as the shapefile the output name gives (its folder and name).</summary>
        public void ExportFeatureClass(IDatasetName inputDatasetName, IQueryFilter outputQueryFilter, ISelectionSet outputSelectionSet, IGeometryDef outputGeometryDef, IFeatureClassName outputFClassName, int parentHWnd)
        {
            if (outputQueryFilter != null || outputSelectionSet != null) throw new NotSupportedException("The stand-in exports whole feature classes only");
            FeatureClassNameClass to = (FeatureClassNameClass)outputFClassName;
            ShapefileClass.Write((FeatureClass)((IName)inputDatasetName).Open(), ((WorkspaceNameClass)to.WorkspaceName).PathName, to.Name);
        }
    }
}
