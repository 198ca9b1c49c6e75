namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Values shared by the UI classes: the log words and the error codes.
    /// </summary>
    public static class CommonDefine
    {
        #region Log

        /// <summary>Logged when a method begins.</summary>
        public const string IN_PARAM = "Begin";

        /// <summary>Logged when a method ends.</summary>
        public const string OUT_PARAM = "End";

        #endregion

        #region Error codes

        public const int E_CODE_12000 = 12000;
        public const int E_CODE_12001 = 12001;
        public const int E_CODE_12002 = 12002;
        public const int E_CODE_12003 = 12003;
        public const int E_CODE_12004 = 12004;
        public const int E_CODE_12400 = 12400;
        public const int E_CODE_12401 = 12401;
        public const int E_CODE_12402 = 12402;
        public const int E_CODE_12403 = 12403;
        public const int E_CODE_12404 = 12404;
        public const int E_CODE_12405 = 12405;
        public const int E_CODE_12406 = 12406;
        public const int E_CODE_12407 = 12407;

        #endregion
    }
}
