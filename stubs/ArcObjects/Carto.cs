// Stand-in for the ESRI.ArcGIS.Carto part of ESRI ArcObjects, written for this add-in.
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Display;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ESRI.ArcGIS.Carto
{
    public interface IFeatureIdentifyObj { }

    public interface IActiveView
    {
        void Refresh();
        IScreenDisplay ScreenDisplay { get; }
    }

    public interface IAggregateOptions { bool IsAverage { set; } }

    public interface IDisplayRelationshipClass
    {
        void DisplayRelationshipClass(IRelationshipClass relClass, esriJoinType JoinType);
        IRelationshipClass RelationshipClass { get; }
    }

    public interface IEnumLayer
    {
        ILayer Next();
        void Reset();
    }

    public interface ILayer
    {
        string Name { get; set; }
        bool Valid { get; }
    }

    public interface IFeatureLayer : ILayer { IFeatureClass FeatureClass { get; set; } }

    public interface IFeatureSelection { ISelectionSet SelectionSet { get; } }

    public interface IGeoFeatureLayer { IFeatureClass DisplayFeatureClass { get; } }

    public interface IGroupLayer { void Add(ILayer Layer); }

    public interface IIdentify { IArray Identify(IGeometry geom); }

    public interface IIdentifyObj { void Flash(IScreenDisplay pDisplay); }

    public interface IMap
    {
        void AddLayer(ILayer Layer);
        void DeleteLayer(ILayer Layer);
        ILayer get_Layer(int Index);
        IEnumLayer get_Layers(UID uid, bool recursive);
        int LayerCount { get; }
        ISpatialReference SpatialReference { get; }
    }

    public interface IRasterRenderer
    {
        IRaster Raster { set; }
        void Update();
    }

    public interface IRasterClassifyColorRampRenderer
    {
        int ClassCount { get; set; }
        void set_Break(int Index, double Value);
        void set_Label(int Index, string Label);
        void set_Symbol(int Index, ISymbol Symbol);
    }

    public interface IRasterStretchColorRampRenderer
    {
        int BandIndex { set; }
        IColorRamp ColorRamp { set; }
    }

    public interface IRasterLayer : ILayer
    {
        void CreateFromDataset(IRasterDataset rasterDataset);
        void CreateFromFilePath(string sFilePath);
        IRaster Raster { get; }
        IRasterRenderer Renderer { set; }
    }

    public interface IRowIdentifyObject { IRow Row { get; } }

    public interface ISpatialJoin
    {
        IFeatureClass JoinAggregate(IName outputName, double maxMapDist);
        ITable JoinTable { set; }
        bool LeftOuterJoin { set; }
        ITable SourceTable { set; }
    }

    public class GroupLayer : IGroupLayer, ILayer
    {
        public readonly List<ILayer> Layers = new List<ILayer>();
        public string Name { get; set; }
        public bool Valid { get { return true; } }
        public void Add(ILayer Layer) { Layers.Insert(0, Layer); }
    }

    public class GroupLayerClass : GroupLayer { }

    /// <summary>A feature layer over its feature class (no join drawn: the display class is the class itself).</summary>
    public class FeatureLayerClass : IFeatureLayer, IGeoFeatureLayer, IGeoDataset, IDisplayRelationshipClass, IFeatureSelection, IIdentify, ITable
    {
        private SelectionSetClass mSelection;
        public string Name { get; set; }
        public bool Valid { get { return FeatureClass != null; } }
        public IFeatureClass FeatureClass { get; set; }
        public IFeatureClass DisplayFeatureClass { get { return FeatureClass; } }
        public ISpatialReference SpatialReference { get { return ((IGeoDataset)FeatureClass).SpatialReference; } }
        // the join the layer was given (null: none); memory relationship classes are in Joins.cs
        public void DisplayRelationshipClass(IRelationshipClass relClass, esriJoinType JoinType) { RelationshipClass = relClass; }
        public IRelationshipClass RelationshipClass { get; private set; }

        /// <summary>The layer's selection: empty until a caller adds OIDs to it.</summary>
        public ISelectionSet SelectionSet
        {
            get
            {
                if (mSelection == null || mSelection.Class != FeatureClass) mSelection = new SelectionSetClass((FeatureClass)FeatureClass);
                return mSelection;
            }
        }

        /// <summary>The features whose shape covers the point, or null when there is none.</summary>
        public IArray Identify(IGeometry geom)
        {
            IPoint p = (IPoint)geom;
            NetTopologySuite.Geometries.Point at = new NetTopologySuite.Geometries.Point(p.X, p.Y);
            ArrayClass found = new ArrayClass();
            foreach (Feature f in ((FeatureClass)FeatureClass).Rows)
                if (f.Geometry != null && f.Geometry.Covers(at)) found.Add(new FeatureIdentifyObject(f.Copy()));
            return found.Count == 0 ? null : found;
        }

        public void AddField(IField Field) { ((ITable)FeatureClass).AddField(Field); }
    }

    /// <summary>What Identify found: the feature as its row; flashing shows nothing here.</summary>
    public class FeatureIdentifyObject : IFeatureIdentifyObj, IIdentifyObj, IRowIdentifyObject
    {
        public FeatureIdentifyObject(IFeature feature) { Row = (IRow)feature; }
        public IRow Row { get; private set; }
        public void Flash(IScreenDisplay pDisplay) { }
    }

    /// <summary>What Identify found on a raster: the cell's value; flashing shows nothing here.</summary>
    public class RasterIdentifyObject : IIdentifyObj
    {
        public readonly double Value;
        public RasterIdentifyObject(double value) { Value = value; }
        public void Flash(IScreenDisplay pDisplay) { }
    }

    public class RasterLayerClass : IRasterLayer, IIdentify
    {
        public RasterDataset Dataset;
        public string Name { get; set; }
        public bool Valid { get { return Dataset != null; } }
        public void CreateFromDataset(IRasterDataset rasterDataset) { Dataset = (RasterDataset)rasterDataset; Name = Dataset.Name; }
        public void CreateFromFilePath(string sFilePath) { CreateFromDataset(RasterDataset.Open(sFilePath)); }
        public IRaster Raster { get { return Dataset == null ? null : Dataset.CreateDefaultRaster(); } }
        public IRasterRenderer Renderer { get; set; }

        /// <summary>The value of the cell under the point, or null off the raster or on NoData.</summary>
        public IArray Identify(IGeometry geom)
        {
            IPoint p = (IPoint)geom;
            AsciiGrid g = Dataset.Grid;
            double v = g.At((int)Math.Floor((p.X - g.XLL) / g.CellSize), (int)Math.Floor((g.YLL + g.Rows * g.CellSize - p.Y) / g.CellSize));
            if (double.IsNaN(v)) return null;
            ArrayClass found = new ArrayClass();
            found.Add(new RasterIdentifyObject(v));
            return found;
        }
    }

    public class RasterClassifyColorRampRenderer : IRasterClassifyColorRampRenderer, IRasterRenderer
    {
        public readonly Dictionary<int, double> Breaks = new Dictionary<int, double>();
        public readonly Dictionary<int, string> Labels = new Dictionary<int, string>();
        public readonly Dictionary<int, ISymbol> Symbols = new Dictionary<int, ISymbol>();
        public int ClassCount { get; set; }
        public void set_Break(int Index, double Value) { Breaks[Index] = Value; }
        public void set_Label(int Index, string Label) { Labels[Index] = Label; }
        /// <summary>Keeps its own copy of the symbol, as the host does, so the caller may reuse its object.</summary>
        public void set_Symbol(int Index, ISymbol Symbol) { SimpleFillSymbol f = Symbol as SimpleFillSymbol; Symbols[Index] = f == null ? Symbol : new SimpleFillSymbol { Color = f.Color }; }
        public IRaster Raster { get; set; }
        /// <summary>
        /// Update does nothing in this stub, so the breaks, labels and symbols stay exactly as they
        /// were set, whereas the ArcObjects renderer updates itself here with the changes made to
        /// it.
        /// </summary>
        public void Update() { }
    }

    public class RasterStretchColorRampRenderer : IRasterStretchColorRampRenderer, IRasterRenderer
    {
        public int BandIndex { get; set; }
        public IColorRamp ColorRamp { get; set; }
        public IRaster Raster { get; set; }
        /// <summary>
        /// Update is also empty here, while the ArcObjects stretch renderer applies its changed
        /// raster, band and color ramp when this is called.
        /// </summary>
        public void Update() { }
    }

    public class SpatialJoinClass : ISpatialJoin, IAggregateOptions
    {
        public ITable JoinTable { get; set; }
        public ITable SourceTable { get; set; }
        public bool LeftOuterJoin { get; set; }
        public bool IsAverage { get; set; }

        /// <summary>Writes the source features with the averages of the join features near each (Overlay.JoinAverage) as the named shapefile.</summary>
        public IFeatureClass JoinAggregate(IName outputName, double maxMapDist)
        {
            if (!IsAverage) throw new NotSupportedException("The stand-in joins with averages only");
            FeatureClassNameClass to = (FeatureClassNameClass)outputName;
            FeatureClass joined = Overlay.JoinAverage((FeatureClass)SourceTable, (FeatureClass)JoinTable, maxMapDist, LeftOuterJoin, to.Name);
            return ShapefileClass.Write(joined, ((WorkspaceNameClass)to.WorkspaceName).PathName, to.Name);
        }
    }
}
