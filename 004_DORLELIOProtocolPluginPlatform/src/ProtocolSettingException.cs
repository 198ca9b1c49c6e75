/*
 * Declares an exception type whose only constructor sets no message or inner exception.
 */
using System;

namespace DORLELIO.ProtocolPluginPlatform
{
    public class ProtocolSettingException : Exception
    {
        public ProtocolSettingException()
        { 
            
        }
    }
}
