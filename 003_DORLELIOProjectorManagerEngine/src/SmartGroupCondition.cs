/*
 * Decides whether one projector satisfies a single condition for a group whose members are picked
 * from projector state. A condition holds an enabled flag, a target kind fixed at construction, a
 * comparison mode and a list of comparison values. CompareCondition switches on the target kind:
 * it either tests the projector's status, error or lamp fields directly or passes the running
 * result to a private comparer that reads the value list. Each comparer either returns the result
 * it was given or sets it to true. The logger is left out of serialization and fetched again after
 * deserialization, and every method logs an error code before rethrowing any exception.
 */
using DORLELIO.ProjectorManagerCommon;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// インテリジェントグループの判定条件
    /// </summary>
    [Serializable]
    internal class SmartGroupCondition
    {
        #region フィールド定義
        /// <summary>ロガー</summary>
        [NonSerialized]
        private ILog m_logger = LogManager.GetLogger();
        /// <summary>有効/無効</summary>
        private bool m_Enable = false;
        /// <summary>判定対象</summary>
        private TargetTypeEnum m_TargetType;
        /// <summary>比較条件</summary>
        private CompareTypeEnum m_CompareType;
        /// <summary>比較対象</summary>
        private List<object> m_CompareValueList;
        #endregion

        #region プロパティ定義

        /// <summary>
        /// 有効/無効
        /// </summary>
        internal bool Enable
        {
            // The setter does not repeat the constructor's check on default targets, so it accepts
            // false for any target kind.
            get { return this.m_Enable; }
            set { this.m_Enable = value; }
        }
        /// <summary>
        /// 判定対象
        /// </summary>
        internal TargetTypeEnum TargetType
        {
            // There is no setter, so the target kind chosen in a constructor stays fixed for the
            // life of the instance.
            get { return this.m_TargetType; }
        }
        /// <summary>
        /// 比較条件
        /// </summary>
        internal CompareTypeEnum CompareType
        {
            get { return this.m_CompareType; }
            set { this.m_CompareType = value; }
        }
        /// <summary>
        /// 比較対象
        /// </summary>
        internal List<object> CompareValueList
        {
            // The getter returns the stored list itself, so values a caller adds to it are seen by
            // the next comparison. The text comparers read only element 0, the status and error
            // comparers read only element 0 and check its type, and the lamp and filter status
            // comparers scan every element.
            get { return this.m_CompareValueList; }
            set { this.m_CompareValueList = value; }
        }
        #endregion

        #region コンストラクタ定義
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="bEnable">有効/無効</param>
        /// <param name="target">判定対象</param>
        internal SmartGroupCondition(bool bEnable, TargetTypeEnum target)
        {
            m_logger.Info("Begin");

            // Only one combination is rejected: disabling a target that CmnFunc.IsDefaultType
            // reports as default. An enabled default target, or a non-default target in either
            // state, passes. Error 23100 is logged before the exception is thrown.
            if (bEnable == false && CmnFunc.IsDefaultType(target))
            {
                // 既定の条件なので、判定条件は無効にできない
                // 必要なエラーログを出力する
                this.m_logger.Error(23100);
                // 引数エラーの例外を送出する
                throw new System.ArgumentException();
            }
            // Fields are assigned only after the check, so a rejected call throws before the new
            // instance's state is filled in.
            this.m_Enable = bEnable;
            this.m_TargetType = target;
            // 比較条件は未指定
            this.m_CompareType = CompareTypeEnum.NONE;
            // 比較対象は空のリストを作成
            this.m_CompareValueList = new List<object>();

            m_logger.Info("End");
        }

        /// <summary>
        /// 複製を作成するコンストラクタ
        /// </summary>
        /// <param name="obj">コピー元のインスタンス</param>
        internal SmartGroupCondition(SmartGroupCondition obj)
        {
            m_logger.Info("Begin");

            // The source is checked before any of its properties are read, and its value list is
            // checked separately just before it is copied.
            CmnFunc.ThrowIfNullParam(obj);

            this.m_Enable = obj.Enable;
            this.m_TargetType = obj.TargetType;
            this.m_CompareType = obj.CompareType;
            CmnFunc.ThrowIfNullParam(obj.CompareValueList);
            // The values are copied, so editing either condition leaves the other unchanged.
            this.m_CompareValueList = new List<object>(obj.CompareValueList);

            m_logger.Info("End");
        }

        /// <summary>
        /// ロガーはシリアライズされないため、復元後に取得する
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            // Deserialization does not run field initializers, so without this step m_logger would
            // stay null and the first logging call in any method would fail.
            this.m_logger = LogManager.GetLogger();
        }
        #endregion

        #region メソッド定義
        /// <summary>
        /// 条件マッチ判定処理（論理和の場合、１つでもマッチしていればマッチしているとみなす）
        /// </summary>
        /// <param name="projecterInfo">プロジェクター情報</param>
        /// <returns>判定結果</returns>
        internal bool CompareCondition(ProjectorInfo projecterInfo)
        {
            // The catch logs error 23000 and rethrows with a bare throw, which keeps the original
            // stack. An exception from a comparer is therefore logged twice: once with the
            // comparer's own code and once here.
            try
            {
                m_logger.Info("Begin");

                // The result starts false. A target that is not listed in the switch falls to
                // default and returns false, and CompareCondition never reads Enable.
                bool bMeet = false;

                // 処理対象のプロジェクター情報が未設定の場合はエラー
                CmnFunc.ThrowIfNullParam(projecterInfo);

                switch (m_TargetType)
                {
                    // 全てのプロジェクター
                    case TargetTypeEnum.ALL:
                        // ALL matches every projector and ignores the value list and the
                        // comparison mode.
                        bMeet = true;
                        break;
                    // 未使用
                    case TargetTypeEnum.NOUSE:
                        if (projecterInfo.Status == StatusEnum.NOUSE)
                        {
                            bMeet = true;
                        }
                        break;
                    // 切断
                    case TargetTypeEnum.DISCONNECT:
                        if (projecterInfo.Status == StatusEnum.DISCONNECT)
                        {
                            bMeet = true;
                        }
                        break;
                    // 点灯
                    case TargetTypeEnum.USE:
                        if (projecterInfo.Status == StatusEnum.USE)
                        {
                            bMeet = true;
                        }
                        break;
                    // 警告
                    case TargetTypeEnum.ERROR:
                        // This fixed target matches any error type other than NONE. ERRORTYPE,
                        // further down, can also select projectors that have no error.
                        if (projecterInfo.ErrorType != ErrorTypeEnum.NONE)
                        {
                            bMeet = true;
                        }
                        break;
                    // ランプ
                    case TargetTypeEnum.REPLACE:
                        // Either lamp in REPLACE or OBTAIN is enough. For example, lamp 1 in any
                        // other state with lamp 2 in OBTAIN gives true.
                        if (projecterInfo.Lamp1Status == LampStatusEnum.REPLACE ||
                            projecterInfo.Lamp1Status == LampStatusEnum.OBTAIN ||
                            projecterInfo.Lamp2Status == LampStatusEnum.REPLACE ||
                            projecterInfo.Lamp2Status == LampStatusEnum.OBTAIN)
                        {
                            bMeet = true;
                        }
                        break;
                    //プロジェクターID
                    case TargetTypeEnum.PROJECTORID:
                        // The targets from here on depend on the value list and, for the two time
                        // targets, on CompareType. Each comparer gets the current result, which is
                        // still false at this point.
                        bMeet = CompareID(projecterInfo, bMeet);
                        break;
                    // プロジェクター名
                    case TargetTypeEnum.PROJECTORNAME:
                        bMeet = CompareProjectorName(projecterInfo, bMeet);
                        break;
                    // 製品名
                    case TargetTypeEnum.PRODUCTNAME:
                        bMeet = CompareProductName(projecterInfo, bMeet);
                        break;
                    // 設置場所
                    case TargetTypeEnum.PLACE:
                        bMeet = ComparePlace(projecterInfo, bMeet);
                        break;
                    // ステータス
                    case TargetTypeEnum.STATUS:
                        bMeet = CompareStatus(projecterInfo, bMeet);
                        break;
                    // 警告
                    case TargetTypeEnum.ERRORTYPE:
                        bMeet = CompareErrorType(projecterInfo, bMeet);
                        break;
                    // ランプステータス
                    case TargetTypeEnum.LAMP:
                        bMeet = CompareLampStatus(projecterInfo, bMeet);
                        break;
                    // ランプ使用時間
                    case TargetTypeEnum.LAMPTIME:
                        bMeet = CompareLampTime(projecterInfo, bMeet);
                        break;
                    // エアーフィルタ
                    case TargetTypeEnum.AIRFILTER:
                        bMeet = CompareAirFilter(projecterInfo, bMeet);
                        break;
                    // フィルタ使用時間
                    case TargetTypeEnum.FILTERTIME:
                        bMeet = CompareFilterTime(projecterInfo, bMeet);
                        break;
                    default:
                        break;
                }

                m_logger.Info("End");
                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23000, ex);
                throw;
            }
        }

        // プロジェクターIDを比較
        private bool CompareID(ProjectorInfo projecterInfo, bool bMeet)
        {
            try
            {
                m_logger.Info("Begin");

                // Each value is converted with ToString and compared by exact, case-sensitive
                // equality, and the loop stops at the first match. A list of {"P01", 5} matches ID
                // "5" through 5.ToString(). An empty list leaves the result unchanged.
                foreach (object compareValue in m_CompareValueList)
                {
                    if (projecterInfo.ProjectorID == compareValue.ToString())
                    {
                        bMeet = true;
                        break;
                    }
                }
                m_logger.Info("End");
                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23001, ex);
                throw;
            }
        }

        // プロジェクター名の比較
        private bool CompareProjectorName(ProjectorInfo projecterInfo, bool bMeet)
        {
            try
            {
                m_logger.Info("Begin");

                // A null name skips the comparison entirely. Otherwise only the first list entry
                // is split into words, and a match is any word found as an ordinal, case-sensitive
                // substring. For example, a value of "Hall A" gives the words "Hall" and "A", and
                // the name "Room A-2" matches on "A". An empty list makes index 0 throw, which is
                // logged as 23002 and rethrown.
                if (projecterInfo.ProjectorName != null)
                {
                    List<string> CompareValueNames = SplitStrings(m_CompareValueList[0].ToString());

                    foreach (string compareValue in CompareValueNames)
                    {
                        if (projecterInfo.ProjectorName.ToString().Contains(compareValue))
                        {
                            bMeet = true;
                            break;
                        }
                    }
                    CompareValueNames.Clear();
                }
                m_logger.Info("End");
                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23002, ex);
                throw;
            }

        }

        // プロダクト名の比較
        private bool CompareProductName(ProjectorInfo projecterInfo, bool bMeet)
        {
            try
            {
                m_logger.Info("Begin");

                if (projecterInfo.ProductName != null)
                {
                    // Works the same way as the name comparison: first list entry only, split into
                    // words, any substring match counts, and a null product name leaves the result
                    // unchanged.
                    List<string> CompareValueNames = SplitStrings(m_CompareValueList[0].ToString());
                    foreach (string CompareValue in CompareValueNames)
                    {
                        if (projecterInfo.ProductName.ToString().Contains(CompareValue))
                        {
                            bMeet = true;
                            break;
                        }
                    }
                    CompareValueNames.Clear();
                }
                m_logger.Info("End");
                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23003, ex);
                throw;
            }
        }

        // 設置場所の比較
        private bool ComparePlace(ProjectorInfo projecterInfo, bool bMeet)
        {
            try
            {
                m_logger.Info("Begin");

                if (projecterInfo.Place != null)
                {
                    // Works the same way as the name and product comparisons, except that Place is
                    // searched directly without ToString.
                    List<string> CompareValueNames = SplitStrings(m_CompareValueList[0].ToString());
                    foreach (string CompareValue in CompareValueNames)
                    {
                        if (projecterInfo.Place.Contains(CompareValue))
                        {
                            bMeet = true;
                            break;
                        }
                    }
                    CompareValueNames.Clear();
                }
                m_logger.Info("End");
                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23004, ex);
                throw;
            }
        }

        // ステータスの比較
        private bool CompareStatus(ProjectorInfo projecterInfo, bool bMeet)
        {
            try
            {
                m_logger.Info("Begin");

                // Only the first value counts, and only if it is a boxed StatusEnum. A first value
                // of another type, such as an int or a string, gives no match instead of an error.
                if (m_CompareValueList.Count > 0)
                {
                    if (m_CompareValueList[0] is StatusEnum)
                    {
                        if (projecterInfo.Status == (StatusEnum)m_CompareValueList[0])
                        {
                            bMeet = true;
                        }
                    }
                }
                
                m_logger.Info("End");

                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23005, ex);
                throw;
            }
        }

        // 警告の比較
        private bool CompareErrorType(ProjectorInfo projecterInfo, bool bMeet)
        {
            try
            {
                m_logger.Info("Begin");

                if (m_CompareValueList.Count > 0)
                {
                    // NORMAL selects projectors whose error type is NONE, and any other
                    // ErrorTypeConditionEnum value selects projectors with an error. A first value
                    // of another type gives no match.
                    if (m_CompareValueList[0] is ErrorTypeConditionEnum)
                    {
                        if ((ErrorTypeConditionEnum)m_CompareValueList[0] == ErrorTypeConditionEnum.NORMAL)
                        {
                            if (projecterInfo.ErrorType == ErrorTypeEnum.NONE)
                            {
                                bMeet = true;
                            }
                        }
                        else
                        {
                            if (projecterInfo.ErrorType != ErrorTypeEnum.NONE)
                            {
                                bMeet = true;
                            }
                        }
                    }
                }
                m_logger.Info("End");
                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23006, ex);
                throw;
            }
        }

        // ランプステータスの比較
        private bool CompareLampStatus(ProjectorInfo projecterInfo, bool bMeet)
        {
            try
            {
                m_logger.Info("Begin");

                if (m_CompareValueList.Count > 0)
                {
                    // Every value is examined with no early exit, so several lamp states act as
                    // alternatives. Lamp 2 is compared only when it is not NONE, so a condition
                    // value of NONE can match only through lamp 1.
                    foreach (object compareValue in m_CompareValueList)
                    {
                        if (compareValue is LampStatusEnum)
                        {
                            if (projecterInfo.Lamp1Status == (LampStatusEnum)compareValue)
                            {
                                bMeet = true;
                            }

                            if (projecterInfo.Lamp2Status != LampStatusEnum.NONE &&
                                projecterInfo.Lamp2Status == (LampStatusEnum)compareValue)
                            {
                                bMeet = true;
                            }
                        }
                    }
                }

                m_logger.Info("End");
                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23007, ex);
                throw;
            }
        }

        // ランプ使用時間を比較
        private bool CompareLampTime(ProjectorInfo projecterInfo, bool bMeet)
        {
            try
            {
                m_logger.Info("Begin");

                // TryParse sets its output to 0 when it fails. The flag is true if either lamp
                // parses, and the larger time is kept. Lamp 1 "1200" and lamp 2 "1500" give 1500.
                // Lamp 1 "abc" and lamp 2 "800" give 800. Lamp 1 "900" with lamp 2 unparsable
                // stays 900. If neither lamp parses, the result is unchanged.
                bool getLampTime = false;
                int lampTime1 = 0;
                int lampTime2 = 0;

                getLampTime = Int32.TryParse(projecterInfo.Lamp1UseTimeTotal, out lampTime1);
                if (Int32.TryParse(projecterInfo.Lamp2UseTimeTotal, out lampTime2))
                {
                    getLampTime = true;

                    if (lampTime1 < lampTime2)
                    {
                        // 値が大きい方にする。
                        lampTime1 = lampTime2;
                    }
                }

                if (getLampTime)
                {
                    // A comparison mode of NONE, or an empty value list, skips the comparison
                    // without error. A threshold that does not parse logs 23101 and throws, and
                    // the catch then logs 23008 as well.
                    if (this.CompareType != CompareTypeEnum.NONE)
                    {
                        if (m_CompareValueList.Count > 0)
                        {
                            int value = 0;
                            if (Int32.TryParse(m_CompareValueList[0].ToString(), out value))
                            {
                                // UPPER is inclusive and DOWNER is strict, so every time falls
                                // into exactly one of the two. With a threshold of 1000 and a time
                                // of 1000, UPPER matches and DOWNER does not; with a time of 999,
                                // only DOWNER matches.
                                if (CompareType == CompareTypeEnum.UPPER)
                                {
                                    if (value <= lampTime1)
                                    {
                                        bMeet = true;
                                    }
                                }
                                else if (CompareType == CompareTypeEnum.DOWNER)
                                {
                                    if (value > lampTime1)
                                    {
                                        bMeet = true;
                                    }
                                }
                            }
                            else
                            {
                                // パースが成功しなかった場合は、エラーを吐いて、例外を送出する。
                                this.m_logger.Error(23101);
                                throw new System.ArgumentException();
                            }
                        } // 比較値の情報が存在しない場合は、比較しない
                    }
                }
                m_logger.Info("End");
                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23008, ex);
                throw;
            }
        }

        // フィルタステータスを比較
        private bool CompareAirFilter(ProjectorInfo projecterInfo, bool bMeet)
        {
            try
            {
                m_logger.Info("Begin");

                if (m_CompareValueList.Count > 0)
                {
                    // Every value is checked against the single filter status, so a list of
                    // several states matches a projector in any one of them. Values that are not
                    // FilterStatusEnum are ignored.
                    foreach (object compareValue in m_CompareValueList)
                    {
                        if (compareValue is FilterStatusEnum)
                        {
                            if (projecterInfo.FilterStatus == (FilterStatusEnum)compareValue)
                            {
                                bMeet = true;
                            }
                        }
                    }
                }

                m_logger.Info("End");

                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23009, ex);
                throw;
            }
        }

        // フィルタ使用時間を比較
        private bool CompareFilterTime(ProjectorInfo projecterInfo, bool bMeet)
        {

            try
            {
                m_logger.Info("Begin");

                int filterTime = 0;
                // An unparsable filter time leaves the result unchanged without error, even when
                // CompareType is NONE. The rules here are the reverse of the lamp time comparison:
                // NONE raises error 23102, while a threshold that does not parse simply gives no
                // match.
                if (Int32.TryParse(projecterInfo.FilterUseTime, out filterTime))
                {
                    if (CompareType != CompareTypeEnum.NONE)
                    {
                        if (m_CompareValueList.Count > 0)
                        {
                            int value = 0;
                            if (Int32.TryParse(m_CompareValueList[0].ToString(), out value))
                            {
                                // The boundaries are the same as for lamp time. UPPER matches when
                                // the time is at or above the threshold, and DOWNER matches when
                                // it is strictly below.
                                if (CompareType == CompareTypeEnum.UPPER)
                                {
                                    if (value <= filterTime)
                                    {
                                        bMeet = true;
                                    }
                                }
                                else if (CompareType == CompareTypeEnum.DOWNER)
                                {
                                    if (value > filterTime)
                                    {
                                        bMeet = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // 比較方法がnoneの場合にエラーが発生する。
                        this.m_logger.Error(23102);
                        throw new System.ArgumentException();
                    }
                }
                m_logger.Info("End");
                return bMeet;
            }
            catch (Exception ex)
            {
                m_logger.Error(23010, ex);
                throw;
            }
        }

        // スペースで区切られた文字列をそれぞれ検索
        private List<string> SplitStrings(string names)
        {
            try
            {
                m_logger.Info("Begin");

                CmnFunc.ThrowIfNullParam(names);

                List<string> CompareValueNames = new List<string>();
                string s = names;
                char[] sp = { ' ', '　' };
                string[] cutNames = s.Split(sp, StringSplitOptions.RemoveEmptyEntries);
                foreach (string cutName in cutNames)
                {
                    CompareValueNames.Add(cutName);
                }
                m_logger.Info("End");
                return CompareValueNames;
            }
            catch (Exception ex)
            {
                m_logger.Error(23011, ex);
                throw;
            }

        }

        #endregion
    }
}
