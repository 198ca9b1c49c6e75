namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// グループDataGridViewのHeaderTextEnumクラス
    /// </summary>
    public enum GroupHeaderEnum
    {
        /// <summary>
        /// グループ名
        /// </summary>
        NAME = 0
    }
}
