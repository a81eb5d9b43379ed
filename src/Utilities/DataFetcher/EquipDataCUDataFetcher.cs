/*
 * Builds one spreadsheet row per refrigerating unit for the equipment data report. FetchData
 * writes the unit's identity fields and, for the data sheet, fills the refrigerant charge history
 * from the matching RC reader. Then, for each report column, it gathers the controller's CSV
 * records that fall in that column, reduces each displayed item with the report's algorithm and
 * formats the result. _Columns is set only by GetInstance, so an instance built any other way has
 * zero columns and writes no values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities.Csv;

namespace ReportTool.Utilities.DataFetcher {
    /// <summary>
    /// 機器データ帳票（冷凍機）のデータ取得クラス
    /// </summary>
    public class EquipDataCUDataFetcher : AbstractDataFetcher {

        #region "フィールド"
        /// <summary>データシート1行のセル数（A:BKC）</summary>
        private const int DATA_CELLS = 1641;
        /// <summary>冷媒充填履歴の先頭（J列）</summary>
        private const int CHARGE_START = 9;
        /// <summary>冷媒充填履歴の件数</summary>
        private const int CHARGE_COUNT = 10;
        /// <summary>値の先頭（AD列、見出しの30列目）</summary>
        private const int VALUE_START = 29;
        /// <summary>機器データ項目の数（1列あたりのセル数）</summary>
        private const int ITEM_COUNT = 13;

        /// <summary>列数（日別：24時間、月別：月の日数、年別：12か月）</summary>
        private int _Columns;
        #endregion

        #region "プロパティ"
        public SheetTypeEnum SheetType { get; set; }
        public DisplaySetting Display { get; set; }
        public List<CuRcCsvUtility> RcList { get; set; }
        #endregion

        #region "メソッド"
        /// <summary>
        /// インスタンスを作る（点検シートでは display, csvList, rcList は null）
        /// </summary>
        public static EquipDataCUDataFetcher GetInstance(SheetTypeEnum sheetType, ReportTypeEnum reportType, ConfigurationEnum configuration, ControllerSetting[] controllers, ExportSetting export, ReportSetting report, DisplaySetting display, List<AbstractCsvUtility> csvList, List<CuRcCsvUtility> rcList, DateTime date) {
            // The column count follows the report type: 24 hours by default, the number of days in
            // the given month for Monthly (e.g. 30 for a 30-day month), or 12 for Yearly. It
            // bounds the column loop in FetchData.
            int columns = 24;
            if (reportType == ReportTypeEnum.Monthly) {
                columns = DateTime.DaysInMonth(date.Year, date.Month);
            } else if (reportType == ReportTypeEnum.Yearly) {
                columns = 12;
            }
            return new EquipDataCUDataFetcher() {
                _Columns = columns,
                SheetType = sheetType,
                ReportType = reportType,
                Configuration = configuration,
                Controllers = controllers,
                Export = export,
                Report = report,
                Display = display,
                CsvList = csvList,
                RcList = rcList,
            };
        }

        /// <summary>
        /// 1ユニット分の行を作る。
        /// 点検シート（A:I の9セル）：
        ///   0 設置場所ID、1 設置場所名称、2 接続先、3 機器メーカ、4 機器名称、5 定格出力、6 型式、7 冷媒種類、8 設置日
        /// データシート（A:BKC の1641セル）：
        ///   0～8 点検シートと同じ、
        ///   9～28 冷媒充填履歴 i（0～9）の充填日が 9+2i、充填量が 10+2i、
        ///   29～ 列 t（日別：t時、月別：出力日のt日後、年別：出力月のtか月後）ごとに13セル、
        ///   29+13t+k に表示項目の k 番目（DisplayItems のビット順、見出し30～42列を詰めた順）の値。
        ///   値のないセルは空文字、使わないセルは null。
        /// </summary>
        public override string[] FetchData(UnitSetting unit) {
            // The connection cell joins the Ae text and the address padded to three digits, so
            // address 7 ends in "-007". A missing installation date gives an empty string.
            var fields = new string[] {
                unit.LocationId.ToString(),
                unit.LocationName,
                $"{unit.UnitAddress.Ae.GetString()}-{unit.UnitAddress.Address:000}",
                unit.EquipMaker,
                unit.EquipName,
                unit.DeclaredPower,
                unit.Model,
                unit.FreonType,
                unit.InstallationDate.HasValue ? unit.InstallationDate.Value.ToString("yyyy/MM/dd") : string.Empty,
            };
            // Every sheet except the data sheet returns here, before Display, CsvList or RcList
            // are read, which is why they may be null for the inspection sheet.
            if (SheetType != SheetTypeEnum.Data) {
                return fields;
            }

            var row = new string[DATA_CELLS];
            fields.CopyTo(row, 0);
            int address = unit.UnitAddress.Address;
            // 冷凍機のデータはアドレス151～182のみ
            if (!NumericUtility.CheckRange(address, 151, 182)) {
                // Addresses outside that range get only the nine identity cells, with no charge
                // history and no values.
                return row;
            }
            var controller = GetController(unit);

            // A null RcList counts as empty. The first RC record for this address, among readers
            // with the controller's serial numbers, supplies the charge history; later matches are
            // ignored.
            var charge = (RcList ?? new List<CuRcCsvUtility>())
                .Where(e => e.SerialNoH == controller.SerialNoH && e.SerialNoL == controller.SerialNoL)
                .SelectMany(e => e.Records.OfType<CuRcCsvRecord>())
                .FirstOrDefault(e => e.Address == address);
            if (charge != null) {
                // Entry i fills cells 9+2i and 10+2i, so index 3 writes cells 15 and 16. Entries
                // with index 10 or more have no cells and are dropped. Amounts are written with
                // one decimal, e.g. 12.34 becomes "12.3".
                foreach (var item in charge.RefrigerantChargeList.Where(e => e.Index < CHARGE_COUNT)) {
                    row[CHARGE_START + item.Index * 2] = item.Date ?? string.Empty;
                    row[CHARGE_START + item.Index * 2 + 1] = item.Amount.HasValue ? item.Amount.Value.ToString("0.0", CultureInfo.InvariantCulture) : string.Empty;
                }
            }

            // Only the first CSV reader with the controller's serial numbers is used. Without one,
            // the row keeps just the identity cells and any charge history.
            var csv = CsvList.FirstOrDefault(e => e.SerialNoH == controller.SerialNoH && e.SerialNoL == controller.SerialNoL);
            if (csv == null) {
                return row;
            }
            // The selected items are the enum values whose bits are set in DisplayItems, in
            // ascending numeric order, so k counts only selected items. If the second and fifth
            // flags are set, they go to k = 0 and k = 1.
            var items = Enum.GetValues(typeof(EquipDataItemEnum)).Cast<EquipDataItemEnum>()
                .Where(e => (Display.DisplayItems & (int)e) != 0)
                .OrderBy(e => (int)e)
                .ToList();
            // Stopped and defrost records are dropped unless the report includes them. Sorting
            // once here keeps every per-column subset in time order, because Where preserves
            // order, and the INS case in Aggregate relies on that.
            var records = csv.Records
                .Where(e => Report.StoppedData == EnabledEnum.Enabled || !e.IsStopped(address))
                .Where(e => Report.DfData == EnabledEnum.Enabled || !e.IsDf(address))
                .OrderBy(e => e.TimeStamp)
                .ToList();
            for (int col = 0; col < _Columns; col++) {
                var colRecords = records.Where(e => InColumn(e.TimeStamp, col)).ToList();
                for (int k = 0; k < items.Count; k++) {
                    // Column col starts at cell 29 + 13·col. In a monthly report, column 2 with
                    // item k = 1 goes to cell 29 + 26 + 1 = 56. Slots beyond the number of
                    // selected items stay null.
                    row[VALUE_START + ITEM_COUNT * col + k] = Format(items[k], Aggregate(colRecords, address, items[k]));
                }
            }
            return row;
        }

        /// <summary>
        /// ユニットの制御装置（EXPn、NOT_M_NETn は Controllers[n-1]）
        /// </summary>
        private ControllerSetting GetController(UnitSetting unit) {
            var ae = unit.UnitAddress.Ae;
            // NOT_M_NET values are indexed by their distance from NOT_M_NET1, and every other Ae
            // value by its own integer value. Controllers must contain that index or indexing
            // throws.
            return Controllers[ae >= AeEnum.NOT_M_NET1 ? ae - AeEnum.NOT_M_NET1 : (int)ae];
        }

        /// <summary>
        /// 日時が列に入るか
        /// </summary>
        private bool InColumn(DateTime ts, int col) {
            // Only the date of ExportDateTime is the base. Monthly column n is the base date plus
            // n days. Yearly column n is the calendar month n months after the base month, so with
            // a November base, column 3 is February of the next year. Otherwise column n is hour n
            // of the base date.
            var date = Export.ExportDateTime.Date;
            switch (ReportType) {
                case ReportTypeEnum.Monthly:
                    return ts.Date == date.AddDays(col);
                case ReportTypeEnum.Yearly:
                    var month = new DateTime(date.Year, date.Month, 1).AddMonths(col);
                    return ts.Year == month.Year && ts.Month == month.Month;
                default:
                    return ts.Date == date && ts.Hour == col;
            }
        }

        /// <summary>
        /// 列の値を集計方法で求める。INS は最初の値（月別・年別は基準時刻以降）。
        /// エラーレベルと事前警告は平均せず、AVE でも最大値とする。
        /// </summary>
        private decimal? Aggregate(List<AbstractCsvRecord> records, int address, EquipDataItemEnum item) {
            // Records with no value for this address and item are dropped first. An empty column,
            // or an item the record type does not provide, therefore yields null and an empty
            // cell.
            var values = records
                .Select(e => new { e.TimeStamp, Value = GetValue(e, address, item) })
                .Where(e => e.Value.HasValue)
                .ToList();
            if (values.Count == 0) {
                return null;
            }
            // The error level and the two pre-alarm flags are states, so AVE reports their
            // maximum: any ON reading in the column makes the column ON.
            bool isState = item == EquipDataItemEnum.ErrorLevel || item == EquipDataItemEnum.PreAlarmLackOfRefrigerant || item == EquipDataItemEnum.PreAlarmOther;
            switch (Report.Algorithm) {
                case AlgorithmEnum.INS:
                    // Daily takes the column's first value. Monthly and Yearly take the first
                    // value whose time of day is at or after BaseTime, and give null when there is
                    // none.
                    return values
                        .Where(e => ReportType == ReportTypeEnum.Daily || e.TimeStamp.TimeOfDay >= Report.BaseTime)
                        .Select(e => e.Value)
                        .FirstOrDefault();
                case AlgorithmEnum.AVE:
                    if (isState) {
                        return values.Max(e => e.Value);
                    }
                    // Averages in decimal and rounds half away from zero to the item's decimals:
                    // temperatures 2.0 and 2.1 average 2.05, which becomes 2.1.
                    return Math.Round(values.Average(e => e.Value.Value), Decimals(item), MidpointRounding.AwayFromZero);
                case AlgorithmEnum.MAX:
                    return values.Max(e => e.Value);
                case AlgorithmEnum.MIN:
                    return values.Min(e => e.Value);
            }
            return null;
        }

        /// <summary>
        /// レコードから項目の値を取る（事前警告は 1／0）
        /// </summary>
        private static decimal? GetValue(AbstractCsvRecord record, int address, EquipDataItemEnum item) {
            switch (item) {
                case EquipDataItemEnum.LowPressure:
                case EquipDataItemEnum.HighPressure:
                    return (decimal?)record.GetPressure(address, item);
                case EquipDataItemEnum.CompressorOperatingFreq:
                    return record.GetFrequency(address, item);
                case EquipDataItemEnum.ErrorLevel:
                    return record.GetLevel(address, item);
                case EquipDataItemEnum.PreAlarmLackOfRefrigerant:
                case EquipDataItemEnum.PreAlarmOther:
                    var alarm = record.GetPreAlarm(address, item);
                    // True maps to 1 and false to 0 so the flags can pass through Max and Min. A
                    // missing flag stays null.
                    return alarm.HasValue ? (alarm.Value ? 1 : 0) : (decimal?)null;
                default:
                    return (decimal?)record.GetTemp(address, item);
            }
        }

        /// <summary>
        /// 小数桁数（圧力：3、温度：1、その他：0）
        /// </summary>
        private static int Decimals(EquipDataItemEnum item) {
            switch (item) {
                case EquipDataItemEnum.LowPressure:
                case EquipDataItemEnum.HighPressure:
                    return 3;
                case EquipDataItemEnum.CompressorOperatingFreq:
                case EquipDataItemEnum.ErrorLevel:
                case EquipDataItemEnum.PreAlarmLackOfRefrigerant:
                case EquipDataItemEnum.PreAlarmOther:
                    return 0;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// 値を文字列にする（事前警告は ON／OFF、値なしは空文字）
        /// </summary>
        private static string Format(EquipDataItemEnum item, decimal? value) {
            if (!value.HasValue) {
                return string.Empty;
            }
            if (item == EquipDataItemEnum.PreAlarmLackOfRefrigerant || item == EquipDataItemEnum.PreAlarmOther) {
                // Any value other than 1 prints OFF. For flags, Aggregate only produces 0 or 1.
                return value.Value == 1 ? "ON" : "OFF";
            }
            // Other items use the fixed decimals from Decimals: a pressure of 0.5 prints "0.500"
            // and a frequency of 60 prints "60".
            return value.Value.ToString("F" + Decimals(item), CultureInfo.InvariantCulture);
        }
        #endregion
    }
}
