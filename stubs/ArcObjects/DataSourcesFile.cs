// Stand-in for the ESRI.ArcGIS.DataSourcesFile part of ESRI ArcObjects, written for this add-in.
using System;
using System.Runtime.InteropServices;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geodatabase;

namespace ESRI.ArcGIS.DataSourcesFile
{
    [ComVisible(true), ProgId("esriDataSourcesFile.ShapefileWorkspaceFactory")]
    public class ShapefileWorkspaceFactory : IWorkspaceFactory
    {
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd) { throw new NotImplementedException(); }
        public bool IsWorkspace(string fileName) { throw new NotImplementedException(); }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { throw new NotImplementedException(); }
    }

    [ComVisible(true), ProgId("esriDataSourcesFile.TextFileWorkspaceFactory")]
    public class TextFileWorkspaceFactory : IWorkspaceFactory
    {
        public IWorkspaceName Create(string parentDirectory, string Name, IPropertySet ConnectionProperties, int hWnd) { throw new NotImplementedException(); }
        public bool IsWorkspace(string fileName) { throw new NotImplementedException(); }
        public IWorkspace OpenFromFile(string fileName, int hWnd) { throw new NotImplementedException(); }
    }
}
