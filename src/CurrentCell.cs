/*
 * Keeps static state for the map point the user last picked and the stand under it. SelectPoint
 * turns screen coordinates into a map point and fills both fields. GetStandForPoint runs an
 * identify on the stand layer, flashes the first feature it finds and returns that feature's stand
 * ID field as text. The layer properties each sample a named raster at the stored point through
 * LayerValue, so they return "n/a" until SelectPoint has been called.
 */
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.Geometry;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.esriSystem;
using System.Windows.Forms;

namespace ArcFuels
{
    class CurrentCell
    {
        /// <summary>
        /// Stays null until SelectPoint runs; LayerValue checks for that case.
        /// </summary>
        private static IPoint mPoint;
        private static string mStandID;

        internal static void SelectPoint(int x, int y)
        {
            IMxApplication app = (IMxApplication)ArcMap.Application;
            mPoint = app.Display.DisplayTransformation.ToMapPoint(x, y);
            mStandID = GetStandForPoint(x, y);
        }

        internal static string GetStandForPoint(int x, int y)
        {
            IMxApplication mApp = (IMxApplication)ArcMap.Application;
            IAppDisplay mDisplay = ((IMxApplication)ArcMap.Application).Display;

            IIdentify ident = (IIdentify)Utils.GetStandLayer();
            // Returns an empty string when there is no stand layer, so SelectPoint then stores an
            // empty stand ID.
            if (ident == null) return "";
            JoinAgent.RemoveJoins();

            IPoint aPoint = mApp.Display.DisplayTransformation.ToMapPoint(x, y);
            IArray aArray = ident.Identify(aPoint);
            // Returns an empty string when the identify result array is null.
            if (aArray == null)
            {
                MessageBox.Show("No stand selected");
                return "";
            }

            // Only the first identified element is used; any other hits at the same point are
            // ignored.
            IFeatureIdentifyObj feature_obj = aArray.get_Element(0) as IFeatureIdentifyObj;
            IIdentifyObj idobj = (IIdentifyObj)feature_obj;

            idobj.Flash(mApp.Display);

            IRowIdentifyObject row_obj = (IRowIdentifyObject)feature_obj;
            IRow obj_row = row_obj.Row;
            IFeature feature = (IFeature)obj_row;
            string standIDField = AFProject.StandIDAttribute;
            int idx = 0;
            idx = feature.Fields.FindField(standIDField);
            // FindField returns -1 for a missing field. Because the test is <= 0, a field at index
            // 0 also takes the not-found path.
            if (idx <= 0)
            {
                MessageBox.Show("Field " + standIDField + " not found in attribute table " + Utils.GetStandLayer().FeatureClass.AliasName);
                return "";
            }
            return feature.get_Value(idx).ToString();
        }

        internal static string StandID { get { return mStandID; } }
        internal static IPoint Location { get { return mPoint; } }
        /// <summary>
        /// Each of these getters samples its raster again every time it is read; nothing is cached.
        /// </summary>
        internal static string Elevation { get { return LayerValue(AFProject.ElevationLayer); } }
        internal static string Slope { get { return LayerValue(AFProject.SlopeLayer); } }
        internal static string Aspect { get { return LayerValue(AFProject.AspectLayer); } }
        internal static string FuelModel { get { return LayerValue(AFProject.FMLayer); } }
        internal static string CC { get { return LayerValue(AFProject.CCLayer); } }
        internal static string CH { get { return LayerValue(AFProject.CHLayer); } }
        internal static string CBH { get { return LayerValue(AFProject.CBHLayer); } }
        internal static string CBD { get { return LayerValue(AFProject.CBDLayer); } }

        /// <summary>
        /// Returns "n/a" if no point is stored or the layer name is empty. Otherwise it reads the
        /// raster value at the stored point and formats it with up to three decimals, so 1234.5678
        /// becomes "1234.568".
        /// </summary>
        internal static string LayerValue(string lyr)
        {
            if (mPoint == null || lyr == "") return "n/a";
            PointData data = new PointData(Utils.GetRasterByName(lyr));
            return data.GetPointValue(mPoint).ToString("#.###");
        }
    }
}
