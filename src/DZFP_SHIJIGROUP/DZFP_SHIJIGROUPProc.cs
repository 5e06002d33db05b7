/*
 * Sends a request to PosProc.General from CYInterface_DZFP_SHIJIGROUP.Proc and returns its bool
 * result. The response and MsgInfo that this call writes into the two out parameters, which start
 * as null, are passed back as they are.
 */
using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_DZFP_SHIJIGROUP.Proc;

namespace ThirdPartyInterface.DZFP_SHIJIGROUP
{
    //ThirdPartyInterface.DZFP_SHIJIGROUP.DZFP_SHIJIGROUPProc.General,ThirdPartyInterface
    public class DZFP_SHIJIGROUPProc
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
