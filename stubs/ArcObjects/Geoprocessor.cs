// Stand-in for the ESRI.ArcGIS.Geoprocessor part of ESRI ArcObjects, written for this add-in.
using System;
using ESRI.ArcGIS.esriSystem;

namespace ESRI.ArcGIS.Geoprocessor
{
    public interface IGPProcess { }

    public class Geoprocessor
    {
        public object Execute(IGPProcess process, ITrackCancel trackCancel) { throw new NotImplementedException(); }
    }
}
