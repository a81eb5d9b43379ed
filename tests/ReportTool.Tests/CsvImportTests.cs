using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ReportTool.Dialogs;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Workers;
using Xunit;
using static ReportTool.Tests.RefTempSettingTests;

namespace ReportTool.Tests
{
    [Collection("ControllerStandIn")]
    public class CsvImportTests
    {
        /// <summary>
        /// First of the two days imported; Import asks for Day1 through the following day.
        /// </summary>
        private static readonly DateTime Day1 = new DateTime(2026, 11, 2);

        /// <summary>
        /// 1日分の各種 CSV ファイル名（種別フォルダ, ファイル名）
        /// </summary>
        private static readonly string[][] Files = Enumerable.Range(0, 2).Select(i => Day1.AddDays(i).ToString("yyyy-MM-dd")).SelectMany(d => new[]
        {
            new[] { d, "EnergyManagement2", $"EnergyManagement_5MIN_{d}_{d}.csv" },
            new[] { d, "EnergyManagementRef", $"HiQ_EnergyManagement_5MIN_{d}_{d}.csv" },
            new[] { d, "EnergyManagementRef", $"DU_EnergyManagement_5MIN_{d}_{d}.csv" },
            new[] { d, "EnergyManagementRef", $"CU_EnergyManagement_30MIN_{d}_{d}.csv" },
            new[] { d, "EnergyManagementRef", "CU_RefrigerantCharge.csv" },
        }).ToArray();

        private readonly StandInFixture _StandIn;
        private readonly EnvironmentSetting _Environment;
        private readonly SeriesSetting _Series = new SeriesSetting();

        public CsvImportTests(StandInFixture standIn)
        {
            _StandIn = standIn;
            // xUnit builds a new instance for each test, so each test gets its own GUID-named CSV
            // root and starts from an empty import destination.
            _Environment = new EnvironmentSetting { CsvRootPath = Path.Combine(TestEnvironment.Init(), Guid.NewGuid().ToString("N")) };
        }

        /// <summary>
        /// MainMenuDialog と同じく、ダイアログで決めた取込設定の系統でワーカを実行する
        /// </summary>
        private CsvImportWorker Import(ImportSourceEnum source)
        {
            // The same _Series object is changed on each call, so a second Import in one test
            // reuses the controller and serial set before it.
            _Series.Import.ImportSource = source;
            // SourceDrive "/" makes the USB import read from the file system root, where the USB
            // test writes its serial folder.
            _Series.Import.SourceDrive = "/";
            _Series.Import.ImportFromDate = Day1;
            // Both ends are included, as AssertImported expects the files of Day1 and of Day1 + 1.
            _Series.Import.ImportToDate = Day1.AddDays(1);
            var worker = new CsvImportWorker(_Environment, _Series);
            // Callers read ErrorMessage and Exception only after this returns.
            StandInFixture.Run(worker);
            return worker;
        }

        private void AssertImported(CsvImportWorker worker)
        {
            // A successful run leaves both ErrorMessage and Exception null, and each entry must
            // then exist under the AE folder of its kind and date; a failure names the entry by
            // its joined date, kind and file name.
            Assert.Null(worker.ErrorMessage);
            Assert.Null(worker.Exception);
            foreach (var f in Files)
            {
                Assert.True(File.Exists(Path.Combine(_Environment.CsvRootPath, "Data", StandInFixture.SerialNo, "OperationalData", f[1], "AE", f[0], f[2])), string.Join("/", f));
            }
        }

        private static void Write(string folder, string fileName)
        {
            Directory.CreateDirectory(folder);
            // The content is just the file's own name, so the file is not empty; only its presence
            // is checked later.
            File.WriteAllText(Path.Combine(folder, fileName), fileName);
        }

        [Fact]
        public void ImportDialogRefusesAFirstDayAfterTheLastAndStoresTheChoice()
        {
            using (var dialog = new CsvImportDialog(_Series))
            {
                // Handlers are invoked by name: the load handler as declared on CsvImportDialog,
                // and OkButton_Click as declared on AbstractDialog.
                Handle(dialog, typeof(CsvImportDialog), "CsvImportDialog_Load");
                Find<RadioButton>(dialog, "LanRadioButton").Checked = true;
                Find<DateTimePicker>(dialog, "FromDateTimePicker").Value = Day1.AddDays(1);
                Find<DateTimePicker>(dialog, "ToDateTimePicker").Value = Day1;
                // A To date before the From date must be refused: the result is not OK and the
                // stored source stays USB instead of the LAN just picked.
                Handle(dialog, typeof(AbstractDialog), "OkButton_Click");
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.Equal(ImportSourceEnum.USB, _Series.Import.ImportSource);

                // From and To equal on Day1 + 1 is accepted, so a one-day range passes the check.
                Find<DateTimePicker>(dialog, "ToDateTimePicker").Value = Day1.AddDays(1);
                Handle(dialog, typeof(AbstractDialog), "OkButton_Click");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // After the dialog closes, the series holds the accepted choice: LAN, with Day1 + 1
            // for both dates.
            Assert.Equal(ImportSourceEnum.LAN, _Series.Import.ImportSource);
            Assert.Equal(Day1.AddDays(1), _Series.Import.ImportFromDate);
            Assert.Equal(Day1.AddDays(1), _Series.Import.ImportToDate);
        }

        [Fact]
        public void UsbImportCopiesTheSerialFolderOfTheDriveIntoTheCsvFolder()
        {
            // USB ドライブ = ルート "/" の <製造番号>/OperationalData/<種別>/<製造番号>_0001/<日付>/<ファイル>
            var usbFolder = Path.Combine("/", StandInFixture.SerialNo);
            try
            {
                foreach (var f in Files)
                {
                    // On the drive each kind folder holds a <serial>_0001 folder with the date
                    // folders; the import must place them under AE instead.
                    Write(Path.Combine(usbFolder, "OperationalData", f[1], StandInFixture.SerialNo + "_0001", f[0]), f[2]);
                }
                // UsbImportSerialNo chooses which serial folder on the drive is read.
                _Series.Controllers[0].UsbImportSerialNo = StandInFixture.SerialNo;
                AssertImported(Import(ImportSourceEnum.USB));
            }
            finally
            {
                // The serial folder sits at the file system root, outside the per-test CSV root,
                // so it is removed here even when an assertion fails.
                Directory.Delete(usbFolder, true);
            }
        }

        [Fact]
        public void UsbImportWithoutTheSerialFolderEndsWithCopyFailure()
        {
            // No folder with this serial is written to the drive, so the worker reports
            // E_CopyFailure.
            _Series.Controllers[0].UsbImportSerialNo = "ZZ99Z-Z9Z";
            Assert.Equal(MessageEnum.E_CopyFailure.GetMessage(), Import(ImportSourceEnum.USB).ErrorMessage);
        }

        [Fact]
        public void LanImportOfTwoDaysLandsTheControllersFilesAgainInTheSameRun()
        {
            foreach (var f in Files)
            {
                Write(Path.Combine(_StandIn.DataFolder, f[0]), f[2]);
            }
            // Replaces the default controller, which fails over LAN as the last test shows, with
            // the fixture's controller.
            _Series.Controllers[0] = StandInFixture.Controller();
            AssertImported(Import(ImportSourceEnum.LAN));
            // 取込の応答が接続を残すと、同じ実行中の 2 回目はホストあたりの接続数の上限で通信エラーになる
            Directory.Delete(_Environment.CsvRootPath, true);
            AssertImported(Import(ImportSourceEnum.LAN));
        }

        [Fact]
        public void LanImportWithoutAUsableControllerEndsWithCommunicationError()
        {
            // Controllers[0] is left as a new SeriesSetting makes it, and the LAN import ends with
            // E_CommunicationError.
            Assert.Equal(MessageEnum.E_CommunicationError.GetMessage(), Import(ImportSourceEnum.LAN).ErrorMessage);
        }
    }
}
