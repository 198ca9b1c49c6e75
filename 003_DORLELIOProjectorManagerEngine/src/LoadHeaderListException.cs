using System;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// ヘッダ一覧の読み込み失敗時 で送出する例外
    /// </summary>
    public class LoadHeaderListException : InvalidOperationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoadHeaderListException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public LoadHeaderListException(Exception inner) : base("", inner)
        {
        }
    }
}
