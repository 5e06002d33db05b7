using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using CommonService.PubData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ThirdPartyInterface.seltenor;
using Xunit;

namespace ThirdPartyInterface.Tests
{
    public class ThirdPartyTests
    {
        /// <summary>
        /// 按宿主的方式找方法："Type.Method,Assembly"
        /// </summary>
        internal static MethodInfo Find(string name)
        {
            // The name is split at the comma, then at the last dot of the first part. For example,
            // "ThirdPartyInterface.seltenor.lpsvip.UMPQuery,ThirdPartyInterface" gives the type
            // "ThirdPartyInterface.seltenor.lpsvip, ThirdPartyInterface" and the method
            // "UMPQuery". An unknown type gives null, and GetMethod then throws; an overloaded
            // name also makes GetMethod throw.
            string[] parts = name.Split(',');
            int dot = parts[0].LastIndexOf('.');
            return Type.GetType(parts[0].Substring(0, dot) + ", " + parts[1]).GetMethod(parts[0].Substring(dot + 1));
        }

        /// <summary>
        /// Each name is made full as "ThirdPartyInterface.&lt;name&gt;,ThirdPartyInterface", and
        /// each method is called with a string request and two nulls.
        /// </summary>
        public static IEnumerable<object[]> ObjectMethods = new[]
        {
            "DZFP.DZFPProc.General", "DZFP.DZFPProc.Cancel", "DZFP.DZFPProc.FPKJ", "DZFP.DZFPProc.FPCX",
            "DZFP_BWY.DZFPProc_BWY.FPKJ_BWY", "DZFP_BWY.DZFPProc_BWY.FPCX_BWY",
            "DZFP_SHIJIGROUP.DZFP_SHIJIGROUPProc.General", "DZFP_SHIJI_CH.DZFPCHProc.General", "DZFP_SHIJI_CH_YC.DZFPCH_YCProc.General",
            "DZFP_WLMQJC.DZFP_WLMQJCProc.General", "HDCRM.HDCRMProc.General", "HKRT.HKRTProc.General",
            "JDFW.JDFWProc.GetSaleInfo", "JHWEB.JHWEBProc.General", "KEMA.KEMAProc.General", "KEMA.KEMAProc.Procl_SelectCoupon",
            "seltenor.lpsvip.UMPVerify", "seltenor.lpsvip.UMPCancelVerify", "seltenor.lpsvip.UMPQuery",
        }.Select(n => new object[] { "ThirdPartyInterface." + n + ",ThirdPartyInterface" });

        [Theory, MemberData(nameof(ObjectMethods))]
        public void JsonRequestIsAnsweredWithIt(string name)
        {
            object[] args = { "{\"fphm\":\"A0001\"}", null, null };
            // Invoke writes ref arguments back into args, so after the call args[1] and args[2]
            // hold the outputs.
            Assert.True((bool)Find(name).Invoke(null, args));
            Assert.Contains("A0001", JsonConvert.SerializeObject(args[1]));
        }

        [Theory, MemberData(nameof(ObjectMethods))]
        public void BlankRequestIsRefused(string name)
        {
            // A single space is blank but not empty.
            object[] args = { " ", null, null };
            Assert.False((bool)Find(name).Invoke(null, args));
            Assert.NotEmpty(((MsgInfo)args[2]).msg);
        }

        [Theory]
        [InlineData("profileProc")]
        [InlineData("payment")]
        [InlineData("refund")]
        [InlineData("consume")]
        [InlineData("voidConsume")]
        [InlineData("inquiry")]
        [InlineData("redeem")]
        [InlineData("cancelRedeem")]
        [InlineData("discount")]
        public void TypedRequestFieldsComeBack(string method)
        {
            MethodInfo m = Find("ThirdPartyInterface.seltenor.lpsvip." + method + ",ThirdPartyInterface");
            // The JSON is bound to the method's own first parameter type, so the typed request
            // class is used. The value 12.5 must survive the round trip as a decimal.
            object[] args = { JsonConvert.DeserializeObject("{\"cardNo\":\"8001\",\"amount\":12.5}", m.GetParameters()[0].ParameterType), null, null };
            Assert.True((bool)m.Invoke(null, args));
            JObject resp = JObject.FromObject(args[1]);
            Assert.Equal("8001", (string)resp["cardNo"]);
            Assert.Equal(12.5m, (decimal)resp["amount"]);
        }

        [Theory]
        [InlineData("GetSaleInfo1")]
        [InlineData("SaveProcedure")]
        public void JdfwParsesItsRequest(string method)
        {
            MethodInfo m = Find("ThirdPartyInterface.JDFW.JDFWProc." + method + ",ThirdPartyInterface");
            Assert.True((bool)m.Invoke(null, new object[] { "{\"xsdd_jlbh\":1001}", null, null }));
            // Form-style text that is not JSON must be rejected with the conversion message.
            object[] bad = { "xsdd_jlbh=1001", null, null };
            Assert.False((bool)m.Invoke(null, bad));
            Assert.Equal("入参转化失败！", ((MsgInfo)bad[2]).msg);
        }

        /// <summary>
        /// 用随附的建表脚本重建 POSDZDPCFG
        /// </summary>
        static void BuildConfigTable(string rows)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["DB"];
            using (DbConnection conn = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection())
            {
                conn.ConnectionString = setting.ConnectionString;
                conn.Open();
                DbCommand cmd = conn.CreateCommand();
                // Dropping the table first makes each call start fresh. The script is read from
                // the test output folder, and the extra rows run in the same command.
                cmd.CommandText = "drop table if exists POSDZDPCFG;" + File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "POSDZDPCFG.sql")) + rows;
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void GetConfigReadsTheRowOrFails()
        {
            TuangouConfig config;
            MsgInfo msgInfo;
            BuildConfigTable("insert into POSDZDPCFG values ('key1', 'session1', 'secret1', 'shop1');");
            Assert.True(lpsvip.GetConfig(out config, out msgInfo));
            Assert.Equal(new[] { "key1", "session1", "secret1", "shop1" }, new[] { config.app_key, config.session, config.appSecret, config.open_shop_uuid });

            BuildConfigTable("");
            Assert.False(lpsvip.GetConfig(out config, out msgInfo));
            Assert.Equal("E2002", msgInfo.code);
        }

        [Fact]
        public void GenerateSignIsMd5OfSortedParamsWithinTheSecret()
        {
            var param = new SortedDictionary<string, object> { { "timestamp", "20261211" }, { "app_key", "k1" } };
            Assert.Equal("26aa13a186b55f978449ef73f134aefa", lpsvip.GenerateSign(param, "s3", "MD5"));
            // Any algorithm other than MD5, here SHA256, is expected to give an empty string.
            Assert.Equal("", lpsvip.GenerateSign(param, "s3", "SHA256"));
        }

        [Fact]
        public void ChinesesMsgTranslatesKnownCodes()
        {
            Assert.Equal("余额不足", lpsvip.ChinesesMsg("InsufficientBalance", "Insufficient balance"));
            // An unknown code falls back to the message passed in.
            Assert.Equal("Card frozen", lpsvip.ChinesesMsg("CardFrozen", "Card frozen"));
        }
    }
}
