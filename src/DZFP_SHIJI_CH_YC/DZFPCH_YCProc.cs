/*
 * Hands the request to PosProc.General from CYInterface_DZFP_SHIJI_CH_YC.Proc. The early return on
 * failure gives the same result as returning that call's value directly, and both outputs start
 * null.
 */
using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_DZFP_SHIJI_CH_YC.Proc;

namespace ThirdPartyInterface.DZFP_SHIJI_CH_YC
{
    //ThirdPartyInterface.DZFP_SHIJI_CH_YC.DZFPCH_YCProc.General,ThirdPartyInterface
    public class DZFPCH_YCProc
    {
        public static bool General(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            if (!PosProc.General(reqObj, ref resObj, ref msgInfo))
            {
                return false;
            }
            return true;
        }
        
    }
}
