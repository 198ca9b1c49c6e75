using System;

namespace DORLELIO.ProjectorManagerCommon
{
    /// <summary>
    /// クラス名：CmnFunc
    /// </summary>
    /// <remarks>
    /// 共通クラス
    /// </remarks>
    public class CmnFunc
    {
        /// <summary>
        /// One static logger is shared by every helper below, so all entries come from the same log
        /// source.
        /// </summary>
        private static ILog logger = LogManager.GetLogger();

        /// <summary>
        /// 処理名：ThrowIfDefaultGroup
        /// </summary>
        /// <remarks>
        /// データ型がデフォルトグループの場合例外スローする
        /// </remarks>
        public static void ThrowIfDefaultGroup(GroupTypeEnum grpType)
        {
            if (grpType == GroupTypeEnum.DEFAULT)
            {
                // Default groups are fixed, so callers guard operations that only make sense on
                // SMART or USER groups with this check. No message or parameter name is set.
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// 処理名：ThrowIfStringNullorEmpty
        /// </summary>
        /// <remarks>
        /// 文字列がnull、空白場合例外スローする
        /// </remarks>
        public static void ThrowIfStringNullorEmpty(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                // An empty string also raises ArgumentNullException, not ArgumentException, so
                // callers see one exception type for both null and "". Whitespace-only text such
                // as " " passes.
                throw new ArgumentNullException();
            }
        }

        /// <summary>
        /// 処理名：ThrowIfNullParam
        /// </summary>
        /// <remarks>
        /// ポインタがnullである場合例外スローする
        /// </remarks>
        public static void ThrowIfNullParam(object param)
        {
            if (param == null)
            {
                // This throws NullReferenceException rather than ArgumentNullException, so callers
                // that catch only the argument exceptions will not catch this one.
                throw new NullReferenceException();
            }
        }

        /// <summary>
        /// 処理名：IsDefaultType
        /// </summary>
        /// <remarks>
        /// Traget取得種別がDefaultか判定する
        /// </remarks>
        public static bool IsDefaultType(TargetTypeEnum type)
        {
            // The six kinds accepted here share names with DefaultGroupID but not all values:
            // TargetTypeEnum has ERROR (4) and REPLACE (5) where DefaultGroupID has WARNING and
            // REPLACELAMP. Values 6 to 15 are search fields and return false.
            if (type == TargetTypeEnum.ALL ||
                type == TargetTypeEnum.USE ||
                type == TargetTypeEnum.NOUSE ||
                type == TargetTypeEnum.DISCONNECT ||
                type == TargetTypeEnum.ERROR ||
                type == TargetTypeEnum.REPLACE
                )
            {
                return true;
            }
            else
            {
                return
                    false;
            }
        }

        #region ログを出力する
        /// <summary>
        /// 処理名：Info
        /// </summary>
        /// <remarks>
        /// ログを出力する（Info）
        /// </remarks>
        public static void Info(int code, string msg, Exception ex)
        {
            // The code is written as upper-case hex with no padding or separator, so code 255 and
            // message "abc" give "FFabc". A negative code prints in two's complement, e.g. -1
            // gives "FFFFFFFF".
            logger.Info(code.ToString("X") + msg, ex);
        }

        /// <summary>
        /// 処理名：Info
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Info(string msg)
        {
            logger.Info(msg);
        }

        /// <summary>
        /// 処理名：Info
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Info(int code, Exception ex)
        {
            // With no message the entry text is just the hex code; the exception carries the
            // detail.
            logger.Info(code.ToString("X"), ex);
        }

        /// <summary>
        /// 処理名：Debug
        /// </summary>
        /// <remarks>
        /// ログを出力する（Debug）
        /// </remarks>
        public static void Debug(int code, string msg, Exception ex)
        {
            logger.Debug(code.ToString("X") + msg, ex);
        }

        /// <summary>
        /// 処理名：Debug
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Debug(string msg)
        {
            logger.Debug(msg);
        }

        /// <summary>
        /// 処理名：Debug
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Debug(int code, Exception ex)
        {
            logger.Debug(code.ToString("X"), ex);
        }

        /// <summary>
        /// 処理名：Warn
        /// </summary>
        /// <remarks>
        /// ログを出力する（Warn）
        /// </remarks>
        public static void Warn(int code, string msg, Exception ex)
        {
            logger.Warn(code.ToString("X") + msg, ex);
        }

        /// <summary>
        /// 処理名：Warn
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Warn(string msg)
        {
            logger.Warn(msg);
        }

        /// <summary>
        /// 処理名：Warn
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Warn(int code, Exception ex)
        {
            logger.Warn(code.ToString("X"), ex);
        }

        /// <summary>
        /// 処理名：Fatal
        /// </summary>
        /// <remarks>
        /// ログを出力する（Fatal）
        /// </remarks>
        public static void Fatal(int code, string msg, Exception ex)
        {
            logger.Fatal(code.ToString("X") + msg, ex);
        }

        /// <summary>
        /// 処理名：Fatal
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Fatal(string msg)
        {
            logger.Fatal(msg);
        }

        /// <summary>
        /// 処理名：Fatal
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Fatal(int code, Exception ex)
        {
            logger.Fatal(code.ToString("X"), ex);
        }

        /// <summary>
        /// 処理名：Error
        /// </summary>
        /// <remarks>
        /// ログを出力する（Error code with error message）
        /// </remarks>
        public static void Error(int code, string msg, Exception ex)
        {
            logger.Error(code.ToString("X") + msg, ex);
        }

        /// <summary>
        /// 処理名：Error
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Error(string msg)
        {
            logger.Error(msg);
        }

        /// <summary>
        /// 処理名：Error
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Error(int code, Exception ex)
        {
            logger.Error(code.ToString("X"), ex);
        }

        /// <summary>
        /// 処理名：Error
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Error(int code, string msg)
        {
            // Same hex prefix as the other code overloads, but with no exception attached.
            logger.Error(code.ToString("X") + msg);
        }

        /// <summary>
        /// 処理名：Error
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Error(int code)
        {
            // Logs only the hex code, e.g. 4096 is written as "1000".
            logger.Error(code.ToString("X"));
        }

        /// <summary>
        /// 処理名：Error
        /// </summary>
        /// <remarks>
        /// ログを出力する
        /// </remarks>
        public static void Error(string msg, Exception ex)
        {
            // Unlike the code overloads, the message is written unchanged with no hex prefix.
            logger.Error(msg, ex);
        }
        #endregion ログを出力する
    }
}
