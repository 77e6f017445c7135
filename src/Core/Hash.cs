using System;
using System.Configuration;
using System.Net;
using System.Text;

namespace Hasher.Core
{
    /// <summary>
    /// 在线验证服务器的客户端，地址取自配置项 ServerUrl。
    /// </summary>
    public class Hash : IDisposable
    {
        private readonly string ServerUrl = ConfigurationManager.AppSettings["ServerUrl"];
        private readonly WebClient Client = new WebClient { Encoding = Encoding.UTF8 };

        #region 是否连接上服务器
        public bool IsConnect()
        {
            // A server that cannot be reached throws, which the caller also counts as not connected.
            Client.DownloadString(ServerUrl);
            return true;
        }
        #endregion

        #region 在线验证
        public string OnlineValidate(string sha1)
        {
            return Client.DownloadString(ServerUrl + "?sha1=" + sha1);
        }
        #endregion

        #region 释放资源
        public void Dispose()
        {
            Client.Dispose();
        }
        #endregion
    }
}
