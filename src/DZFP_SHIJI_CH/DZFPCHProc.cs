/*
 * Sends a request to PosProc.General from CYInterface_DZFP_SHIJI_CH.Proc and returns its bool
 * result. The response and MsgInfo come back through out parameters that start as null.
 */
using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_DZFP_SHIJI_CH.Proc;

namespace ThirdPartyInterface.DZFP_SHIJI_CH
{
    //ThirdPartyInterface.DZFP_SHIJI_CH.DZFPCHProc.General,ThirdPartyInterface
    public class DZFPCHProc
    {
        public static bool General(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            if (PosProc.General(reqObj, ref resObj, ref msgInfo))
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }
        
    }
}
