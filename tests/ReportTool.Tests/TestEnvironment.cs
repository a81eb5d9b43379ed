/*
 * Creates one uniquely named temporary folder per process, points XDG_CONFIG_HOME at it, and
 * returns that same path on every later call.
 */
using System;
using System.IO;

namespace ReportTool.Tests
{
    /// <summary>
    /// 設定ファイルとログをテスト用の一時フォルダへ向ける（利用者のファイルに触れない）
    /// </summary>
    public static class TestEnvironment
    {
        private static readonly object _Lock = new object();
        private static string _Root;

        public static string Init()
        {
            // The lock stops test classes running in parallel from creating two roots.
            lock (_Lock)
            {
                if (_Root == null)
                {
                    _Root = Path.Combine(Path.GetTempPath(), "ReportToolTests_" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(_Root);
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _Root);
                }
                return _Root;
            }
        }
    }
}
