using System;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    ///プラグイン関連の処理に失敗した際に送出する例外
    /// </summary>
    public class PluginException : InvalidOperationException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PluginException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public PluginException(Exception inner) : base("", inner)
        {
        }
    }

    /// <summary>
    ///プラグインの復号化に失敗した際に送出する例外
    /// </summary>
    public class PluginDecryptException : PluginException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PluginDecryptException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public PluginDecryptException(Exception inner) : base(inner)
        {
        }
    }

    /// <summary>
    ///プロトコルプレーン側のLoadClassに失敗した際に送出する例外
    /// </summary>
    public class PluginLoadClassException : PluginException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PluginLoadClassException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public PluginLoadClassException(Exception inner) : base(inner)
        {
        }
    }

    /// <summary>
    ///プラグインのファイルが見つからないときに送出する例外
    /// </summary>
    public class PluginFileNotFoundException : PluginException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PluginFileNotFoundException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public PluginFileNotFoundException(Exception inner) : base(inner)
        {
        }
    }
	/// <summary>
    ///プロトコルプレーン側が一致しないときに送出する例外
    /// </summary>
    public class PluginMismatchException : PluginException
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PluginMismatchException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inner">InnerException</param>
        public PluginMismatchException(Exception inner) : base(inner)
        {
        }
    }

}
