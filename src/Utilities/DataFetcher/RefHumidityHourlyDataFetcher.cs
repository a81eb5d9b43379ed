/*
 * Hourly humidity layout: the set value comes from the two hours from the export time, and column
 * n takes only the record stamped exactly n×5 minutes later, so column 3 is plus 15 minutes.
 */
using System;
using ReportTool.Utilities.Csv;

namespace ReportTool.Utilities.DataFetcher {
    class RefHumidityHourlyDataFetcher : RefHumidityDataFetcher {

        protected override Func<AbstractCsvRecord, bool> SetTempWherePredicate => e => DateTimeUtility.CheckRange(e.TimeStamp, Export.ExportDateTime, Export.ExportDateTime.AddHours(2).AddSeconds(-1));
        protected override Func<AbstractCsvRecord, int, bool> TempWherePredicate => (e, column) => e.TimeStamp == Export.ExportDateTime.AddMinutes(column * 5);
    }
}
