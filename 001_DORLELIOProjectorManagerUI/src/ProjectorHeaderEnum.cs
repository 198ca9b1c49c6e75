namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// プロジェクタDataGridViewのHeaderTextEnumクラス
    /// </summary>
    public enum ProjectorHeaderEnum
    {
        /// <summary>
        /// ID
        /// </summary>
        ID = 0,

        /// <summary>
        /// アイコン
        /// </summary>
        ICON = 1,
        
        /// <summary>
        /// プロジェクタ名
        /// </summary>
        NAME = 2,

        /// <summary>
        /// ステータス
        /// </summary>
        STATUS = 3,

        /// <summary>
        /// 入力ソース
        /// </summary>
        INPUT = 4,

        /// <summary>
        /// プロジェクタ品名
        /// </summary>
        PRODUCT_NAME = 5,

        /// <summary>
        /// 設置場所
        /// </summary>
        LOCATION = 6,

        /// <summary>
        /// ランプ
        /// </summary>
        LAMP = 7,

        /// <summary>
        /// Air Filter
        /// </summary>
        AIR_FILTER = 8,

        /// <summary>
        /// IPアドレス
        /// </summary>
        IP_ADDERSS = 9,        

        /// <summary>
        /// コメント
        /// </summary>
        COMMENT = 10,

        /// <summary>
        /// 網内リンク
        /// </summary>
        WEB_LINK = 11
    }
}
