using System;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// ヘッダ一覧の書き込み失敗時 で送出する例外
    /// </summary>
    public class SaveHeaderListException : InvalidOperationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveHeaderListException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public SaveHeaderListException(Exception inner) : base("", inner)
        {
        }
    }
}
