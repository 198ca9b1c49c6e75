using System;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// ネットワーク無し で送出する例外
    /// </summary>
    public class NetworkDisableException : InvalidOperationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetworkDisableException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public NetworkDisableException(Exception inner) : base("", inner)
        {
        }
    }
}
