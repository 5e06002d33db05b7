/*
 * Passes the request to PosProc.General from CYInterface_HKRT.Proc and returns its result. The
 * response and MsgInfo come back through out parameters that start as null.
 */
using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_HKRT.Proc;

namespace ThirdPartyInterface.HKRT
{
    //ThirdPartyInterface.HKRT.HKRTProc.General,ThirdPartyInterface
    public class HKRTProc
    {
        public static bool General(object reqObj, out object resObj,out MsgInfo msgInfo)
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
