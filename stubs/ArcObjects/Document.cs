// Stand-in for the host side of ArcMap (application, document, map, display), written for this
// add-in: the map holds the host's layers by name; nothing is drawn.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public class Map : IMap, IActiveView
    {
        // the interface ID the add-in passes to get_Layers to ask for feature layers only
        const string FeatureLayerID = "{E156D7E5-22AF-11D3-9F99-00C04F6BC78E}";
        private readonly List<ILayer> mLayers = new List<ILayer>();
        private readonly AppDisplay mDisplay = new AppDisplay();

        // raised when the layer list changes or the view is refreshed, so the host can redraw
        public event EventHandler Changed;

        public void AddLayer(ILayer Layer) { mLayers.Insert(0, Layer); OnChanged(); }
        public void DeleteLayer(ILayer Layer) { mLayers.Remove(Layer); OnChanged(); }
        public ILayer get_Layer(int Index) { return mLayers[Index]; }
        public int LayerCount { get { return mLayers.Count; } }

        public IEnumLayer get_Layers(UID uid, bool recursive)
        {
            List<ILayer> found = new List<ILayer>();
            Collect(mLayers, recursive, uid != null && FeatureLayerID.Equals(uid.Value), found);
            return new EnumLayer(found);
        }

        private static void Collect(IEnumerable<ILayer> layers, bool recursive, bool featureOnly, List<ILayer> found)
        {
            foreach (ILayer lyr in layers)
            {
                if (!featureOnly || lyr is IFeatureLayer) found.Add(lyr);
                GroupLayer group = lyr as GroupLayer;
                if (recursive && group != null) Collect(group.Layers, true, featureOnly, found);
            }
        }

        // the map's coordinate system: the one set by the host, else unknown
        private ISpatialReference mSpatialReference;
        public ISpatialReference SpatialReference
        {
            get { return mSpatialReference ?? new UnknownCoordinateSystemClass(); }
            set { mSpatialReference = value; }
        }

        public void Refresh() { OnChanged(); }
        public IScreenDisplay ScreenDisplay { get { return mDisplay; } }
        public AppDisplay Display { get { return mDisplay; } }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class EnumLayer : IEnumLayer
    {
        private readonly List<ILayer> mLayers;
        private int mNext;
        public EnumLayer(List<ILayer> layers) { mLayers = layers; }
        public ILayer Next() { return mNext < mLayers.Count ? mLayers[mNext++] : null; }
        public void Reset() { mNext = 0; }
    }
}

namespace ESRI.ArcGIS.Display
{
    public class AppDisplay : IAppDisplay
    {
        private readonly DisplayTransformation mTransformation = new DisplayTransformation();
        public IDisplayTransformation DisplayTransformation { get { return mTransformation; } }
        public DisplayTransformation Transformation { get { return mTransformation; } }
    }

    /// <summary>
    /// Maps the map panel's pixels over the visible extent (the layers' full extent): pixel (0,0)
    /// is the upper left corner, and a pixel stands for the map point at its centre.
    /// </summary>
    public class DisplayTransformation : IDisplayTransformation
    {
        public double XMin, YMin, XMax = 1, YMax = 1;
        public int DeviceWidth = 1, DeviceHeight = 1;

        public IPoint ToMapPoint(int X, int Y)
        {
            IPoint pt = new PointClass();
            pt.PutCoords(XMin + (X + 0.5) * (XMax - XMin) / DeviceWidth, YMax - (Y + 0.5) * (YMax - YMin) / DeviceHeight);
            return pt;
        }
    }
}

namespace ESRI.ArcGIS.ArcMapUI
{
    public class MxDocument : IMxDocument
    {
        private readonly Map mMap = new Map();

        // raised by UpdateContents, so the host can refresh its table of contents
        public event EventHandler ContentsChanged;

        public IMap FocusMap { get { return mMap; } }
        public IActiveView ActiveView { get { return mMap; } }
        public Map Map { get { return mMap; } }
        public void UpdateContents() { if (ContentsChanged != null) ContentsChanged(this, EventArgs.Empty); }
    }
}

namespace ESRI.ArcGIS.Framework
{
    public class HostApplication : IApplication, IMxApplication
    {
        private readonly MxDocument mDocument;
        public HostApplication(MxDocument document) { mDocument = document; }
        public MxDocument Document { get { return mDocument; } }
        public IAppDisplay Display { get { return mDocument.Map.Display; } }
    }
}
