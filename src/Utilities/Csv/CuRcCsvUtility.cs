/*
 * Reads the single refrigerant-charge CSV for a unit. GetFilePath finds the file in the newest
 * dated subfolder, and ReadFile checks the header control code, skips three more lines and adds
 * each parsed data line to Records. FileNamePattern and FileNameRegex return null because the file
 * name is the fixed constant.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ReportTool.Utilities.Csv
{
    public class CuRcCsvUtility: AbstractCsvUtility
    {
        const string FILE_NAME = "CU_RefrigerantCharge.csv";
        protected override string[] ControlCodes
        {
            get
            {
                return new string[] { "570" };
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
                return null;
            }
        }

        protected override Regex FileNameRegex
        {
            get
            {
                return null;
            }
        }

        protected override AbstractCsvRecord ConvertToRecord(string line)
        {
            return CuRcCsvRecord.ConvertToRecord(line);
        }

        /// <summary>
        /// The ts argument is ignored. Subfolders matching ????-??-?? are sorted in descending
        /// order by full path, which puts the newest yyyy-MM-dd folder first. The first folder that
        /// holds the file wins, and the inner loop returns on its first pass. The method returns
        /// null when the data folder or the file is missing.
        /// </summary>
        public override string GetFilePath(DateTime ts)
        {
            var dataPath = this.DataPath;
            if (!Directory.Exists(dataPath))
            {
                return null;
            }

            foreach (var dirPath in Directory.GetDirectories(dataPath, "????-??-??").OrderByDescending(e => e))
            {
                var files = Directory.GetFiles(dirPath, FILE_NAME);
                for (int i = 0; i < files.Length; ++i)
                {
                    return files[i];
                }
            }

            return null;
        }

        public override bool ReadFile(string file)
        {
            if (!File.Exists(file))
            {
                return false;
            }

            // Code page 932 is Shift-JIS.
            using (StreamReader sr = new StreamReader(file, Encoding.GetEncoding(932)))
            {
                //孤立したファイルの場合一件目でこけるかもしれない
                var line = sr.ReadLine();
                // The first line must be non-empty, and its first field must be one of
                // ControlCodes, here "570". Otherwise the method returns false and adds nothing.
                if (string.IsNullOrEmpty(line) || Array.IndexOf(ControlCodes, line.Split(',')[0]) < 0)
                {
                    return false;
                }
                // The three lines after the control-code line are skipped without being checked.
                sr.ReadLine();
                sr.ReadLine();
                sr.ReadLine();
                while (!sr.EndOfStream)
                {
                    // Blank lines are skipped, and lines that ConvertToRecord rejects are dropped
                    // silently. The method still returns true when no record was added.
                    var dataLine = sr.ReadLine();
                    if (!string.IsNullOrEmpty(dataLine))
                    {
                        var record = ConvertToRecord(dataLine);
                        if (record != null)
                        {
                            Records.Add(record);
                        }
                    }
                }
            }

            return true;
        }
    }
}
