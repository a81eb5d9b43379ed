/*
 * Checks ExcelWrapper against real workbooks. Template builds a small xlsx with EPPlus, the
 * wrapper opens and changes it, and Saved writes a copy with SaveCopyAs and reopens it with
 * EPPlus, so the assertions read what was actually written to the file. The tests cover a page
 * copied from a template and fixed to values, formula references repointed in one range, and chart
 * series moved or removed with their axis scales set.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using ReportTool.Utilities;
using Xunit;

namespace ReportTool.Tests
{
    /// <summary>
    /// 帳票ワーカが頼る ExcelWrapper の決まり
    /// </summary>
    public class ExcelWrapperTests
    {
        /// <summary>
        /// The initializer runs once per test instance, so each test writes its template and output
        /// into a folder of its own.
        /// </summary>
        private readonly string _Folder = Path.Combine(TestEnvironment.Init(), Guid.NewGuid().ToString("N"));

        /// <summary>
        /// データ・テンプレート・グラフの3シート（グラフは3系列、系列名は AP 列）のブックを作る
        /// </summary>
        private string Template()
        {
            Directory.CreateDirectory(_Folder);
            string path = Path.Combine(_Folder, "template.xlsx");
            using (var package = new ExcelPackage())
            {
                var data = package.Workbook.Worksheets.Add("データ");
                data.Cells["A1"].Value = 1.5;
                var template = package.Workbook.Worksheets.Add("テンプレート");
                // The formula gives an empty string while the data cell is empty and the cell's
                // value otherwise, so the template follows its data; the first test relies on this
                // to tell live formulas from pasted values.
                template.Cells["A1"].Formula = "IF('データ'!A1=\"\",\"\",'データ'!A1)";
                // This print area is checked later to be carried over to the copied page under the
                // page's own name.
                template.PrinterSettings.PrintArea = template.Cells["A1:B2"];
                var chartSheet = package.Workbook.Worksheets.Add("グラフ(元)");
                var chart = chartSheet.Drawings.AddChart("グラフ 1", eChartType.Line);
                foreach (int row in new[] { 1, 2, 3 })
                {
                    chartSheet.Cells[row, 1].Formula = "'テンプレート'!A1";
                    chartSheet.Cells[row, 2].Value = row;
                    // Column 42 is AP, which holds the series names; row 2 gets the only name
                    // containing "湿度", and rows 1 and 3 get names starting with "温度".
                    chartSheet.Cells[row, 42].Value = row == 2 ? "湿度 B" : "温度 A" + row;
                    // Each series plots columns A:B of its own row and takes its name from AP of
                    // the same row.
                    chart.Series.Add("'グラフ(元)'!$A$" + row + ":$B$" + row, "").HeaderAddress = new ExcelAddress("'グラフ(元)'!$AP$" + row);
                }
                package.SaveAs(new FileInfo(path));
            }
            return path;
        }

        private ExcelPackage Saved(ExcelWrapper.Workbook book)
        {
            string path = Path.Combine(_Folder, "out.xlsx");
            book.SaveCopyAs(path);
            return new ExcelPackage(new FileInfo(path));
        }

        [Fact]
        public void CopyAndPasteContentsFixThePageWhileTheTemplateFollowsItsData()
        {
            using (var xls = new ExcelWrapper())
            using (var book = xls.Open(Template(), false))
            {
                var page = book.CopyWorksheet(xls, book.GetSheet("テンプレート"), "ページ (1)");
                using (var cells = page.GetCells())
                {
                    // Copying the page and pasting contents over the same cells replaces its
                    // formulas with their current values, fixing A1 at 1.5.
                    cells.Copy();
                    cells.PasteContents();
                }
                // Clearing the data afterwards proves it: the page keeps 1.5 while the template's
                // formula now gives an empty string.
                using (var range = book.GetSheet("データ").GetRange("A1", "C1")) { range.SetValue(string.Empty); }
                Assert.Equal("1.5", page.GetCell(1, 1).GetValue());
                Assert.Equal(string.Empty, book.GetSheet("テンプレート").GetCell(1, 1).GetValue());
                // The chart sheet is copied after the page; the assertion below checks that every
                // series formula of the copy points to the new sheet name, not to the source
                // sheet.
                book.CopyWorksheet(xls, book.GetSheet("グラフ(元)"), "グラフ");
                book.DeleteWorksheet("テンプレート");
                book.DeleteWorksheet("グラフ(元)");

                using (var saved = Saved(book))
                {
                    var sheet = saved.Workbook.Worksheets["ページ (1)"];
                    Assert.Equal(1.5, sheet.Cells["A1"].Value);
                    Assert.Equal(string.Empty, sheet.Cells["A1"].Formula);
                    Assert.Equal("'ページ (1)'!$A$1:$B$2", sheet.PrinterSettings.PrintArea.FullAddress);
                    var chart = (ExcelChart)saved.Workbook.Worksheets["グラフ"].Drawings["グラフ 1"];
                    // c:f elements hold the series' value and name references, so every one of
                    // them has to start with the copied sheet's name.
                    Assert.All(chart.ChartXml.GetElementsByTagName("c:f").Cast<XmlNode>(), f => Assert.StartsWith("'グラフ'!", f.InnerText));
                }
            }
        }

        [Fact]
        public void ReplaceRepointsTheFormulasOfTheRangeOnly()
        {
            using (var xls = new ExcelWrapper())
            using (var book = xls.Open(Template(), false))
            {
                var chartSheet = book.GetSheet("グラフ(元)");
                book.CopyWorksheet(xls, book.GetSheet("テンプレート"), "ページ (1)");
                // The range covers rows 2 and 3 only, so row 1 keeps its reference to the
                // template, as the first expected formula shows.
                using (var range = chartSheet.GetRange("A2:B3")) { range.Replace("'テンプレート'!", "'ページ (1)'!"); }

                using (var saved = Saved(book))
                {
                    var cells = saved.Workbook.Worksheets["グラフ(元)"].Cells;
                    Assert.Equal(new[] { "'テンプレート'!A1", "'ページ (1)'!A1", "'ページ (1)'!A1" }, new[] { 1, 2, 3 }.Select(r => cells[r, 1].Formula));
                    // The cached 1.5 shows that the repointed formula resolves through the page
                    // copy to the data cell.
                    Assert.Equal(1.5, cells["A2"].Value);
                }
            }
        }

        [Fact]
        public void ChartKeepsTheFirstSeriesAndPutsTheNamedOnesOnTheSecondaryAxis()
        {
            using (var xls = new ExcelWrapper())
            using (var book = xls.Open(Template(), false))
            {
                using (var chart = book.GetSheet("グラフ(元)").GetChart("グラフ 1"))
                {
                    // Per the assertions, index 2 removes the third series (the AP3 name), so the
                    // index counts from zero.
                    chart.DeleteSeries(2);
                    // Moves series whose name contains "湿度", here only the AP2 one, into a second
                    // line chart group on the secondary axis.
                    chart.SeriesAxis2("湿度");
                    // The last argument picks the axis: false sets the primary scale to min -30
                    // and max 20, true sets the secondary one to 0 and 100, matching the scales
                    // asserted for groups 0 and 1.
                    chart.SetAxisY(-30, 20, -30, false);
                    chart.SetAxisY(0, 100, 0, true);
                }

                using (var saved = Saved(book))
                {
                    var xml = ((ExcelChart)saved.Workbook.Worksheets["グラフ(元)"].Drawings["グラフ 1"]).ChartXml;
                    var ns = new XmlNamespaceManager(xml.NameTable);
                    ns.AddNamespace("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
                    // Two lineChart groups are expected: the original one and the one made for the
                    // secondary axis.
                    var groups = xml.SelectNodes("//c:lineChart", ns).Cast<XmlNode>().ToList();
                    Assert.Equal(new[] { "'グラフ(元)'!$AP$1" }, groups[0].SelectNodes("c:ser/c:tx//c:f", ns).Cast<XmlNode>().Select(f => f.InnerText));
                    Assert.Equal(new[] { "'グラフ(元)'!$AP$2" }, groups[1].SelectNodes("c:ser/c:tx//c:f", ns).Cast<XmlNode>().Select(f => f.InnerText));
                    // For a group, the second axId names its value axis; the matching valAx's
                    // scaling gives max before min in schema order, hence strings such as
                    // "20,-30".
                    Func<XmlNode, string> scale = group => string.Join(",", xml.SelectNodes("//c:valAx[c:axId/@val='" + group.SelectNodes("c:axId/@val", ns)[1].Value + "']/c:scaling/*[self::c:min or self::c:max]/@val", ns).Cast<XmlNode>().Select(a => a.Value));
                    Assert.Equal(new[] { "20,-30", "100,0" }, groups.Select(scale));
                    // crosses and crossesAt are alternatives in the chart schema, so a category
                    // axis given crossesAt must not also keep crosses.
                    Assert.Empty(xml.SelectNodes("//c:catAx[c:crossesAt]/c:crosses", ns).Cast<XmlNode>());
                }
            }
        }
    }
}
