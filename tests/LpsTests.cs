using System;
using System.Configuration;
using CommonService.PubData;
using CYInterface_SHIJIVIP.Data;
using Newtonsoft.Json;
using Stubs;
using ThirdPartyInterface.seltenor;
using Xunit;

namespace ThirdPartyInterface.Tests
{
    /// <summary>
    /// 优惠券使用和冲正：LPS 替身在测试配置指定的本机端口上运行
    /// </summary>
    public class LpsTests
    {
        static readonly string UsageUrl = ConfigurationManager.AppSettings["usageDiscount"];
        static readonly string Prefix = new Uri(UsageUrl).GetLeftPart(UriPartial.Authority) + "/";

        static bool Usage(string json, out MsgInfo msgInfo)
        {
            Res_public resp = null;
            msgInfo = null;
            // Each call gets a fresh response holder, and msgInfo starts null, so any failure
            // message seen afterwards came from this call.
            return lpsvip.usageDiscount(JsonConvert.DeserializeObject<Req_usageDiscount>(json), ref resp, ref msgInfo);
        }

        static bool Cancel(string json, out MsgInfo msgInfo)
        {
            Res_public resp = null;
            msgInfo = null;
            return lpsvip.cancelDiscount(JsonConvert.DeserializeObject<Req_usageDiscount>(json), ref resp, ref msgInfo);
        }

        [Fact]
        public void UsageDiscountUsesADiscountOnce()
        {
            MsgInfo msgInfo;
            using (new LpsServer(Prefix))
            {
                Assert.True(Usage("{\"couponNo\":\"C001\"}", out msgInfo));
                Assert.False(Usage("{\"couponNo\":\"C001\"}", out msgInfo));
                Assert.Equal("LPS：优惠券已使用", msgInfo.msg);
            }
        }

        [Fact]
        public void UsageDiscountWithNoFieldsGivesTheErrorMessage()
        {
            MsgInfo msgInfo;
            using (new LpsServer(Prefix))
            {
                Assert.False(Usage("{}", out msgInfo));
                Assert.Equal("LPS：请求不是带字段的JSON对象", msgInfo.msg);
            }
        }

        [Fact]
        public void UsageDiscountWithNoServerFails()
        {
            MsgInfo msgInfo;
            // No LpsServer is started here, and the other tests dispose theirs before returning,
            // so nothing is listening.
            Assert.False(Usage("{\"couponNo\":\"C002\"}", out msgInfo));
            Assert.Equal("LPS：接口调用失败", msgInfo.msg);
        }

        [Fact]
        public void CancelDiscountFreesOnlyADiscountInUse()
        {
            MsgInfo msgInfo;
            using (new LpsServer(Prefix))
            {
                Assert.True(Usage("{\"couponNo\":\"C003\"}", out msgInfo));
                Assert.True(Cancel("{\"couponNo\":\"C003\"}", out msgInfo));
                Assert.False(Cancel("{\"couponNo\":\"C003\"}", out msgInfo));
                Assert.Equal("LPS：优惠券未使用", msgInfo.msg);
            }
        }

        [Fact]
        public void HttpPostGivesBackTheErrorBody()
        {
            using (new LpsServer(Prefix))
            {
                Assert.Contains("没有这个接口：POST /lps/profile", lpsvip.httpPost(Prefix + "lps/profile", "{}"));
            }
            // After dispose the listener is closed, so the same call now fails to connect.
            Assert.StartsWith("访问失败：", lpsvip.httpPost(Prefix + "lps/profile", "{}"));
        }

        [Fact]
        public void Trans2WithNoServerFails()
        {
            string response = null;
            Assert.False(lpsvip.Trans2(UsageUrl, "couponNo=C004", "", ref response));
            Assert.StartsWith("访问失败：", response);
        }
    }
}
