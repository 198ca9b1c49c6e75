namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// グループコンテキストメニューのインデックス
    /// </summary>
    public enum GroupCtxMenuEnum
    {
        /// <summary>
        ///  編集
        /// </summary>
        EDIT = 0,

        /// <summary>
        /// 削除
        /// </summary>
        DELETE = 1
    }
}
