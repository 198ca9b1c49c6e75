using System;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// プロジェクタ一覧の書き込み失敗時 で送出する例外
    /// </summary>
    public class SaveProjectorListException : InvalidOperationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveProjectorListException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public SaveProjectorListException(Exception inner) : base("", inner)
        {
        }
    }
}
