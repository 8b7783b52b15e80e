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

    public class FeatureLayerClass : IFeatureLayer, IGeoFeatureLayer, IGeoDataset, IDisplayRelationshipClass, IFeatureSelection, IIdentify, ITable
    {
        public string Name { get; set; }
        public bool Valid { get { throw new NotImplementedException(); } }
        public IFeatureClass FeatureClass { get; set; }
        public IFeatureClass DisplayFeatureClass { get { throw new NotImplementedException(); } }
        public ISpatialReference SpatialReference { get { throw new NotImplementedException(); } }
        public void DisplayRelationshipClass(IRelationshipClass relClass, esriJoinType JoinType) { throw new NotImplementedException(); }
        public IRelationshipClass RelationshipClass { get { throw new NotImplementedException(); } }
        public ISelectionSet SelectionSet { get { throw new NotImplementedException(); } }
        public IArray Identify(IGeometry geom) { throw new NotImplementedException(); }
        public void AddField(IField Field) { throw new NotImplementedException(); }
    }

    public class RasterLayerClass : IRasterLayer
    {
        public RasterDataset Dataset;
        public string Name { get; set; }
        public bool Valid { get { return Dataset != null; } }
        public void CreateFromDataset(IRasterDataset rasterDataset) { Dataset = (RasterDataset)rasterDataset; Name = Dataset.Name; }
        public void CreateFromFilePath(string sFilePath) { CreateFromDataset(RasterDataset.Open(sFilePath)); }
        public IRaster Raster { get { return Dataset == null ? null : Dataset.CreateDefaultRaster(); } }
        public IRasterRenderer Renderer { get; set; }
    }

    public class RasterClassifyColorRampRenderer : IRasterClassifyColorRampRenderer, IRasterRenderer
    {
        public readonly Dictionary<int, double> Breaks = new Dictionary<int, double>();
        public readonly Dictionary<int, string> Labels = new Dictionary<int, string>();
        public readonly Dictionary<int, ISymbol> Symbols = new Dictionary<int, ISymbol>();
        public int ClassCount { get; set; }
        public void set_Break(int Index, double Value) { Breaks[Index] = Value; }
        public void set_Label(int Index, string Label) { Labels[Index] = Label; }
        public void set_Symbol(int Index, ISymbol Symbol) { Symbols[Index] = Symbol; }
        public IRaster Raster { get; set; }
        public void Update() { }
    }

    public class RasterStretchColorRampRenderer : IRasterStretchColorRampRenderer, IRasterRenderer
    {
        public int BandIndex { get; set; }
        public IColorRamp ColorRamp { get; set; }
        public IRaster Raster { get; set; }
        public void Update() { }
    }

    public class SpatialJoinClass : ISpatialJoin, IAggregateOptions
    {
        public ITable JoinTable { get; set; }
        public ITable SourceTable { get; set; }
        public bool LeftOuterJoin { get; set; }
        public bool IsAverage { get; set; }
        public IFeatureClass JoinAggregate(IName outputName, double maxMapDist) { throw new NotImplementedException(); }
    }
}
