namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Discovry/Updateのインデックス
    /// </summary>
    public enum DiscovryIndexEnum
    {
        /// <summary>
        /// NONE
        /// </summary>
        NOT_SPECIFIED = 0,
        /// <summary>
        /// ONE_HOUR
        /// </summary>
        ONE_HOUR = 1,
        /// <summary>
        /// TWE_HOUR
        /// </summary>
        TWE_HOUR = 2,
        /// <summary>
        /// THREE_HOUR
        /// </summary>
        THREE_HOUR = 3,
        /// <summary>
        /// SIX_HOUR
        /// </summary>
        SIX_HOUR = 4,
        /// <summary>
        /// TWELVE_HOUR
        /// </summary>
        TWELVE_HOUR = 5,
        /// <summary>
        /// TWENTY_FOUR_HOUR
        /// </summary>
        TWENTY_FOUR_HOUR = 6
    }
}
