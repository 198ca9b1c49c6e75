namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// HELPEnum
    /// </summary>
    public enum HelpEnum
    {
        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        HELP = 0,

        /// <summary>
        /// バージョン情報を表示する
        /// </summary>
        ABOUT = 1
    }
}
