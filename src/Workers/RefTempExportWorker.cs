/*
 * Builds a cold-room temperature and humidity report from the template workbook and saves it as
 * .xlsx or .pdf. OnDoWork selects the matching export and report settings and the sorted units,
 * then ExportRefTempReport reads the CSV files and splits the units into item groups. For each
 * group it fills rows of a shared data sheet, copies the template sheet once per page and clears
 * the rows for the next page. While doing so it rewires the chart sheet's formulas to point at
 * each copied page sheet. The progress maximum is summed from the unit groups and the CSV read
 * count before PerformProgress is called.
 */
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities;
using ReportTool.Utilities.Csv;
using ReportTool.Utilities.DataFetcher;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ReportTool.Workers
{
	/// <summary>
	/// 庫内温度帳票出力ワーカ クラス
	/// </summary>
	public class RefTempExportWorker : AbstractWorker
	{
		/// <summary>
		/// テンプレートファイル名
		/// </summary>
		const string TEMPLATE_FILE_NAME = "庫内温度帳票.xltx";

		/// <summary>
		/// データシート名（帳票用温度データ）
		/// </summary>
		const string DATA_TEMPORARY_SHEET_NAME = "データ";
		/// <summary>
		/// データシート名（帳票用湿度データ）
		/// </summary>
		const string DATA_HUMIDITY_TEMPORARY_SHEET_NAME = "データ (湿度)";

		/// <summary>
		/// テンプレートシート名（時間別）
		/// </summary>
		const string HOURLY_TEMPLATE_SHEET_NAME = "テンプレート(時間別)";
		/// <summary>
		/// テンプレートシート名（日別）
		/// </summary>
		const string DAILY_TEMPLATE_SHEET_NAME = "テンプレート(日別)";
		/// <summary>
		/// テンプレートシート名（月別）
		/// </summary>
		const string MONTHLY_TEMPLATE_SHEET_NAME = "テンプレート(月別)";

		/// <summary>
		/// テンプレートシート名（時間別（湿度））
		/// </summary>
		const string HOURLY_HUMIDITY_TEMPLATE_SHEET_NAME = "テンプレート(時間別湿度)";
		/// <summary>
		/// テンプレートシート名（日別（湿度））
		/// </summary>
		const string DAILY_HUMIDITY_TEMPLATE_SHEET_NAME = "テンプレート(日別湿度)";
		/// <summary>
		/// テンプレートシート名（月別（湿度））
		/// </summary>
		const string MONTHLY_HUMIDITY_TEMPLATE_SHEET_NAME = "テンプレート(月別湿度)";

		/// <summary>
		/// グラフシート名（時間別）
		/// </summary>
		const string HOURLY_CHART_SHEET_NAME = "グラフ(時間別)";
		/// <summary>
		/// グラフシート名（日別）
		/// </summary>
		const string DAILY_CHART_SHEET_NAME = "グラフ(日別)";
		/// <summary>
		/// グラフシート名（月別）
		/// </summary>
		const string MONTHLY_CHART_SHEET_NAME = "グラフ(月別)";

		/// <summary>
		/// グラフシート名（出力用）
		/// </summary>
		const string CHART_SHEET_NAME = "グラフ";

		/// <summary>
		/// 報告項目名（時間別）
		/// </summary>
		static string[] TIMELY_REPORT_ITEM_NAME = new string[] {
			"時間／庫内温度 (℃)",
			"時間／外気温度 (℃)",
			"時間／オプションセンサ (℃)",
			"時間／湿度 (%)"
		};

		/// <summary>
		/// 報告項目名（日別／月別）
		/// </summary>
		static string[] DAILY_REPORT_ITEM_NAME = new string[] {
			"日／庫内温度 (℃)",
			"日／外気温度 (℃)",
			"日／オプションセンサ (℃)",
			"日／湿度 (%)"
		};

		/// <summary>
		/// 報告出力シート名
		/// </summary>
		static string[] REPORT_SHEET_NAME = new string[] {
			"庫内温度 ({0})",
			"外気温度 ({0})",
			"オプションセンサ ({0})",
			"庫内湿度 ({0})"
		};

		/// <summary>
		/// 環境設定
		/// </summary>
		public EnvironmentSetting Environment { get; set; }

		/// <summary>
		/// 機種設定（倉庫単位設定）
		/// </summary>
		public SeriesSetting Series { get; set; }

		/// <summary>
		/// 出力帳票種類
		/// </summary>
		public ReportTypeEnum ReportType { get; set; }

		/// <summary>
		/// 出力ファイル
		/// </summary>
		public string ExportFile { get; set; }

		/// <summary>
		/// テンプレートファイルのパスを取得する
		/// </summary>
		string TemplateFile
		{
			get
			{
				// EXEが配置されているフォルダ直下「Templates」フォルダに置いてある前提。変更はできない。
				return System.IO.Path.Combine(Application.StartupPath, "Templates", TEMPLATE_FILE_NAME);
			}
		}

		/// <summary>
		/// テンプレートシート名を取得する
		/// </summary>
		string TemplateSheetName
		{
			get
			{
				// Daily and DailyBunch share one template; any other report type yields null. The
				// two properties below follow the same mapping.
				switch (ReportType)
				{
					case ReportTypeEnum.Hourly:
						return HOURLY_TEMPLATE_SHEET_NAME;
					case ReportTypeEnum.Daily:
					case ReportTypeEnum.DailyBunch:
						return DAILY_TEMPLATE_SHEET_NAME;
					case ReportTypeEnum.Monthly:
						return MONTHLY_TEMPLATE_SHEET_NAME;
					default:
						break;
				}
				return null;
			}
		}

		/// <summary>
		/// テンプレートシート名(湿度) を取得する
		/// </summary>
		string HumidityTemplateSheetName
		{
			get
			{
				switch (ReportType)
				{
					case ReportTypeEnum.Hourly:
						return HOURLY_HUMIDITY_TEMPLATE_SHEET_NAME;
					case ReportTypeEnum.Daily:
					case ReportTypeEnum.DailyBunch:
						return DAILY_HUMIDITY_TEMPLATE_SHEET_NAME;
					case ReportTypeEnum.Monthly:
						return MONTHLY_HUMIDITY_TEMPLATE_SHEET_NAME;
					default:
						break;
				}
				return null;
			}
		}


		/// <summary>
		/// グラフシート名を取得する
		/// </summary>
		string ChartSheetName
		{
			get
			{
				switch (ReportType)
				{
					case ReportTypeEnum.Hourly:
						return HOURLY_CHART_SHEET_NAME;
					case ReportTypeEnum.Daily:
					case ReportTypeEnum.DailyBunch:
						return DAILY_CHART_SHEET_NAME;
					case ReportTypeEnum.Monthly:
						return MONTHLY_CHART_SHEET_NAME;
					default:
						break;
				}
				return null;
			}
		}



		/// <summary>
		/// ワーカメソッド
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDoWork(DoWorkEventArgs e)
		{
			// Any error is reported through ErrorMessage or Exception rather than thrown, and
			// GC.Collect in the finally block runs on every exit path, including the early
			// returns.
			base.OnDoWork(e);
			try
			{
				ExportSetting export = Series.Exports
					.FirstOrDefault(setting => setting.ReportForm == ReportFormEnum.RefTemp && setting.ReportType == this.ReportType);
				ReportSetting report = Series.Reports
					.FirstOrDefault(setting => setting.ReportForm == ReportFormEnum.RefTemp);
				// This sort fixes the row order on the data sheet and therefore which page each
				// unit lands on: room, then group, then the two unit address parts.
				List<UnitSetting> unitList = Series.Units
					.Where(unit => unit.ReportForm == ReportFormEnum.RefTemp)
					.OrderBy(unit => unit.RoomId)
					.ThenBy(unit => unit.GroupId)
					.ThenBy(unit => unit.UnitAddress.Ae)
					.ThenBy(unit => unit.UnitAddress.Address)
					.ToList();
				if (unitList.Count == 0)
				{
					ErrorMessage = MessageEnum.E_UnitNotRegistered.GetMessage();
					return;
				}
				ExportRefTempReport(e, export, report, unitList);
			}
			catch (Exception ex)
			{
				// Only Excel availability and template format errors become a user message; any
				// other exception is passed on through the Exception property.
				if (ex is ExcelWrapper.ExcelNotInstalledException ||
					ex is ExcelWrapper.ExcelVersionNotSupportException ||
					ex is TemplateFormatException)
				{
					ErrorMessage = ex.Message;
				}
				else
				{
					Exception = ex;
				}
				return;
			}
			finally
			{
				GC.Collect();
			}
		}

		/// <summary>
		/// 帳票出力（庫内／外気／オプションセンサ温度）
		/// </summary>
		/// <param name="e"></param>
		/// <param name="export"></param>
		/// <param name="report"></param>
		/// <param name="unitList"></param>
		private void ExportRefTempReport(DoWorkEventArgs e, ExportSetting export, ReportSetting report, List<UnitSetting> unitList)
		{
			// A unit can sit in several groups at once, one for each report flag it has set, so it
			// can be written once per item.
			Dictionary<RefTempItemEnum, List<UnitSetting>> groupMap = new Dictionary<RefTempItemEnum, List<UnitSetting>>();
			groupMap.Add(RefTempItemEnum.InsideTemp, unitList.Where(unit => unit.ReportRefTempVisible).ToList());
			groupMap.Add(RefTempItemEnum.OutsideTemp, unitList.Where(unit => unit.ReportOutsideTempVisible).ToList());
			groupMap.Add(RefTempItemEnum.OptionSensor, unitList.Where(unit => unit.ReportOptionSensorVisible).ToList());
			groupMap.Add(RefTempItemEnum.InsideHumidity, unitList.Where(unit => unit.ReportRefHumidityVisible).ToList());
			// ProgressBarの最大値を計算する
			this.Value = 0;
			// Progress counts one step per unit per group here; ReadCsvFiles then adds its own
			// file-read steps to this maximum.
			this.Maximum = groupMap.Sum(group => group.Value.Count);
			List<AbstractCsvUtility> csvList = this.ReadCsvFiles(export.ExportDateTime);
			// Cancellation is checked before the null result, so a cancel during reading is
			// reported as a cancel, not as missing CSV files.
			if (this.CancellationPending)
			{
				e.Cancel = true;
				return;
			}
			else if (csvList == null)
			{
				this.ErrorMessage = MessageEnum.E_CsvFileNotFound.GetMessage();
				return;
			}
			var fetcher = RefTempDataFetcher.GetInstance(ReportType, Series.Configuration, Series.Controllers, export, report, csvList, export.ExportDateTime);
			var fetcherHumidity = RefHumidityDataFetcher.GetInstance(ReportType, Series.Configuration, Series.Controllers, export, report, csvList, export.ExportDateTime);
			using (ExcelWrapper xls = new ExcelWrapper())
			{
				try
				{
					using (ExcelWrapper.Workbook book = xls.Open(TemplateFile, false))
					{
						// 各シートを取得する
						ExcelWrapper.Worksheet dataSheet = book.GetSheet(DATA_TEMPORARY_SHEET_NAME);
						ExcelWrapper.Worksheet humidityDataSheet = book.GetSheet(DATA_HUMIDITY_TEMPORARY_SHEET_NAME);
						ExcelWrapper.Worksheet repSheet = book.GetSheet(this.TemplateSheetName);
						ExcelWrapper.Worksheet humidityRepSheet = book.GetSheet(this.HumidityTemplateSheetName);
						ExcelWrapper.Worksheet chrSheet = null;

						// 帳票日時、出力日時を転記する
						SetReportDateTime(dataSheet, export.ExportDateTime);
						SetReportDateTime(humidityDataSheet, export.ExportDateTime);
						SetExportDateTime(dataSheet, DateTime.Today);
						SetExportDateTime(humidityDataSheet, DateTime.Today);
						// True when any unit in any group has any graph flag; only then is the
						// chart sheet copied, so chrSheet stays null otherwise.
						bool createChart = groupMap
							.Where(group => group.Value.Exists(unit => unit.GraphRefTempVisible || unit.GraphOutsideTempVisible || unit.GraphOptionSensorVisible || unit.GraphRefHumidityVisible)).Count() > 0;
						if (createChart)
						{
							// グラフ作成用シートを作成する
							chrSheet = book.CopyWorksheet(xls, book.GetSheet(this.ChartSheetName), CHART_SHEET_NAME);
							// AU3:BY3 covers columns 47 to 77, the same columns the per-unit loop
							// below revisits. The range goes through the same Copy and
							// PasteContents step that SheetBreak uses to fix data on report
							// sheets.
							using (ExcelWrapper.Range range = chrSheet.GetRange(@"AU3:BY3"))
							{
								range.Copy();
								range.PasteContents();
							}
						}
						// Chart rows start at 4 and keep counting across all item groups, so each
						// graphed unit gets its own row.
						int chrRowNo = 4;   // グラフ作成用シートの開始行
						// Enum.GetValues returns the items in ascending value order, which sets
						// the order of the output sheets. The same integer value indexes the name
						// arrays.
						foreach (RefTempItemEnum item in Enum.GetValues(typeof(RefTempItemEnum)))
						{
							if (groupMap[item].Count == 0)
							{
								// 出力対象なし、次のグループへ
								continue;
							}
							// Humidity reads its page size and item label from its own data sheet;
							// the other items share the temperature data sheet.
							int unitsPerPage;     // 1ページあたりの項目数（何段あるか）
							if (item == ReportTool.Enums.RefTempItemEnum.InsideHumidity)
							{
								SetReportItemName(humidityDataSheet, item);
								unitsPerPage = GetUnitsPerPage(humidityDataSheet, ReportType);
							}
							else {
								SetReportItemName(dataSheet, item);
								unitsPerPage = GetUnitsPerPage(dataSheet, ReportType);
							}
							int pageNo = 1; // ページ番号
							int count = 0;  // カウンタ（1ページあたりの項目数をカウントする）
							int index;      // groupMapからunitを取得するためのインデックス
							foreach (UnitSetting unit in groupMap[item])
							{
								if (item == ReportTool.Enums.RefTempItemEnum.InsideHumidity)
								{
									// 庫内温度  Atai
									using (ExcelWrapper.Range range = humidityDataSheet.GetRange($"A{9 + count}", $"AK{9 + count}"))
									{
										fetcherHumidity.RefTempItem = ReportTool.Enums.RefTempItemEnum.InsideTemp;
										range.SetValue(fetcherHumidity.FetchData(unit));
									}
									// 庫内温度  Humidity
									using (ExcelWrapper.Range range = humidityDataSheet.GetRange($"A{39 + count}", $"AK{39 + count}"))
									{
										fetcherHumidity.RefTempItem = item;
										range.SetValue(fetcherHumidity.FetchDataHumi(unit));
									}
								}
								else
								{
									// データシートにデータを取得する
									using (ExcelWrapper.Range range = dataSheet.GetRange($"A{9 + count}", $"AK{9 + count}"))
									{
										fetcher.RefTempItem = item;
										range.SetValue(fetcher.FetchData(unit));
									}
								}
								// For example, with 10 units per page and 23 units, pages 1 and 2
								// are cut after the 10th and 20th units. The remaining 3 units are
								// flushed as page 3 by the count > 0 block. On an exact multiple,
								// count is 0 there, so no empty page is made.
								if (++count >= unitsPerPage)
								{
									if (item == ReportTool.Enums.RefTempItemEnum.InsideHumidity)
									{
										// Humiditysheetsを塗る
										this.SheetBreak(xls, book, humidityRepSheet, chrSheet, item, unitsPerPage, pageNo);
										this.ClearDataSheetHumidity(humidityDataSheet, unitsPerPage);
									}
									else {
										// 定量で区切った時にシートを塗る
										this.SheetBreak(xls, book, repSheet, chrSheet, item, unitsPerPage, pageNo);
										this.ClearDataSheet(dataSheet, unitsPerPage);
									}

									pageNo++;
									count = 0;
								}
								// 処理中断要求受付
								if (this.CancellationPending)
								{
									e.Cancel = true;
									return;
								}
								this.PerformProgress();
							}
							// シートを塗る、残り
							if (count > 0)
							{
								if (item == ReportTool.Enums.RefTempItemEnum.InsideHumidity)
								{
									// Humiditysheetsを塗る
									this.SheetBreak(xls, book, humidityRepSheet, chrSheet, item, unitsPerPage, pageNo);
									this.ClearDataSheetHumidity(humidityDataSheet, unitsPerPage);
								}
								else {
									// シートを塗る
									this.SheetBreak(xls, book, repSheet, chrSheet, item, unitsPerPage, pageNo);
									// データシートのデータをクリアする
									this.ClearDataSheet(dataSheet, unitsPerPage);
								}
							}
							// グラフ用シートのデータ参照先行を修正する
							for (index = 0; index >= 0;)
							{
								index = groupMap[item].FindIndex(index, target =>
									{
										if ((item == RefTempItemEnum.InsideTemp && target.GraphRefTempVisible) ||
											(item == RefTempItemEnum.OutsideTemp && target.GraphOutsideTempVisible) ||
											(item == RefTempItemEnum.OptionSensor && target.GraphOptionSensorVisible) ||
											(item == RefTempItemEnum.InsideHumidity && target.GraphRefHumidityVisible))
										{

											return true;
										}
										else
										{
											return false;
										}
									});
								if (index >= 0)
								{
									using (ExcelWrapper.Cell cell = chrSheet.GetCell(chrRowNo, 41))
									{
										// Column 41 receives a number built from the item and the
										// unit's position in its group. For example, an item value
										// of 2 and index 3 give "404", the same 200-row block
										// layout that ReplaceChartFormula uses.
										cell.SetValue((((int)item * 200) + index + 1).ToString());
									}
									for (int colNo = 47; colNo <= 77; colNo++)
									{
										using (ExcelWrapper.Cell cell = chrSheet.GetCell(chrRowNo, colNo))
										{
											// Cells in columns 47 to 77 of this chart row that
											// read back empty are set to null.
											if (string.IsNullOrEmpty(cell.GetValue()))
											{
												cell.SetValue(null);
											}
										}
									}
									index++;
									chrRowNo++;
								}
							}
						}
						// グラフ用シートの修正
						if (createChart)
						{
							using (ExcelWrapper.Chart graph = chrSheet.GetChart("グラフ 1"))
							{
								// chrRowNo - 4 is the number of chart rows written, one per
								// graphed unit.
								graph.DeleteSeries(chrRowNo - 4);
								bool hasTempChart = groupMap
									.Where(group => group.Value.Exists(unit => unit.GraphRefTempVisible || unit.GraphOutsideTempVisible || unit.GraphOptionSensorVisible)).Count() > 0;
								bool hasHumidityChart = groupMap
									.Where(group => group.Value.Exists(unit => unit.GraphRefHumidityVisible)).Count() > 0;
								// At least one of the two flags is true here because createChart
								// required a graph flag. With both present, the humidity series is
								// moved to the second axis, and the temperature and humidity
								// bounds are applied to the two axes in turn.
								if (hasTempChart && hasHumidityChart)
								{
									graph.SeriesAxis2("庫内湿度");
									graph.SetAxisY(report.LowerTemp, report.UpperTemp, report.LowerTemp, false);
									graph.SetAxisY(report.LowerHumidity, report.UpperHumidity, report.LowerHumidity, true);
								}
								else if (!hasTempChart && hasHumidityChart)
								{
									graph.SetAxisY(report.LowerHumidity, report.UpperHumidity, report.LowerHumidity, false);
								}
								else if (hasTempChart && !hasHumidityChart)
								{
									graph.SetAxisY(report.LowerTemp, report.UpperTemp, report.LowerTemp, false);
								}
							}
							// グラフ用シートをブック末尾に移動する
							book.MoveWorksheetToEnd(chrSheet);
						}
						// Every working sheet is removed, whatever the report type, so only the
						// page sheets and the copied chart sheet remain.
						string[] removeSheetNames = new string[] {
							DATA_TEMPORARY_SHEET_NAME,
							DATA_HUMIDITY_TEMPORARY_SHEET_NAME,
							HOURLY_TEMPLATE_SHEET_NAME,
							DAILY_TEMPLATE_SHEET_NAME,
							MONTHLY_TEMPLATE_SHEET_NAME,
							HOURLY_HUMIDITY_TEMPLATE_SHEET_NAME,
							DAILY_HUMIDITY_TEMPLATE_SHEET_NAME,
							MONTHLY_HUMIDITY_TEMPLATE_SHEET_NAME,
							HOURLY_CHART_SHEET_NAME,
							DAILY_CHART_SHEET_NAME,
							MONTHLY_CHART_SHEET_NAME,
						};
						foreach (string sheetName in removeSheetNames)
						{
							book.DeleteWorksheet(sheetName);
						}
						book.SelectFirstSheet();
						// Plain EndsWith is case-sensitive, so any other extension, including an
						// upper-case one, results in no file being written.
						if (this.ExportFile.EndsWith(".xlsx"))
						{
							book.SaveCopyAs(this.ExportFile);
						}
						else if (this.ExportFile.EndsWith(".pdf"))
						{
							book.ExportPdf(this.ExportFile);
						}
						return;
					}
				}
				finally
				{
					// Quit runs even after an exception or a cancel return inside the block,
					// before the wrapper is disposed.
					xls.Quit();
				}
			}
		}

		/// <summary>
		/// 帳票日時（テンプレートシート`B3`）に出力帳票の帳票日時を設定する
		/// </summary>
		/// <param name="sheet">テンプレートシート</param>
		/// <param name="date">帳票日時</param>
		private void SetReportDateTime(ExcelWrapper.Worksheet sheet, DateTime date)
		{
			using (ExcelWrapper.Cell cell = sheet.GetCell(3, 2))
			{
				// The minutes are dropped by the format, so a report time of 14:37 is written as
				// 14:00 in B3.
				cell.SetValue(date.ToString("yyyy/MM/dd HH:00"));
			}
		}

		/// <summary>
		/// 出力日時（テンプレートシート`B4`）に本日を設定する
		/// </summary>
		/// <param name="sheet">テンプレートシート</param>
		/// <param name="date">本日日付</param>
		private void SetExportDateTime(ExcelWrapper.Worksheet sheet, DateTime date)
		{
			using (ExcelWrapper.Cell cell = sheet.GetCell(4, 2))
			{
				// Writes the date only into B4; the caller passes DateTime.Today.
				cell.SetValue(date.ToString("yyyy/MM/dd"));
			}
		}

		/// <summary>
		/// テンプレートシートに記載されている報告項目名をセットする
		/// </summary>
		/// <param name="sheet">テンプレートシート</param>
		/// <param name="item">報告対象</param>
		private void SetReportItemName(ExcelWrapper.Worksheet sheet, RefTempItemEnum item)
		{
			using (ExcelWrapper.Cell cell = sheet.GetCell(5, 7))
			{
				// Cell G5 gets the label for the item. Hourly, Daily and DailyBunch use the
				// per-hour names, while Monthly uses the per-day names. The array index is the
				// item's integer value.
				switch (this.ReportType)
				{
					case ReportTypeEnum.Hourly:
					case ReportTypeEnum.Daily:
					case ReportTypeEnum.DailyBunch:
						cell.SetValue(TIMELY_REPORT_ITEM_NAME[(int)item]);
						break;
					case ReportTypeEnum.Monthly:
						cell.SetValue(DAILY_REPORT_ITEM_NAME[(int)item]);
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// テンプレートシートよりページあたりの項目数情報を取得する
		/// </summary>
		/// <param name="sheet">テンプレートシート</param>
		/// <param name="type">帳票区分</param>
		/// <returns></returns>
		private int GetUnitsPerPage(ExcelWrapper.Worksheet sheet, ReportTypeEnum type)
		{
			int unitsPerPage;
			using (ExcelWrapper.Cell cell = sheet.GetCell(5, 2))
			{
				// B5 of the data sheet must hold an integer page size. Otherwise
				// TemplateFormatException is thrown, which OnDoWork turns into a user message.
				if (!int.TryParse(cell.GetValue(), out unitsPerPage))
				{
					throw new TemplateFormatException(null);
				}
			}
			return unitsPerPage;
		}

		/// <summary>
		/// 指定ページ分の項目が揃ったのでシートを区切る
		/// </summary>
		/// <param name="xls">アプリケーション（分割先ブック作成用）</param>
		/// <param name="book">分割先ブック</param>
		/// <param name="tempSheet">元となるテンプレートシート</param>
		/// <param name="chartSheet">グラフ用シート</param>
		/// <param name="item">帳票種別</param>
		/// <param name="unitsPerPage">1ページあたりの項目数（何段あるか）</param>
		/// <param name="pageNo">現在のページ番号</param>
		private void SheetBreak(ExcelWrapper xls, ExcelWrapper.Workbook book, ExcelWrapper.Worksheet tempSheet, ExcelWrapper.Worksheet chartSheet, RefTempItemEnum item, int unitsPerPage, int pageNo)
		{
			// The page sheet is named from the item and page number, for example "庫内温度 (2)" for
			// the first item's second page.
			ExcelWrapper.Worksheet repSheet = book.CopyWorksheet(xls, tempSheet, String.Format(REPORT_SHEET_NAME[(int)item], pageNo));
			using (ExcelWrapper.Cells cells = repSheet.GetCells())
			{
				// データを確定する
				cells.Copy();
				// Copying the sheet's cells onto themselves with PasteContents fixes the page's
				// contents before the shared data rows are cleared for the next page.
				cells.PasteContents();
			}
			// 出力シートのA1を選択する
			using (ExcelWrapper.Cell cell = repSheet.GetCell(1, 1)) { cell.Select(); }

			// グラフ用ブックのデータ参照先を修正する
			if (chartSheet != null)
			{
				// Only the chart formulas for this page's rows are redirected from the template
				// sheet name to the new page sheet.
				this.ReplaceChartFormula(chartSheet, tempSheet.Name, repSheet.Name, item, unitsPerPage, pageNo);
			}
		}

		/// <summary>
		/// グラフシートの数式を書き換える
		/// </summary>
		/// <param name="sheet">グラフシート</param>
		/// <param name="oldSheetName">書き換え前のシート名</param>
		/// <param name="newSheetName">書き換え後のシート名</param>
		/// <param name="item">報告項目</param>
		/// <param name="unitsPerPage">ページあたりの項目数</param>
		/// <param name="pageNo">現在のページ番号</param>
		private void ReplaceChartFormula(ExcelWrapper.Worksheet sheet, string oldSheetName, string newSheetName, RefTempItemEnum item, int unitsPerPage, int pageNo)
		{
			// Each item owns a 200-row block, starting at row 14, that holds unitsPerPage rows per
			// page. For example, item value 1, 10 units per page and page 2 give start 200 + 10 +
			// 14 = 224 and end 200 + 19 + 14 = 233, so the range is AP224:BY233.
			string[] rangeString = new string[] {
				"AP" + ((int)item * 200 + (unitsPerPage * (pageNo - 1)) + 14),
				"BY" + ((int)item * 200 + (unitsPerPage * pageNo - 1) + 14)
			};
			using (ExcelWrapper.Range range = sheet.GetRange(String.Join(":", rangeString)))
			{
				// 書式はExcelに合わせる（シートが異なる場合）
				// ='庫内温度データ (1)'!AM2
				range.Replace(String.Format("'{0}'!", oldSheetName), String.Format("'{0}'!", newSheetName));
			}
		}

		/// <summary>
		/// 庫内温度データシートのデータをクリアする
		/// </summary>
		/// <param name="unitsPerPage"></param>

		private void ClearDataSheet(ExcelWrapper.Worksheet dataSheet, int unitsPerPage)
		{
			// Clears the full page height even when the last page used fewer rows, so no values
			// carry over into the next item's first page.
			using (ExcelWrapper.Range range = dataSheet.GetRange($"A{9:d}", $"AK{9 + unitsPerPage - 1}")) { range.SetValue(string.Empty); }

		}
		/// <summary>
		/// 湿度データシートのデータをクリアする
		/// </summary>
		/// <param name="dataSheet">データシート</param>
		/// <param name="unitsPerPage"></param>

		private void ClearDataSheetHumidity(ExcelWrapper.Worksheet dataSheet, int unitsPerPage)
		{
			// Both humidity row blocks are cleared. With more than 30 units per page, the block at
			// 9 would reach row 39 and overlap the block at 39.
			using (ExcelWrapper.Range range = dataSheet.GetRange($"A{9:d}", $"AK{9 + unitsPerPage - 1}")) { range.SetValue(string.Empty); }
			using (ExcelWrapper.Range range = dataSheet.GetRange($"A{39:d}", $"AK{39 + unitsPerPage - 1}")) { range.SetValue(string.Empty); }
		}

		/// <summary>
		/// CSVファイルを読み込む
		/// </summary>
		/// <param name="exportDateTime">出力日時</param>
		/// <returns></returns>
		private List<AbstractCsvUtility> ReadCsvFiles(DateTime exportDateTime)
		{
			// --- 取得日数を算出する ---
			// 時間別、日別（指定単位）、日別（区間単位）はすべて１日
			int days = 1;
			// 月別はその月の末日
			if (this.ReportType == ReportTypeEnum.Monthly)
			{
				// A monthly report reads one file date per day of the export month; every other
				// type reads a single day.
				days = DateTime.DaysInMonth(exportDateTime.Year, exportDateTime.Month);
			}
			// --- 対象機器数を算出する ---
			var targets = this.Series.Controllers.Where(e => !string.IsNullOrEmpty(e.SerialNoH) && !string.IsNullOrEmpty(e.SerialNoL));
			// プログレスバーの最大値に処理回数（日数×対象機器数×専用単位数）を加算する。
			this.Maximum += days * targets.Count() * 3;
			List<AbstractCsvUtility> csvList = new List<AbstractCsvUtility>();
			Func<AbstractCsvUtility, bool> readCsvFile = csv =>
			{
				// --- CSVファイルを読み込む ---
				string lastFilePath = string.Empty;   // 1つ前に読み込んだCSVファイルのパス
				// Dates run backwards from the last day to exportDateTime. A path identical to the
				// one just read is skipped, so consecutive days that map to the same file are read
				// only once. Progress advances once per day either way.
				for (int i = days; i > 0 && !this.CancellationPending; i--)
				{
					string filePath = csv.GetFilePath(exportDateTime.AddDays(i - 1));
					if (filePath != null && lastFilePath != filePath && csv.ReadFile(filePath))
					{
						lastFilePath = filePath;
					}
					this.PerformProgress();
				}
				// A reader is kept only if it collected at least one record; the return value is
				// always true.
				if (csv.Records.Count > 0)
				{
					csvList.Add(csv);
				}
				return true;
			};
			foreach (var target in targets)
			{
				readCsvFile(new IcEm5MinCsvUtility() { CsvRootPath = this.Environment.CsvRootPath, SerialNoH = target.SerialNoH, SerialNoL = target.SerialNoL });
				if (this.CancellationPending)
				{
					break;
				}
				readCsvFile(new HiQEm5MinCsvUtility() { CsvRootPath = this.Environment.CsvRootPath, SerialNoH = target.SerialNoH, SerialNoL = target.SerialNoL });
				if (this.CancellationPending)
				{
					break;
				}
				readCsvFile(new DuEm5MinCsvUtility() { CsvRootPath = this.Environment.CsvRootPath, SerialNoH = target.SerialNoH, SerialNoL = target.SerialNoL });
				if (this.CancellationPending)
				{
					break;
				}
			}
			// An empty result becomes null, which the caller reports as E_CsvFileNotFound unless
			// the read was cancelled.
			if (csvList.Count <= 0)
			{
				return null;
			}
			return csvList;
		}
	}
}
