// CommonService 框架的替代实现：厂家的 CommonService 无法获取，这里只写本项目调用到的成员
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using Newtonsoft.Json;

namespace CommonService.PubData
{
    /// <summary>
    /// 错误信息：错误码及其说明
    /// </summary>
    public class MsgInfo
    {
        public string code { get; set; }
        public string msg { get; set; }
    }

    public static class ErrorMsg
    {
        /// <summary>
        /// 程序异常
        /// </summary>
        public static MsgInfo E1002(string module, string method, Exception ex, string info)
        {
            return new MsgInfo { code = "E1002", msg = module + method + "异常：" + ex.Message + info };
        }
        /// <summary>
        /// 接口返回错误
        /// </summary>
        public static MsgInfo E2001(string errInfo)
        {
            return new MsgInfo { code = "E2001", msg = errInfo };
        }
        /// <summary>
        /// 业务处理失败
        /// </summary>
        public static MsgInfo E2002(string module, string info)
        {
            return new MsgInfo { code = "E2002", msg = module + "：" + info };
        }
    }

    /// <summary>
    /// 大众点评配置
    /// </summary>
    public class TuangouConfig
    {
        public string app_key { get; set; }
        public string session { get; set; }
        public string appSecret { get; set; }
        public string open_shop_uuid { get; set; }
    }

    public class P_GetJDDD
    {
        public decimal xsdd_jlbh { get; set; }
    }

    public class P_SaveProcedure
    {
    }
}

namespace CommonService.Utils.Common
{
    public static class JsonHelper
    {
        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }

    /// <summary>
    /// 日志：每次调用写一行到 Trace
    /// </summary>
    public static class LogHelper
    {
        public static void Info(string info, string detail)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + info + " " + detail);
        }

        public static void Info(string module, string method, string info)
        {
            Info(module + " " + method, info);
        }
    }
}

namespace CommonService.Utils.Db
{
    public static class DbHelper
    {
        /// <summary>
        /// 查询：连接配置中名为 DB 的连接串（唯一的调用方传入空的参数对象，不绑定参数）
        /// </summary>
        public static DataTable SelectAll(string sql, object param)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["DB"];
            DbProviderFactory factory = DbProviderFactories.GetFactory(setting.ProviderName);
            using (DbConnection conn = factory.CreateConnection())
            {
                conn.ConnectionString = setting.ConnectionString;
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                DataTable dt = new DataTable();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    dt.Load(reader);
                }
                return dt;
            }
        }
    }

    public static class DbUtils
    {
        public static string GetString(object value)
        {
            return value == DBNull.Value ? "" : Convert.ToString(value);
        }
    }
}
