using System;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// グループ一覧の読み込み失敗時 で送出する例外
    /// </summary>
    public class LoadGrouListException : InvalidOperationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoadGrouListException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public LoadGrouListException(Exception inner) : base("", inner)
        {
        }
    }
}
