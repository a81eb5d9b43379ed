/*
 * Copies CSV operating-data files into the environment's CSV root folder, either from
 * per-controller folders on a drive or by downloading them over HTTP from each controller.
 * OnDoWork makes sure the root exists and then branches on the series' import source. Both
 * branches find files by matching each full path against one regex per file type, and they build
 * every destination path from the serial number, CSV type and export date captured by the match.
 * The LAN branch first runs a parallel connection test, then imports one day at a time; for each
 * day every controller generates a ZIP, which is downloaded, extracted into the temp folder and
 * scanned. Failures are reported through ErrorMessage and Exception, and progress through Value,
 * Maximum and PerformProgress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Utilities.Http.Rest;
using static ReportTool.Utilities.Http.Rest.OperatingDataCsvGeneration;

namespace ReportTool.Workers
{
    /// <summary>
    /// Background import job for one series; the settings are supplied through the public
    /// constructor, because the parameterless constructor is private and only records the creation
    /// time.
    /// </summary>
    public class CsvImportWorker : AbstractHttpWorker
    {
        /// <summary>
        /// Creation time, set once by the private constructor.
        /// </summary>
        private DateTime Now;

        public EnvironmentSetting Environment { get; set; }

        public SeriesSetting Series { get; set; }

        /// <summary>
        /// These four properties read Series.Import on every access, so Series and its Import
        /// settings must be set before the work starts.
        /// </summary>
        private ImportSourceEnum ImportSource { get { return Series.Import.ImportSource; } }
        private string SourceDrive { get { return Series.Import.SourceDrive; } }
        private DateTime ImportFrom { get { return Series.Import.ImportFromDate; } }
        private DateTime ImportTo { get { return Series.Import.ImportToDate; } }

        /// <summary>
        /// Set by ImportFromPath when a downloaded folder yields no matching CSV; the LAN loop
        /// resets it before the first day and checks it after each day. Several controller tasks
        /// may set it at the same time, but it is only ever set to true.
        /// </summary>
        private bool MissingFile { get; set; } = false;

        private CsvImportWorker()
        {
            Now = DateTime.Now;
        }

        /// <summary>
        /// Chains to the private constructor so that Now is recorded before the settings are
        /// stored.
        /// </summary>
        public CsvImportWorker(EnvironmentSetting enviroment, SeriesSetting series) : this()
        {
            this.Environment = enviroment;
            this.Series = series;
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            base.OnDoWork(e);
            
            // Exceptions from either import path are caught and kept in Exception rather than
            // rethrown; an import source other than USB or LAN does nothing and leaves no error.
            try
            {

                // CreateDirectory also creates any missing parent folders.
                if (!Directory.Exists(Environment.CsvRootPath))
                {
                    Directory.CreateDirectory(Environment.CsvRootPath);
                }

                switch (ImportSource)
                {
                    case ImportSourceEnum.USB:
                        ImportFromUSB(e);
                        break;
                    case ImportSourceEnum.LAN:
                        ImportFromLAN(e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                Exception = ex;
            }
        }

        /// <summary>
        /// USBのフォルダからファイル読込み
        /// </summary>
        private void ImportFromUSB(DoWorkEventArgs e)
        {

            // Only controllers with a USB serial number take part; each is looked up as a folder
            // of that name directly under SourceDrive, and a folder that does not exist is skipped
            // without an error.
            var Controllers = Series.Controllers.Where((controller) => { return !string.IsNullOrEmpty(controller.UsbImportSerialNo); }).ToList();

            List<string[]> copyList = new List<string[]>();

            foreach (var Controller in Controllers)
            {
                var targetPath = Path.Combine(SourceDrive, Controller.UsbImportSerialNo);

                if (Directory.Exists(targetPath))
                {
                    this.AddCSVFileCopyList(targetPath, true, copyList);
                }
            }

            // The copy error is raised only when no file matched for any of the controllers.
            if(copyList.Count == 0)
            {
                this.ErrorMessage = MessageEnum.E_CopyFailure.GetMessage();
                return;
            }

            // The USB import moves the progress bar one step per file copied.
            Value = 0;
            Maximum = copyList.Count;

            foreach (var copy in copyList)
            {
                if (!Directory.Exists(Path.GetDirectoryName(copy[1])))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(copy[1]));
                }

                // copy[0] is the source and copy[1] the destination; existing files are
                // overwritten, so importing again replaces earlier copies. Cancellation is checked
                // only after a copy has finished.
                File.Copy(copy[0], copy[1], true);

                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                this.PerformProgress();

            }
        }

        /// <summary>
        /// Runs inside the parallel controller tasks. Unlike the USB path, it reports no progress,
        /// and when nothing matches it raises MissingFile instead of setting an error.
        /// </summary>
        private void ImportFromPath(DoWorkEventArgs e, ControllerSetting Controller, string path)
        {

            List<string[]> copyList = new List<string[]>();

            this.AddCSVFileCopyList(path, false, copyList);

            if (copyList.Count == 0)
            {
                MissingFile = true;
                return;
            }
 

            foreach (var copy in copyList)
            {
                if (!Directory.Exists(Path.GetDirectoryName(copy[1])))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(copy[1]));
                }

                File.Copy(copy[0], copy[1], true);

                if (CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

            }
        }

        /// <summary>
        /// Searches all subfolders for CSV files and tests every file against every pattern, so a
        /// file that matches two patterns is added twice. Separators are changed to backslashes
        /// because the patterns are written with backslashes.
        /// </summary>
        private void AddCSVFileCopyList(string path, bool isUSB, List<string[]> copyList)
        {
            var csvPaths =
                Directory.GetFiles(path, "*.csv", SearchOption.AllDirectories);

            var RegexList = this.CreateRegexList(isUSB);

            foreach (var pattern in RegexList)
            {
                foreach (var file in csvPaths)
                {
                    var match = pattern.Value.Match(file.Replace(Path.DirectorySeparatorChar, '\\'));

                    if (match.Success)
                    {
                        var destPath = this.GetCsvPath(pattern.Key, match, Path.GetFileName(file));
                        if (destPath != null)
                        {
                            copyList.Add(new string[] { file, destPath });
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 読み込みパス用の正規表現辞書を作る
        /// </summary>
        /// <param name="isUSB"></param>
        /// <returns></returns>
        private Dictionary<FileTypeEnum, Regex> CreateRegexList(bool isUSB)
        {

            // After the prefix, each pattern expects a folder named like a serial (five letters or
            // digits, a hyphen, three more), then OperationalData, a CSV type folder, a folder
            // with the serial plus an underscore and any four characters, an export-date folder in
            // yyyy-MM-dd form, and the file name. IC_5MIN expects the EnergyManagement2 type
            // folder and the other types EnergyManagementRef; CU_REF has no date range in its file
            // name. Every named group allows an empty capture.
            var regexList = new Dictionary<FileTypeEnum, Regex>
            {

                {
                    FileTypeEnum.IC_5MIN,
            new Regex("^"
                    + (isUSB ? "(?<Drive>([A-Z]:)?)" : "*")
                    + @"\\(?<USBSerialNo>([0-9A-Za-z]{5}\-[0-9A-Za-z]{3})?)\\OperationalData\\(?<CsvType>(EnergyManagement2)?)\\(?<SerialNo>([0-9A-Za-z]{5}\-[0-9A-Za-z]{3})?)_....\\(?<ExportDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)\\EnergyManagement_5MIN_(?<FromDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)_(?<ToDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)\.csv$")
                },
                {
                    FileTypeEnum.HIQ_5MIN,
            new Regex("^"
                    + (isUSB ? "(?<Drive>([A-Z]:)?)" : "*")
                    + @"\\(?<USBSerialNo>([0-9A-Za-z]{5}\-[0-9A-Za-z]{3})?)\\OperationalData\\(?<CsvType>(EnergyManagementRef)?)\\(?<SerialNo>([0-9A-Za-z]{5}\-[0-9A-Za-z]{3})?)_....\\(?<ExportDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)\\HiQ_EnergyManagement_5MIN_(?<FromDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)_(?<ToDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)\.csv$")
                },
                {
                    FileTypeEnum.CU_30MIN,
            new Regex("^"
                    + (isUSB ? "(?<Drive>([A-Z]:)?)" : "*")
                    + @"\\(?<USBSerialNo>([0-9A-Za-z]{5}\-[0-9A-Za-z]{3})?)\\OperationalData\\(?<CsvType>(EnergyManagementRef)?)\\(?<SerialNo>([0-9A-Za-z]{5}\-[0-9A-Za-z]{3})?)_....\\(?<ExportDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)\\CU_EnergyManagement_30MIN_(?<FromDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)_(?<ToDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)\.csv$")
                },
                {
                    FileTypeEnum.CU_REF,
            new Regex("^"
                    + (isUSB ? "(?<Drive>([A-Z]:)?)" : "*")
                    + @"\\(?<USBSerialNo>([0-9A-Za-z]{5}\-[0-9A-Za-z]{3})?)\\OperationalData\\(?<CsvType>(EnergyManagementRef)?)\\(?<SerialNo>([0-9A-Za-z]{5}\-[0-9A-Za-z]{3})?)_....\\(?<ExportDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)\\CU_RefrigerantCharge\.csv$")
                },
                {
                    FileTypeEnum.DU_5MIN,
            new Regex("^"
                    + (isUSB ? "(?<Drive>([A-Z]:)?)" : "*")
                    + @"\\(?<USBSerialNo>([0-9A-Za-z]{5}\-[0-9A-Za-z]{3})?)\\OperationalData\\(?<CsvType>(EnergyManagementRef)?)\\(?<SerialNo>([0-9A-Za-z]{5}\-[0-9A-Za-z]{3})?)_....\\(?<ExportDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)\\DU_EnergyManagement_5MIN_(?<FromDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)_(?<ToDate>([0-9]{4}\-[0-9]{2}\-[0-9]{2})?)\.csv$")
                },
            };

            return regexList;
        }

        /// <summary>
        /// データの保存先パスを生成する
        /// </summary>
        /// <returns></returns>
        private string GetCsvPath(FileTypeEnum fileType, Match match, string fileName)
        {
            // The result has the form
            // CsvRootPath\Data\SerialNo\OperationalData\CsvType\AE\ExportDate\fileName.
            // Path.Combine skips empty segments, so a group that captured nothing removes that
            // folder level instead of failing.
            string serialNo = match.Groups["SerialNo"].Value;
            return Path.Combine(Environment.CsvRootPath, "Data", serialNo, "OperationalData", match.Groups["CsvType"].Value, "AE", match.Groups["ExportDate"].Value, fileName);
        }

        /// <summary>
        /// HTTP(s)でCSVの取り込み
        /// </summary>
        /// <param name="e"></param>
        private void ImportFromLAN(DoWorkEventArgs e)
        {

            // A controller takes part only when host, user name, password and both serial parts
            // are all non-empty.
            var Controllers = Series.Controllers.Where((controller) => { return !string.IsNullOrEmpty(controller.HostIpAddress) && !string.IsNullOrEmpty(controller.UserName)
                    && !string.IsNullOrEmpty(controller.Password) && !string.IsNullOrEmpty(controller.SerialNoH)
                    && !string.IsNullOrEmpty(controller.SerialNoL); }).ToList();

            if (Controllers.Count == 0)
            {
                this.ErrorMessage = MessageEnum.E_CommunicationError.GetMessage();
                return;
            }

            // The day count is inclusive: ImportTo two days after ImportFrom gives span.Days 2 and
            // so 3 days. TimeSpan.Days drops partial days, and if ImportTo is earlier than
            // ImportFrom the count is zero or less, so the loop below does not run.
            var span = this.ImportTo - this.ImportFrom;
            var days = span.Days + 1;

            Value = 0;
            // One step for the connection test, six per imported day and one in the finally block.
            // For example, importing 3 days gives 1 + 3 * 6 + 1 = 20.
            Maximum = 1 + days * 6 + 1;

            // Returns only after the test has finished for every controller.
            ConnectionTest(e, Controllers);

            if (CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // The connection-test tasks report failures by setting ErrorMessage or Exception instead of throwing,
            // so this check is the only thing that stops the import after a failed test.
            if (!string.IsNullOrEmpty(this.ErrorMessage) || this.Exception != null)
            {
                return;
            }

            // The first step, for the connection test, is added only after the test succeeds.
            PerformProgress(1);

            try
            {

                //ファイルの欠損チェック用
                MissingFile = false;

                // Each day is requested on its own, with the same start and end date, so one
                // generation covers exactly one day.
                for (int i = 0; i < days; i++)
                {
                    var isLastDay = (i == (days - 1));

                    var date = ImportFrom.AddDays(i);

                    var dataTypeList = new DataTypeEnum[] { 
                        DataTypeEnum.EnergyManagement_5MIN,
                        DataTypeEnum.LowTempUnit_5MIN,
                        DataTypeEnum.LowTempUnit_30MIN,
                    };

                    // Blocks until every controller's task for this day has finished.
                    ImportFile(e, Controllers, dataTypeList, date, date, isLastDay);

                    if (CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // A failure from any controller stops the remaining days; the finally block
                    // still adds its final step.
                    if (!string.IsNullOrEmpty(this.ErrorMessage) || this.Exception != null)
                    {
                        return;
                    }

                    // Six steps per day are added whatever number of files was found.
                    PerformProgress(6);
                    // Once ErrorMessage is set here, the check above ends the loop after the next
                    // day's import.
                    if (MissingFile)
                    {
                        this.ErrorMessage = MessageEnum.E_MissingFile.GetMessage();
                    }
                }
            }
            finally
            {
                // Runs on every return and on exceptions, so the bar reaches Maximum after a full
                // run.
                PerformProgress(1);
            }
        }

        /// <summary>
        /// Starts one task per controller. Each task resolves the host, logs in and sends three XML
        /// requests with a one-second pause after each step, stopping at the first step that fails.
        /// An exception is stored in the shared Exception field, so when several controllers throw,
        /// the last one stored is kept.
        /// </summary>
        private void ConnectionTest(DoWorkEventArgs e, List<ControllerSetting> targetList)
        {
            var targetTask = new Func<int, Task>((index) =>
            {
                return Task.Factory.StartNew(() =>
                {

                    var Controller = targetList[index];

                    IPAddress ipAddress;
                    string sessionId = string.Empty;

                    try
                    {

                        if (!GetHostToIPAdress(Controller.HostIpAddress, out ipAddress))
                        {
                            return;
                        }

                        if (!SendLoginCommand(e, ipAddress, Controller, out sessionId))
                        {
                            return;
                        }
                        System.Threading.Thread.Sleep(1000);
                        if (!SendUserAuthXml(e, ipAddress, Controller, sessionId))
                        {
                            return;
                        }
                        System.Threading.Thread.Sleep(1000);
                        if (!SendSystemDataXml(e, ipAddress, Controller, sessionId))
                        {
                            return;
                        }
                        System.Threading.Thread.Sleep(1000);
                        if (!SendISToolXml(e, ipAddress, sessionId))
                        {
                            return;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                    catch (Exception ex)
                    {
                        this.Exception = ex;
                    }
                });

            });

            Task[] taskArray = new Task[targetList.Count];

            for (int i = 0; i < targetList.Count; i++)
            {
                taskArray[i] = targetTask(i);


            }

            // WaitAll is retried every 250 ms until all tasks are done, so this waits with no time
            // limit. The tasks catch their own exceptions, so the wait does not throw for them.
            while (!Task.WaitAll(taskArray, 250))
            {

            }
        }

        /// <summary>
        /// ZIPの受け取り・解凍などを含むファイルのインポート
        /// </summary>
        /// <param name="e"></param>
        /// <param name="targetList"></param>
        /// <param name="dataTypeArray"></param>
        /// <param name="startDate"></param>
        private void ImportFile(DoWorkEventArgs e, List<ControllerSetting> targetList, DataTypeEnum[] dataTypeArray, DateTime startDate, DateTime endDate, bool isLastDay)
        {

            // Each controller task logs in, asks the controller to generate files for the data
            // types and dates, polls the status every second until generation completes, downloads
            // the ZIP into the temp folder, extracts it and copies the matching CSVs. The
            // generation is cancelled on the controller if polling or downloading fails or if
            // cancellation is requested.
            var targetTask = new Func<int, DataTypeEnum[], Task>((index, dataTypes) =>
            {
                return Task.Factory.StartNew(() =>
               {

                   var Controller = targetList[index];

                   IPAddress ipAddress;
                   string sessionId = string.Empty;

                   try
                   {

                       string fileGenerationNo = string.Empty;

                       if (!GetHostToIPAdress(Controller.HostIpAddress, out ipAddress))
                       {
                           return;
                       }

                       if (!SendLoginCommand(e, ipAddress, Controller, out sessionId))
                       {
                           return;
                       }
                       // This returns without setting e.Cancel; ImportFromLAN checks
                       // CancellationPending after all tasks have finished.
                       if (CancellationPending)
                       {
                           return;
                       }

                       if (!SendOperatingDataCsvGenerationCommand(e, ipAddress, sessionId, dataTypes, startDate, endDate, out fileGenerationNo))
                       {
                           return;
                       }

                       bool fileGenerationCompletedFlg = false;
                       // The loop has no retry limit; it ends only when generation completes, a
                       // status request fails, or cancellation is requested.
                       while (!fileGenerationCompletedFlg)
                       {
                           System.Threading.Thread.Sleep(1000);

                           if (!SendFileGenerationStatusXml(e, ipAddress, sessionId, fileGenerationNo,out fileGenerationCompletedFlg))
                           {
                               this.SendCancelFileGeneration(e, ipAddress, sessionId, fileGenerationNo);
                               return;
                           }

                           if (CancellationPending)
                           {
                               this.SendCancelFileGeneration(e, ipAddress, sessionId, fileGenerationNo);
                               return;
                           }

                       }

                       var tempPath = Path.GetTempPath();
                       var zipFileName = string.Empty;
                       if (!SendGeneratedFileDownload(e, ipAddress, sessionId, fileGenerationNo, tempPath, out zipFileName))
                       {
                           this.SendCancelFileGeneration(e, ipAddress, sessionId, fileGenerationNo);
                           return;
                       }

                       // Both names come from the controller. GetPathInsideFolder throws if either
                       // would resolve outside the temp folder, and the catch below stores that
                       // exception.
                       var generationFolder = GetPathInsideFolder(tempPath, fileGenerationNo);
                       var zipFilePath = GetPathInsideFolder(tempPath, zipFileName);

                       // Rebuilds the SerialNoH-SerialNoL\OperationalData layout so the patterns'
                       // serial and OperationalData folders match the extracted files; for
                       // example, SerialNoH 12345 and SerialNoL ABC give the folder 12345-ABC.
                       var workingFolder = Path.Combine(generationFolder, string.Format("{0}-{1}", Controller.SerialNoH, Controller.SerialNoL), "OperationalData");
                       Directory.CreateDirectory(workingFolder);
                       try
                       {
                           ZipFile.ExtractToDirectory(zipFilePath, workingFolder);

                           // The whole generation folder is scanned recursively, so the extracted
                           // tree is found under it.
                           ImportFromPath(e, Controller, generationFolder + Path.DirectorySeparatorChar);
                       }
                       finally
                       {
                           // Temporary files are removed whether the extraction and copy succeed
                           // or throw.
                           File.Delete(zipFilePath);
                           // Deletes the generation folder and everything extracted into it, after
                           // the files have been copied to the CSV root.
                           Directory.Delete(generationFolder, true);
                       }

                   }
                   catch (Exception ex)
                   {
                       this.Exception = ex;
                   }
               });

            });

            // Every controller gets its own task with the same data types and dates.
            List<Task> taskList = new List<Task>();

            for (int i = 0; i < targetList.Count; i++)
            {
                taskList.Add(targetTask(i, dataTypeArray));
            }

            var taskArray = taskList.ToArray();

            while (!Task.WaitAll(taskArray, 250))
            {

            }
        }

        /// <summary>
        /// フォルダ配下のパスを生成する（フォルダ外を指す名前は例外）
        /// </summary>
        private static string GetPathInsideFolder(string baseFolder, string name)
        {
            var basePath = Path.GetFullPath(baseFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }

            var fullPath = Path.GetFullPath(basePath + name).TrimEnd(Path.DirectorySeparatorChar);
            if (fullPath.Length <= basePath.Length || !fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Invalid file name: " + name);
            }

            return fullPath;
        }

    }
}
