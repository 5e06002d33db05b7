using CommonService.PubData;
using Newtonsoft;
using Newtonsoft.Json;

using CYInterface_JDFW.Proc;

namespace ThirdPartyInterface.JDFW
{
    /// <summary>
    /// This class declares no members, so it exposes no entry points.
    /// </summary>
    public class JDFW_HBD_Proc
    {
         
    }
}
