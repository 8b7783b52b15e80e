using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

namespace ArcFuels
{
    //Changes raster values to match the Value Modification table
    internal class ModifyData : RasterData
    {
        /// <summary>
        /// Modifies the raster values for matching data using values from the Value Modification table
        /// </summary>
        /// <param name="lst"></param>
        internal void ChangeValues(List<ModificationItem> lst)
        {
            for (int row = 0; row < RasterMask.Rows; row++)
            {
                for (int col = 0; col < RasterMask.Columns; col++)
                {
                    // Nodata cells are never modified. Only the first matching item in the list is
                    // applied, so the order of lst sets the precedence when ranges overlap.
                    if (mCells[row, col] != mNoData)
                    {
                        foreach (ModificationItem stm in lst)
                        {
                            if (stm.bMatch(mCells[row, col]))
                            {
                                // The new value is not checked again against later items, so
                                // values are never changed twice in a chain.
                                mCells[row, col] = stm.NewValue(mCells[row, col]);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Modifies the raster values for matching data and with valid values in the SelectRasterData
        /// </summary>
        /// <param name="lst"></param>
        /// <param name="slct"></param>
        internal void ChangeSelectedValues(List<ModificationItem> lst, SelectRasterData slct)
        {
            for (int row = 0; row < RasterMask.Rows; row++)
            {
                for (int col = 0; col < RasterMask.Columns; col++)
                {
                    // Only cells that the selection grid marks as 1 are changed. This depends on
                    // SelectRasterData being aligned to the same RasterMask grid.
                    if (mCells[row, col] != mNoData && slct.CellValue(row, col) > 0)
                    {
                        foreach (ModificationItem stm in lst)
                        {
                            if (stm.bMatch(mCells[row, col]))
                            {
                                mCells[row, col] = stm.NewValue(mCells[row, col]);
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
