using System;
using System.IO;
using ArcMapHost;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace ArcFuels.Tests
{
    /// <summary>The add-in's Excel code on workbooks the tests write, through the Excel stand-in.</summary>
    [Collection("AFProject")]
    public class ExcelTests : IDisposable
    {
        readonly string mDir = Path.Combine(Path.GetTempPath(), "afexcel" + Guid.NewGuid().ToString("N"));
        public ExcelTests() { Directory.CreateDirectory(mDir); }
        public void Dispose() { Directory.Delete(mDir, true); }

        [Fact]
        public void ExcelAgentFindsTheLastCellAndInsertsHeadingsAndColumns()
        {
            string book = Path.Combine(mDir, "rules.xlsx");
            ExcelAgent agt = new ExcelAgent();
            Assert.True(agt.CreateSpreadsheet(book));
            Worksheet ws = agt.GetWorksheet("Sheet1");
            Assert.Equal(1, agt.LastRow(ws));
            agt.WriteToCell(1, 1, "Year", ws);
            agt.WriteToCell(1, 2, "Carbon", ws);
            for (int r = 2; r <= 4; r++) { agt.WriteToCell(r, 1, 2000f + r, ws); agt.WriteToCell(r, 2, r * 10f, ws); }
            Assert.Equal(4, agt.LastRow(ws));
            Assert.Equal(2, agt.LastColumn(ws));
            // Row 2 is inserted for the A heading; the B heading goes below the last used row.
            agt.InsertHeadings("Sheet1", "Scenario A", "Scenario B");
            Assert.Equal("Scenario A", agt.StringFromCell("A2", ws));
            Assert.Equal(2002f, agt.ValueFromCell("A3", ws));
            Assert.Equal("Scenario B", agt.StringFromCell(6, 1, ws));
            agt.InsertColumn("B", ws);
            Assert.Equal("Carbon", agt.StringFromCell("C1", ws));
            Assert.Equal(3, agt.LastColumn(ws));
            agt.SaveSpreadsheet();

            Assert.True(agt.OpenSpreadsheet(book));
            ws = agt.GetWorksheet("Sheet1");
            Assert.Equal(40f, agt.ValueFromCell("C5", ws));
            Assert.Equal(6, agt.LastRow(ws));
            agt.CloseSpreadsheet();
            agt.Quit();
        }

        [Fact]
        public void FireBehaviorWritesTheCurrentCellIntoTheMainSheet()
        {
            string book = Path.Combine(mDir, "fb.xls");
            ExcelAgent agt = new ExcelAgent();
            agt.CreateSpreadsheet(book);
            Worksheet main = agt.CreateWorksheet("Main", agt.GetWorksheet("Sheet1"));
            agt.WriteToCell("B10", "Slope", main);
            agt.SaveSpreadsheet();

            AFProject.AllSettings = new System.Collections.Generic.Dictionary<string, string>();
            Host host = new Host(AppDomain.CurrentDomain.BaseDirectory, null, new string[0]);
            AFProject.FireBehaviorPath = book;
            // No map click yet, so every layer value of the current cell is "n/a". The button is
            // pressed from the window's own loop, so the message box it ends with is answered too.
            HostTests.Click(host, "FireBehaviorBtn", f => f.BeginInvoke((Action)(() => { Modal.Click(f, "Process Current Cell"); f.Close(); })));

            Assert.True(agt.OpenSpreadsheet(book));
            main = agt.GetWorksheet("Main");
            foreach (string cell in new[] { "C5", "C6", "C7", "C8", "C9", "C10", "C11" })
                Assert.Equal("n/a", agt.StringFromCell(cell, main));
            Assert.Equal("Slope", agt.StringFromCell("B10", main));
            agt.CloseSpreadsheet();
        }
    }
}
