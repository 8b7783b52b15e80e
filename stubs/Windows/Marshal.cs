// Stand-in for System.Runtime.InteropServices.Marshal without COM: compiled into the add-in when not
// building on Windows. The add-in's objects (ESRI and Excel stand-ins) are plain managed objects, so
// there is no COM reference to release.
namespace System.Runtime.InteropServices
{
    internal static class Marshal
    {
        public static int ReleaseComObject(object o) { return 0; }
    }
}
