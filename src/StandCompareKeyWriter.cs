/*
 * Writes stand keyword files for comparison runs, taking the KCP list of round A or B and naming
 * each output file after its stand.
 */
namespace ArcFuels
{
    class StandCompareKeyWriter : StandKeyWriter
    {
        protected override void InitializePrescriptions()
        {
            // Any round other than "A" uses KcpListB. An empty list sets mbKCP false and leaves
            // mKCPs unchanged.
            if (FVSOptions.ComparisonRound == "A")
            {
                if (AFProject.KcpList.Count > 0)
                {
                    mbKCP = true;
                    mKCPs = AFProject.KcpList;
                }
                else
                {
                    mbKCP = false;
                }
                
            }
            else
            {
                if (FVSOptions.KcpListB.Count > 0)
                {
                    mbKCP = true;
                    mKCPs = FVSOptions.KcpListB;
                }
                else
                {
                    mbKCP = false;
                }
            }

            mbFieldRx = false;
        }

        protected override void WriteDataDestination()
        {
            string fn;
            // Joined without a separator, so OutputFolder must end with one.
            fn = AFProject.OutputFolder + CurrentCell.StandID + ".xls";
            mWriter.WriteLine(fn);
        }
    }
}
