using System;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// グループ一覧の書き込み失敗時 で送出する例外
    /// </summary>
    public class SaveGrouListException : InvalidOperationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveGrouListException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public SaveGrouListException(Exception inner) : base("", inner)
        {
        }
    }
}
