/*
 * Daily humidity layout: the set value comes from records between the base time and 23:59:59 of
 * the export date, and each column holds one hour of that date.
 */
using System;
using ReportTool.Utilities.Csv;

namespace ReportTool.Utilities.DataFetcher {
    class RefHumidityDailyDataFetcher : RefHumidityDataFetcher {

        protected override Func<AbstractCsvRecord, bool> SetTempWherePredicate => e => DateTimeUtility.CheckRange(e.TimeStamp, Export.ExportDateTime.Date.Add(this._BaseTime), Export.ExportDateTime.Date.AddDays(1).AddSeconds(-1));
        protected override Func<AbstractCsvRecord, int, bool> TempWherePredicate => (e, column) => e.TimeStamp.Date == Export.ExportDateTime.Date && e.TimeStamp.Hour == column;
    }
}
