// Stand-in for the ArcMap host program, written for this add-in: it reads Config.esriaddinx,
// loads the add-in's assembly, creates its extension and commands and calls them as ArcMap does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Carto;
using ESRI.ArcGIS.DataSourcesFile;
using ESRI.ArcGIS.Desktop.AddIns;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Geodatabase;
using ESRI.ArcGIS.Geometry;

namespace ArcMapHost
{
    /// <summary>One Button or Tool of the add-in's toolbar.</summary>
    public class Command
    {
        public string Id, ClassName, Caption;
        public bool IsTool;
        public object Instance;
    }

    public class Host
    {
        public readonly MxDocument Document = new MxDocument();
        public readonly List<Command> Toolbar = new List<Command>();
        private readonly List<Extension> mExtensions = new List<Extension>();
        private readonly Assembly mAddIn;
        private readonly string mDocPath;

        /// <summary>Loads the add-in described by Config.esriaddinx in folder, then the document and the data.</summary>
        public Host(string folder, string docPath, IEnumerable<string> data)
        {
            XDocument config = XDocument.Load(Path.Combine(folder, "Config.esriaddinx"));
            XNamespace ns = config.Root.Name.Namespace;
            XElement addIn = config.Root.Element(ns + "AddIn");
            string prefix = (string)addIn.Attribute("namespace") + ".";
            mAddIn = Assembly.LoadFrom(Path.Combine(folder, (string)addIn.Attribute("library")));

            AddInHost.Document = Document;
            AddInHost.Application = new HostApplication(Document);

            XElement arcMap = addIn.Element(ns + "ArcMap");
            Dictionary<string, Command> commands = arcMap.Element(ns + "Commands").Elements().ToDictionary(
                e => (string)e.Attribute("id"),
                e => new Command { Id = (string)e.Attribute("id"), ClassName = prefix + (string)e.Attribute("class"), Caption = (string)e.Attribute("caption"), IsTool = e.Name.LocalName == "Tool" });
            foreach (XElement item in arcMap.Element(ns + "Toolbars").Descendants(ns + "Items").Elements())
                Toolbar.Add(commands[(string)item.Attribute("refID")]);

            mDocPath = docPath;
            foreach (XElement ext in arcMap.Element(ns + "Extensions").Elements())
            {
                if ((string)ext.Attribute("autoLoad") != "true") continue;
                Extension extension = (Extension)Activator.CreateInstance(mAddIn.GetType(prefix + (string)ext.Attribute("class"), true), true);
                mExtensions.Add(extension);
                if (mDocPath != null && File.Exists(mDocPath))
                    using (FileStream stream = File.OpenRead(mDocPath)) Call(extension, "OnLoad", stream);
            }
            foreach (string path in data) AddData(path);
        }

        /// <summary>A shapefile becomes a feature layer, anything else (an .asc file or a GRID folder) a raster layer.</summary>
        public ILayer AddData(string path)
        {
            string name = Path.GetFileNameWithoutExtension(path.TrimEnd('/', '\\'));
            ILayer layer = path.EndsWith(".shp", StringComparison.OrdinalIgnoreCase) ? (ILayer)new FeatureLayerClass() : new RasterLayerClass();
            layer.Name = name;
            Document.FocusMap.AddLayer(layer);
            try
            {
                if (layer is IFeatureLayer)
                {
                    IWorkspace ws = new ShapefileWorkspaceFactory().OpenFromFile(Path.GetDirectoryName(Path.GetFullPath(path)), 0);
                    ((IFeatureLayer)layer).FeatureClass = ((IFeatureWorkspace)ws).OpenFeatureClass(name);
                }
                else ((IRasterLayer)layer).CreateFromFilePath(path);
                layer.Name = name;
                // as ArcMap does, the map takes the coordinate system of the first layer that has one
                ISpatialReference sr = layer is IGeoDataset ? ((IGeoDataset)layer).SpatialReference : ((RasterLayerClass)layer).Dataset.SpatialReference;
                if (!(Document.Map.SpatialReference is CoordinateSystemClass)) Document.Map.SpatialReference = sr;
            }
            catch (NotImplementedException)
            {
                // the stand-in does not read this kind of data yet: the layer holds its name only
            }
            FitExtent(path);
            return layer;
        }

        // the map panel shows the union of the data's extents, read from the files' headers
        private bool mHasExtent;
        private void FitExtent(string path)
        {
            double[] box = Extent(path);
            if (box == null) return;
            var t = Document.Map.Display.Transformation;
            if (mHasExtent)
            {
                box[0] = Math.Min(box[0], t.XMin); box[1] = Math.Min(box[1], t.YMin);
                box[2] = Math.Max(box[2], t.XMax); box[3] = Math.Max(box[3], t.YMax);
            }
            t.XMin = box[0]; t.YMin = box[1]; t.XMax = box[2]; t.YMax = box[3];
            mHasExtent = true;
        }

        internal static double[] Extent(string path)
        {
            if (path.EndsWith(".shp", StringComparison.OrdinalIgnoreCase))
            {
                using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
                {
                    r.BaseStream.Position = 36;
                    return new[] { r.ReadDouble(), r.ReadDouble(), r.ReadDouble(), r.ReadDouble() };
                }
            }
            if (Directory.Exists(path)) path = Path.Combine(path, Path.GetFileName(path.TrimEnd('/', '\\')) + ".asc");
            if (!File.Exists(path)) return null;
            Dictionary<string, double> h = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in File.ReadLines(path).Take(6))
            {
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                double v;
                if (parts.Length == 2 && double.TryParse(parts[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v)) h[parts[0]] = v;
            }
            double cell = h["cellsize"], x = h.ContainsKey("xllcorner") ? h["xllcorner"] : h["xllcenter"] - cell / 2;
            double y = h.ContainsKey("yllcorner") ? h["yllcorner"] : h["yllcenter"] - cell / 2;
            return new[] { x, y, x + h["ncols"] * cell, y + h["nrows"] * cell };
        }

        /// <summary>ArcMap creates each command once, at its first use. Null when the class is not in this build.</summary>
        public object Instance(Command c)
        {
            if (c.Instance == null)
            {
                Type t = mAddIn.GetType(c.ClassName);
                if (t != null) c.Instance = Activator.CreateInstance(t, true);
            }
            return c.Instance;
        }

        public void Click(Command c) { Call(Instance(c), c.IsTool ? "OnActivate" : "OnClick"); }

        public void MouseDown(Command tool, int x, int y) { Call(Instance(tool), "OnMouseDown", new Tool.MouseEventArgs(x, y)); }

        /// <summary>On close each extension saves its settings into the document file.</summary>
        public void Save()
        {
            if (mDocPath == null) return;
            using (FileStream stream = File.Create(mDocPath))
                foreach (Extension ext in mExtensions) Call(ext, "OnSave", stream);
        }

        // the add-in's overrides are protected: the host reaches them by reflection
        private static void Call(object target, string method, params object[] args)
        {
            try
            {
                target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }
    }
}
