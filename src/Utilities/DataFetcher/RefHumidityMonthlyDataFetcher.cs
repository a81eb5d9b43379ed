/*
 * Monthly humidity layout: column n holds records dated n days after the export date, so column 0
 * is that date itself; the set value uses the export date from the base time on.
 */
using System;
using ReportTool.Utilities.Csv;

namespace ReportTool.Utilities.DataFetcher {
    class RefHumidityMonthlyDataFetcher : RefHumidityDataFetcher {

        protected override Func<AbstractCsvRecord, bool> SetTempWherePredicate => e => DateTimeUtility.CheckRange(e.TimeStamp, Export.ExportDateTime.Date.Add(this._BaseTime), Export.ExportDateTime.Date.AddDays(1).AddSeconds(-1));
        protected override Func<AbstractCsvRecord, int, bool> TempWherePredicate => (e, column) => e.TimeStamp.Date == Export.ExportDateTime.Date.AddDays(column);
    }
}
