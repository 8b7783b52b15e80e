// Stand-in for the ESRI.ArcGIS.Geoprocessing part of ESRI ArcObjects, written for this add-in.
using System.Collections.Generic;

namespace ESRI.ArcGIS.Geoprocessing
{
    public interface IGpValueTableObject
    {
        void AddRow(ref object Row);
        void SetColumns(int nColumns);
        void SetValue(int Row, int Column, ref object Value);
    }

    /// <summary>A value table: rows of nColumns values, a new row holding the given value first.</summary>
    public class GpValueTableObjectClass : IGpValueTableObject
    {
        public readonly List<object[]> Rows = new List<object[]>();
        private int mColumns = 1;
        public void AddRow(ref object Row) { object[] r = new object[mColumns]; r[0] = Row; Rows.Add(r); }
        public void SetColumns(int nColumns) { mColumns = nColumns; }
        public void SetValue(int Row, int Column, ref object Value) { Rows[Row][Column] = Value; }
    }
}
