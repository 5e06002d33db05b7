/*
 * Exposes four static entry points that share one signature: a request object goes in, a response
 * object and a MsgInfo come out, and a bool is returned. None of the methods does work of its own.
 * Each passes the request to a matching PosProc method from CYInterface_DZFP.Proc and returns that
 * method's result unchanged. The class keeps no state, so the methods can be called in any order.
 */
using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_DZFP.Proc;

namespace ThirdPartyInterface.DZFP
{
    //ThirdPartyInterface.DZFP.DZFPProc.General,ThirdPartyInterface
    //ThirdPartyInterface.DZFP.DZFPProc.Cancel,ThirdPartyInterface
    //ThirdPartyInterface.DZFP.DZFPProc.FPKJ,ThirdPartyInterface
    //ThirdPartyInterface.DZFP.DZFPProc.FPCX,ThirdPartyInterface
    public class DZFPProc
    {
        public static bool General(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            // Both outs must be assigned before they can be passed by ref below, so callers get
            // null here unless PosProc sets them.
            resObj = null;
            msgInfo = null;
            // Only PosProc decides success, and whatever it writes into resObj and msgInfo goes
            // straight back to the caller.
            if (PosProc.General(reqObj, ref resObj, ref msgInfo))
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 作废功能
        /// </summary>
        /// <param name="reqObj"></param>
        /// <param name="resObj"></param>
        /// <param name="msgInfo"></param>
        /// <returns></returns>
        public static bool Cancel(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            // Follows the same null-then-delegate pattern as General, and the result of CancelFP
            // is returned as is.
            if (PosProc.CancelFP(reqObj, ref resObj, ref msgInfo))
            {
                return true;
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// 开具发票
        /// </summary>
        /// <param name="reqObj"></param>
        /// <param name="resObj"></param>
        /// <param name="msgInfo"></param>
        /// <returns></returns>
        public static bool FPKJ(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            // KJFP fills resObj and msgInfo by ref. On failure they keep whatever KJFP left in
            // them, which may still be the initial null.
            if (PosProc.KJFP(reqObj, ref resObj, ref msgInfo))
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
        public static bool FPCX(object reqObj, out object resObj, out MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            // Result of QueryFP is passed through unchanged.
            if (PosProc.QueryFP(reqObj, ref resObj, ref msgInfo))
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
