using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonService;
using CommonService.PubData;
using System.Data;
using System.Security.Cryptography;
using System.Net;
using System.IO;
using CommonService.Utils.Common;
using CommonService.Utils.Db;
using CYInterface_SHIJIVIP.Proc;
using CYInterface_SHIJIVIP.Data;
using RestSharp;
using System.Configuration;

namespace ThirdPartyInterface.seltenor

//ThirdPartyInterface.seltenor.lpsvip.profileProc,ThirdPartyInterface
//ThirdPartyInterface.seltenor.lpsvip.UMPVerify,ThirdPartyInterface
//ThirdPartyInterface.seltenor.lpsvip.payment,ThirdPartyInterface
//ThirdPartyInterface.seltenor.lpsvip.refund,ThirdPartyInterface
//ThirdPartyInterface.seltenor.lpsvip.consume,ThirdPartyInterface
//ThirdPartyInterface.seltenor.lpsvip.voidConsume,ThirdPartyInterface
//ThirdPartyInterface.seltenor.lpsvip.inquiry,ThirdPartyInterface
//ThirdPartyInterface.seltenor.lpsvip.redeem,ThirdPartyInterface
//ThirdPartyInterface.seltenor.lpsvip.cancelRedeem,ThirdPartyInterface

{
    /// <summary>
    /// Static entry points for member calls. Most methods clear their outputs and delegate to
    /// CYInterface_SHIJIVIP.Proc. The coupon methods post JSON themselves.
    /// </summary>
    public class lpsvip
    {
        #region 返回信息转换
        /// <summary>
        /// Maps known error codes to Chinese text. Any other code returns msg unchanged. code must
        /// not be null, because Equals is called on it.
        /// </summary>
        public static string ChinesesMsg(string code, string msg)
        {

           
            if (code.Equals("CardNotExists"))
            {
                msg = "会员卡不存在";
            }
            if (code.Equals("InsufficientPoints"))
            {
                msg = "积分不足";
            }
            if (code.Equals("InsufficientBalance"))
            {
                msg = "余额不足";
            }
            if (code.Equals("PaymentInfoNotExists"))
            {
                msg = "未发现支付信息";
            }
            if (code.Equals("ConsumeHistoryNotExists"))
            {
                msg = "不存在有关此支票号码的消费历史信息";
            }
            return msg;
        }
        #endregion

        public static bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            // The server certificate is accepted only when the platform reported no policy error
            // at all.
            return errors == System.Net.Security.SslPolicyErrors.None;
        }

        public static bool Trans2(string url, string data, string accessToken, ref string response, bool isGet = true)
        {
            try
            {
                // The body is encoded as GBK and responses are read as GBK. The ContentLength sent
                // later is this byte count, not the string length.
                byte[] bytes = System.Text.Encoding.GetEncoding("gbk").GetBytes(data); //定义BYTE[]数组来保存POST过来的数据
                // ServicePointManager settings are process-wide. Setting Tls12 here affects every
                // later request in the process, not just this one.
                if (System.Configuration.ConfigurationManager.AppSettings["TLS1.2"] == "Y")
                {
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    // This is also process-wide: the callback replaces any earlier one for all
                    // HTTPS traffic in the process.
                    System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                }
                System.Net.WebRequest request = System.Net.WebRequest.Create(new System.Uri(url));

                if (isGet)
                {

                    LogHelper.Info("发送:" + url + "?" + data, "");
                    // data is appended as the query string exactly as given, so it must already be
                    // URL-encoded.
                    System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url + "?" + data);
                    req.Method = "GET";
                    // Timeout is in milliseconds: 100000 ms is 100 seconds.
                    req.Timeout = 100000;
                    System.IO.StreamReader sr2 = new System.IO.StreamReader(req.GetResponse().GetResponseStream(), System.Text.Encoding.GetEncoding("gbk"));
                    response = sr2.ReadToEnd().Trim();
                    LogHelper.Info("接收555:" + response, "");
                    return true;
                }


                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = bytes.Length;
                request.Timeout = 100000;
                using (System.IO.Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bytes, 0, bytes.Length);
                }
                System.IO.StreamReader sr = new System.IO.StreamReader(request.GetResponse().GetResponseStream(), System.Text.Encoding.GetEncoding("gbk"));
                response = sr.ReadToEnd().Trim();
                LogHelper.Info("接收33333:" + response, "");
                return true;
            }
            catch (Exception ex)
            {
                // Any failure returns false with the message in response. That includes a timeout
                // or an error status, which GetResponse raises as WebException.
                response = "访问失败：" + ex.Message;
                return false;
            }
        }


        /// <summary>
        /// This sends a GET through RestSharp with data appended as the query string.
        /// </summary>
        public static bool Trans(string url, string data, string accessToken, ref string response, bool isGet = false)
        {
            try
            {    
                try
                {
                   
                    LogHelper.Info("LPS", "VIP", "url：" + url + "?" + data + ",TLS1.2=" + System.Configuration.ConfigurationManager.AppSettings["TLS1.2"]);

                    if (System.Configuration.ConfigurationManager.AppSettings["TLS1.2"] == "Y")
                    {
                        System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    }
                    

                    var client = new RestClient(url + "?" + data);
                    // A value of -1 leaves the client without its own timeout.
                    client.Timeout = -1;
                    var request1 = new RestRequest(Method.GET);
                    IRestResponse response1 = client.Execute(request1);

                    // The method returns true once Execute completes, whatever the HTTP status.
                    // Callers must judge success from the content.
                    response = response1.Content;
                    LogHelper.Info("LPS", "VIP", "response33：" + response);
                    

                }
                catch (WebException ex)
                {
                    System.Net.HttpWebResponse response1 = (System.Net.HttpWebResponse)ex.Response;
                    Stream myResponseStream = response1.GetResponseStream();
                    System.IO.StreamReader myStreamReader = new System.IO.StreamReader(myResponseStream, System.Text.Encoding.UTF8);
                    response = myStreamReader.ReadToEnd();

                    LogHelper.Info("LPS", "VIP", "response666：" + response);

                }

                return true;
            }
            catch (Exception ex)
            {
                response = "访问失败：" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Posts body as UTF-8 JSON and returns the response text. On an HTTP error status, the
        /// error body is returned. With no response at all, a "访问失败" message is returned instead.
        /// The return value alone does not tell success from failure.
        /// </summary>
        public static string httpPost(string url, string body)
        {
            LogHelper.Info("LPS", "VIP", "httpPost：" + url);

            HttpWebRequest request = null;
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] bytes = encoding.GetBytes(body);
            if (System.Configuration.ConfigurationManager.AppSettings["TLS1.2"] == "Y")
                {
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {

                request = WebRequest.Create(url) as HttpWebRequest;
            }
            else
            {

                request = WebRequest.Create(url) as HttpWebRequest;
            }
            LogHelper.Info("LPS", "VIP", "body：" + body);
            request.Method = "POST";
            request.ContentType = "application/json";
            // This is the UTF-8 byte count, which can exceed body.Length. For example, two Chinese
            // characters take 6 bytes.
            request.ContentLength = bytes.Length;
            string responseData = string.Empty;
            try
            {
                // Only WebException is handled below. Other exceptions reach the caller.
                Stream writer = request.GetRequestStream();
                writer.Write(bytes, 0, bytes.Length);
                writer.Close();
                LogHelper.Info("LPS", "VIP", "POST");
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                System.Text.Encoding encode = System.Text.Encoding.GetEncoding("UTF-8");

                Stream receiveStream = response.GetResponseStream();
                StreamReader readStream = new StreamReader(receiveStream, encode);
                responseData = readStream.ReadToEnd();

                LogHelper.Info("LPS", "VIP", "lcHtml1：" + responseData);
            }
            catch (WebException ex)
            {
                HttpWebResponse response1 = (HttpWebResponse)ex.Response;
                if (response1 == null)
                {
                    return "访问失败：" + ex.Message;
                }
                Stream myResponseStream = response1.GetResponseStream();
                System.IO.StreamReader myStreamReader = new System.IO.StreamReader(myResponseStream, System.Text.Encoding.UTF8);
                responseData = myStreamReader.ReadToEnd();

                LogHelper.Info("LPS", "VIP", "lcHtml2：" + responseData);

            }
            return responseData;
        }


        /// <summary>
        /// Joins entries as key=value&amp; in the dictionary's key order and skips empty values.
        /// The trailing '&amp;' is then dropped. For example, {a:1, b:"", c:3} gives "a=1&amp;c=3".
        /// Values must not be null.
        /// </summary>
        private static string MakeRequestString(SortedDictionary<string, object> paramsMap)
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kvp in paramsMap)
            {
                if (kvp.Value.ToString() == null || kvp.Value.ToString() == "")
                {
                }
                else
                    sb.Append(kvp.Key + "=" + kvp.Value + "&");
            }
            sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }
        /// <summary>
        /// Only "MD5" is accepted, compared case-sensitively. Any other method returns an empty
        /// string.
        /// </summary>
        public static string GenerateSign(SortedDictionary<string, object> param, string secret, string signmethod)
        {
            if (!signmethod.Equals("MD5"))
            {
                return "";
            }

            List<string> paramlist = new List<string>();
            foreach (KeyValuePair<string, object> kvp in param)
            {
                paramlist.Add(kvp.Key);
            }

            // Both this sort and the SortedDictionary use the default string comparer, so the
            // order matches the dictionary's.
            paramlist.Sort();
            StringBuilder query = new StringBuilder();
            // The string signed is secret + key1 + value1 + ... + secret. For example, secret "s"
            // with {a:1, b:2} hashes "sa1b2s".
            query.Append(secret);
            foreach (string s in paramlist)
            {
                // Append(object) writes the value's ToString. A null value adds nothing but its
                // key.
                query.Append(s).Append(param[s]);
            }
            query.Append(secret);

            return GenMd5(query.ToString());
        }

        /// <summary>
        /// Hashes the UTF-8 bytes, so non-ASCII parameters give a different digest than under GBK.
        /// The result is 32 lowercase hex characters.
        /// </summary>
        public static string GenMd5(string info)
        {
            //把字符串放入byte数组中
            byte[] result = Encoding.UTF8.GetBytes(info);
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] output = md5.ComputeHash(result);
            return ByteArrayToHex(output);
        }

        /// <summary>
        /// Writes two lowercase hex digits per byte, so {0x0A, 0xFF} gives "0aff". A null array
        /// gives "".
        /// </summary>
        public static string ByteArrayToHex(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("x2");
                }
            }
            return returnStr;
        }
        /// <summary>
        /// 获取配置信息
        /// </summary>
        /// <param name="config"></param>
        /// <param name="msgInfo"></param>
        /// <returns></returns>
        public static bool GetConfig(out TuangouConfig config, out MsgInfo msgInfo)
        {
            msgInfo = null;
            config = null;
            StringBuilder sSql = new StringBuilder();
            try
            {
                object obj = new object();
                sSql.Append(@"select * from POSDZDPCFG ");
                DataTable dt = DbHelper.SelectAll(sSql.ToString(), obj);
                // Only the first row is read, and further rows are ignored. An empty result
                // returns false with E2002. A query exception returns false with E1002.
                if (dt != null && dt.Rows.Count > 0)
                {
                    config = new TuangouConfig();
                    config.app_key = DbUtils.GetString(dt.Rows[0]["app_key"]);
                    // The session field is filled from the sessionid column.
                    config.session = DbUtils.GetString(dt.Rows[0]["sessionid"]);
                    config.appSecret = DbUtils.GetString(dt.Rows[0]["appSecret"]);
                    config.open_shop_uuid = DbUtils.GetString(dt.Rows[0]["open_shop_uuid"]);

                }
                else
                {
                    msgInfo = ErrorMsg.E2002("GetConfig", "没有GetConfig");
                    return false;
                }
            }
            catch (Exception ex)
            {
                msgInfo = ErrorMsg.E1002("GetConfig", "", ex, "");
                return false;
            }
            return true;
        }



        public static bool profileProc(Req_query req, ref Res_query resp, ref MsgInfo msgInfo)
        {
            // Outputs are cleared first, so the caller's previous values are never passed into the
            // delegate.
            resp = null;
            msgInfo = null;
            return CYInterface_SHIJIVIP.Proc.lpsvip.profile(req, ref resp, ref msgInfo);
        }

        #region UMP积分规则
        /// <summary>
        /// 积分验证
        /// </summary>
        public static bool UMPVerify(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            // C# requires out parameters to be assigned before they can be passed by ref, hence
            // the null assignments above.
            return CYInterface_SHIJIVIP.Proc.umpvip.UMPVerify(reqObj, ref resObj, ref msgInfo);
        }
        /// <summary>
        /// 积分冲正
        /// </summary>
        public static bool UMPCancelVerify(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            return CYInterface_SHIJIVIP.Proc.umpvip.UMPCancelVerify(reqObj, ref resObj, ref msgInfo);
        }
        /// <summary>
        /// 积分查询
        /// </summary>
        public static bool UMPQuery(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            return CYInterface_SHIJIVIP.Proc.umpvip.UMPQuery(reqObj, ref resObj, ref msgInfo);
        }
        #endregion
        /// <summary>
        /// 扣积分付现
        /// </summary>
        public static bool payment(Req_payment req, ref Res_payment resp, ref MsgInfo msgInfo)
        {
            resp = null;
            msgInfo = null;
            // The log line only records which operation was entered. Results come entirely from
            // the delegated call.
            LogHelper.Info("LPS", "VIP", "payment");
            return CYInterface_SHIJIVIP.Proc.lpsvip.payment(req, ref resp, ref msgInfo);
        }
        /// <summary>
        /// 退扣积分付现
        /// </summary>
        public static bool refund(Req_refund req, ref Res_refund resp, ref MsgInfo msgInfo)
        {
            resp = null;
            msgInfo = null;
            LogHelper.Info("LPS", "VIP", "refund");
            return CYInterface_SHIJIVIP.Proc.lpsvip.refund(req, ref resp, ref msgInfo);
        }
        /// <summary>
        /// 验证会员消费密码及积分兑换
        /// </summary>
        public static bool consume(Req_consume req, ref Res_consume resp, ref MsgInfo msgInfo)
        {
            resp = null;
            msgInfo = null;
            LogHelper.Info("LPS", "VIP", "consume");
            return CYInterface_SHIJIVIP.Proc.lpsvip.consume(req, ref resp, ref msgInfo);
        }
        /// <summary>
        /// 积分消费的冲正
        /// </summary>
        public static bool voidConsume(Req_voidConsume req, ref Res_voidConsume resp, ref MsgInfo msgInfo)
        {
            resp = null;
            msgInfo = null;
            LogHelper.Info("LPS", "VIP", "voidConsume");
            return CYInterface_SHIJIVIP.Proc.lpsvip.voidConsume(req, ref resp, ref msgInfo);
        }
        /// <summary>
        /// 积分消费冲正查询
        /// </summary>
        public static bool inquiry(Req_inquiry req, ref Res_inquiry resp, ref MsgInfo msgInfo)
        {
            resp = null;
            msgInfo = null;
            LogHelper.Info("LPS", "VIP", "inquiry");
            return CYInterface_SHIJIVIP.Proc.lpsvip.inquiry(req, ref resp, ref msgInfo);
        }
        /// <summary>
        /// 获取积分上限金额成功
        /// </summary>
        public static bool redeem(Req_redeem req, ref Res_redeem resp, ref MsgInfo msgInfo)
        {
            resp = null;
            msgInfo = null;
            LogHelper.Info("LPS", "VIP", "redeem");
            return CYInterface_SHIJIVIP.Proc.lpsvip.redeem(req, ref resp, ref msgInfo);
        }
        /// <summary>
        /// 使用积分 冲正接口
        /// </summary>
        public static bool cancelRedeem(Req_redeem req, ref Res_redeem resp, ref MsgInfo msgInfo)
        {
            resp = null;
            msgInfo = null;
            LogHelper.Info("LPS", "VIP", "cancelRedeem");
            return CYInterface_SHIJIVIP.Proc.lpsvip.cancelRedeem(req, ref resp, ref msgInfo);
        }


        #region 发送POST请求
        /// <summary>
        /// 发送POST请求 Json方式
        /// </summary>
        /// <param name="url"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool PostTrans_Json1(string url, string data, ref string response, string accessToken = "")
        {
            // A non-empty body counts as success whatever the status. An empty body is success
            // only with HTTP 200. Exceptions return false with the message in response.
            try
            {
                LogHelper.Info("PostTrans_Json1接口发送 ", "PostTrans_Json1", "[" + url + "]数据:" + data);

                var client = new RestClient(url);

                var request = new RestRequest(Method.POST);

                // This changes the process-wide protocol, as in Trans2.
                if (System.Configuration.ConfigurationManager.AppSettings["TLS1.2"] == "Y")
                {
                    System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    System.Net.ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                }
                request.AddHeader("postman-token", "7f1c6c02-69ca-c9c3-3e5e-0eb04ab8c6c9");
                request.AddHeader("cache-control", "no-cache");
                request.AddHeader("content-type", "application/json");
                //传递JSON数据
                request.AddParameter("application/json", data, ParameterType.RequestBody);

                IRestResponse restResponse = client.Execute(request);
                response = restResponse.Content;

                LogHelper.Info("PostTrans_Json1接口接收 ", "PostTrans_Json1", "[" + url + "]数据:" + response);
                if (string.IsNullOrEmpty(response))
                {
                    LogHelper.Info("PostTrans_Json1接口接收 ", "PostTrans_Json1", "[" + url + "]restResponse.StatusCode:" + restResponse.StatusCode);
                    if (restResponse.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                response = "访问失败：" + ex.Message;
                LogHelper.Info("接口访问异常", "PostTrans_Json1", "[" + url + "]数据:" + response);
                return false;
            }
        }
        #endregion

        #region 优惠券
        public static bool discount(Req_discount req, ref Res_discount resp, ref MsgInfo msgInfo)
        {
            resp = null;
            msgInfo = null;
            LogHelper.Info("LPS", "VIP", "discountNEW6");
            return CYInterface_SHIJIVIP.Proc.lpsvip.discount(req, ref resp, ref msgInfo);
        }
        /// <summary>
        /// 使用优惠券
        /// </summary>
        public static bool usageDiscount(Req_usageDiscount req, ref Res_public resp, ref MsgInfo msgInfo)
        {
            resp = null;
            msgInfo = null;
            LogHelper.Info("LPS", "VIP", "usage");

            string url = ConfigurationManager.AppSettings["usageDiscount"];
            LogHelper.Info("LPS", "VIP", "usageurl=" + url);

            String reqStr = CommonService.Utils.Common.JsonHelper.ToJson(req);
            LogHelper.Info("LPS", "VIP", "reqStr：" + reqStr);

            string resStr = string.Empty;
            try
            {
                // An empty body with HTTP 200 returns true immediately, and resp stays null.
                if (PostTrans_Json1(url, reqStr, ref resStr))
                {
                    if (resStr == "")
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Info("LPS", "vip", "usage err----" + ex.Message);
                msgInfo = ErrorMsg.E1002("LPS", "vip", ex, "");
                return false;
            }
            LogHelper.Info("LPS", "vip", "usage resStr：" + resStr);
            // Reached for an empty body with a non-200 status. A failed call's "访问失败" text is not
            // empty, so it falls through to parsing and fails there.
            if (resStr == "")
            {
                LogHelper.Info("LPS", "vip", " usage resStr 为空");
                msgInfo = CommonService.PubData.ErrorMsg.E2002("LPS", "接口调用失败");
                return false;
            }
            dynamic job = null;

            try
            {
                // 处理返回结果
                job = Newtonsoft.Json.Linq.JObject.Parse(resStr);
            }
            catch (Exception ex)
            {
                string err = "接口调用失败" + ex.Message;
                LogHelper.Info("LPS", "vip", "usage 1.3 err----" + err);
                msgInfo = CommonService.PubData.ErrorMsg.E2002("LSP", "接口调用失败");
                return false;
            }
            resp = CommonService.Utils.Common.JsonHelper.FromJson<CYInterface_SHIJIVIP.Data.Res_public>(resStr);
            // Success means an empty code and no errors. A non-empty code fails with resp.message.
            if (string.IsNullOrEmpty(resp.code))
            {
                if (resp.errors == null)
                {

                }
                else
                {
                    // A JSON round trip turns whatever errors was deserialized as into the typed
                    // list. Only the first entry's message is reported.
                    List<CYInterface_SHIJIVIP.Data.Errors> errors = CommonService.Utils.Common.JsonHelper.FromJson<List<CYInterface_SHIJIVIP.Data.Errors>>(CommonService.Utils.Common.JsonHelper.ToJson(resp.errors));
                    msgInfo = CommonService.PubData.ErrorMsg.E2002("LPS", errors[0].errorMessage);
                    return false;
                }
                return true;
            }
            else
            {
                msgInfo = CommonService.PubData.ErrorMsg.E2002("LPS", resp.message);  
                return false;
            }
        }

        /// <summary>
        /// 冲正优惠券
        /// </summary>
        public static bool cancelDiscount(Req_usageDiscount req, ref Res_public resp, ref MsgInfo msgInfo)
        {
            resp = null;
            msgInfo = null;
            LogHelper.Info("LPS", "VIP", "cancelDiscount");
            // Same flow and result rules as usageDiscount, but posted to the cancelDiscount
            // setting.
            string url = ConfigurationManager.AppSettings["cancelDiscount"];


            String reqStr = CommonService.Utils.Common.JsonHelper.ToJson(req);
            LogHelper.Info("LPS", "VIP", "reqStr：" + reqStr);

            string resStr = string.Empty;
            try
            {
                // Success with an empty body returns true at once, and resp stays null.
                if (PostTrans_Json1(url, reqStr, ref resStr) && resStr == "")
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Info("LPS", "vip", "cancelDiscount err----" + ex.Message);
                msgInfo = ErrorMsg.E1002("LPS", "vip", ex, "");
                return false;
            }
            LogHelper.Info("LPS", "vip", "cancelDiscount resStr：" + resStr);
            if (resStr == "")
            {
                LogHelper.Info("LPS", "vip", " cancelDiscount resStr 为空");
                msgInfo = CommonService.PubData.ErrorMsg.E2002("LPS", "接口调用失败");
                return false;
            }
            dynamic job = null;

            try
            {
                // 处理返回结果
                job = Newtonsoft.Json.Linq.JObject.Parse(resStr);
            }
            catch (Exception ex)
            {
                string err = "接口调用失败" + ex.Message;
                LogHelper.Info("LPS", "vip", "cancelDiscount 1.3 err----" + err);
                msgInfo = CommonService.PubData.ErrorMsg.E2002("LSP", "接口调用失败");
                return false;
            }
            resp = CommonService.Utils.Common.JsonHelper.FromJson<CYInterface_SHIJIVIP.Data.Res_public>(resStr);
            // The same rule as usageDiscount applies: an empty code is success unless errors is
            // present.
            if (string.IsNullOrEmpty(resp.code))
            {
                if (resp.errors == null)
                {

                }
                else
                {
                    List<CYInterface_SHIJIVIP.Data.Errors> errors = CommonService.Utils.Common.JsonHelper.FromJson<List<CYInterface_SHIJIVIP.Data.Errors>>(CommonService.Utils.Common.JsonHelper.ToJson(resp.errors));
                    msgInfo = CommonService.PubData.ErrorMsg.E2002("LPS", errors[0].errorMessage);
                    return false;
                }
                return true;
            }
            else
            {
                msgInfo = CommonService.PubData.ErrorMsg.E2002("LPS", resp.message);  
                return false;
            }

        }
        #endregion
    }
}
