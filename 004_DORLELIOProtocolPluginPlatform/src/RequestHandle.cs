#define DORLELIO_DEBUG

#if DORLELIO_DEBUG
#endif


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
