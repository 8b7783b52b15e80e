// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel), written for this add-in:
// only the types and members the add-in uses. The interfaces are here; Workbooks.cs implements them
// over NPOI workbooks held in memory and read and written as real .xls/.xlsx files.
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        Workbooks Workbooks { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        private readonly WorkbooksImpl mWorkbooks = new WorkbooksImpl();
        public virtual Workbooks Workbooks { get { return mWorkbooks; } }
        // Quitting drops the open workbooks unsaved, as Excel does once its prompts are off.
        public virtual void Quit() { }
    }

    public interface Workbooks
    {
        Workbook Add([Optional] object Template);
        Workbook Open(string Filename, [Optional] object UpdateLinks, [Optional] object ReadOnly, [Optional] object Format,
            [Optional] object Password, [Optional] object WriteResPassword, [Optional] object IgnoreReadOnlyRecommended,
            [Optional] object Origin, [Optional] object Delimiter, [Optional] object Editable, [Optional] object Notify,
            [Optional] object Converter, [Optional] object AddToMru, [Optional] object Local, [Optional] object CorruptLoad);
    }

    public interface Workbook
    {
        Sheets Worksheets { get; }
        bool CheckCompatibility { get; set; }
        void Save();
        void Close([Optional] object SaveChanges, [Optional] object Filename, [Optional] object RouteWorkbook);
    }

    public interface Sheets : IEnumerable
    {
        Worksheet Add([Optional] object Before, [Optional] object After, [Optional] object Count, [Optional] object Type);
        object get_Item(object Index);
        [IndexerName("_Default")]
        object this[object Index] { get; }
    }

    public interface Worksheet
    {
        string Name { get; set; }
        XlSheetVisibility Visible { get; set; }
        Range Cells { get; }
        Range get_Range(object Cell1, [Optional] object Cell2);
        object ChartObjects(object Index = null);
    }

    public interface Range
    {
        object this[object RowIndex, object ColumnIndex = null] { get; }
        object Value2 { get; set; }
        object Text { get; }
        int Count { get; }
        Range Rows { get; }
        Range Columns { get; }
        Range EntireRow { get; }
        Range EntireColumn { get; }
        object ColumnWidth { get; set; }
        Font Font { get; }
        object Copy([Optional] object Destination);
        object Insert([Optional] object Shift, [Optional] object CopyOrigin);
        Range SpecialCells(XlCellType Type, [Optional] object Value);
    }

    public interface Font
    {
        object Bold { get; set; }
        object Size { get; set; }
    }

    public interface ChartObjects
    {
        int Count { get; }
        ChartObject Add(double Left, double Top, double Width, double Height);
    }

    public interface ChartObject
    {
        Chart Chart { get; }
        double Left { get; set; }
        double Top { get; set; }
        double Width { get; set; }
        double Height { get; set; }
    }

    public interface Chart
    {
        XlChartType ChartType { get; set; }
        bool HasTitle { get; set; }
        ChartTitle ChartTitle { get; }
        Legend Legend { get; }
        SeriesCollection SeriesCollection(object Index = null);
    }

    public interface ChartTitle
    {
        string Text { get; set; }
        Font Font { get; }
    }

    public interface Legend
    {
        object Delete();
    }

    public interface SeriesCollection
    {
        Series NewSeries();
    }

    public interface Series
    {
        string Name { get; set; }
        object Values { get; set; }
        object XValues { get; set; }
    }

    public enum XlCellType { xlCellTypeLastCell = 11 }

    public enum XlChartType { xlLine = 4, xlColumnStacked = 52, xlXYScatterSmoothNoMarkers = 73 }

    public enum XlInsertShiftDirection { xlShiftDown = -4121, xlShiftToRight = -4161 }

    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public enum XlSheetVisibility { xlSheetVisible = -1, xlSheetHidden = 0, xlSheetVeryHidden = 2 }

    public enum XlWBATemplate { xlWBATWorksheet = -4167 }
}
