using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using ReportTool.Enums;
using ReportTool.Settings;
using ReportTool.Workers;
using Xunit;

namespace ReportTool.Tests
{
    /// <summary>
    /// 代役のコントローラ（stubs/ControllerStandIn）を 127.0.0.1:80 で起動する。データフォルダは一時フォルダ
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        public const string User = "admin";
        public const string Password = "Pass1234";
        public const string SerialNo = "AB12C-X9Z";

        public string DataFolder { get; }
        private readonly Process _Process;

        public StandInFixture()
        {
            DataFolder = Path.Combine(TestEnvironment.Init(), "StandInData");
            Directory.CreateDirectory(DataFolder);
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ControllerStandIn.exe");
            _Process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {User} {Password} {SerialNo} AE-200 7.98 USE \"{DataFolder}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            Assert.StartsWith("listening", _Process.StandardOutput.ReadLine());
        }

        /// <summary>
        /// MainMenuDialog の系統と同じく製造番号・ホスト・アカウントを設定したコントローラ
        /// </summary>
        public static ControllerSetting Controller(string password = Password, string serialNoL = "X9Z")
        {
            return new ControllerSetting(0)
            {
                SerialNoH = "AB12C",
                SerialNoL = serialNoL,
                HostIpAddress = "127.0.0.1",
                UserName = User,
                Password = password,
            };
        }

        /// <summary>
        /// ワーカの処理を呼出し元のスレッドで実行する
        /// </summary>
        public static DoWorkEventArgs Run(AbstractWorker worker)
        {
            var e = new DoWorkEventArgs(null);
            // OnDoWork is the protected method that raises BackgroundWorker's DoWork; calling it
            // directly skips RunWorkerAsync's background thread, so the worker's result and error
            // properties are set when Run returns.
            typeof(BackgroundWorker).GetMethod("OnDoWork", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(worker, new object[] { e });
            return e;
        }

        public void Dispose()
        {
            _Process.Kill();
            // Waits for the process to end after killing it, so it is gone before the collection
            // finishes.
            _Process.WaitForExit();
        }
    }

    [CollectionDefinition("ControllerStandIn")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }

    [Collection("ControllerStandIn")]
    public class HttpWorkerTests
    {
        public HttpWorkerTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void ConnectionTestSucceedsForTheControllersAccountAndSerialNo()
        {
            using (var worker = new ConnectionTestWorker(StandInFixture.Controller(), AeEnum.EXP1))
            {
                StandInFixture.Run(worker);
                Assert.Null(worker.ErrorMessage);
                Assert.Null(worker.Exception);
                Assert.Equal(5, worker.Value);
            }
        }

        [Theory]
        [InlineData("Wrong123", "X9Z", MessageEnum.E_ControllerLoginFailure)]
        [InlineData(StandInFixture.Password, "Y7W", MessageEnum.E_ControllerSerialNoWrong)]
        public void ConnectionTestEndsWithTheFailuresMessage(string password, string serialNoL, MessageEnum expected)
        {
            using (var worker = new ConnectionTestWorker(StandInFixture.Controller(password, serialNoL), AeEnum.EXP1))
            {
                StandInFixture.Run(worker);
                Assert.Equal(expected.GetMessage(), worker.ErrorMessage);
                Assert.True(worker.HasError);
            }
        }
    }
}
