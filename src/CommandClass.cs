using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace WebAPI
{
    /// <summary>
    /// CloudUrl is a public mutable field, and every URL below is rebuilt from it on each call, so
    /// reassigning it takes effect on the next request.
    /// </summary>
    public static class CommandClass
    {
        //云端地址（App.config 的 CloudUrl）
        public static string CloudUrl = ConfigurationManager.AppSettings["CloudUrl"];

        /// <summary>
        /// This runs only when CommandClass is first used, so controls created before that still
        /// install the WinForms context.
        /// </summary>
        static CommandClass()
        {
            //Mono下，线程上建过控件（如websocket线程里的MessageBox）就留下WinForms同步上下文，
            //请求内部的回调会被投到正在等应答的界面线程，直到超时；所以不让控件自动安装它
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        //获取机构信息url
        public static string GetOrgUrl()
        {
            // If the CloudUrl key is missing, null concatenates as empty and gives the relative
            // "/api/orgs". WebRequest.Create then throws, and HttpGet returns "".
            return CloudUrl + "/api/orgs";
        }

        //获取分组列表url
        public static string GetGroupListUrl(string orgId)
        {
            // Ids are inserted without escaping, so a '/' or '?' in an id changes the path.
            return GetOrgUrl() + "/" + orgId + "/groups";
        }

        //获取分组下设备url
        public static string GetDevOfGroupUrl(string orgId, string groupId)
        {
            return GetGroupListUrl(orgId) + "/" + groupId + "/devices";
        }

        //获取设备连接状态url
        public static string GetConStateUrl(string orgId, string devId)
        {
            return GetOrgUrl() + "/" + orgId + "/devices/" + devId + "/state";
        }

        //获取设备历史数据url
        public static string GetDevHistoryUrl(string orgId, string devNumber)
        {
            return GetOrgUrl() + "/" + orgId + "/devices/" + devNumber + "/history";
        }

        //获取websocket连接url（http->ws，https->wss）
        public static string GetWWSUrl(string token, string orgId)
        {
            return "ws" + GetOrgUrl().Substring(4) + "/" + orgId + "/connection?token=" + token;
        }

        /// <summary>
        /// GET请求，失败或超时返回空字符串
        /// </summary>
        /// <param name="url"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public static string HttpGet(string url, string token)
        {
            // An HTTP error status makes GetResponse throw a WebException, so its body is never
            // read and the caller gets "" just as for a timeout or bad URL.
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Headers.Add("token", token);
                request.Timeout = 5000;
                // Timeout bounds GetResponse and ReadWriteTimeout bounds reading the body, 5 s
                // each.
                request.ReadWriteTimeout = 5000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    // The body is decoded as UTF-8 whatever charset the response declares.
                    return reader.ReadToEnd();
                }
            }
            catch
            {
                return "";
            }
        }
    }

    public class OrgInfo
    {
        public string id;
        public string name;
        public string device_limit;
        public string device_count;
    }

    public class GroupList
    {
        public string id;
        public string acc_id;
        public string acc_name;
        public string org_id;
        public string org_name;
        public string name;
        public string transfer_groups;
        public string count_device;
        public string created_at;
        public string operation;
    }

    public class DevInfo
    {
        public string iD;
        public string showID;
        public string name;
        public string number;
    }

    public class DevHistory
    {
        public string timer;
        public string hex_packet;
        public string Length;
        public string number;
    }
}
