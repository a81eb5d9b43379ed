/*
 * Tests the series setting, series management and environment setting dialogs, plus the IP address
 * and date controls. The dialogs are never shown: their Load and OK handlers are called by
 * reflection, with OkButton_Click taken from AbstractDialog. AnswerSeriesSetting arms a timer in
 * the same way as AnswerEditor, so the series dialog that the management dialog's Add and Edit
 * handlers open modally is filled and confirmed inside its message loop. Field reads private
 * fields of a given type and is also imported by MainMenuTests.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ReportTool.Controls;
using ReportTool.Dialogs;
using ReportTool.Settings;
using Xunit;
using static ReportTool.Tests.RefTempSettingTests;

namespace ReportTool.Tests
{
    [Collection("ReportToolSetting")]
    public class SeriesDialogTests
    {
        public SeriesDialogTests()
        {
            TestEnvironment.Init();
        }

        internal static T Field<T>(object owner, Type type, string name)
        {
            // The field is looked up on the type passed in, so a field declared on a base class is
            // read by passing that base type.
            return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>次に開く系統設定ダイアログの系統名称を入力して確定する</summary>
        private static void AnswerSeriesSetting(string name)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<SeriesSettingDialog>().FirstOrDefault();
                if (dialog == null) return;
                timer.Dispose();
                Find<TextBox>(dialog, "SeriesNameTextBox").Text = name;
                // OkButton_Click is declared on AbstractDialog, so the base type is given for the
                // lookup.
                Handle(dialog, typeof(AbstractDialog), "OkButton_Click");
                if (dialog.DialogResult != DialogResult.OK) dialog.Close();
            };
            timer.Start();
        }

        /// <summary>
        /// tab counts from 1 in the control name; as the first test shows, tab 1 fills
        /// Controllers[0].
        /// </summary>
        private static void SetController(SeriesSettingDialog dialog, int tab, string serialNoH, string serialNoL, string host)
        {
            var control = Find<Control>(dialog, "AeSettingTab" + tab + "Control");
            Find<TextBox>(control, "SerialNoHTextBox").Text = serialNoH;
            Find<TextBox>(control, "SerialNoLTextBox").Text = serialNoL;
            Find<IpAddressControl>(control, "AeIpAddressControl").Text = host;
            // User name and password are filled only when a host is given; an empty host leaves
            // the account empty too.
            Find<TextBox>(control, "UserNameTextBox").Text = host == "" ? "" : "user1";
            Find<TextBox>(control, "PasswordTextBox").Text = host == "" ? "" : "pass1";
        }

        [Fact]
        public void SeriesSettingAcceptsAGoodControllerAndStoresIt()
        {
            var series = new SeriesSetting();
            using (var dialog = new SeriesSettingDialog(series))
            {
                Handle(dialog, typeof(SeriesSettingDialog), "SeriesSettingDialog_Load");
                Find<TextBox>(dialog, "SeriesNameTextBox").Text = "本社";
                SetController(dialog, 1, "AB12C", "X9Z", "127.0.0.1");
                Handle(dialog, typeof(AbstractDialog), "OkButton_Click");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal("本社", series.Name);
            // UsbImportSerialNo is the two serial parts joined with a hyphen.
            Assert.Equal("AB12C-X9Z", series.Controllers[0].UsbImportSerialNo);
            Assert.Equal("127.0.0.1", series.Controllers[0].HostIpAddress);
            Assert.Equal("pass1", series.Controllers[0].Password);
        }

        [Fact]
        public void SeriesSettingRefusesASerialNumberOnTwoTabsAndMarksBoth()
        {
            var series = new SeriesSetting();
            using (var dialog = new SeriesSettingDialog(series))
            {
                Handle(dialog, typeof(SeriesSettingDialog), "SeriesSettingDialog_Load");
                SetController(dialog, 1, "AB12C", "X9Z", "");
                SetController(dialog, 2, "AB12C", "X9Z", "");
                Handle(dialog, typeof(AbstractDialog), "OkButton_Click");
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                var tabs = Find<TabControl>(dialog, "AeSettingTabControl");
                // Both tabs holding the duplicate serial number get image index 0, and the other
                // six of the eight tabs keep -1, no image.
                Assert.Equal(new[] { 0, 0, -1, -1, -1, -1, -1, -1 }, tabs.TabPages.Cast<TabPage>().Select(p => p.ImageIndex));
                Assert.False(string.IsNullOrEmpty(tabs.TabPages[1].ToolTipText));
            }
            // The refused OK leaves the series untouched, so its SerialNoH is still empty.
            Assert.Equal(string.Empty, series.Controllers[0].SerialNoH);
        }

        [Fact]
        public void SeriesManagementAddsRenamesAndRemovesSeries()
        {
            var setting = ReportToolSetting.GetInstance();
            setting.Clear();
            setting.SeriesList.Add(new SeriesSetting { Name = "系統A" });
            setting.SeriesList.Add(new SeriesSetting { Name = "系統B" });
            using (var dialog = new SeriesManagementDialog())
            {
                Handle(dialog, typeof(SeriesManagementDialog), "SeriesManagementDialog_Load");
                var list = Find<ListBox>(dialog, "SeriesListBox");
                // Armed before the Add handler, which opens the series dialog modally and returns
                // once the timer has confirmed it.
                AnswerSeriesSetting("系統C");
                Handle(dialog, typeof(SeriesManagementDialog), "AddButton_Click");
                // Selecting index 0, 系統A, makes Edit rename that series to 系統A2.
                list.SelectedIndex = 0;
                AnswerSeriesSetting("系統A2");
                Handle(dialog, typeof(SeriesManagementDialog), "EditButton_Click");
                // At this point the list is 系統A2, 系統B, 系統C, so index 1 removes 系統B.
                typeof(SeriesManagementDialog).GetMethod("RemoveSeries", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { 1 });
                Assert.Equal(new[] { "系統A2", "系統C" }, list.Items.Cast<string>());
                // 確定までは設定の系統一覧は変わらない
                Assert.Equal(new[] { "系統A", "系統B" }, setting.SeriesList.Select(s => s.Name));
                Handle(dialog, typeof(AbstractDialog), "OkButton_Click");
            }
            // The management dialog's OK replaces the setting's series list with the edited one.
            Assert.Equal(new[] { "系統A2", "系統C" }, setting.SeriesList.Select(s => s.Name));
        }

        [Fact]
        public void EnvironmentSettingRefusesAnEmptyFolderAndStoresAGivenOne()
        {
            var environment = ReportToolSetting.GetInstance().Environment;
            environment.CsvRootPath = "before";
            var folder = System.IO.Path.Combine(TestEnvironment.Init(), "csv");
            using (var dialog = new EnvironmentSettingDialog())
            {
                Handle(dialog, typeof(EnvironmentSettingDialog), "EnvironmentSettingDialog_Load");
                var path = Find<TextBox>(dialog, "CsvRootPathTextBox");
                // A path of only a space is refused like an empty one.
                path.Text = " ";
                Handle(dialog, typeof(AbstractDialog), "OkButton_Click");
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                var errors = Field<ErrorProvider>(dialog, typeof(EnvironmentSettingDialog), "errorProvider1");
                Assert.NotEmpty(errors.GetError(Find<Label>(dialog, "CsvRootPathLabel")));
                // The refused OK leaves the stored path as it was.
                Assert.Equal("before", environment.CsvRootPath);
                path.Text = folder;
                Handle(dialog, typeof(AbstractDialog), "OkButton_Click");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            Assert.Equal(folder, environment.CsvRootPath);
        }

        [Theory]
        [InlineData("127.0.0.1", true)]
        [InlineData("controller-1.example", true)]
        [InlineData("256.0.0.1", false)]
        [InlineData("host_name", false)]
        public void IpAddressControlTakesDottedIpv4OrHostName(string text, bool valid)
        {
            using (var control = new IpAddressControl { Text = text })
            {
                // A dotted address with a part of 256 is refused, as is a host name with an
                // underscore, while in-range dotted parts and a hyphenated dotted name are
                // accepted.
                Assert.Equal(valid, control.Validate());
            }
        }

        [Theory]
        [InlineData(ReportTool.Enums.ReportTypeEnum.Daily, "2026/11/2", "2026-11-02")]
        [InlineData(ReportTool.Enums.ReportTypeEnum.Monthly, "2026/11", "2026-11-01")]
        [InlineData(ReportTool.Enums.ReportTypeEnum.Yearly, "2026", "2026-01-01")]
        [InlineData(ReportTool.Enums.ReportTypeEnum.Daily, "2026/13/01", null)]
        public void DateTimeControlReadsTheDateOfItsReportType(ReportTool.Enums.ReportTypeEnum type, string text, string expected)
        {
            using (var control = new DateTimeControl { ReportType = type })
            {
                Find<TextBox>(control, "DateTextBox").Text = text;
                Assert.True(control.HasInput);
                // A monthly text gives the first day of the month, a yearly one January 1; month
                // 13 gives null even though HasInput is still true.
                Assert.Equal(expected, control.Value?.ToString("yyyy-MM-dd"));
            }
        }
    }
}
