/*
 * Writes FVS keyword settings for an analysis driven by FVSOptions.FLClassValue. It reuses the
 * base writer but changes two steps. The prescription setup drops the analysis KCP when the class
 * is "0". The analysis-variable step writes the class and an FLEN value derived from it.
 */
using System.Collections.Generic;

namespace ArcFuels
{
    class FLPKeyWriter : FVSKeyWriter
    {
        protected override void InitializePrescriptions()
        {
            //these lists are already updated and stored in AFProject
            //in the case of this derived class, one of the KCPs may be excluded
            mbKCP = true;
            mKCPs = new List<string>();
            foreach (string kcp in AFProject.KcpList)
            {
                // The analysis KCP is skipped only when the class is "0". For any other class,
                // every KCP from AFProject.KcpList is kept in its original order.
                if (kcp == FVSOptions.AnalysisKCP && FVSOptions.FLClassValue == "0")
                { 
                    continue;
                } 
                else
                {
                    mKCPs.Add(kcp);
                }
            }
            // Field-based prescriptions are turned on only when at least one Rx field is
            // configured. Note that the list is shared with FVSOptions, not copied.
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
            mWriter.WriteLine("FLClass = " + FVSOptions.FLClassValue);
            float eqFL;
            // A CategoryCount of "20" uses the linear formula. Every other count uses the
            // six-entry table below.
            if (FVSOptions.CategoryCount == "20")
            {
                // For example, class "3" gives 3 × 1.64 − 0.82 = 4.10. float.Parse throws if the
                // class is not numeric.
                eqFL = float.Parse(FVSOptions.FLClassValue) * 1.64f - 0.82f;
                if (FVSOptions.FLClassValue == "0")
                {
                    eqFL = 0;   //will not actually be written
                }
            }
            else //6
            {
                // Classes "1" to "6" map to 1, 3, 5, 7, 10 and 20. Any other text, including "0",
                // yields 0.
                switch (FVSOptions.FLClassValue)
                {
                    case "1":
                        eqFL = 1.0f;
                        break;
                    case "2":
                        eqFL = 3.0f;
                        break;
                    case "3":
                        eqFL = 5.0f;
                        break;
                    case "4":
                        eqFL = 7.0f;
                        break;
                    case "5":
                        eqFL = 10.0f;
                        break;
                    case "6":
                        eqFL = 20.0f;
                        break;
                    default:
                        eqFL = 0;
                        break;
                }
            }
            mWriter.WriteLine("FLEN = " + eqFL);
        }
    }
}
