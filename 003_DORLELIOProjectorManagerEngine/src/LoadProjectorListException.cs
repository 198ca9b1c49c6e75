using System;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// プロジェクタ一覧の読み込み失敗時 で送出する例外
    /// </summary>
    public class LoadProjectorListException : InvalidOperationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoadProjectorListException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public LoadProjectorListException(Exception inner) : base("", inner)
        {
        }
    }
}
