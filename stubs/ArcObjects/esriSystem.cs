// Stand-in for the ESRI.ArcGIS.esriSystem part of ESRI ArcObjects, written for this add-in.
namespace ESRI.ArcGIS.esriSystem
{
    public interface IPropertySet { }
    public interface ITrackCancel { }

    public interface IArray { object get_Element(int index); }

    public class ArrayClass : IArray
    {
        private readonly System.Collections.Generic.List<object> mItems = new System.Collections.Generic.List<object>();
        public int Count { get { return mItems.Count; } }
        public void Add(object unk) { mItems.Add(unk); }
        public object get_Element(int index) { return mItems[index]; }
    }

    public interface IName { object Open(); }

    public class UID
    {
        public object Value { get; set; }
    }

    public class UIDClass : UID { }
}
