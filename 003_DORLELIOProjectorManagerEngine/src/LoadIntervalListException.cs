using System;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// 間隔制御管理の読み込み失敗時 で送出する例外
    /// </summary>
    public class LoadIntervalListException : InvalidOperationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoadIntervalListException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public LoadIntervalListException(Exception inner) : base("", inner)
        {
        }
    }
}
