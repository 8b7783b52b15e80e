using System.Windows.Forms;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geodatabase;

namespace ArcFuels
{
    class MergeCCRow : MergeDataRow
    {
        //constructor
        internal MergeCCRow(SourceList lst, float nFactor): base(lst, nFactor)
        {
            //nothing different to see here
        }
        /// <summary>
        /// For canopy cover the conversion factor itself is stored, and ReadValues uses it only as
        /// a switch.
        /// </summary>
        protected override void SetMultiplierValue(float cvf)
        {
            //there is no need to honor input being a coded layer since it is merged on top of a percent sized layer
            //conversion of input layer to percentage will occur in ReadValues()
            //that is why we return the CVF here instead of reset the bit shift
            mMultiplier = cvf;  //smoke out with breakpoint
        }
        protected override void ReadValues()
        {
            //the parent has to properly pass cc to classed cc if needed - not here
            object input;
            // A value of 2 means the input is class coded: 1 to 4 map to 10, 30, 60 and 75
            // percent, and any other code or text becomes mNoData.
            if (mMultiplier == 2)
            {
                int ccClass = 0;
                for (int i = 0; i < mColumns; i++)
                {
                    input = mBlock.GetVal(0, i, 0);
                    if (input == null)
                    {
                        mInputCells[i] = mNoData;
                    }
                    else if (int.TryParse(input.ToString(), out ccClass))
                    {
                        switch (ccClass)
                        {
                            case 1:
                                mInputCells[i] = 10.0f;   //will shift with bits
                                break;
                            case 2:
                                mInputCells[i] = 30;
                                break;
                            case 3:
                                mInputCells[i] = 60;
                                break;
                            case 4:
                                mInputCells[i] = 75;
                                break;
                            default:
                                mInputCells[i] = mNoData;
                                break;
                        }
                    }
                    else
                    {
                        mInputCells[i] = mNoData;
                    }
                }
            }
            else //there must have been some confusion about percentage conversion
            {
                //the bit shift is only here to trick SourceRow into using it without conversion needed at the end
                //this is a percentage field to begin with, but the bit shift will 
                //ampfilfy units by a factor of 100 to make contact with real mNoData
                
                float ccPer = 0;  //zero is potentially a VALID treatment for Merge
                for (int i = 0; i < mColumns; i++)
                {
                    input = mBlock.GetVal(0, i, 0);
                    if (input == null)
                    {
                        mInputCells[i] = mNoData;
                    }
                    else if (float.TryParse(input.ToString(), out ccPer) && ccPer != mNoDataIn)
                    {
                        // Otherwise values other than the layer's nodata are copied as percent
                        // without any multiplier, and zero is kept as a real value.
                        mInputCells[i] = ccPer;
                    }
                    else
                    {
                        mInputCells[i] = mNoData;
                    }
                }
            }
        }
    }
}
