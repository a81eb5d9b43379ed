/*
 * Gives report code an Excel-automation-style object model backed by an in-memory EPPlus package.
 * Open loads a workbook, and the nested wrappers copy and edit sheets, cells and charts.
 * SaveCopyAs recalculates and writes .xlsx, and ExportPdf saves a temporary copy and converts it
 * with LibreOffice's soffice. Quit, the Copy methods and every Dispose except Workbook's do
 * nothing, so a Copy-then-PasteContents pair acts through PasteContents alone. Only
 * Workbook.Dispose releases the package.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using OfficeOpenXml;
using OfficeOpenXml.Drawing.Chart;
using ReportTool.Enums;

namespace ReportTool.Utilities
{
    /// <summary>
    /// Excel ブック操作（EPPlus で行う。PDF は LibreOffice で変換する）
    /// </summary>
    public class ExcelWrapper : IDisposable
    {
        #region メソッド
        /// <summary>
        /// ブック（テンプレート）を開く。元のファイルは書き換えない。
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <param name="updateLinks">外部リンクを更新するか（EPPlus は更新しない）</param>
        public Workbook Open(string path, bool updateLinks)
        {
            // The file is opened read-only, so edits reach disk only through the paths given to
            // SaveCopyAs or ExportPdf.
            using (FileStream stream = File.OpenRead(path))
            {
                return new Workbook(new ExcelPackage(stream));
            }
        }

        /// <summary>
        /// 終了する（EPPlus では行うことはない）
        /// </summary>
        public void Quit()
        {
        }

        /// <summary>
        /// 破棄する
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// 文字列をセルに設定する（空文字列・null はクリア、数値に読める文字列は数値。書式「@」のセルは文字列のまま）
        /// </summary>
        private static void SetCellValue(ExcelRangeBase cell, string value)
        {
            // Blank input clears the cell. Text that parses as a number (with '.' decimals, a sign
            // or an exponent) becomes a double, unless the cell's format is "@". Anything else
            // stays a string. So "12.5" stores 12.5 in a general cell but the text "12.5" in a "@"
            // cell, and "1,000" stays text because thousands separators are not accepted.
            double number;
            if (string.IsNullOrEmpty(value))
            {
                cell.Value = null;
            }
            else if (cell.Style.Numberformat.Format != "@" && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                cell.Value = number;
            }
            else
            {
                cell.Value = value;
            }
        }

        /// <summary>
        /// 範囲を計算し、数式をその値に置き換える
        /// </summary>
        private static void PasteValues(ExcelRangeBase range)
        {
            // Calculation must come first so each formula cell's Value holds its current result.
            // Assigning that value back then replaces the formula with a plain value. Cells
            // without a formula are left as they are.
            range.Calculate();
            foreach (ExcelRangeBase cell in range)
            {
                if (!string.IsNullOrEmpty(cell.Formula))
                {
                    cell.Value = cell.Value;
                }
            }
        }
        #endregion

        #region 内部クラス
        /// <summary>
        /// ブック
        /// </summary>
        public class Workbook : IDisposable
        {
            private readonly ExcelPackage _Package;

            internal Workbook(ExcelPackage package)
            {
                _Package = package;
            }

            /// <summary>
            /// シートを取得する（無ければ null）
            /// </summary>
            public Worksheet GetSheet(string name)
            {
                // A missing name gives a null wrapper rather than an exception.
                ExcelWorksheet sheet = _Package.Workbook.Worksheets[name];
                return sheet == null ? null : new Worksheet(sheet);
            }

            /// <summary>
            /// シートを末尾にコピーする。印刷範囲とグラフの参照先は、EPPlus ではコピー元を指したままなので付け替える。
            /// </summary>
            public Worksheet CopyWorksheet(ExcelWrapper app, Worksheet source, string newName)
            {
                // The copy is appended after the last sheet.
                ExcelWorksheet sheet = _Package.Workbook.Worksheets.Copy(source.Name, newName);
                // The print area is rebuilt from the same row and column bounds on the new sheet.
                // It is cleared first so the new range replaces the copied one.
                ExcelRangeBase area = sheet.PrinterSettings.PrintArea;
                if (area != null)
                {
                    sheet.PrinterSettings.PrintArea = null;
                    sheet.PrinterSettings.PrintArea = sheet.Cells[area.Start.Row, area.Start.Column, area.End.Row, area.End.Column];
                }
                // Only references with the sheet name in single quotes are rewritten, e.g.
                // 'Template'!$B$2:$B$25 becomes 'NewName'!$B$2:$B$25. Every c:f node of every
                // chart on the copy is scanned.
                string oldRef = string.Format("'{0}'!", source.Name);
                string newRef = string.Format("'{0}'!", newName);
                foreach (ExcelChart chart in sheet.Drawings.OfType<ExcelChart>())
                {
                    foreach (XmlNode node in chart.ChartXml.GetElementsByTagName("c:f"))
                    {
                        node.InnerText = node.InnerText.Replace(oldRef, newRef);
                    }
                }
                return new Worksheet(sheet);
            }

            /// <summary>
            /// シートを末尾に移動する
            /// </summary>
            public void MoveWorksheetToEnd(Worksheet sheet)
            {
                _Package.Workbook.Worksheets.MoveToEnd(sheet.Name);
            }

            /// <summary>
            /// シートを削除する
            /// </summary>
            public void DeleteWorksheet(string name)
            {
                _Package.Workbook.Worksheets.Delete(name);
            }

            /// <summary>
            /// 先頭シートを選択する
            /// </summary>
            public void SelectFirstSheet()
            {
                // All tabs are unselected first so that only the first sheet ends up selected. An
                // empty workbook would make First throw.
                foreach (ExcelWorksheet sheet in _Package.Workbook.Worksheets)
                {
                    sheet.View.TabSelected = false;
                }
                _Package.Workbook.Worksheets.First().View.SetTabSelected(true, true);
                _Package.Workbook.View.ActiveTab = 0;
            }

            /// <summary>
            /// 数式を計算してから別名（.xlsx）で保存する
            /// </summary>
            public void SaveCopyAs(string path)
            {
                // Recalculating before saving stores the current result of every formula in the
                // written file.
                _Package.Workbook.Calculate();
                _Package.SaveAs(new FileInfo(path));
            }

            /// <summary>
            /// PDF に出力する（一時 .xlsx を LibreOffice で変換する）
            /// </summary>
            public void ExportPdf(string path)
            {
                // A GUID-named folder under the temp path keeps concurrent exports apart. It is
                // removed in finally whether the conversion succeeds or not.
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(folder);
                try
                {
                    string xlsx = Path.Combine(folder, "book.xlsx");
                    SaveCopyAs(xlsx);
                    // soffice is started by name only. With --outdir it writes book.pdf, named
                    // after the input file, into the same folder.
                    ProcessStartInfo info = new ProcessStartInfo("soffice")
                    {
                        Arguments = string.Format("--headless --convert-to pdf --outdir \"{0}\" \"{1}\"", folder, xlsx),
                        UseShellExecute = false,
                        CreateNoWindow = true,
                    };
                    try
                    {
                        using (Process process = Process.Start(info))
                        {
                            // Waits with no time limit for the conversion to finish.
                            process.WaitForExit();
                        }
                    }
                    catch (Win32Exception)
                    {
                        // A Win32Exception means the process could not be started, and it is
                        // reported as the converter not being installed.
                        throw new ExcelNotInstalledException();
                    }
                    // Overwrites any existing file at path. If soffice produced no book.pdf, this
                    // copy throws, and the folder is still deleted.
                    File.Copy(Path.Combine(folder, "book.pdf"), path, true);
                }
                finally
                {
                    Directory.Delete(folder, true);
                }
            }

            /// <summary>
            /// 破棄する
            /// </summary>
            public void Dispose()
            {
                // This is the only Dispose that releases anything. It frees the EPPlus package
                // that every sheet, range, cell and chart wrapper of this workbook refers to.
                _Package.Dispose();
            }
        }

        /// <summary>
        /// シート
        /// </summary>
        public class Worksheet
        {
            private readonly ExcelWorksheet _Sheet;

            internal Worksheet(ExcelWorksheet sheet)
            {
                _Sheet = sheet;
            }

            /// <summary>
            /// シート名
            /// </summary>
            public string Name
            {
                get { return _Sheet.Name; }
            }

            /// <summary>
            /// 範囲を取得する（例 "AU3:BY3"）
            /// </summary>
            public Range GetRange(string address)
            {
                // The address uses A1 notation and may span several cells.
                return new Range(_Sheet.Cells[address]);
            }

            /// <summary>
            /// 範囲を取得する（始点と終点）
            /// </summary>
            public Range GetRange(string from, string to)
            {
                return new Range(_Sheet.Cells[from + ":" + to]);
            }

            /// <summary>
            /// セルを取得する（行・列は1から）
            /// </summary>
            public Cell GetCell(int row, int column)
            {
                // Row and column are 1-based, so GetCell(1, 1) is A1.
                return new Cell(_Sheet.Cells[row, column]);
            }

            /// <summary>
            /// シート全体のセルを取得する
            /// </summary>
            public Cells GetCells()
            {
                return new Cells(_Sheet);
            }

            /// <summary>
            /// グラフを取得する
            /// </summary>
            public Chart GetChart(string name)
            {
                // The named drawing is cast to a chart, so a drawing that is not a chart throws
                // InvalidCastException.
                return new Chart((ExcelChart)_Sheet.Drawings[name]);
            }
        }

        /// <summary>
        /// 範囲
        /// </summary>
        public class Range : IDisposable
        {
            private readonly ExcelRangeBase _Range;

            internal Range(ExcelRangeBase range)
            {
                _Range = range;
            }

            /// <summary>
            /// コピーする（PasteContents で同じ範囲に値を貼る）
            /// </summary>
            public void Copy()
            {
            }

            /// <summary>
            /// 値を貼り付ける（数式を計算した値に置き換える）
            /// </summary>
            public void PasteContents()
            {
                // Works on its own, because the preceding Copy call does nothing.
                PasteValues(_Range);
            }

            /// <summary>
            /// 行の値を左から設定する
            /// </summary>
            public void SetValue(string[] values)
            {
                // Writes only along the first row of the range and never past its last column.
                // With range A1:C1, five values fill A1 to C1, and two values leave C1 unchanged.
                int count = Math.Min(values.Length, _Range.End.Column - _Range.Start.Column + 1);
                for (int i = 0; i < count; i++)
                {
                    SetCellValue(_Range.Worksheet.Cells[_Range.Start.Row, _Range.Start.Column + i], values[i]);
                }
            }

            /// <summary>
            /// 範囲の全セルに値を設定する（空文字列はクリア）
            /// </summary>
            public void SetValue(string value)
            {
                // A blank value clears every cell directly. Otherwise each cell goes through
                // SetCellValue, so its own number format decides between number and text.
                if (string.IsNullOrEmpty(value))
                {
                    foreach (ExcelRangeBase cell in _Range)
                    {
                        cell.Value = null;
                    }
                    return;
                }
                for (int row = _Range.Start.Row; row <= _Range.End.Row; row++)
                {
                    for (int column = _Range.Start.Column; column <= _Range.End.Column; column++)
                    {
                        SetCellValue(_Range.Worksheet.Cells[row, column], value);
                    }
                }
            }

            /// <summary>
            /// 範囲内の数式の文字列を置換する
            /// </summary>
            public void Replace(string what, string replacement)
            {
                // Only formula text changes, by plain substring replacement; constant cells are
                // untouched. For example, 'Old'!A1 in a formula becomes 'New'!A1.
                foreach (ExcelRangeBase cell in _Range)
                {
                    if (!string.IsNullOrEmpty(cell.Formula))
                    {
                        cell.Formula = cell.Formula.Replace(what, replacement);
                    }
                }
            }

            /// <summary>
            /// 破棄する
            /// </summary>
            public void Dispose()
            {
            }
        }

        /// <summary>
        /// セル
        /// </summary>
        public class Cell : IDisposable
        {
            private readonly ExcelRangeBase _Cell;

            internal Cell(ExcelRangeBase cell)
            {
                _Cell = cell;
            }

            /// <summary>
            /// 値を文字列で取得する（数式は計算する。空は空文字列）
            /// </summary>
            public string GetValue()
            {
                // Formula cells are calculated first so the returned text is current.
                if (!string.IsNullOrEmpty(_Cell.Formula))
                {
                    _Cell.Calculate();
                }
                // Converted with the invariant culture: an empty cell gives an empty string, and
                // 1.5 gives "1.5".
                return Convert.ToString(_Cell.Value, CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// 値を設定する（空文字列・null はクリア）
            /// </summary>
            public void SetValue(string value)
            {
                SetCellValue(_Cell, value);
            }

            /// <summary>
            /// セルを選択する
            /// </summary>
            public void Select()
            {
                _Cell.Worksheet.View.SelectedRange = _Cell.Address;
            }

            /// <summary>
            /// 破棄する
            /// </summary>
            public void Dispose()
            {
            }
        }

        /// <summary>
        /// シート全体のセル
        /// </summary>
        public class Cells : IDisposable
        {
            private readonly ExcelWorksheet _Sheet;

            internal Cells(ExcelWorksheet sheet)
            {
                _Sheet = sheet;
            }

            /// <summary>
            /// コピーする（PasteContents で同じ場所に値を貼る）
            /// </summary>
            public void Copy()
            {
            }

            /// <summary>
            /// 値を貼り付ける（シートの数式を計算した値に置き換える）
            /// </summary>
            public void PasteContents()
            {
                // An empty sheet has no Dimension and is left alone. Otherwise every cell in the
                // used range is processed.
                if (_Sheet.Dimension != null)
                {
                    PasteValues(_Sheet.Cells[_Sheet.Dimension.Address]);
                }
            }

            /// <summary>
            /// 破棄する
            /// </summary>
            public void Dispose()
            {
            }
        }

        /// <summary>
        /// グラフ
        /// </summary>
        public class Chart : IDisposable
        {
            private readonly ExcelChart _Chart;

            internal Chart(ExcelChart chart)
            {
                _Chart = chart;
            }

            /// <summary>
            /// 先頭の count 系列を残し、残りの系列を削除する
            /// </summary>
            public void DeleteSeries(int count)
            {
                // Removes series from the end until count remain. Five series with count 2 deletes
                // indices 4, 3 and 2. A count at or above the current number deletes nothing.
                while (_Chart.Series.Count > count)
                {
                    _Chart.Series.Delete(_Chart.Series.Count - 1);
                }
            }

            /// <summary>
            /// 名前が seriesName で始まる系列を第2軸に移す
            /// </summary>
            public void SeriesAxis2(string seriesName)
            {
                XmlNamespaceManager ns = Namespaces();
                // Matches by prefix with ordinal comparison, so "Temp" picks "Temp1" and "Temp2"
                // but not "RoomTemp".
                XmlNode[] series = _Chart.ChartXml.SelectNodes("//c:ser", ns).Cast<XmlNode>()
                    .Where(node => GetSeriesName(node, ns).StartsWith(seriesName, StringComparison.Ordinal))
                    .ToArray();
                // With no match, nothing is added, so no empty secondary group is left in the
                // chart.
                if (series.Length == 0)
                {
                    return;
                }
                // Adding a chart type of the same kind with UseSecondaryAxis creates a new group
                // in the plot area. The last group element with a c:grouping child is taken as
                // that new group.
                _Chart.PlotArea.ChartTypes.Add(_Chart.ChartType).UseSecondaryAxis = true;
                XmlNode group = _Chart.ChartXml.SelectNodes("//c:plotArea/*[c:grouping]", ns).Cast<XmlNode>().Last();
                // Series must follow c:grouping and c:varyColors inside a group, so they go before
                // the first other child; if there is none, InsertBefore with null appends.
                // Inserting an existing node moves it out of its old group.
                XmlNode before = group.SelectSingleNode("*[not(self::c:grouping or self::c:varyColors)]", ns);
                foreach (XmlNode node in series)
                {
                    group.InsertBefore(node, before);
                }
            }

            /// <summary>
            /// Y軸の最小値・最大値と、X軸が交差する値を設定する
            /// </summary>
            /// <param name="secondary">第2軸か</param>
            public void SetAxisY(double min, double max, double crossesAt, bool secondary)
            {
                // Changes the first chart type on the requested axis. If none exists, the call
                // does nothing.
                ExcelChart type = _Chart.PlotArea.ChartTypes.FirstOrDefault(chart => chart.UseSecondaryAxis == secondary);
                if (type == null)
                {
                    return;
                }
                type.YAxis.MinValue = min;
                type.YAxis.MaxValue = max;
                type.XAxis.CrossesAt = crossesAt;
                // crossesAt と crosses は片方しか置けない
                foreach (XmlNode node in _Chart.ChartXml.SelectNodes("//c:catAx[c:crossesAt]/c:crosses", Namespaces()))
                {
                    // The removal scans the whole chart XML, so it applies to the category axes of
                    // both the primary and the secondary group.
                    node.ParentNode.RemoveChild(node);
                }
            }

            /// <summary>
            /// グラフ XML の名前空間（接頭辞 c）
            /// </summary>
            private XmlNamespaceManager Namespaces()
            {
                // Maps prefix c to the DrawingML chart namespace so the XPath queries here can use
                // c: names.
                XmlNamespaceManager ns = new XmlNamespaceManager(_Chart.ChartXml.NameTable);
                ns.AddNamespace("c", "http://schemas.openxmlformats.org/drawingml/2006/chart");
                return ns;
            }

            /// <summary>
            /// 系列名（参照先のセルの値、または直接の文字列）を取得する
            /// </summary>
            private string GetSeriesName(XmlNode series, XmlNamespaceManager ns)
            {
                // A series name either refers to a cell through c:tx/c:strRef/c:f or is written
                // directly in c:tx/c:v. With neither, the name is empty, and only an empty prefix
                // matches it.
                XmlNode reference = series.SelectSingleNode("c:tx/c:strRef/c:f", ns);
                if (reference == null)
                {
                    XmlNode text = series.SelectSingleNode("c:tx/c:v", ns);
                    return text == null ? string.Empty : text.InnerText;
                }
                // 'シート名'!$A$1
                string formula = reference.InnerText;
                // Splits at the last '!', so "'Data'!$B$1" gives sheet Data (quotes trimmed) and
                // cell $B$1. The cell is calculated so that a formula-driven name is current.
                int mark = formula.LastIndexOf('!');
                ExcelRangeBase cell = _Chart.WorkSheet.Workbook.Worksheets[formula.Substring(0, mark).Trim('\'')].Cells[formula.Substring(mark + 1)];
                cell.Calculate();
                return Convert.ToString(cell.Value, CultureInfo.InvariantCulture);
            }

            /// <summary>
            /// 破棄する
            /// </summary>
            public void Dispose()
            {
            }
        }

        /// <summary>
        /// Excel（PDF 変換に使う LibreOffice）がインストールされていない
        /// </summary>
        public class ExcelNotInstalledException : Exception
        {
            /// <summary>
            /// Thrown by ExportPdf when the soffice process cannot be started; the message comes
            /// from MessageEnum.
            /// </summary>
            public ExcelNotInstalledException() : base(MessageEnum.E_ExcelNotInstalled.GetMessage())
            {
            }
        }

        /// <summary>
        /// 対応していないバージョンである（EPPlus では起きない）
        /// </summary>
        public class ExcelVersionNotSupportException : Exception
        {
            public ExcelVersionNotSupportException() : base(MessageEnum.E_ExcelVersionNotSupport.GetMessage())
            {
            }
        }
        #endregion
    }
}
