namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// プロジェクタメニューのインデックス
    /// </summary>
    public enum ProjectorMenuEnum
    {
        /// <summary>
        /// プロジェクタ情報
        /// </summary>
        PROJECTOR_INFORMATION = 0,

        /// <summary>
        /// 網内リンク
        /// </summary>
        WEB_LINK = 1,

        /// <summary>
        /// プロトコルセッティング
        /// </summary>
        PROTOCOL_SETTINGS = 2,

        /// <summary>
        /// セパレータ
        /// </summary>
        SEPARATOR = 3,

        /// <summary>
        /// 削除
        /// </summary>
        DELETE = 4,

        /// <summary>
        /// グループ移動
        /// </summary>
        MOVE = 5,

        /// <summary>
        /// グループコピー
        /// </summary>
        COPY = 6
    }
}
