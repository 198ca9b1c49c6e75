/*
 * Holds one projector's identity, network settings, overall status and the state of its parts (two
 * lamps, filter, fan, cover, thermo sensor and lens connector), and exposes them through getters,
 * with Comment the only property that has a setter. The constructor starts every string field
 * empty, every status at NONE and the three addresses at null. The fields are protected, so
 * outside this class only derived types can write them. The string getters turn a null field into
 * an empty string and store it, so callers never get null text. Each usage-time value also has a
 * Rounding variant that replaces any text longer than five characters with a fixed five-digit
 * value.
 */
using System;
using System.Net;

namespace DORLELIO.ProjectorManagerCommon
{
    /// <summary>
    /// プロジェクター情報クラス
    /// </summary>
    [Serializable]
    public class ProjectorInfo
    {
        /// <summary>ランプ使用時間繰上げ対象値</summary>
        private const string ROUNDINGTIME = "99999";

        /// <summary>プロジェクターID</summary>
        protected string m_ProjectorID;
        /// <summary>プロジェクター名</summary>
        protected string m_ProjectorName;
        /// <summary>プロダクト名</summary>
        protected string m_ProductName;
        /// <summary>設置場所</summary>
        protected string m_Place;
        /// <summary>コメント</summary>
        protected string m_Comment;
        /// <summary>IPアドレス</summary>
        protected IPAddress m_IPAddress;
        /// <summary>サブネットマスク</summary>
        protected IPAddress m_SubnetMask;
        /// <summary>デフォルトゲートウェイ</summary>
        protected IPAddress m_DefaultGateway;
        /// <summary>MACアドレス</summary>
        protected string m_MACAddress;
        /// <summary>ホームページリンク</summary>
        protected string m_WebLink;
        /// <summary>ランプ１：名称</summary>
        protected string m_Lamp1Name;
        /// <summary>ランプ１：状態</summary>
        protected LampStatusEnum m_Lamp1Status;
        /// <summary>ランプ１：稼働時間：合計</summary>
        protected string m_Lamp1UseTimeTotal;
        /// <summary>ランプ１：稼働時間：Ｄｅｆａｕｌｔ　Ｍｏｄｅ</summary>
        protected string m_Lamp1UseTimeDefault;
        /// <summary>ランプ１：稼働時間：Ｑｕｉｅｔ　Ｍｏｄｅ</summary>
        protected string m_Lamp1UseTimeQuiet;
        /// <summary>ランプ２：名称</summary>
        protected string m_Lamp2Name;
        /// <summary>ランプ２：状態</summary>
        protected LampStatusEnum m_Lamp2Status;
        /// <summary>ランプ２：稼働時間：合計</summary>
        protected string m_Lamp2UseTimeTotal;
        /// <summary>ランプ２：稼働時間：Ｄｅｆａｕｌｔ　Ｍｏｄｅ</summary>
        protected string m_Lamp2UseTimeDefault;
        /// <summary>ランプ２：稼働時間：Ｑｕｉｅｔ　Ｍｏｄｅ</summary>
        protected string m_Lamp2UseTimeQuiet;
        /// <summary>状態</summary>
        protected StatusEnum m_Status;
        /// <summary>フィルター：稼働時間</summary>
        protected string m_FilterUseTime;
        /// <summary>フィルター：名称</summary>
        protected string m_FilterName;
        /// <summary>フィルター：状態</summary>
        protected FilterStatusEnum m_FilterStatus;
        /// <summary>ファン：名称</summary>
        protected string m_FanName;
        /// <summary>ファン：状態</summary>
        protected FanStatusEnum m_FanStatus;
        /// <summary>カバー：名称</summary>
        protected string m_CoverName;
        /// <summary>カバー：状態</summary>
        protected CoverStatusEnum m_CoverStatus;
        /// <summary>サーモセンサー：名称</summary>
        protected string m_ThermoSensorName;
        /// <summary>サーモセンサー：状態</summary>
        protected ThermoSensorStatusEnum m_ThermoSensorStatus;
        /// <summary>温度</summary>
        protected string m_Temperature;
        /// <summary>異常タイプ</summary>
        protected ErrorTypeEnum m_ErrorType;
        /// <summary>異常コード（アラートコード）</summary>
        protected string m_AlertCode;
        /// <summary>入力信号ソース名</summary>
        protected string m_InputSignalName;
        /// <summary>レンズコネクタ名</summary>
        protected string m_LensConnectorName;
        /// <summary>レンズコネクタ状態</summary>
        protected LensConnectorStatusEnum m_LensConnectorStatus;

        /// <summary>プロジェクターID</summary>
        public string ProjectorID
        {
            // A null field is replaced by an empty string and the field keeps it. Later reads skip
            // the check, and an instance whose field was left null still yields empty text.
            get
            {
                if (m_ProjectorID == null)
                {
                    m_ProjectorID = string.Empty;
                }
                return m_ProjectorID;
            }
        }

        /// <summary>プロジェクター名</summary>
        public string ProjectorName
        {
            // As with every string getter here, a plain read can write the field, so reading
            // changes the stored state from null to empty.
            get
            {
                if (m_ProjectorName == null)
                {
                    m_ProjectorName = string.Empty;
                }
                return m_ProjectorName;
            }
        }

        /// <summary>プロダクト名</summary>
        public string ProductName
        {
            get
            {
                if (m_ProductName == null)
                {
                    m_ProductName = string.Empty;
                }
                return m_ProductName;
            }
        }

        /// <summary>設置場所</summary>
        public string Place
        {
            get
            {
                if (m_Place == null)
                {
                    m_Place = string.Empty;
                }
                return m_Place;
            }
        }

        /// <summary>コメント</summary>
        public string Comment
        {
            // A null field reads as empty here, even though the setter below may have stored null.
            get
            {
                if (m_Comment == null)
                {
                    m_Comment = string.Empty;
                }
                return m_Comment;
            }
            // Stores the value as given, null included. Because the getter reports null as an
            // empty string, setting null and setting empty look the same to readers.
            set
            {
                m_Comment = value;
            }
        }

        /// <summary>IPアドレス</summary>
        public IPAddress IPAddress
        {
            // Unlike the string properties, the three address getters do no null substitution. The
            // constructor leaves all three null, so callers must check for null before using an
            // address.
            get
            {
                return m_IPAddress;
            }
        }

        /// <summary>サブネットマスク</summary>
        public IPAddress SubnetMask
        {
            get
            {
                return m_SubnetMask;
            }
        }

        /// <summary>デフォルトゲートウェイ</summary>
        public IPAddress DefaultGateway
        {
            get
            {
                return m_DefaultGateway;
            }
        }

        /// <summary>MACアドレス</summary>
        public string MACAddress
        {
            // The MAC address is kept as text with no format check here, and reads as empty when
            // unknown.
            get
            {
                if (m_MACAddress == null)
                {
                    m_MACAddress = string.Empty;
                }
                return m_MACAddress;
            }
        }

        /// <summary>ホームページリンク</summary>
        public string WebLink
        {
            // The link is plain text. Nothing here builds or checks a URL from it.
            get
            {
                if (m_WebLink == null)
                {
                    m_WebLink = string.Empty;
                }
                return m_WebLink;
            }
        }

        /// <summary>ランプ１：名称</summary>
        public string Lamp1Name
        {
            get
            {
                if (m_Lamp1Name == null)
                {
                    m_Lamp1Name = string.Empty;
                }
                return m_Lamp1Name;
            }
        }

        /// <summary>ランプ１：状態</summary>
        public LampStatusEnum Lamp1Status
        {
            // The enum is returned as the field holds it, which is NONE from the constructor until
            // a derived type sets something else.
            get
            {
                return m_Lamp1Status;
            }
        }

        /// <summary>ランプ１：稼働時間：合計</summary>
        public string Lamp1UseTimeTotal
        {
            get
            {
                if (m_Lamp1UseTimeTotal == null)
                {
                    m_Lamp1UseTimeTotal = string.Empty;
                }
                return m_Lamp1UseTimeTotal;
            }
        }

        /// <summary>ランプ１：稼働時間：合計（繰上げ）</summary>
        public string Lamp1UseTimeTotalRounding
        {
            // The cap depends on character count, not on numeric value. For example, "123456" (six
            // characters) returns "99999", while "12345" and the empty string pass through
            // unchanged. Any text of six or more characters, digits or not, is capped in the same
            // way.
            get
            {
                if (m_Lamp1UseTimeTotal == null)
                {
                    m_Lamp1UseTimeTotal = string.Empty;
                }
                if (m_Lamp1UseTimeTotal != null && m_Lamp1UseTimeTotal.Length > 5)
                {
                    // Returns the constant without touching the field, so Lamp1UseTimeTotal still
                    // yields the full uncapped string.
                    return ROUNDINGTIME;
                }
                return m_Lamp1UseTimeTotal;
            }
        }

        /// <summary>ランプ１：稼働時間：Ｄｅｆａｕｌｔ　Ｍｏｄｅ</summary>
        public string Lamp1UseTimeDefault
        {
            get
            {
                if (m_Lamp1UseTimeDefault == null)
                {
                    m_Lamp1UseTimeDefault = string.Empty;
                }
                return m_Lamp1UseTimeDefault;
            }
        }

        /// <summary>ランプ１：稼働時間：Ｄｅｆａｕｌｔ　Ｍｏｄｅ（繰上げ）</summary>
        public string Lamp1UseTimeDefaultRounding
        {
            // Same five-character cap as the total. A Default Mode time of "100000" reads as
            // "99999" here but as "100000" from Lamp1UseTimeDefault.
            get
            {
                if (m_Lamp1UseTimeDefault == null)
                {
                    m_Lamp1UseTimeDefault = string.Empty;
                }
                if (m_Lamp1UseTimeDefault != null && m_Lamp1UseTimeDefault.Length > 5)
                {
                    return ROUNDINGTIME;
                }
                return m_Lamp1UseTimeDefault;
            }
        }

        /// <summary>ランプ１：稼働時間：Ｑｕｉｅｔ　Ｍｏｄｅ</summary>
        public string Lamp1UseTimeQuiet
        {
            get
            {
                if (m_Lamp1UseTimeQuiet == null)
                {
                    m_Lamp1UseTimeQuiet = string.Empty;
                }
                return m_Lamp1UseTimeQuiet;
            }
        }

        /// <summary>ランプ１：稼働時間：Ｑｕｉｅｔ　Ｍｏｄｅ（繰上げ）</summary>
        public string Lamp1UseTimeQuietRounding
        {
            // The Quiet Mode time is capped on its own, so the three lamp 1 Rounding values can
            // differ. For example, the total can show "99999" while Quiet shows its raw "4200".
            get
            {
                if (m_Lamp1UseTimeQuiet == null)
                {
                    m_Lamp1UseTimeQuiet = string.Empty;
                }
                if (m_Lamp1UseTimeQuiet != null && m_Lamp1UseTimeQuiet.Length > 5)
                {
                    return ROUNDINGTIME;
                }
                return m_Lamp1UseTimeQuiet;
            }
        }

        /// <summary>ランプ２：名称</summary>
        public string Lamp2Name
        {
            // Lamp 2 has its own name, status and three time fields. No getter here reads lamp 1
            // fields for it or the other way round.
            get
            {
                if (m_Lamp2Name == null)
                {
                    m_Lamp2Name = string.Empty;
                }
                return m_Lamp2Name;
            }
        }

        /// <summary>ランプ２：状態</summary>
        public LampStatusEnum Lamp2Status
        {
            get
            {
                return m_Lamp2Status;
            }
        }

        /// <summary>ランプ２：稼働時間：合計</summary>
        public string Lamp2UseTimeTotal
        {
            get
            {
                if (m_Lamp2UseTimeTotal == null)
                {
                    m_Lamp2UseTimeTotal = string.Empty;
                }
                return m_Lamp2UseTimeTotal;
            }
        }

        /// <summary>ランプ２：稼働時間：合計（繰上げ）</summary>
        public string Lamp2UseTimeTotalRounding
        {
            // Caps lamp 2's total independently of lamp 1, so one lamp can show "99999" while the
            // other shows its raw string.
            get
            {
                if (m_Lamp2UseTimeTotal == null)
                {
                    m_Lamp2UseTimeTotal = string.Empty;
                }
                if (m_Lamp2UseTimeTotal != null && m_Lamp2UseTimeTotal.Length > 5)
                {
                    return ROUNDINGTIME;
                }
                return m_Lamp2UseTimeTotal;
            }
        }

        /// <summary>ランプ２：稼働時間：Ｄｅｆａｕｌｔ　Ｍｏｄｅ</summary>
        public string Lamp2UseTimeDefault
        {
            get
            {
                if (m_Lamp2UseTimeDefault == null)
                {
                    m_Lamp2UseTimeDefault = string.Empty;
                }
                return m_Lamp2UseTimeDefault;
            }
        }

        /// <summary>ランプ２：稼働時間：Ｄｅｆａｕｌｔ　Ｍｏｄｅ（繰上げ）</summary>
        public string Lamp2UseTimeDefaultRounding
        {
            get
            {
                if (m_Lamp2UseTimeDefault == null)
                {
                    m_Lamp2UseTimeDefault = string.Empty;
                }
                if (m_Lamp2UseTimeDefault != null && m_Lamp2UseTimeDefault.Length > 5)
                {
                    return ROUNDINGTIME;
                }
                return m_Lamp2UseTimeDefault;
            }
        }

        /// <summary>ランプ２：稼働時間：Ｑｕｉｅｔ　Ｍｏｄｅ</summary>
        public string Lamp2UseTimeQuiet
        {
            get
            {
                if (m_Lamp2UseTimeQuiet == null)
                {
                    m_Lamp2UseTimeQuiet = string.Empty;
                }
                return m_Lamp2UseTimeQuiet;
            }
        }

        /// <summary>ランプ２：稼働時間：Ｑｕｉｅｔ　Ｍｏｄｅ（繰上げ）</summary>
        public string Lamp2UseTimeQuietRounding
        {
            get
            {
                if (m_Lamp2UseTimeQuiet == null)
                {
                    m_Lamp2UseTimeQuiet = string.Empty;
                }
                if (m_Lamp2UseTimeQuiet != null && m_Lamp2UseTimeQuiet.Length > 5)
                {
                    return ROUNDINGTIME;
                }
                return m_Lamp2UseTimeQuiet;
            }
        }

        /// <summary>状態</summary>
        public StatusEnum Status
        {
            // The overall status is a separate field returned as stored. Nothing in this class
            // derives it from the lamp, filter, fan, cover or sensor states.
            get
            {
                return m_Status;
            }
        }

        /// <summary>フィルター：稼働時間</summary>
        public string FilterUseTime
        {
            get
            {
                if (m_FilterUseTime == null)
                {
                    m_FilterUseTime = string.Empty;
                }
                return m_FilterUseTime;
            }
        }

        /// <summary>フィルター：稼働時間（繰上げ）</summary>
        public string FilterUseTimeRounding
        {
            // The filter time gets the same treatment as the lamp times: "250000" reads as "99999"
            // here, and the empty string stays empty.
            get
            {
                if (m_FilterUseTime == null)
                {
                    m_FilterUseTime = string.Empty;
                }
                if (m_FilterUseTime != null && m_FilterUseTime.Length > 5)
                {
                    return ROUNDINGTIME;
                }
                return m_FilterUseTime;
            }
        }

        /// <summary>フィルター：名称</summary>
        public string FilterName
        {
            get
            {
                if (m_FilterName == null)
                {
                    m_FilterName = string.Empty;
                }
                return m_FilterName;
            }
        }

        /// <summary>フィルター：状態</summary>
        public FilterStatusEnum FilterStatus
        {
            get
            {
                return m_FilterStatus;
            }
        }

        /// <summary>ファン：名称</summary>
        public string FanName
        {
            get
            {
                if (m_FanName == null)
                {
                    m_FanName = string.Empty;
                }
                return m_FanName;
            }
        }

        /// <summary>ファン：状態</summary>
        public FanStatusEnum FanStatus
        {
            // The part statuses come back as the enum values the fields hold. Nothing here maps
            // them to text.
            get
            {
                return m_FanStatus;
            }
        }

        /// <summary>カバー：名称</summary>
        public string CoverName
        {
            get
            {
                if (m_CoverName == null)
                {
                    m_CoverName = string.Empty;
                }
                return m_CoverName;
            }
        }

        /// <summary>カバー：状態</summary>
        public CoverStatusEnum CoverStatus
        {
            get
            {
                return m_CoverStatus;
            }
        }

        /// <summary>サーモセンサー：名称</summary>
        public string ThermoSensorName
        {
            get
            {
                if (m_ThermoSensorName == null)
                {
                    m_ThermoSensorName = string.Empty;
                }
                return m_ThermoSensorName;
            }
        }

        /// <summary>サーモセンサー：状態</summary>
        public ThermoSensorStatusEnum ThermoSensorStatus
        {
            get
            {
                return m_ThermoSensorStatus;
            }
        }

        /// <summary>温度</summary>
        public string Temperature
        {
            // The temperature is kept as text, with no parsing or unit handling here, so an
            // unknown temperature reads as an empty string.
            get
            {
                if (m_Temperature == null)
                {
                    m_Temperature = string.Empty;
                }
                return m_Temperature;
            }
        }

        /// <summary>異常タイプ</summary>
        public ErrorTypeEnum ErrorType
        {
            // ErrorType and AlertCode are set separately. This class does not derive one from the
            // other.
            get
            {
                return m_ErrorType;
            }
        }

        /// <summary>異常コード（アラートコード）</summary>
        public string AlertCode
        {
            get
            {
                if (m_AlertCode == null)
                {
                    m_AlertCode = string.Empty;
                }
                return m_AlertCode;
            }
        }

        /// <summary>入力信号ソース名</summary>
        public string InputSignalName
        {
            // The input signal source name is normalized like the other names: null becomes empty
            // and is stored.
            get
            {
                if (m_InputSignalName == null)
                {
                    m_InputSignalName = string.Empty;
                }
                return m_InputSignalName;
            }
        }

        /// <summary>レンズコネクタ名</summary>
        public string LensConnectorName
        {
            get
            {
                if (m_LensConnectorName == null)
                {
                    m_LensConnectorName = string.Empty;
                }
                return m_LensConnectorName;
            }
        }

        /// <summary>レンズコネクタ状態</summary>
        public LensConnectorStatusEnum LensConnectorStatus
        {
            // The lens connector status starts at NONE, like every other status enum in the
            // constructor.
            get
            {
                return m_LensConnectorStatus;
            }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public ProjectorInfo()
        {
            // Because every string starts empty here, the null substitution in the getters only
            // matters for fields that a derived type later sets to null.
            m_ProjectorID = string.Empty;
            m_ProjectorName = string.Empty;
            m_ProductName = string.Empty;
            m_Place = string.Empty;
            m_Comment = string.Empty;
            // The addresses start null, and the IPAddress, SubnetMask and DefaultGateway getters
            // pass that null straight through.
            m_IPAddress = null;
            m_SubnetMask = null;
            m_DefaultGateway = null;
            m_MACAddress = string.Empty;
            m_WebLink = string.Empty;
            // Every status enum starts at NONE, including Status, ErrorType and
            // LensConnectorStatus.
            m_Status = StatusEnum.NONE;
            m_Lamp1Name = string.Empty;
            m_Lamp1Status = LampStatusEnum.NONE;
            m_Lamp1UseTimeTotal = string.Empty;
            m_Lamp1UseTimeDefault = string.Empty;
            m_Lamp1UseTimeQuiet = string.Empty;
            m_Lamp2Name = string.Empty;
            m_Lamp2Status = LampStatusEnum.NONE;
            m_Lamp2UseTimeTotal = string.Empty;
            m_Lamp2UseTimeDefault = string.Empty;
            m_Lamp2UseTimeQuiet = string.Empty;
            m_FilterName = string.Empty;
            m_FilterStatus = FilterStatusEnum.NONE;
            m_FilterUseTime = string.Empty;
            m_FanName = string.Empty;
            m_FanStatus = FanStatusEnum.NONE;
            m_CoverName = string.Empty;
            m_CoverStatus = CoverStatusEnum.NONE;
            m_ThermoSensorName = string.Empty;
            m_ThermoSensorStatus = ThermoSensorStatusEnum.NONE;
            m_Temperature = string.Empty;
            m_ErrorType = ErrorTypeEnum.NONE;
            m_AlertCode = string.Empty;
            m_LensConnectorName = string.Empty;
            m_LensConnectorStatus = LensConnectorStatusEnum.NONE;
            // InputSignalName is declared near the end but is set here like the others, so no
            // string field is left null after construction.
            m_InputSignalName = string.Empty;
        }
    }
}
