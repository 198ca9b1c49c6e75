namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// グループメニューのインデックス
    /// </summary>
    public enum GroupMenuEnum
    {

        /// <summary>
        /// 新規グループ登録
        /// </summary>
        NEW = 0,

        /// <summary>
        /// グループ編集
        /// </summary>
        EDIT = 1,

        /// <summary>
        /// グループ削除
        /// </summary>
        DELETE = 2,

        /// <summary>
        /// 終了
        /// </summary>
        EXIT = 3
    }
}
