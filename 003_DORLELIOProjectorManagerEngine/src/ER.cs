/*
 * Holds the numeric error codes as named constants, so a logging call names a code instead of
 * writing the bare number.
 */
namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// Error codes logged by ProjectorGroup (22000-22999).
    /// </summary>
    internal static class ER
    {
        /// <summary>
        /// Each name is ER followed by the value padded to six digits, for example ER022005 is
        /// 22005; a new code should keep that match so the name alone tells the logged number.
        /// </summary>
        public const int ER022000 = 22000;
        public const int ER022001 = 22001;
        public const int ER022002 = 22002;
        public const int ER022003 = 22003;
        public const int ER022004 = 22004;
        public const int ER022005 = 22005;
        public const int ER022006 = 22006;
        public const int ER022007 = 22007;
        public const int ER022008 = 22008;
        public const int ER022009 = 22009;
        public const int ER022010 = 22010;
        public const int ER022011 = 22011;
        public const int ER022012 = 22012;
        public const int ER022013 = 22013;
        public const int ER022014 = 22014;
        public const int ER022015 = 22015;
        public const int ER022016 = 22016;
        public const int ER022017 = 22017;
        public const int ER022018 = 22018;
        public const int ER022019 = 22019;
        public const int ER022020 = 22020;
        public const int ER022021 = 22021;
        public const int ER022022 = 22022;
        public const int ER022023 = 22023;
        public const int ER022024 = 22024;
        public const int ER022025 = 22025;
        public const int ER022026 = 22026;
        public const int ER022027 = 22027;
        public const int ER022028 = 22028;
        public const int ER022029 = 22029;
        public const int ER022030 = 22030;
        public const int ER022031 = 22031;
        public const int ER022032 = 22032;
        public const int ER022033 = 22033;
        public const int ER022034 = 22034;
        public const int ER022035 = 22035;
        public const int ER022036 = 22036;
        public const int ER022037 = 22037;
        public const int ER022038 = 22038;
        /// <summary>
        /// A second run begins here at 22100 and skips 22102: ER022101 is followed by ER022103, so
        /// no constant yields 22102.
        /// </summary>
        public const int ER022100 = 22100;
        public const int ER022101 = 22101;
        public const int ER022103 = 22103;
        public const int ER022104 = 22104;
        public const int ER022105 = 22105;
        public const int ER022106 = 22106;
        /// <summary>
        /// Being internal const, these are visible only inside this assembly and their values are
        /// inlined wherever they are used.
        /// </summary>
        public const int ER022107 = 22107;
    }
}
