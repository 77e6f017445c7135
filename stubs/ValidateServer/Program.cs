// Stand-in for the online validation server that Hasher checks hashes against: the real server
// can't be had here. It answers the connection check and looks each requested SHA-1 up in a
// catalogue file, one "SHA-1<TAB>text" fact a line.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace ValidateServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://localhost:8090/";
            string catalogPath = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalog.txt");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("验证服务器替身正在监听 " + prefix + "，目录文件 " + catalogPath);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string sha1 = context.Request.QueryString["sha1"];
                // The catalogue is read on every request, so an edited file counts at once.
                string reply = sha1 == null ? "验证服务器在线" : Lookup(catalogPath, sha1);
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        #region 查找目录
        static string Lookup(string catalogPath, string sha1)
        {
            string[] found = File.ReadAllLines(catalogPath, Encoding.UTF8)
                .Select(line => line.Split(new[] { '\t' }, 2))
                .Where(fact => fact.Length == 2 && fact[0].Equals(sha1, StringComparison.OrdinalIgnoreCase))
                .Select(fact => fact[1])
                .ToArray();
            return found.Length > 0 ? String.Join("\n", found) : "没有找到 SHA-1 为 " + sha1 + " 的文件记录";
        }
        #endregion
    }
}
