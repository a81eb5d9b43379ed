/*
 * Connects the 30-minute outdoor-unit log to the shared reader in AbstractCsvUtility by supplying
 * its accepted control codes "553" and "554", its folder under the serial number, a file-name glob
 * with a matching regex whose six groups capture two yyyy-MM-dd dates, and CuEm30MinCsvRecord as
 * the line parser.
 */
using System.IO;
using System.Text.RegularExpressions;

namespace ReportTool.Utilities.Csv
{
    public class CuEm30MinCsvUtility: AbstractCsvUtility
    {
		protected override string[] ControlCodes
        {
            get
            {
				return new string[] { "553", "554" };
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
				return "CU_EnergyManagement_30MIN_????-??-??_????-??-??.csv";
            }
        }

        protected override Regex FileNameRegex
        {
            get
            {
				return new Regex(@"^CU_EnergyManagement_30MIN_(\d{4})-(\d{2})-(\d{2})_(\d{4})-(\d{2})-(\d{2})\.csv$");
            }
        }

        protected override AbstractCsvRecord ConvertToRecord(string line)
        {
			return CuEm30MinCsvRecord.ConvertToRecord(line);
        }
    }
}
