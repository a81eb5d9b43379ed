/*
 * Builds one row of the in-room temperature report per unit. GetInstance picks the subclass for
 * the report type, and that subclass supplies the record filters for the set temperature and for
 * each column. FetchData first fills the identity cells and then stores the unit's CSV reader in
 * _CsvUtil. FetchSetTemp and FetchTemp read from _CsvUtil, so they are only valid after that
 * assignment and always see the unit last passed to FetchData. Both drop stopped and defrost
 * records through ValidRecords.
 */
using System;
using ReportTool.Enums;
using System.Linq;
using ReportTool.Utilities.Csv;
using System.Collections.Generic;
using System.Globalization;

namespace ReportTool.Utilities.DataFetcher {

    /// <summary>
    /// 庫内温度帳票のデータ取得クラス。派生クラスが設定温度と各列のレコードを決める。
    /// </summary>
    public abstract class RefTempDataFetcher : AbstractDataFetcher {

        /// <summary>列数（時間別・日別：24、月別：月の日数）</summary>
        protected int _Columns;

        /// <summary>基準時刻</summary>
        protected TimeSpan _BaseTime => Report.BaseTime;

        /// <summary>直前に FetchData したユニットのCSV</summary>
        protected AbstractCsvUtility _CsvUtil { get; private set; }

        /// <summary>報告項目</summary>
        public RefTempItemEnum RefTempItem { get; set; }

        /// <summary>設定温度を取るレコードの条件</summary>
        protected abstract Func<AbstractCsvRecord, bool> SetTempWherePredicate { get; }

        /// <summary>列（番号）に入るレコードの条件</summary>
        protected abstract Func<AbstractCsvRecord, int, bool> TempWherePredicate { get; }

        /// <summary>
        /// 帳票種類に合うインスタンスを作る（対象外の種類はnull）
        /// </summary>
        public static RefTempDataFetcher GetInstance(ReportTypeEnum reportType, ConfigurationEnum configuration, Settings.ControllerSetting[] controllers, Settings.ExportSetting export, Settings.ReportSetting report, List<AbstractCsvUtility> csvList, DateTime date) {
            // Hourly and Daily reports use 24 columns, and Monthly uses the days of the given
            // month (e.g. 31). Any other report type returns null, and the caller gets no fetcher.
            RefTempDataFetcher dataFetcher = null;
            switch (reportType) {
                case ReportTypeEnum.Hourly:
                    dataFetcher = new RefTempHourlyDataFetcher() { _Columns = 24 };
                    break;
                case ReportTypeEnum.Daily:
                case ReportTypeEnum.DailyBunch:
                    dataFetcher = new RefTempDailyDataFetcher() { _Columns = 24 };
                    break;
                case ReportTypeEnum.Monthly:
                    dataFetcher = new RefTempMonthlyDataFetcher() { _Columns = DateTime.DaysInMonth(date.Year, date.Month) };
                    break;
            }
            if (dataFetcher != null) {
                dataFetcher.ReportType = reportType;
                dataFetcher.Configuration = configuration;
                dataFetcher.Controllers = controllers;
                dataFetcher.Export = export;
                dataFetcher.Report = report;
                dataFetcher.CsvList = csvList;
            }
            return dataFetcher;
        }

        /// <summary>
        /// 1ユニット分の行（A:AK の37セル）を作る。
        /// 0：部屋ID、1：グループID、2：系統、3：アドレス、4：設定温度、6～：列ごとの温度
        /// </summary>
        public override string[] FetchData(Settings.UnitSetting unit) {
            // 37 cells cover the widest case: columns start at cell 6, so 31 monthly columns end
            // at cell 36. Cell 5 is never written and stays null, as do any cells past the last
            // column.
            var fetchData = new string[37];
            var address = unit.UnitAddress.Address;
            fetchData[0] = unit.RoomId.ToString();
            fetchData[1] = unit.GroupId.ToString();
            fetchData[2] = unit.UnitAddress.Ae.GetString();
            fetchData[3] = $"{address:000}";

            // Without a matching CSV, only the four identity cells are filled; the set temperature
            // and column cells stay null.
            _CsvUtil = FindCsvUtility(unit);
            if (_CsvUtil == null) {
                return fetchData;
            }
            fetchData[4] = Format(FetchSetTemp(address));
            for (int col = 0; col < _Columns; col++) {
                fetchData[5 + 1 + col] = Format(FetchTemp(address, col));
            }
            return fetchData;
        }

        /// <summary>
        /// ユニットの制御装置（EXPn、NOT_M_NETn は Controllers[n-1]）の、機種に合うCSVを探す
        /// </summary>
        private AbstractCsvUtility FindCsvUtility(Settings.UnitSetting unit) {
            var ae = unit.UnitAddress.Ae;
            // NOT_M_NET values are indexed by their distance from NOT_M_NET1, and other Ae values
            // by their integer value.
            int no = ae >= AeEnum.NOT_M_NET1 ? ae - AeEnum.NOT_M_NET1 : (int)ae;
            var controller = Controllers[no];
            // A reader matches only when both serial numbers agree and its class fits the unit's
            // model type. Any model type other than HiQ, PAC or DU never matches and gives null.
            return CsvList.FirstOrDefault(e => e.SerialNoH == controller.SerialNoH && e.SerialNoL == controller.SerialNoL &&
                ((unit.ModelType == ModelTypeEnum.HiQ && e is HiQEm5MinCsvUtility) ||
                 (unit.ModelType == ModelTypeEnum.PAC && e is IcEm5MinCsvUtility) ||
                 (unit.ModelType == ModelTypeEnum.DU && e is DuEm5MinCsvUtility)));
        }

        /// <summary>
        /// 設定温度の範囲で最も早い設定温度。停止中・デフロスト中は設定で除く。
        /// </summary>
        private float? FetchSetTemp(int address) {
            // Takes the earliest valid record in the subclass window that has a cooling set
            // temperature. Records without one are passed over rather than ending the search, and
            // no match gives null, which becomes an empty cell.
            return ValidRecords(address, _CsvUtil.Records.Where(SetTempWherePredicate))
                .OrderBy(e => e.TimeStamp)
                .Select(e => e.GetCoolSetTemp(address))
                .FirstOrDefault(e => e.HasValue);
        }

        /// <summary>
        /// 列の温度を集計方法（INS／AVE／MAX／MIN）で求める。該当なしは null。
        /// </summary>
        private float? FetchTemp(int address, int column) {
            // Records are put in time order before values are taken, so INS returns the column's
            // earliest qualifying value.
            var values = ValidRecords(address, _CsvUtil.Records.Where(e => this.TempWherePredicate(e, column)))
                .OrderBy(e => e.TimeStamp)
                .Select(e => new { e.TimeStamp, Temp = e.GetTemp(address, this.RefTempItem) })
                .Where(e => e.Temp.HasValue)
                .ToList();
            if (values.Count == 0) {
                return null;
            }
            switch (Report.Algorithm) {
                // 月別は基準時刻以降で最初の値、時間別・日別は列の最初の値
                case AlgorithmEnum.INS:
                    return values
                        .Where(e => ReportType == ReportTypeEnum.Hourly || ReportType == ReportTypeEnum.Daily || ReportType == ReportTypeEnum.DailyBunch || e.TimeStamp.TimeOfDay >= _BaseTime)
                        .Select(e => e.Temp)
                        .FirstOrDefault();
                // Example: 20.1 and 20.2 average 20.15, which rounds to 20.2.
                case AlgorithmEnum.AVE:
                    // 小数第1位に四捨五入（decimal で誤差なく平均する）
                    return (float)Math.Round(values.Average(e => (decimal)e.Temp.Value), 1, MidpointRounding.AwayFromZero);
                case AlgorithmEnum.MAX:
                    return values.Max(e => e.Temp);
                case AlgorithmEnum.MIN:
                    return values.Min(e => e.Temp);
            }
            return null;
        }

        /// <summary>
        /// 停止中・デフロスト中のレコードを、帳票設定が含めない場合に除く
        /// </summary>
        private IEnumerable<AbstractCsvRecord> ValidRecords(int address, IEnumerable<AbstractCsvRecord> records) {
            // The filters are lazy, so the Report settings are read when the sequence is
            // enumerated, not when this method returns.
            return records
                .Where(e => Report.StoppedData == EnabledEnum.Enabled || !e.IsStopped(address))
                .Where(e => Report.DfData == EnabledEnum.Enabled || !e.IsDf(address));
        }

        private static string Format(float? value) {
            // Writes one decimal in invariant culture, e.g. -5 becomes "-5.0".
            return value.HasValue ? value.Value.ToString("0.0", CultureInfo.InvariantCulture) : string.Empty;
        }
    }
}
