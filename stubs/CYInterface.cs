// CYInterface_* 接口库的替身：电子发票、CRM、支付、券和会员平台都是远程服务，这里无法访问。
// 请求为空、空白或不是JSON时拒绝；否则返回 true，结果里写明接口名、方法名并带回请求。
using System.Collections.Generic;
using CommonService.PubData;
using CommonService.Utils.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    internal static class StandIn
    {
        public static bool Answer(string name, string method, object reqObj, ref object resObj, ref string errInfo)
        {
            string text = reqObj == null ? null : reqObj.ToString();
            if (string.IsNullOrWhiteSpace(text))
            {
                errInfo = name + "." + method + "：入参为空";
                return false;
            }
            try
            {
                resObj = new JObject { { "interface", name }, { "method", method }, { "request", JToken.Parse(text) } };
            }
            catch (JsonReaderException ex)
            {
                errInfo = name + "." + method + "：入参不是JSON，" + ex.Message;
                return false;
            }
            return true;
        }

        public static bool Answer(string name, string method, object reqObj, ref object resObj, ref MsgInfo msgInfo)
        {
            string errInfo = null;
            if (Answer(name, method, reqObj, ref resObj, ref errInfo))
            {
                return true;
            }
            msgInfo = ErrorMsg.E2001(errInfo);
            return false;
        }

        /// <summary>
        /// 会员接口：请求的字段原样带回到返回对象
        /// </summary>
        public static bool Answer<TRes>(string method, object req, ref TRes resp, ref MsgInfo msgInfo)
        {
            if (req == null)
            {
                msgInfo = ErrorMsg.E2001("CYInterface_SHIJIVIP." + method + "：入参为空");
                return false;
            }
            resp = JsonHelper.FromJson<TRes>(JsonHelper.ToJson(req));
            return true;
        }
    }
}

namespace CYInterface_DZFP.Proc
{
    public static class PosProc
    {
        public static bool General(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_DZFP", "General", reqObj, ref resObj, ref msgInfo); }
        public static bool CancelFP(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_DZFP", "CancelFP", reqObj, ref resObj, ref msgInfo); }
        public static bool KJFP(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_DZFP", "KJFP", reqObj, ref resObj, ref msgInfo); }
        public static bool QueryFP(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_DZFP", "QueryFP", reqObj, ref resObj, ref msgInfo); }
    }
}

namespace CYInterface_DZFP_BW.Proc
{
    public static class PosProc
    {
        public static bool KJFP_BW(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_DZFP_BW", "KJFP_BW", reqObj, ref resObj, ref msgInfo); }
        public static bool QueryFP_BW(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_DZFP_BW", "QueryFP_BW", reqObj, ref resObj, ref msgInfo); }
    }
}

namespace CYInterface_DZFP_SHIJIGROUP.Proc
{
    public static class PosProc
    {
        public static bool General(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_DZFP_SHIJIGROUP", "General", reqObj, ref resObj, ref msgInfo); }
    }
}

namespace CYInterface_DZFP_SHIJI_CH.Proc
{
    public static class PosProc
    {
        public static bool General(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_DZFP_SHIJI_CH", "General", reqObj, ref resObj, ref msgInfo); }
    }
}

namespace CYInterface_DZFP_SHIJI_CH_YC.Proc
{
    public static class PosProc
    {
        public static bool General(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_DZFP_SHIJI_CH_YC", "General", reqObj, ref resObj, ref msgInfo); }
    }
}

namespace CYInterface_HDCRM.Proc
{
    public static class PosProc
    {
        public static bool General(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_HDCRM", "General", reqObj, ref resObj, ref msgInfo); }
    }
}

namespace CYInterface_HKRT.Proc
{
    public static class PosProc
    {
        public static bool General(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_HKRT", "General", reqObj, ref resObj, ref msgInfo); }
    }
}

namespace CYInterface_WLMQJCFP.Proc
{
    public static class PosProc
    {
        public static bool General(object reqObj, ref object resObj, ref string errInfo) { return Stubs.StandIn.Answer("CYInterface_WLMQJCFP", "General", reqObj, ref resObj, ref errInfo); }
    }
}

namespace CYInterface_JDFW.Proc
{
    public static class PosProc
    {
        public static bool General(object reqObj, ref object resObj, ref string errInfo) { return Stubs.StandIn.Answer("CYInterface_JDFW", "General", reqObj, ref resObj, ref errInfo); }
    }
}

namespace CYInterface_JH.Proc
{
    public static class PosProc
    {
        public static bool General(object reqObj, ref object resObj, ref string errInfo) { return Stubs.StandIn.Answer("CYInterface_JH", "General", reqObj, ref resObj, ref errInfo); }
    }
}

namespace CYInterface_KEMA.Proc
{
    public static class PosProc
    {
        public static bool General(object reqObj, ref object resObj, ref string errInfo) { return Stubs.StandIn.Answer("CYInterface_KEMA", "General", reqObj, ref resObj, ref errInfo); }
    }
}

namespace CYInterface_SHIJIVIP.Proc
{
    using CYInterface_SHIJIVIP.Data;

    public static class umpvip
    {
        public static bool UMPVerify(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_SHIJIVIP.umpvip", "UMPVerify", reqObj, ref resObj, ref msgInfo); }
        public static bool UMPCancelVerify(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_SHIJIVIP.umpvip", "UMPCancelVerify", reqObj, ref resObj, ref msgInfo); }
        public static bool UMPQuery(object reqObj, ref object resObj, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("CYInterface_SHIJIVIP.umpvip", "UMPQuery", reqObj, ref resObj, ref msgInfo); }
    }

    public static class lpsvip
    {
        public static bool profile(Req_query req, ref Res_query resp, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("profile", req, ref resp, ref msgInfo); }
        public static bool payment(Req_payment req, ref Res_payment resp, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("payment", req, ref resp, ref msgInfo); }
        public static bool refund(Req_refund req, ref Res_refund resp, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("refund", req, ref resp, ref msgInfo); }
        public static bool consume(Req_consume req, ref Res_consume resp, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("consume", req, ref resp, ref msgInfo); }
        public static bool voidConsume(Req_voidConsume req, ref Res_voidConsume resp, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("voidConsume", req, ref resp, ref msgInfo); }
        public static bool inquiry(Req_inquiry req, ref Res_inquiry resp, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("inquiry", req, ref resp, ref msgInfo); }
        public static bool redeem(Req_redeem req, ref Res_redeem resp, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("redeem", req, ref resp, ref msgInfo); }
        public static bool cancelRedeem(Req_redeem req, ref Res_redeem resp, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("cancelRedeem", req, ref resp, ref msgInfo); }
        public static bool discount(Req_discount req, ref Res_discount resp, ref MsgInfo msgInfo) { return Stubs.StandIn.Answer("discount", req, ref resp, ref msgInfo); }
    }
}

namespace CYInterface_SHIJIVIP.Data
{
    /// <summary>
    /// 会员接口的请求和返回：保留宿主传来的所有JSON字段
    /// </summary>
    public class JsonFields
    {
        [JsonExtensionData]
        public IDictionary<string, JToken> fields { get; set; }
    }

    public class Req_query : JsonFields { }
    public class Res_query : JsonFields { }
    public class Req_payment : JsonFields { }
    public class Res_payment : JsonFields { }
    public class Req_refund : JsonFields { }
    public class Res_refund : JsonFields { }
    public class Req_consume : JsonFields { }
    public class Res_consume : JsonFields { }
    public class Req_voidConsume : JsonFields { }
    public class Res_voidConsume : JsonFields { }
    public class Req_inquiry : JsonFields { }
    public class Res_inquiry : JsonFields { }
    public class Req_redeem : JsonFields { }
    public class Res_redeem : JsonFields { }
    public class Req_discount : JsonFields { }
    public class Res_discount : JsonFields { }
    public class Req_usageDiscount : JsonFields { }

    /// <summary>
    /// LPS 通用返回
    /// </summary>
    public class Res_public
    {
        public string code { get; set; }
        public string message { get; set; }
        public object errors { get; set; }
    }

    public class Errors
    {
        public string errorMessage { get; set; }
    }
}
