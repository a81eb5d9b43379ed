using System.IO;
using System.Text.RegularExpressions;

namespace ReportTool.Utilities.Csv
{
    /// <summary>
    /// Reads the HiQ 5-minute files, which use control code 550.
    /// </summary>
    public class HiQEm5MinCsvUtility: AbstractCsvUtility
    {
		protected override string[] ControlCodes
        {
            get
            {
				return new string[] { "550" };
            }
        }

        protected override string DataPath
        {
            get
            {
				return Path.Combine(CsvRootPath, "Data", string.Format("{0}-{1}", SerialNoH, SerialNoL), "OperationalData", "EnergyManagementRef", "AE");
            }
        }

        protected override string FileNamePattern
        {
            get
            {
				return "HiQ_EnergyManagement_5MIN_????-??-??_????-??-??.csv";
            }
        }

        protected override Regex FileNameRegex
        {
            get
            {
				// The regex captures the start and end dates in the file name. It must match
				// FileNamePattern.
				return new Regex(@"^HiQ_EnergyManagement_5MIN_(\d{4})-(\d{2})-(\d{2})_(\d{4})-(\d{2})-(\d{2})\.csv$");
            }
        }

        protected override AbstractCsvRecord ConvertToRecord(string line)
        {
			return HiQEm5MinCsvRecord.ConvertToRecord(line);
        }
    }
}
