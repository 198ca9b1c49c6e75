#define DORLELIO_DEBUG

#if DORLELIO_DEBUG
#endif

using DORLELIO.Libraries.CSharpLogger;
using DORLELIO.Libraries.ToolUtility.UtilityService.Interface;
using DORLELIO.Libraries.ToolUtility.UtilityService;
using DORLELIO.Libraries.ToolUtility.UtilityTool;

namespace DORLELIO.ProtocolPluginPlatform
{
    //common 
    public class RequestHandle
    {
        protected uint m_RequestTimeout;

        public virtual uint RequestTimeout()
        {
            return m_RequestTimeout;
        }
    }

    public enum RequestStatus
    {
        None,
        Waitting,
        Processing,
        Complete,
        Cancel,
        Error
    }
}
