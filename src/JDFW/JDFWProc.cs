using System;
using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_JDFW.Proc;

namespace ThirdPartyInterface.JDFW
{
    //ThirdPartyInterface.JDFW.JDFWProc.GetSaleInfo,ThirdPartyInterface
    //ThirdPartyInterface.JDFW.JDFWProc.GetSaleInfo1,ThirdPartyInterface

    public class JDFWProc
    {
        public static bool GetSaleInfo(object reqObj, out object resObj,out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            string errInfo = null;
            // The raw request goes through unchanged. Any error text from PosProc.General is
            // wrapped as an E2001 message.
            if (!PosProc.General(reqObj, ref resObj, ref errInfo))
            {
                msgInfo = ErrorMsg.E2001(errInfo);
                return false;
            }
            return true;
        }

        public static bool GetSaleInfo1(object reqObj, out object resObj,out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            string errInfo = "";
            CommonService.PubData.P_GetJDDD req_Parse = null;
            try
            {
                // A null reqObj also throws here, on ToString. It is reported as the same
                // conversion failure.
                req_Parse = CommonService.Utils.Common.JsonHelper.FromJson<CommonService.PubData.P_GetJDDD>(reqObj.ToString());
            }
            catch (Exception)
            {
                errInfo = "入参转化失败！";
                msgInfo = ErrorMsg.E2001(errInfo);
                return false;
            }
            // Only xsdd_jlbh is forwarded, not the whole parsed request.
            if (!PosProc.General(req_Parse.xsdd_jlbh, ref resObj, ref errInfo))
            {
                msgInfo = ErrorMsg.E2001(errInfo);
                return false;
            }
            return true;
        }
         
        public static bool SaveProcedure(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            string errInfo = "";
            CommonService.PubData.P_SaveProcedure Req_Parse = null;
            try
            {
                Req_Parse = CommonService.Utils.Common.JsonHelper.FromJson<CommonService.PubData.P_SaveProcedure>(reqObj.ToString());
            }
            catch (Exception)
            {
                errInfo = "入参转化失败！";
                msgInfo = ErrorMsg.E2001(errInfo);
                return false;
            }

            return true;
        }
    }
}
