// Stand-in for the ESRI.ArcGIS.DataSourcesGDB part of ESRI ArcObjects, written for this add-in.
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.DataSourcesGDB
{
    [ComVisible(true), ProgId("esriDataSourcesGDB.FileGDBWorkspaceFactory")]
    public class FileGDBWorkspaceFactory : IWorkspaceFactory
    {
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd) { throw new NotImplementedException(); }
        public bool IsWorkspace(string fileName) { throw new NotImplementedException(); }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { throw new NotImplementedException(); }
    }

    [ComVisible(true), ProgId("esriDataSourcesGDB.AccessWorkspaceFactory")]
    public class AccessWorkspaceFactory : IWorkspaceFactory
    {
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd) { throw new NotImplementedException(); }
        public bool IsWorkspace(string fileName) { throw new NotImplementedException(); }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { throw new NotImplementedException(); }
    }
}
