// Stand-in for the ESRI.ArcGIS.esriSystem part of ESRI ArcObjects, written for this add-in.
namespace ESRI.ArcGIS.esriSystem
{
    public interface IPropertySet { }
    public interface ITrackCancel { }

    public interface IArray { object get_Element(int index); }

    public interface IName { object Open(); }

    public class UID
    {
        public object Value { get; set; }
    }

    public class UIDClass : UID { }
}
