// Stand-in for the ESRI.ArcGIS.GeoDatabaseUI part of ESRI ArcObjects, written for this add-in.
using System;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.GeoDatabaseUI
{
    public interface IExportOperation
    {
        void ExportFeatureClass(IDatasetName inputDatasetName, IQueryFilter outputQueryFilter, ISelectionSet outputSelectionSet, IGeometryDef outputGeometryDef, IFeatureClassName outputFClassName, int parentHWnd);
    }

    public class ExportOperationClass : IExportOperation
    {
        public void ExportFeatureClass(IDatasetName inputDatasetName, IQueryFilter outputQueryFilter, ISelectionSet outputSelectionSet, IGeometryDef outputGeometryDef, IFeatureClassName outputFClassName, int parentHWnd) { throw new NotImplementedException(); }
    }
}
