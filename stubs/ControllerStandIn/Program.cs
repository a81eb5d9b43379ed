// コントローラ（装置）の代役です。本物の装置ではありません。
// ReportTool が src/Utilities/Http から呼ぶサーブレットに、http://<アドレス>:80/（既定 127.0.0.1）で答えます。
using System;
using System.Net;

namespace ControllerStandIn
{
    /// <summary>
    /// 代役の起動と要求の受付
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 7 && args.Length != 8)
            {
                Console.Error.WriteLine("usage: ControllerStandIn.exe <user> <password> <serial number> <model> <version> <USE|NOT_USE> <data folder> [<address>]");
                return 2;
            }
            var controller = new Controller(args[0], args[1], args[2], args[3], args[4], args[5], args[6]);
            var prefix = "http://" + (args.Length == 8 ? args[7] : "127.0.0.1") + ":80/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("listening on " + prefix + " as " + args[2]);
            while (true)
            {
                var context = listener.GetContext();
                controller.Answer(context);
                Console.WriteLine("{0} {1} {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Response.StatusCode);
            }
        }
    }
}
