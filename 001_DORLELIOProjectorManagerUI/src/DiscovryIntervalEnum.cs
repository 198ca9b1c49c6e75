namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Discovry/Update_Intervalのインデックス
    /// </summary>
    public enum DiscovryIntervalEnum
    {
        /// <summary>
        /// NONE
        /// </summary>
        NOT_SPECIFIED = 0,
        /// <summary>
        /// ONE_HOUR
        /// </summary>
        ONE_HOUR = 60,
        /// <summary>
        /// TWE_HOUR
        /// </summary>
        TWE_HOUR = 120,
        /// <summary>
        /// THREE_HOUR
        /// </summary>
        THREE_HOUR = 180,
        /// <summary>
        /// SIX_HOUR
        /// </summary>
        SIX_HOUR = 360,
        /// <summary>
        /// TWELVE_HOUR
        /// </summary>
        TWELVE_HOUR = 720,
        /// <summary>
        /// TWENTY_FOUR_HOUR
        /// </summary>
        TWENTY_FOUR_HOUR = 1440
    }
}
