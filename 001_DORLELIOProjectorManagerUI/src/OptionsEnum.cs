namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// オプションメニューのインデックス
    /// </summary>
    public enum OptionsEnum
    {
        /// <summary>
        /// ポーリング間隔
        /// </summary>
        POLLING_INTERVALS = 0,

        /// <summary>
        /// 発見/更新設定項目
        /// </summary>
        DISCOVERY_SETTINGS = 1
    }
}
