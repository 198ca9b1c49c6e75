/*
 * Declares enumerations for error codes, periodic update intervals, their positions, and View menu
 * tags, with no logic or shared state.
 */
using System.Windows.Forms;

using System.Collections.Concurrent;


namespace DORLELIO.ProjectorManagerUI {
    /// <summary>
    /// Codes fall into blocks of one hundred: each category has a *_BASE value ending in 00, and
    /// its specific codes count up from 01 after it.
    /// </summary>
    internal enum PublicErrorCode {
        ERRNO_BASE = 1000,

        ERRNO_UNKNOWN = 1001,

        ERRNO_PLUGIN_BASE = 1100,
        ERRNO_PLUGIN_DECRYPT = 1101,
        ERRNO_PLUGIN_LOADCLASS = 1102,
        ERRNO_PLUGIN_PLUGIN_NOTFOUND = 1103,
        ERRNO_PLUGIN_MISMATCH = 1104,
        ERRNO_PLUGIN_UNLOAD = 1105,

        ERRNO_DATA_BASE = 1200,
        ERRNO_DATA_LOAD_PROJLIST = 1201,
        ERRNO_DATA_SAVE_PROJLIST = 1202,
        ERRNO_DATA_LOAD_GROUPLIST = 1203,
        ERRNO_DATA_SAVE_GROUPLIST = 1204,
        ERRNO_DATA_LOAD_HEADERLIST = 1205,
        ERRNO_DATA_SAVE_HEADERLIST = 1206,
        ERRNO_DATA_LOAD_INTERVALLIST = 1207,
        ERRNO_DATA_SAVE_INTERVALLIST = 1208,

        ERRNO_NETWORK_BASE = 1300,
        ERRNO_NETWORK_DISABLE = 1301,

        ERRNO_LAST = 9999,
    }

    /// <summary>
    /// Periodic update interval enum.
    /// </summary>
    public enum UpdateIntervalEnum {
        /// <summary>
        /// Each nonzero value equals the interval length in minutes, for example THIRTY_MINUTES is
        /// 30.
        /// </summary>
        NOT_SPECIFIED = 0,
        TEN_MINUTES = 10,
        FIFTEEN_MINUTES = 15,
        THIRTY_MINUTES = 30,
        ONE_HOUR = 60
    }

    /// <summary>
    /// Periodic update interval index enum.
    /// </summary>
    public enum UpdateIndexEnum {
        /// <summary>
        /// Numbered 0 to 4 in the same order as UpdateIntervalEnum, so member names match across
        /// both enums while values differ, for example ONE_HOUR is 4 here and 60 there.
        /// </summary>
        NOT_SPECIFIED = 0,
        TEN_MINUTES = 1,
        FIFTEEN_MINUTES = 2,
        THIRTY_MINUTES = 3,
        ONE_HOUR = 4
    }

    /// <summary>
    /// View menu tag enum.
    /// </summary>
    public enum ViewMenuEnum {
        DISCOVERY_PROJECTORS = 0,
        REFRESH_PROJECTORS_STATUS = 1,
        CANCEL_DISCOVERING_AND_REFRESHING_PROJECTOR = 2
    }
}
