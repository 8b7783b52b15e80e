using System.Collections.Generic;

namespace ArcFuels
{
    class StandTAKeyWriter : StandKeyWriter
    {
        /// <summary>
        /// The KCP list is rebuilt on every call from AFProject.KcpList, with the analysis KCP
        /// renamed with a trailing underscore, so "thin" is written as "thin_".
        /// </summary>
        protected override void InitializePrescriptions()
        {
            //these lists are already updated and stored in AFProject
            //in the case of this derived class, one of the KCPs needs to be different
            mbKCP = true;
            mKCPs = new List<string>();
            foreach (string kcp in AFProject.KcpList)
            {
                if (kcp == FVSOptions.AnalysisKCP)
                {
                    mKCPs.Add(kcp + "_"); 
                }
                else
                {
                    mKCPs.Add(kcp);
                }
            }
            //this state is similar to ArbitraryFields but there is always only one rx from no-matter-how-many fields
            if (FVSOptions.RxFieldList.Count > 0)
            {
                // The same field list is shared by reference with FVSOptions, not copied.
                mbFieldRx = true;
                mRxFields = FVSOptions.RxFieldList;

            }
            else
            {
                mbFieldRx = false;
            }
        }
        protected override void WriteTreatmentAnalysisVariable()
        {
            mWriter.WriteLine(FVSOptions.AnalysisVarLabel + " = " + FVSOptions.AnalysisValue);
        }
        protected override void WriteDataDestination()
        {
            // The output is always an .xls path, whatever the Excel option is set to.
            string pathname = AFProject.OutputFolder + CurrentCell.StandID + ".xls";
            mWriter.WriteLine(pathname);  //doesn't matter if we are going to mdb or xls
        }
    }
}
