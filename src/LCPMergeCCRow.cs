using System.Windows.Forms;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    class LCPMergeCCRow : MergeCCRow
    {
        //constructor
        internal LCPMergeCCRow(SourceList lst, float nFactor): base(lst, nFactor)
        {
            //nothing different to see here
        }
        protected override void ReadValues()
        {
            // Categories are added for every input cell read, including nodata and cells that
            // ShiftData will not copy.
            base.ReadValues();
            for (int i = 0; i < mColumns; i++)
            {
                mMeta.AddToCategories((int)mInputCells[i]);  //because we are overwriting LCPMeta with Setup instead of LoadExisting, we have to add categories
            }
        }
    }
}
