namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// メインメニューのインデックス
    /// </summary>
    public enum MainMenuEnum
    {
        /// <summary>
        /// グループ
        /// </summary>
        GROUP = 0,

        /// <summary>
        /// プロジェクタ
        /// </summary>
        PROJECTOR = 1,

        /// <summary>
        /// 表示
        /// </summary>
        VIEW = 2,

        /// <summary>
        /// オプション
        /// </summary>
        OPTIONS = 3,

        /// <summary>
        /// ヘルプ
        /// </summary>
        HELP = 4
    }
}
