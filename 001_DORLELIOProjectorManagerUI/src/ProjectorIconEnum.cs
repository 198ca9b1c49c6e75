namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// プロジェクタ一覧表示アイコンのインデックス
    /// </summary>
    public enum ProjectorIconEnum
    {
        /// <summary>
        /// 切断
        /// </summary>
        DISCONNECTED = 0,

        /// <summary>
        /// 電源OFF
        /// </summary>
        POWER_OFF = 1,

        /// <summary>
        /// 電源ON
        /// </summary>
        POWER_ON = 2,

        /// <summary>
        /// 警告
        /// </summary>
        WARNING = 3,

        /// <summary>
        /// 状態不明
        /// </summary>
        UNKNOWN = 4,

        /// <summary>
        /// Lamp取得アイコン
        /// </summary>
        LAMP_OBTAIN = 5,

        /// <summary>
        /// Lamp交換アイコン
        /// </summary>
        LAMP_REPLACE = 6,

        /// <summary>
        /// Air Filter Icon
        /// </summary>
        AIR_FILTER_ICON = 7,

        /// <summary>
        /// Lamp Filter Normal
        /// </summary>
        LAMP_FILTER_NORMAL = 8
    }
}
