/*
 * Connects the indoor-controller 5-minute log to the shared reader in AbstractCsvUtility. It
 * supplies control code "501", a folder under EnergyManagement2 instead of EnergyManagementRef,
 * and a file-name glob and regex with no unit prefix whose six groups capture two dates. It also
 * supplies IcEm5MinCsvRecord as the line parser.
 */
using System.IO;
using System.Text.RegularExpressions;

namespace ReportTool.Utilities.Csv
{
    public class IcEm5MinCsvUtility: AbstractCsvUtility
    {
        protected override string[] ControlCodes
        {
            get
            {
                return new string[] { "501" };
            }
        }

        protected override string DataPath
        {
            get
            {
                return Path.Combine(CsvRootPath, "Data", string.Format("{0}-{1}", SerialNoH, SerialNoL), "OperationalData", "EnergyManagement2", "AE");
            }
        }

        protected override string FileNamePattern
        {
            get
            {
                return "EnergyManagement_5MIN_????-??-??_????-??-??.csv";
            }
        }

        protected override Regex FileNameRegex
        {
            get
            {
                return new Regex(@"^EnergyManagement_5MIN_(\d{4})-(\d{2})-(\d{2})_(\d{4})-(\d{2})-(\d{2})\.csv$");
            }
        }

        protected override AbstractCsvRecord ConvertToRecord(string line)
        {
            return IcEm5MinCsvRecord.ConvertToRecord(line);
        }
    }
}
