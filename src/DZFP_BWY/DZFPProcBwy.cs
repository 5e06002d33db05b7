/*
 * Exposes two static entry points that send a request to the PosProc class in
 * CYInterface_DZFP_BW.Proc and return its bool result. The response and MsgInfo come back through
 * out parameters. Neither method adds logic or keeps state. The Data class declares no members.
 */
using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_DZFP_BW.Proc;

namespace ThirdPartyInterface.DZFP_BWY
{
    class Data
    {

    }
    //ThirdPartyInterface.DZFP_BWY.DZFPProc_BWY.FPKJ_BWY,ThirdPartyInterface
    //ThirdPartyInterface.DZFP_BWY.DZFPProc_BWY.FPCX_BWY,ThirdPartyInterface
    public class DZFPProc_BWY
    {

        /// <summary>
        /// 开具发票
        /// </summary>
        /// <param name="reqObj"></param>
        /// <param name="resObj"></param>
        /// <param name="msgInfo"></param>
        /// <returns></returns>
        public static bool FPKJ_BWY(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            // These are set to null so they can be passed by ref, and they stay null unless
            // KJFP_BW assigns them.
            resObj = null;
            msgInfo = null;
            if (PosProc.KJFP_BW(reqObj, ref resObj, ref msgInfo))
            {
                return true;
            }
            else
            {
                return false;
            }
          

        }
        /// <summary>
        /// 发票查询
        /// </summary>
        /// <param name="reqObj"></param>
        /// <param name="resObj"></param>
        /// <param name="msgInfo"></param>
        /// <returns></returns>
        public static bool FPCX_BWY(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            // The result of QueryFP_BW is returned unchanged.
            if (PosProc.QueryFP_BW(reqObj, ref resObj, ref msgInfo))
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
