/*
 * Holds the report type, settings and CSV sources a fetcher reads from, and declares FetchData,
 * which turns one unit's records into a row of report cells.
 */
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities.Csv;
using System.Collections.Generic;

namespace ReportTool.Utilities.DataFetcher
{
    public abstract class AbstractDataFetcher
    {
        public ReportTypeEnum ReportType { get; set; }
        public ConfigurationEnum Configuration { get; set; }
        public ControllerSetting[] Controllers { get; set; }
        public ExportSetting Export { get; set; }
        public ReportSetting Report { get; set; }
        public List<AbstractCsvUtility> CsvList { get; set; }

        public abstract string[] FetchData(UnitSetting unit);
    }
}
