using System.Collections.Generic;

namespace ArcFuels
{
    /// <summary>
    /// Landscape treatment analysis writer: each run uses the copy of the analysis kcp file made
    /// for its value (AnalysisKCP + "_" + AnalysisValue, written by
    /// LandscapeAnalysisAgent.WriteAnalysisKCPFile) and adds "label = value" to the COMPUTE block,
    /// so the runs can be told apart in the output database.
    /// </summary>
    class FVSTAKeyWriter : FVSKeyWriter
    {
        protected override void InitializePrescriptions()
        {
            mbKCP = true;
            mKCPs = new List<string>();
            foreach (string kcp in AFProject.KcpList)
            {
                if (kcp == FVSOptions.AnalysisKCP)
                {
                    mKCPs.Add(kcp + "_" + FVSOptions.AnalysisValue);
                }
                else
                {
                    mKCPs.Add(kcp);
                }
            }
            if (FVSOptions.RxFieldList.Count > 0)
            {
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
    }
}
