/*
 * Turns fields of a polygon feature class into temporary rasters and drives the weighted NVC
 * calculation over a set of HVRAs. Calls must run in order: setting FLPLayerName picks the feature
 * class, the field prefix and FILCount; AddHVRA collects the HVRAs; SetupRasters rasterizes each
 * FIL field and the BP field and hands them to every HVRA; CalculateWeightedNVC then computes each
 * HVRA's expected value and combines them in a WNVCData. The progress meter is sized in
 * SetupRasters and stepped by both later stages.
 */
using System.Collections.Generic;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geometry;

namespace ArcFuels
{
    class WNVCAgent
    {
        /// <summary>
        /// One raster per FIL field, in field order, rebuilt on each SetupRasters call.
        /// </summary>
        private List<RasterData> mFILs;
        ProgressMeter mProgressMeter;
        IFeatureClass mFLPFeatureClass = null;
        /// <summary>
        /// Overwritten by GetFILCount; SetupRasters reads fields named this prefix plus an index
        /// from 1 to mFILCount.
        /// </summary>
        string mFILPrefix = "FIL";
        int mFILCount = 0;
        RasterData mBPData = new RasterData();
        List<HVRAData> mHVRAs = new List<HVRAData>();
        
        internal WNVCAgent(ProgressMeter progmeter)
        {
            mProgressMeter = progmeter;
        }

        internal string FLPLayerName
        {
            // The feature class is kept only when it yields a nonzero FIL count; a null name, any
            // exception from the lookup or cast, or a zero count leaves it null.
            set
            {
                if (value != null)
                {
                    try
                    {
                        IFeatureLayer featureLayer = (IFeatureLayer)Utils.GetLayerByName(value); ;
                        mFILCount = GetFILCount(featureLayer.FeatureClass);
                        if (mFILCount > 0)
                        {
                            mFLPFeatureClass = featureLayer.FeatureClass;
                        }
                        else
                        {
                            mFLPFeatureClass = null;
                        }                       
                    }
                    catch
                    {
                        mFLPFeatureClass = null;
                    }
                }
                else
                {
                    mFLPFeatureClass = null;
                }
            }
        }

        /// <summary>
        /// Example: prefix "FL_m" gives 6 only if FL_5m_1 exists, otherwise 0; any other nonempty
        /// prefix gives 20 when prefix plus "20" exists and 6 otherwise, with no check of the lower
        /// fields.
        /// </summary>
        private int GetFILCount(IFeatureClass fc)
        {
            mFILPrefix = RiskOptions.GetFILPrefix(fc);
            if(mFILPrefix == "")
            {
                return 0;
            }
            else if (mFILPrefix == "FL_m")
            {
                int fieldIndex = fc.FindField("FL_5m_1");
                if (fieldIndex > -1)
                {
                    return 6;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                int fieldIndex = fc.FindField(mFILPrefix + "20");
                if (fieldIndex > -1)
                {
                    return 20;
                }
                else
                {
                    return 6;
                }
            }            
        }

        internal int FILCount
        {
            get
            {
                return mFILCount;
            }
        }
        
        internal IFeatureClass FLPFeatureClass
        {
            get
            {
                return mFLPFeatureClass;
            }
        }
       
        internal void AddHVRA(HVRAData hvra)
        {
            mHVRAs.Add(hvra);
        }

        internal List<HVRAData> HVRAs
        {
            get
            {
                return mHVRAs;
            }
        }
        
        internal void SetupRasters()
        {
            // Three steps are reserved beyond one per FIL field and one per HVRA; the FIL loop
            // here and the HVRA loop in CalculateWeightedNVC use up those per-item steps.
            mProgressMeter.Initialize("Calculate Weighted NVC", mFILCount + mHVRAs.Count + 3);

            //Rasterize FILs
            mProgressMeter.Message = "Converting FLP data to rasters";
            mFILs = new List<RasterData>();
            IMap map = ArcMap.Document.FocusMap; //WNVC requires focus map
            ISpatialReference sr = map.SpatialReference;
            if(sr == null)
            {
                sr = new UnknownCoordinateSystem(); //WNVC not based on raster outputs, so we just need something here.
            }
            // Indices are 1-based, so with prefix "FIL" and a count of 6 the fields FIL1 through
            // FIL6 are read.
            for (int i = 1; i <= mFILCount; i++)
            {
                AttributeToRasterAgent agent = new AttributeToRasterAgent(mFILPrefix+i, mFLPFeatureClass, sr, 30.0);
                IRaster raster = agent.MakeRaster(Utils.NewTempRasterName, Utils.TempFolder);
                RasterData data = new RasterData();
                data.SetupRaster(raster);
                mFILs.Add(data);
                mProgressMeter.PerformStep();
            }
            //rasterize BP    
            AttributeToRasterAgent agentBP = new AttributeToRasterAgent(GetBPFieldName(mFLPFeatureClass), mFLPFeatureClass, sr, 30.0);
            IRaster rasterBP = agentBP.MakeRaster(Utils.NewTempRasterName, Utils.TempFolder);
            mBPData = new RasterData();
            mBPData.SetupRaster(rasterBP);

            //Transfer rasters
            foreach (HVRAData hvra in mHVRAs)
            {
                // Every HVRA receives the same FIL list and BP data, so HVRAs added after this
                // call get no rasters.
                hvra.TransferFLPRasters(mFILs, mBPData);
            }
        }

        /// <summary>
        /// Returns the first field found in the order BP, PBurn, BurnProb, BurnProbab, or an empty
        /// string if none exists.
        /// </summary>
        private string GetBPFieldName(IFeatureClass fc)
        {
            if (fc.FindField("BP") > -1)
            {
                return "BP";
            }
            else if (fc.FindField("PBurn") > -1) //LF2010
            {
                return "PBurn";
            }
            else if (fc.FindField("BurnProb") > -1) //Not typical data source
            {
                return "BurnProb";
            }
            else if (fc.FindField("BurnProbab") > -1) //LF2012
            {
                return "BurnProbab";
            }
            else
            {
                return ""; 
            }
        }

        /// <summary>
        /// Needs SetupRasters to have run first, since each HVRA computes from the rasters it was
        /// given there; the combined result is built from all HVRAs only after each has finished.
        /// </summary>
        internal WNVCData CalculateWeightedNVC()
        {
            mProgressMeter.Message = "Calculating ENVC for HVRAs";
            foreach (HVRAData data in mHVRAs)
            {
                data.CalculateExpectedNVC();
                mProgressMeter.PerformStep();
            }

            WNVCData wnvc = new WNVCData();
            wnvc.TransferHVRARasters(mHVRAs);
            wnvc.CalculateWeightedNVC();
            return wnvc;
        }

    }
}
