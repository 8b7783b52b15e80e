// Stand-in for the ESRI.ArcGIS.DataSourcesGDB part of ESRI ArcObjects, written for this add-in.
using System;
using System.IO;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.DataSourcesRaster;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.DataSourcesGDB
{
    [ComVisible(true), ProgId("esriDataSourcesGDB.FileGDBWorkspaceFactory")]
    public class FileGDBWorkspaceFactory : IWorkspaceFactory
    {
        // a file geodatabase is a .gdb folder of GRID folders (and, for features, shapefiles)
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd)
        {
            string path = Path.Combine(AsciiGrid.Native(parentDirectory), Name);
            Directory.CreateDirectory(path);
            return new WorkspaceNameClass { PathName = path, WorkspaceFactoryProgID = "esriDataSourcesGDB.FileGDBWorkspaceFactory" };
        }
        public bool IsWorkspace(string fileName) { string p = AsciiGrid.Native(fileName); return p.EndsWith(".gdb", StringComparison.OrdinalIgnoreCase) && Directory.Exists(p); }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { return new FolderWorkspace(fileName); }
    }
}
