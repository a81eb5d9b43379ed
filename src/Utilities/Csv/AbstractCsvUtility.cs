/*
 * Finds and reads one controller's CSV files of a given kind. A subclass supplies the data folder,
 * the file-name pattern and regex, the accepted control codes and the per-line conversion.
 * GetFilePath picks the file whose start-to-end date span covers a day, and ReadFile appends that
 * file's converted rows to Records. SerialNoH and SerialNoL let the data fetchers match a reader
 * to a controller. Records keeps growing across ReadFile calls, and nothing here clears it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace ReportTool.Utilities.Csv
{
    /// <summary>
    /// CSVファイル読込基底クラス
    /// </summary>
    public abstract class AbstractCsvUtility
    {
        /// <summary>
        /// CSV保存先フォルダ
        /// </summary>
        public string CsvRootPath { get; set; }
        /// <summary>
        /// 制御装置シリアル番号上位
        /// </summary>
        public string SerialNoH { get; set; }
        /// <summary>
        /// 制御装置シリアル番号下位
        /// </summary>
        public string SerialNoL { get; set; }
        /// <summary>
        /// 読み込んだレコード
        /// </summary>
        public List<AbstractCsvRecord> Records { get; private set; }

        protected AbstractCsvUtility()
        {
            // Created once here so Records is never null, even before any file is read.
            Records = new List<AbstractCsvRecord>();
        }

        /// <summary>
        /// 1行目先頭の制御コード
        /// </summary>
        protected abstract string[] ControlCodes { get; }
        /// <summary>
        /// データフォルダ（この下の日付フォルダにファイルがある）
        /// </summary>
        protected abstract string DataPath { get; }
        /// <summary>
        /// ファイル名の検索パターン
        /// </summary>
        protected abstract string FileNamePattern { get; }
        /// <summary>
        /// ファイル名の正規表現（グループ1～6：開始日、終了日の年月日）
        /// </summary>
        protected abstract Regex FileNameRegex { get; }

        /// <summary>
        /// 1行をレコードに変換する（変換できなければnull）
        /// </summary>
        protected abstract AbstractCsvRecord ConvertToRecord(string line);

        /// <summary>
        /// 指定日を含むファイルを探す（新しい日付フォルダを優先）
        /// </summary>
        /// <param name="ts">日時</param>
        /// <returns>ファイルのパス、なければnull</returns>
        public virtual string GetFilePath(DateTime ts)
        {
            var dataPath = this.DataPath;
            if (!Directory.Exists(dataPath))
            {
                return null;
            }
            // Date folders are compared as strings in descending order. For names in yyyy-MM-dd
            // form that means newest first, so when two folders hold files covering the same day,
            // the newer folder wins.
            foreach (var dirPath in Directory.GetDirectories(dataPath, "????-??-??").OrderByDescending(e => e))
            {
                foreach (var file in Directory.GetFiles(dirPath, FileNamePattern).OrderBy(e => e))
                {
                    var match = FileNameRegex.Match(Path.GetFileName(file));
                    DateTime from, to;
                    // Only the date part of ts is compared, so any time on the last day of the
                    // span still matches. A file whose name fails the regex or holds an impossible
                    // date is skipped, not reported.
                    if (match.Success && TryGetDate(match, 1, out from) && TryGetDate(match, 4, out to) && from <= ts.Date && ts.Date <= to)
                    {
                        return file;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// ファイルを読み込み、レコードを追加する（変換できない行は読み飛ばす）
        /// </summary>
        /// <param name="file">ファイルのパス</param>
        /// <returns>ファイルがない、制御コードが違う場合 false</returns>
        public virtual bool ReadFile(string file)
        {
            if (!File.Exists(file))
            {
                return false;
            }
            // Shift_JIS
            using (StreamReader sr = new StreamReader(file, Encoding.GetEncoding(932)))
            {
                var line = sr.ReadLine();
                // An empty file gives a null first line, which IsNullOrEmpty also catches. On a
                // wrong control code nothing is added to Records and false is returned.
                if (string.IsNullOrEmpty(line) || Array.IndexOf(ControlCodes, line.Split(',')[0]) < 0)
                {
                    return false;
                }
                // ヘッダ3行を読み飛ばす
                sr.ReadLine();
                sr.ReadLine();
                sr.ReadLine();
                while ((line = sr.ReadLine()) != null)
                {
                    if (line.Length == 0)
                    {
                        continue;
                    }
                    AbstractCsvRecord record;
                    try
                    {
                        // Only FormatException from the subclass counts as a bad line and is
                        // skipped. Any other exception ends the read and propagates to the caller.
                        record = ConvertToRecord(line);
                    }
                    catch (FormatException)
                    {
                        record = null;
                    }
                    if (record != null)
                    {
                        Records.Add(record);
                    }
                }
            }
            // True means the file was accepted, even if every data line was skipped and Records
            // did not grow.
            return true;
        }

        /// <summary>
        /// 正規表現のグループ（年、月、日）から日付を得る
        /// </summary>
        private static bool TryGetDate(Match match, int group, out DateTime date)
        {
            // Joins three consecutive groups as year-month-day and parses them exactly with the
            // invariant culture, so the result depends only on the file name, not on the machine's
            // culture.
            var text = string.Format("{0}-{1}-{2}", match.Groups[group].Value, match.Groups[group + 1].Value, match.Groups[group + 2].Value);
            return DateTime.TryParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
        }
    }
}
