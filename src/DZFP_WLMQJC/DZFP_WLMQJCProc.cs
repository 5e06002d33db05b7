/*
 * Sends a request to PosProc.General from CYInterface_WLMQJCFP.Proc, which reports failure as a
 * plain string instead of a MsgInfo. That string is turned into a MsgInfo only when the call
 * fails.
 */
using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_WLMQJCFP.Proc;

namespace ThirdPartyInterface.DZFP_WLMQJC
{
    //ThirdPartyInterface.DZFP_WLMQJC.DZFP_WLMQJCProc.General,ThirdPartyInterface
    public class DZFP_WLMQJCProc
    {
        public static bool General(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            string errInfo = null;
            if (PosProc.General(reqObj, ref resObj, ref errInfo))
            {
                return true;
            }
            else
            {
                // Only this failure path fills msgInfo, so on success it stays null.
                msgInfo = ErrorMsg.E2001(errInfo);
                return false;
            }
            
        }
        
    }
}
