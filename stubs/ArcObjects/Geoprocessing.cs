// Stand-in for the ESRI.ArcGIS.Geoprocessing part of ESRI ArcObjects, written for this add-in.
using System;

namespace ESRI.ArcGIS.Geoprocessing
{
    public interface IGpValueTableObject
    {
        void AddRow(ref object Row);
        void SetColumns(int nColumns);
        void SetValue(int Row, int Column, ref object Value);
    }

    public class GpValueTableObjectClass : IGpValueTableObject
    {
        public void AddRow(ref object Row) { throw new NotImplementedException(); }
        public void SetColumns(int nColumns) { throw new NotImplementedException(); }
        public void SetValue(int Row, int Column, ref object Value) { throw new NotImplementedException(); }
    }
}
