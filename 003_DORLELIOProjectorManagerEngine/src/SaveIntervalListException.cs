using System;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// 間隔制御管理の書き込み失敗時 で送出する例外
    /// </summary>
    public class SaveIntervalListException : InvalidOperationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveIntervalListException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public SaveIntervalListException(Exception inner) : base("", inner)
        {
        }
    }
}
