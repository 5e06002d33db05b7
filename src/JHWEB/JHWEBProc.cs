/*
 * Passes the request to PosProc.General from CYInterface_JH.Proc, which reports an error as a
 * string. On failure ErrorMsg.E2001 wraps that string into the MsgInfo out, and on success msgInfo
 * stays null.
 */
using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_JH.Proc;

namespace ThirdPartyInterface.JHWEB
{
    //ThirdPartyInterface.JHWEB.JHWEBProc.General,ThirdPartyInterface
    public class JHWEBProc
    {
        public static bool General(object reqObj, out object resObj,out MsgInfo msgInfo)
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
