// Stand-in for the ESRI.ArcGIS.Desktop.AddIns part of ESRI ArcObjects, written for this add-in.
using System.IO;
using ESRI.ArcGIS.ArcMapUI;
using ESRI.ArcGIS.Framework;

namespace ESRI.ArcGIS.Desktop.AddIns
{
    public abstract class Button
    {
        protected virtual void OnClick() { }
    }

    public abstract class Tool
    {
        protected virtual void OnActivate() { }
        protected virtual void OnMouseDown(MouseEventArgs arg) { }

        public class MouseEventArgs
        {
            public MouseEventArgs(int x, int y) { X = x; Y = y; }
            public int X { get; }
            public int Y { get; }
        }
    }

    public abstract class Extension
    {
        protected virtual void OnLoad(Stream inStrm) { }
        protected virtual void OnSave(Stream outStrm) { }
    }

    // Set by the host program; the add-in's ArcMap class returns these.
    public static class AddInHost
    {
        public static IApplication Application { get; set; }
        public static IMxDocument Document { get; set; }
    }
}
