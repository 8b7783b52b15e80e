// Stand-in for ESRI ArcObjects' feature overlays, written for this add-in: feature-to-raster conversion
// (GeoAnalyst's IConversionOp), the Intersect tool (AnalysisTools run by the Geoprocessor), the spatial
// join with averages (Carto's ISpatialJoin) and feature-class export (GeoDatabaseUI), each computed
// through NetTopologySuite on the stand-in's in-memory feature classes.
using System;
using System.Collections.Generic;
using System.Linq;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.Geometry;
using NetTopologySuite.Geometries.Prepared;
using NetTopologySuite.Geometries.Utilities;
using Nts = NetTopologySuite.Geometries;

namespace ESRI.ArcGIS.Geodatabase
{
    internal static class Overlay
    {
        /// <summary>
        /// The OID raster of the features at the cell size: a cell whose centre lies in a polygon (its edge
        /// counts) or that holds a point gets that feature's OID, the lowest OID where several do; other
        /// cells are NoData. For polygons the grid starts at the features' upper-left corner; points sit at
        /// cell centres, the grid reaching half a cell beyond them.
        /// </summary>
        internal static AsciiGrid Rasterize(FeatureClass fc, double cell)
        {
            if (!(cell > 0)) throw new ArgumentException("No cell size set for the conversion of " + fc.Name);
            Nts.Envelope env = new Nts.Envelope();
            foreach (Feature f in fc.Rows) if (f.Geometry != null) env.ExpandToInclude(f.Geometry.EnvelopeInternal);
            if (env.IsNull) throw new ArgumentException("No features to convert in " + fc.Name);
            bool points = Dimension(fc) == 0;
            double half = points ? cell / 2 : 0, top = env.MaxY + half;
            AsciiGrid g = new AsciiGrid { CellSize = cell, IsInteger = true, SpatialReference = fc.SpatialReference, XLL = env.MinX - half };
            g.Cols = points ? AsciiGrid.Pixel(env.Width / cell) + 1 : Math.Max(1, (int)Math.Ceiling(env.Width / cell - 1e-6));
            g.Rows = points ? AsciiGrid.Pixel(env.Height / cell) + 1 : Math.Max(1, (int)Math.Ceiling(env.Height / cell - 1e-6));
            g.YLL = top - g.Rows * cell;
            g.V = new double[g.Cols, g.Rows];
            for (int c = 0; c < g.Cols; c++) for (int r = 0; r < g.Rows; r++) g.V[c, r] = double.NaN;
            foreach (Feature f in fc.Rows)
            {
                if (f.Geometry == null || f.Geometry.IsEmpty) continue;
                if (points)
                {
                    foreach (Nts.Coordinate p in f.Geometry.Coordinates) Set(g, AsciiGrid.Pixel((p.X - g.XLL) / cell), AsciiGrid.Pixel((top - p.Y) / cell), f.OID);
                    continue;
                }
                IPreparedGeometry shape = PreparedGeometryFactory.Prepare(f.Geometry);
                Nts.Envelope e = f.Geometry.EnvelopeInternal;
                for (int c = Math.Max(0, (int)Math.Floor((e.MinX - g.XLL) / cell)); c < g.Cols && g.XLL + c * cell <= e.MaxX; c++)
                    for (int r = Math.Max(0, (int)Math.Floor((top - e.MaxY) / cell)); r < g.Rows && top - r * cell >= e.MinY; r++)
                        if (double.IsNaN(g.V[c, r]) && shape.Covers(new Nts.Point(g.XLL + (c + 0.5) * cell, top - (r + 0.5) * cell))) g.V[c, r] = f.OID;
            }
            return g;
        }

        private static void Set(AsciiGrid g, int c, int r, int oid)
        {
            if (c >= 0 && r >= 0 && c < g.Cols && r < g.Rows && double.IsNaN(g.V[c, r])) g.V[c, r] = oid;
        }

        private static int Dimension(FeatureClass fc)
        {
            if (fc.ShapeType == esriGeometryType.esriGeometryPoint || fc.ShapeType == esriGeometryType.esriGeometryMultipoint) return 0;
            return fc.ShapeType == esriGeometryType.esriGeometryPolyline ? 1 : 2;
        }

        /// <summary>
        /// The Intersect tool: each pair of features of a and b that meet gives their common part (of the
        /// lower of the two dimensions) with FID_a, a's attributes, FID_b and b's attributes.
        /// </summary>
        internal static FeatureClass Intersect(FeatureClass a, FeatureClass b, string name)
        {
            int dim = Math.Min(Dimension(a), Dimension(b));
            esriGeometryType type = dim == 0 ? esriGeometryType.esriGeometryPoint : dim == 1 ? esriGeometryType.esriGeometryPolyline : esriGeometryType.esriGeometryPolygon;
            FeatureClass o = new FeatureClass(name, type, "FID", a.SpatialReference);
            foreach (FeatureClass fc in new[] { a, b })
            {
                Add(o, "FID_" + fc.Name, esriFieldType.esriFieldTypeInteger);
                foreach (FieldClass f in fc.FieldList.Skip(2)) Add(o, f.Name, f.Type);
            }
            foreach (Feature fa in a.Rows)
                foreach (Feature fb in b.Rows)
                {
                    if (!fa.Geometry.EnvelopeInternal.Intersects(fb.Geometry.EnvelopeInternal)) continue;
                    Nts.Geometry g = fa.Geometry.Intersection(fb.Geometry);
                    ICollection<Nts.Geometry> parts = dim == 0 ? PointExtracter.GetPoints(g) : dim == 1 ? LineStringExtracter.GetLines(g) : PolygonExtracter.GetPolygons(g);
                    if (parts.Count == 0) continue;
                    o.AddRow(g.Factory.BuildGeometry(parts), new object[] { fa.OID }.Concat(fa.Values.Skip(2)).Concat(new object[] { fb.OID }).Concat(fb.Values.Skip(2)));
                }
            return o;
        }

        /// <summary>
        /// The spatial join with averages: each source feature with the join features within maxDist of it
        /// keeps its attributes, then Count_ and Avg_ of each numeric join field (0 where none is near;
        /// without a left outer join such a feature is left out).
        /// </summary>
        internal static FeatureClass JoinAverage(FeatureClass source, FeatureClass join, double maxDist, bool leftOuter, string name)
        {
            FeatureClass o = new FeatureClass(name, source.ShapeType, "FID", source.SpatialReference);
            foreach (FieldClass f in source.FieldList.Skip(2)) Add(o, f.Name, f.Type);
            Add(o, "Count_", esriFieldType.esriFieldTypeInteger);
            List<int> numeric = Enumerable.Range(2, join.FieldList.Count - 2).Where(i => join.FieldList[i].Type == esriFieldType.esriFieldTypeInteger ||
                join.FieldList[i].Type == esriFieldType.esriFieldTypeSmallInteger || join.FieldList[i].Type == esriFieldType.esriFieldTypeSingle || join.FieldList[i].Type == esriFieldType.esriFieldTypeDouble).ToList();
            foreach (int i in numeric) Add(o, "Avg_" + join.FieldList[i].Name, esriFieldType.esriFieldTypeDouble);
            foreach (Feature s in source.Rows)
            {
                List<Feature> near = join.Rows.Where(j => s.Geometry.IsWithinDistance(j.Geometry, maxDist)).ToList();
                if (near.Count == 0 && !leftOuter) continue;
                o.AddRow(s.Geometry, s.Values.Skip(2).Concat(new object[] { near.Count })
                    .Concat(numeric.Select(i => (object)(near.Count == 0 ? 0 : near.Average(j => Convert.ToDouble(j.Values[i]))))));
            }
            return o;
        }

        /// <summary>A field as a shapefile can hold it: the name cut to 10 characters, a repeated one ending in _1.</summary>
        private static void Add(FeatureClass o, string name, esriFieldType type)
        {
            string n = name.Length > 10 ? name.Substring(0, 10) : name;
            if (o.FindField(n) >= 0) n = (n.Length > 8 ? n.Substring(0, 8) : n) + "_1";
            o.FieldList.Add(new FieldClass { Name = n, Type = type });
        }
    }
}
