namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// グループ一覧表示アイコンのインデックス
    /// </summary>
    public enum GroupIconEnum
    {
        /// <summary>
        /// 何もなし
        /// </summary>
        NONE = 0,

        /// <summary>
        /// 電源OFF
        /// </summary>
        POWER_OFF = 1,

        /// <summary>
        /// 電源ON
        /// </summary>
        POWER_ON = 2,
        
        /// <summary>
        /// 切断
        /// </summary>
        DISCONNECTED = 3,

        /// <summary>
        /// Lamp交換アイコン
        /// </summary>
        REPLACELAMP = 4,

        /// <summary>
        /// 警告
        /// </summary>
        ERROR = 5,
    }
}
