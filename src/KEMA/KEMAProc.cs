/*
 * Offers two entry points that both send the request to PosProc.General from
 * CYInterface_KEMA.Proc, which reports failure as a string. When the call fails, each method wraps
 * that string with ErrorMsg.E2001 into the MsgInfo out, and on success msgInfo stays null.
 */
using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_KEMA.Proc;

namespace ThirdPartyInterface.KEMA
{
    //ThirdPartyInterface.KEMA.KEMAProc.General,ThirdPartyInterface
    public class KEMAProc
    {
        public static bool General(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            string errInfo = null;
            if (!PosProc.General(reqObj, ref resObj, ref errInfo))
            {
                msgInfo = ErrorMsg.E2001(errInfo);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Has the same body as General, so a request sent here gets exactly the same
        /// PosProc.General handling.
        /// </summary>
        public static bool Procl_SelectCoupon(object reqObj, out object resObj, out MsgInfo msgInfo)
        {

            resObj = null;
            msgInfo = null;
            string errInfo = null;
            if (!PosProc.General(reqObj, ref resObj, ref errInfo))
            {
                msgInfo = ErrorMsg.E2001(errInfo);
                return false;
            }
            return true;
        }
    }
}
