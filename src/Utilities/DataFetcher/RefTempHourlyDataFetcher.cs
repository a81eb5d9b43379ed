/*
 * Hourly room-temperature fetcher. Both windows start at the export time, and columns match by
 * exact equality, so column 3 accepts only a record stamped exactly 15 minutes later, to the
 * second.
 */
using System;
using ReportTool.Utilities.Csv;

namespace ReportTool.Utilities.DataFetcher {
    public class RefTempHourlyDataFetcher : RefTempDataFetcher {

        /// <summary>
        /// 設定温度は出力日時から2時間のレコードから取る
        /// </summary>
        protected override Func<AbstractCsvRecord, bool> SetTempWherePredicate => e => DateTimeUtility.CheckRange(e.TimeStamp, Export.ExportDateTime, Export.ExportDateTime.AddHours(2).AddSeconds(-1));
        /// <summary>
        /// 列nは出力日時のn×5分後のレコード（24列で2時間）
        /// </summary>
        protected override Func<AbstractCsvRecord, int, bool> TempWherePredicate => (e, column) => e.TimeStamp == Export.ExportDateTime.AddMinutes(column * 5);
    }
}
