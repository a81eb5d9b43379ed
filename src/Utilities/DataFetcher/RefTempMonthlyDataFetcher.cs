/*
 * Monthly room-temperature fetcher. Columns compare dates only, so column n takes every record on
 * the export date plus n days. The set temperature is searched from the base time on the export
 * date until that day's last second.
 */
using System;
using ReportTool.Utilities.Csv;

namespace ReportTool.Utilities.DataFetcher {
    public class RefTempMonthlyDataFetcher : RefTempDataFetcher {

        /// <summary>
        /// 設定温度は初日の基準時刻から23:59:59までのレコードから取る
        /// </summary>
        protected override Func<AbstractCsvRecord, bool> SetTempWherePredicate => e => DateTimeUtility.CheckRange(e.TimeStamp, Export.ExportDateTime.Date.Add(this._BaseTime), Export.ExportDateTime.Date.AddDays(1).AddSeconds(-1));
        /// <summary>
        /// 列nは出力日のn日後（列0は出力日）
        /// </summary>
        protected override Func<AbstractCsvRecord, int, bool> TempWherePredicate => (e, column) => e.TimeStamp.Date == Export.ExportDateTime.Date.AddDays(column);
    }
}
