/*
 * Estimates insect risk scores for one stand from FVS summary values and writes them to an
 * "InsectRisks" worksheet. ComputeInsectRisks drives the whole flow: it loads the labelled values
 * from the FVS_Compute sheet into fields, runs each risk model, and writes the results. The models
 * share fields and depend on call order. SpruceBudwormRisk sets domcrndia and replaces a zero
 * TOT_ATPA, and DFTussockMothRisk then reads both. DFTussockMothRisk sets slopeposition, which
 * SpruceBeetleRisk reads next. The result fields keep their last values between calls on the same
 * instance.
 */
using System;
using System.IO;

using Microsoft.Office.Interop.Excel;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    /// <summary>
    /// Holds one stand's inputs and risk results as fields, so one instance serves one computation
    /// at a time.
    /// </summary>
    class InsectRisks
    {
        // Risk 
        // (0) none
        // (1) low, (2) moderate, (3) high
    
        private float slp;
        /// <summary>
        /// Aspect in degrees. The budworm and tussock moth models both read it.
        /// </summary>
        private float asp;
        private float elv;
        /// <summary>
        /// Stays at its default 0 until DFTussockMothRisk sets it to 1, which changes the starting
        /// code in SpruceBeetleRisk.
        /// </summary>
        private float slopeposition;
        private float ACOVR;
        /// <summary>
        /// Derived as twice BBQMD in SpruceBudwormRisk, not loaded from the sheet.
        /// </summary>
        private float domcrndia;
        /// <summary>
        /// Fixed at 20 inside FirEngraverRisk, not loaded from the sheet.
        /// </summary>
        private float ccf;

        /// <summary>
        /// Gates every risk model: the models run only when this is above zero, and zero outputs a
        /// row of zeros.
        /// </summary>
        private float TOT_ABA;
        private float GF_ABA;
        private float ES_ABA;
        private float DFA_PROP;
        private float BBQMD;
        private float TOT_ATPA;
        private float GF_ATPA;
        private float DF_ATPA;
        private float ES_ATPA;
        private float SAF_ATPA;
        private float PP_ATPA;
        private float ES_AQMD;
        private float PP_AQMD;

        /// <summary>
        /// A continuous regression score clamped at zero, unlike the integer 0–3 style codes of the
        /// other models.
        /// </summary>
        private float mBudwormRisk;
        /// <summary>
        /// Call order inside the block matters, because later models read fields that earlier ones
        /// set. When TOT_ABA is not above zero, no model runs, and the result fields keep whatever
        /// they held before.
        /// </summary>
        internal void ComputeInsectRisks()
        {
            LoadFVSValues();

            if (TOT_ABA > 0)
            {
                SpruceBudwormRisk();
                PPMPBRisk();
                FirEngraverRisk();
                DFBeetleRisk();
                DFTussockMothRisk();
                SpruceBeetleRisk();
            }

            DisplayResultsInSpreadsheet();
        }

        /// <summary>
        /// Scans the first 40 rows for known labels. Each label is read with first argument 1 and
        /// its value with first argument 2 on the same row. Labels missing from those rows leave
        /// their fields at the previous value, or 0 on a new instance. A missing file loads nothing
        /// and shows no message.
        /// </summary>
        private void LoadFVSValues()
        {
            if (File.Exists(FVSOptions.SSPathName))
            {
                ExcelAgent oSS = new ExcelAgent();
                oSS.OpenSpreadsheet(FVSOptions.SSPathName);
                Worksheet oWShps = oSS.GetWorksheet("FVS_Compute");
                if (oWShps != null)
                {
                    // Only rows 1 to 40 are searched, so a label placed below row 40 is ignored.
                    for (int row = 1; row <= 40; row++)
                    {
                        switch (oSS.StringFromCell(1, row, oWShps))
                        {
                            case ("ELV"):
                                elv = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("SLP"):
                                slp = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("ASP"):
                                asp = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("ACOVR"):
                                ACOVR = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("TOT_ABA"):
                                TOT_ABA = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("BBQMD"):
                                BBQMD = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("TOT_ATPA"):
                                TOT_ATPA = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("GF_ATPA"):
                                GF_ATPA = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("PP_ATPA"):
                                PP_ATPA = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("DF_ATPA"):
                                DF_ATPA = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("ES_ATPA"):
                                ES_ATPA = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("SAF_ATPA"):
                                SAF_ATPA = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("GF_ABA"):
                                GF_ABA = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("ES_ABA"):
                                ES_ABA = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("DFA_PROP"):
                                DFA_PROP = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("ES_AQMD"):
                                ES_AQMD = oSS.ValueFromCell(2, row, oWShps);
                                break;
                            case ("PP_AQMD"):
                                PP_AQMD = oSS.ValueFromCell(2, row, oWShps);
                                break;
                        }
                    }
                    // The worksheet is released before the workbook is closed and Excel quits.
                    oSS.ReleaseWorksheet(oWShps);
                    oSS.CloseSpreadsheet();
                    oSS.Quit();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Output spreadsheet does not exist");
                }
            }
        }
        /// <summary>
        /// Combines aspect, host-species share, crown diameter and species presence into a linear
        /// score. For example, with asp 90, all trees in the four host species, BBQMD 5 (domcrndia
        /// 10) and only grand fir present: -28.5 + 18.58 + 1.21 + 39.3 - 0.45 - 6.05 = 24.09.
        /// </summary>
        private void SpruceBudwormRisk()
        {
            int gf;
            int df;
            int es;
            int saf;
            float rgfdfe2sp;

            // Each presence flag is 1 when that species has any trees per acre, else 0.
            if (GF_ATPA > 0) { gf = 1; } else { gf = 0; }
            if (DF_ATPA > 0) { df = 1; } else { df = 0; }
            if (ES_ATPA > 0) { es = 1; } else { es = 0; }
            if (SAF_ATPA > 0) { saf = 1; } else { saf = 0; }

            domcrndia = BBQMD * 2;

            rgfdfe2sp = 0;
            // Aspects from 0 up to but not including 180 give 1. At exactly 180 the next test
            // resets it to 0.
            if ((asp >= 0) && (asp <= 180)) { rgfdfe2sp = 1; };
            if (asp >= 180) { rgfdfe2sp = 0; }

            // Avoids division by zero. This overwrites the field itself, so DFTussockMothRisk
            // later divides by 0.0001 too.
            if (TOT_ATPA == 0)
            {
                TOT_ATPA = 0.0001f;
            }
            float rgfdfe2 = (GF_ATPA + ES_ATPA + SAF_ATPA + DF_ATPA) / TOT_ATPA;

             mBudwormRisk = (float)(-28.5 + 18.58 * rgfdfe2sp + 1.21 * rgfdfe2 + 3.93 * domcrndia - 0.045 * rgfdfe2 * domcrndia
                                        - 6.05 * gf - 4.43 * df - 0.09 * es - 40.17 * saf);
            // Negative regression results are floored at 0.
            if (mBudwormRisk < 0.0f)
            {
                mBudwormRisk = 0.0f;
            }
        }
        private int mPPMPBRisk;
        /// <summary>
        /// Compares mean tree spacing against two bounds scaled by ponderosa pine QMD. Risk stays 0
        /// when there are no pine trees per acre.
        /// </summary>
        private void PPMPBRisk()
        {
            mPPMPBRisk = 0;

            if (PP_ATPA > 0)
            {

                // For example, PP_ATPA 100 gives sqrt(435.6) ≈ 20.87, and PP_ATPA 400 gives ≈
                // 10.44.
                double meanspacing = Math.Sqrt(43560 / PP_ATPA);

                // With PP_AQMD 10 the bounds are 16 and 19.11. A spacing of 20.87 falls at or
                // above 19.11 and gives risk 1, and a spacing of 10.44 falls at or below 16 and
                // gives risk 3.
                if ((meanspacing > ((1.5 * PP_AQMD) + 1)) && (meanspacing < ((1.75 * PP_AQMD) + 1.61)))
                {
                    mPPMPBRisk = 2;
                }
                else if (meanspacing >= (1.75 * PP_AQMD) + 1.61)
                {
                    mPPMPBRisk = 1;
                }
                else if (meanspacing <= (1.5 * PP_AQMD) + 1)
                {
                    mPPMPBRisk = 3;
                }
            }
        }
        private int mFirEngraverRisk;
        /// <summary>
        /// Scores grand fir's basal-area share. The method is only reached when TOT_ABA &gt; 0, so
        /// the division is defined.
        /// </summary>
        private void FirEngraverRisk()
        {
            if (GF_ABA == 0)
            {
                mFirEngraverRisk = 0;
            }
            else
            {
                ccf = 20;
                // For example, a 25% share gives sqrt(25) × 20 = 100, which is risk 1. A 50% share
                // gives ≈ 141, which is risk 2. An 81% share gives 180, which is risk 3. Risk 2
                // begins near a 33% share, where 115 / 20 = 5.75 squared is ≈ 33.06.
                double nicrrir = Math.Sqrt(GF_ABA / TOT_ABA * 100) * ccf;

                if ((nicrrir >= 0) && (nicrrir < 115))
                {
                    mFirEngraverRisk = 1;
                }
                else if ((nicrrir >= 115) && (nicrrir < 180))
                {
                    mFirEngraverRisk = 2;
                }
                else if (nicrrir >= 180)
                {
                    mFirEngraverRisk = 3;
                }
                else
                {
                    // Reached only when nicrrir fails every comparison, as a NaN would, for
                    // example from a negative ratio under the square root.
                    mFirEngraverRisk = 1;
                }
            }
        }
        private void DFBeetleRisk()
        {

        }
        private int mDFTussockMothRisk;
        /// <summary>
        /// Runs a logistic model of host presence and maps the resulting probability to a risk
        /// code. Stands with no grand fir or Douglas-fir trees per acre score 0.
        /// </summary>
        private void DFTussockMothRisk()
        {
            if ((GF_ATPA + DF_ATPA) == 0)
            {
                mDFTussockMothRisk = 0;
            }
            else
            {
                // Aspect and slope are converted from degrees to radians, giving
                // cos(aspect)·tan(slope) and sin(aspect)·tan(slope).
                double caspo = Math.Cos((asp * Math.PI / 180)) * Math.Sin(slp * Math.PI / 180) / Math.Cos(slp * Math.PI / 180);
                double saspo = Math.Sin((asp * Math.PI / 180)) * Math.Sin(slp * Math.PI / 180) / Math.Cos(slp * Math.PI / 180);

                // Host trees as a percentage of all trees per acre.
                float rdfgf2 = (GF_ATPA + DF_ATPA) / TOT_ATPA * 100;
                // Set here so that SpruceBeetleRisk, which runs later, sees the ridge position.
                slopeposition = 1;
                // Canopy cover comes from CurrentCell.CC through double.Parse, which throws if
                // that text is not numeric.
                double fpdf = -0.852926 - 0.00023762 * elv + 0.00052207 * slp + 0.348125 * caspo + 0.733782 * saspo - 0.375624 * slopeposition +
                                0.0204993 * double.Parse(CurrentCell.CC) + 0.0168552 * domcrndia + 0.0186693 * rdfgf2;

                // The logistic transform maps fpdf into a probability. For example, fpdf 0 gives
                // 0.5, which is risk 2.
                double prdfgf2 = 1 / (1 + Math.Exp(-fpdf));

                if (prdfgf2 < 0) { mDFTussockMothRisk = -1; }
                else if (prdfgf2 < 0.21) { mDFTussockMothRisk = 1; }
                else if (prdfgf2 < 0.61) { mDFTussockMothRisk = 2; }
                else { mDFTussockMothRisk = 3; }
            }
        }

        private int mSpruceBeetleRisk;
        /// <summary>
        /// Builds an additive code in three steps. It starts from a slope or position code of 1 to
        /// 3, then adds 1 to 3 for each of spruce QMD, total basal area and spruce share. For
        /// example, a ridge (3) with ES_AQMD 14 (+2), TOT_ABA 120 (+2) and ES_PROP 0.7 (+3) gives
        /// 10.
        /// </summary>
        private void SpruceBeetleRisk()
        {
            if (ES_ABA == 0)
            {
                mSpruceBeetleRisk = 0;
            }
            else
            {
                int slopeExpCode;
                // Starts at 0, so when slopeposition is not 1 the <= 80 branch gives code 1.
                float ES_BAPER = 0;
                if (slopeposition == 1)  // SLOPE == ridge
                {
                    slopeExpCode = 3;
                }
                else if (ES_BAPER <= 80)
                {
                    slopeExpCode = 1;
                }
                else if (ES_BAPER <= 120)
                {
                    slopeExpCode = 2;
                }
                else
                {
                    slopeExpCode = 3;
                }

                // Stand Density Index
                if (ES_AQMD < 12)
                {
                    slopeExpCode++;
                }
                else if (ES_AQMD <= 16)
                {
                    slopeExpCode = slopeExpCode + 2;
                }
                else
                {
                    slopeExpCode = slopeExpCode + 3;
                }

                // Basal Index
                if (TOT_ABA < 100)
                {
                    slopeExpCode++;
                }
                else if (TOT_ABA <= 150)
                {
                    slopeExpCode = slopeExpCode + 2;
                }
                else
                {
                    slopeExpCode = slopeExpCode + 3;
                }

                // Spruce Proportion
                double ES_PROP = ES_ABA / TOT_ABA;
                if (ES_PROP < .5)
                {
                    slopeExpCode++;
                }
                else if (ES_PROP <= .65)
                {
                    slopeExpCode = slopeExpCode + 2;
                }
                else
                {
                    slopeExpCode = slopeExpCode + 3;
                }
                mSpruceBeetleRisk = slopeExpCode;
            }
        }

        /// <summary>
        /// Writes the same five results as a text report named from the stand ID in the output
        /// folder, overwriting any earlier file, and then opens it in the configured text editor.
        /// </summary>
        private void DisplayResults()
        {
            string pathName = AFProject.OutputFolder + CurrentCell.StandID + "risk.txt";
            using (FileStream fs = new FileStream(pathName, FileMode.Create, FileAccess.Write))
            using (StreamWriter w = new StreamWriter(fs))
            {
                if (TOT_ABA == 0)
                {
                    w.WriteLine("non forest");
                    // Labels are padded to 36 characters so the values line up in one column.
                    w.WriteLine("Spruce Budworm".PadRight(36) + "0");
                    w.WriteLine("Fir engraver".PadRight(36) + "0");
                    w.WriteLine("Ponderosa Pine Mountain Pine Beetle".PadRight(36) + "0");
                    w.WriteLine("Spruce Beetle".PadRight(36) + "0");
                    w.WriteLine("Tussock moth".PadRight(36) + "0");
                }
                else if (TOT_ABA > 0)
                {
                    w.WriteLine("Spruce Budworm".PadRight(36) + mBudwormRisk);
                    w.WriteLine("Fir engraver".PadRight(36) + mFirEngraverRisk);
                    w.WriteLine("Ponderosa Pine Mountain Pine Beetle".PadRight(36) + mPPMPBRisk);
                    w.WriteLine("Spruce Beetle".PadRight(36) + mSpruceBeetleRisk);
                    w.WriteLine("Tussock moth".PadRight(36) + mDFTussockMothRisk);
                }
            }
            Utils.OpenIfFound(AFProject.NotepadPath, AFProject.OutputFolder + CurrentCell.StandID + "risk.txt");
        }
        /// <summary>
        /// Adds an "InsectRisks" sheet based on the FVS_Compute sheet, with short labels in row 1
        /// and values in row 2. If TOT_ABA is negative, only the header row is written.
        /// </summary>
        private void DisplayResultsInSpreadsheet()
        {
            if (File.Exists(FVSOptions.SSPathName))
            {
                ExcelAgent oSS = new ExcelAgent();
                oSS.OpenSpreadsheet(FVSOptions.SSPathName);
                Worksheet oWShps = oSS.GetWorksheet("FVS_Compute");
                if (oWShps != null)
                {
                    Worksheet oWSNew = oSS.CreateWorksheet("InsectRisks", oWShps);
                    // The source sheet is released once the new sheet has been created from it.
                    oSS.ReleaseWorksheet(oWShps);

                    oSS.WriteToCell("A1", "SprcBdwm", oWSNew);
                    oSS.WriteToCell("B1", "FirEngrv", oWSNew);
                    oSS.WriteToCell("C1", "PPMtPnB", oWSNew);
                    oSS.WriteToCell("D1", "SprucBtl", oWSNew);
                    oSS.WriteToCell("E1", "TussockM", oWSNew);
                    

                    if (TOT_ABA == 0)
                    {
                        oSS.WriteToCell("A2", 0, oWSNew);
                        oSS.WriteToCell("B2", 0, oWSNew);
                        oSS.WriteToCell("C2", 0, oWSNew);
                        oSS.WriteToCell("D2", 0, oWSNew);
                        oSS.WriteToCell("E2", 0, oWSNew);
                    }
                    else if (TOT_ABA > 0)
                    {
                        oSS.WriteToCell("A2", mBudwormRisk, oWSNew);
                        // Integer codes are cast to float before being written.
                        oSS.WriteToCell("B2", (float)mFirEngraverRisk, oWSNew);
                        oSS.WriteToCell("C2", (float)mPPMPBRisk, oWSNew);
                        oSS.WriteToCell("D2", (float)mSpruceBeetleRisk, oWSNew);
                        oSS.WriteToCell("E2", (float)mDFTussockMothRisk, oWSNew);
                    }

                    oSS.ReleaseWorksheet(oWSNew);
                    oSS.CloseSpreadsheet();
                    oSS.Quit();
                }
            }
        }
    }
}
