/*
 * Builds humidity report rows for a unit from CSV records, on top of the inherited temperature row
 * logic. GetInstance picks the hourly, daily or monthly subclass and copies the shared settings
 * onto it; that subclass's two predicates decide which records feed the set value and which feed
 * each column. FetchDataHumi puts the set humidity in cell 5 and one value per column from cell 6
 * on, while FetchData blanks the temperature cells when the unit hides them. Records flagged by
 * IsStopped or IsDf are dropped in both lookups unless the report settings enable them.
 */
using System;
using ReportTool.Enums;
using System.Linq;
using ReportTool.Utilities.Csv;
using System.Collections.Generic;

namespace ReportTool.Utilities.DataFetcher {

    public abstract class RefHumidityDataFetcher : RefTempDataFetcher {

        /// <summary>
        /// Daily and DailyBunch share one layout of 24 hourly columns, and Monthly gets one column
        /// per day in the month of date, e.g. 28 for a February outside a leap year. Any other
        /// report type returns null, with no settings copied.
        /// </summary>
        public static RefHumidityDataFetcher GetInstance(ReportTypeEnum reportType, ConfigurationEnum configuration, Settings.ControllerSetting[] controllers, Settings.ExportSetting export, Settings.ReportSetting report, List<AbstractCsvUtility> csvList, DateTime date) {
            RefHumidityDataFetcher dataFetcher = null;
            switch (reportType) {
                case ReportTypeEnum.Hourly:
                    dataFetcher = new RefHumidityHourlyDataFetcher() { _Columns = 24 };
                    break;
                case ReportTypeEnum.Daily:
                case ReportTypeEnum.DailyBunch:
                    dataFetcher = new RefHumidityDailyDataFetcher() { _Columns = 24 };
                    break;
                case ReportTypeEnum.Monthly:
                    dataFetcher = new RefHumidityMonthlyDataFetcher() { _Columns = DateTime.DaysInMonth(date.Year, date.Month) };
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

        public override string[] FetchData(Settings.UnitSetting unit) {
            var fetchData = base.FetchData(unit);

            // Hiding the reference temperature clears cell 4 and the per-column cells 6 through 5
            // + _Columns, and leaves the rest of the inherited row as it was.
            if (!unit.ReportRefTempVisible) {
                fetchData[4] = String.Empty;
                for (int col = 0; col < _Columns; col++) {
                    fetchData[5 + 1 + col] = String.Empty;
                }
            }

            return fetchData;
        }
        public string[] FetchDataHumi(Settings.UnitSetting unit) {
            // 37 cells fit the six leading cells plus up to 31 monthly columns; cells 0 to 4 stay
            // null here, and with no CSV loaded the whole row is null.
            var fetchData = new string[37];
            if (_CsvUtil == null) {
                return fetchData;
            }
            int? setHumi;
            this.FetchSetHumidity(unit.UnitAddress.Address, out setHumi);
            fetchData[5] = (setHumi.HasValue ? setHumi.Value.ToString() : string.Empty);
            for (int col = 0; col < _Columns; col++) {
                int? hum;
                this.FetchHumidity(unit.UnitAddress.Address, col, out hum);
                fetchData[5 + 1 + col] = hum.HasValue ? hum.Value.ToString() : string.Empty;
            }
            return fetchData;
        }
        /// <summary>
        /// Takes the earliest record in the set-value window that carries a set humidity; stays
        /// null when no record qualifies.
        /// </summary>
        private void FetchSetHumidity(int address, out int? sethumi) {
            sethumi = default(int?);
            var fetchRecords =
                _CsvUtil.Records
                    .Where(SetTempWherePredicate)
                    .Where(e => Report.StoppedData == EnabledEnum.Enabled || !e.IsStopped(address))
                    .Where(e => Report.DfData == EnabledEnum.Enabled || !e.IsDf(address))
                    .OrderBy(e => e.TimeStamp);
            if (fetchRecords != null) {
                sethumi = fetchRecords
                                .Select(e => e.GetSetHumidity(address))
                                .FirstOrDefault(e => e.HasValue);
            }
        }
        private void FetchHumidity(int address, int column, out int? humidity) {
            humidity = default(int?);
            // Grouping every match under one key turns "no matching records" into a null group,
            // which skips the algorithm switch and leaves humidity null.
            var fetchRecords =
                _CsvUtil.Records
                    .Where(e => this.TempWherePredicate(e, column))
                    .Where(e => Report.StoppedData == EnabledEnum.Enabled || !e.IsStopped(address))
                    .Where(e => Report.DfData == EnabledEnum.Enabled || !e.IsDf(address))
                    .GroupBy(_ => true)
                    .FirstOrDefault();
            if (fetchRecords != null) {
                switch (Report.Algorithm) {
                    // INS takes the earliest reading; for monthly reports only records at or after
                    // the base time of day count.
                    case AlgorithmEnum.INS:
                        humidity = fetchRecords
                                        .Where(e => ReportType == ReportTypeEnum.Hourly || ReportType == ReportTypeEnum.Daily || ReportType == ReportTypeEnum.DailyBunch || e.TimeStamp.TimeOfDay >= _BaseTime)
                                        .OrderBy(e => e.TimeStamp)
                                        .Select(e => e.GetHumidity(address, RefTempItemEnum.InsideHumidity))
                                        .FirstOrDefault(e => e.HasValue);
                        break;
                    // AVE ignores missing readings and rounds half away from zero, e.g. 45 and 46
                    // average 45.5 and give 46; with no readings Average returns null and humidity
                    // stays null.
                    case AlgorithmEnum.AVE:
                        var humidityAve = fetchRecords
                                            .Select(e => e.GetHumidity(address, RefTempItemEnum.InsideHumidity))
                                            .Where(e => e.HasValue)
                                            .Average();
                        if (humidityAve.HasValue)
                        {
                            humidity = (int)Math.Round(humidityAve.Value, MidpointRounding.AwayFromZero);
                        }
                        break;
                    // MAX reports the humidity, read through RefTempItem, of the record with the
                    // highest inside temperature, taking the earliest on ties; that reading can
                    // itself be null.
                    case AlgorithmEnum.MAX:
                        humidity = fetchRecords
                                        .Where(e => e.GetTemp(address, RefTempItemEnum.InsideTemp).HasValue)
                                        .OrderByDescending(e => e.GetTemp(address, RefTempItemEnum.InsideTemp))
                                        .ThenBy(e => e.TimeStamp)
                                        .Select(e => e.GetHumidity(address, this.RefTempItem))
                                        .FirstOrDefault();
                        break;
                    // MIN mirrors MAX but picks the lowest inside temperature.
                    case AlgorithmEnum.MIN:
                        humidity = fetchRecords
                                        .Where(e => e.GetTemp(address, RefTempItemEnum.InsideTemp).HasValue)
                                        .OrderBy(e => e.GetTemp(address, RefTempItemEnum.InsideTemp))
                                        .ThenBy(e => e.TimeStamp)
                                        .Select(e => e.GetHumidity(address, this.RefTempItem))
                                        .FirstOrDefault();
                        break;
                }
            }
        }
    }
}
