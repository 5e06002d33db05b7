// 石基 LPS 服务的替身：只有 usageDiscount（使用优惠券）和 cancelDiscount（冲正优惠券），状态保存在内存里。
// 用法：mono stubs/bin/Debug/net48/Stubs.exe http://127.0.0.1:8089/
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public class LpsServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        // 已使用的优惠券，按请求的JSON原文区分
        readonly HashSet<string> used = new HashSet<string>();

        public LpsServer(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        static void Main(string[] args)
        {
            new LpsServer(args[0]);
            Console.WriteLine("LPS 替身已启动：" + args[0] + "，Ctrl+C 退出");
            Thread.Sleep(Timeout.Infinite);
        }

        void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // 已停止
                }
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                object answer;
                ctx.Response.StatusCode = Handle(ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath, body, out answer);
                ctx.Response.ContentType = "application/json";
                byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(answer));
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
        }

        int Handle(string method, string path, string body, out object answer)
        {
            bool usage = path.EndsWith("/usageDiscount"), cancel = path.EndsWith("/cancelDiscount");
            if (method != "POST" || !(usage || cancel))
            {
                answer = Errors("没有这个接口：" + method + " " + path);
                return 404;
            }
            JObject req = null;
            try
            {
                req = JObject.Parse(body);
            }
            catch (JsonReaderException)
            {
            }
            if (req == null || !req.HasValues)
            {
                answer = Errors("请求不是带字段的JSON对象");
                return 400;
            }
            if (usage ? !used.Add(body) : !used.Remove(body))
            {
                answer = usage ? new { code = "DiscountUsed", message = "优惠券已使用" } : new { code = "DiscountNotUsed", message = "优惠券未使用" };
                return 200;
            }
            answer = new { code = "", message = "" };
            return 200;
        }

        static object Errors(string errorMessage)
        {
            return new { errors = new[] { new { errorMessage = errorMessage } } };
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
