/*
 * Wraps the inherited projector data fields with a flag per field that records whether the field
 * has been assigned since the flags were last lowered, so partial reports can be merged and
 * unreported fields blanked. Every public setter stores its value and raises the matching flag.
 * ResetFlag lowers all flags, and ClearDetailData lowers most of them while emptying the detail
 * values. MergeProjectorInfo copies only the fields whose flags are raised on another instance and
 * then arms Scrub through m_MergeFlag. Scrub blanks each covered field whose flag is still down,
 * and CopyTo duplicates values and flags field by field without going through the setters.
 */
using System;

namespace DORLELIO.ProtocolPluginPlatform
{
    /// <summary>
    /// 更新フラグ付きでプロパティを管理するようにProjectorInfoをカスタマイズした
    /// </summary>
    [Serializable]
    public class ProjectorInfoUpdater : ProjectorManagerCommon.ProjectorInfo
    {
        #region --- メンバー変数

        /// <summary>
        /// One flag per data field. It is false after construction, ResetFlag or ClearDetailData.
        /// It becomes true through the property setter of the same name: directly, during a merge,
        /// or when Scrub blanks the field through that setter. CopyTo writes it across without any
        /// setter. Because the class is marked [Serializable], these flags are serialized by
        /// runtime serialization along with the values.
        /// </summary>
        private bool m_ProjectorIDFlag;
        private bool m_ProjectorNameFlag;
        private bool m_ProductNameFlag;
        private bool m_PlaceFlag;
        private bool m_CommentFlag;
        private bool m_IPAddressFlag;
        private bool m_SubnetMaskFlag;
        private bool m_DefaultGatewayFlag;
        private bool m_MACAddressFlag;
        private bool m_WebLinkFlag;
        private bool m_Lamp1NameFlag;
        private bool m_Lamp1StatusFlag;
        private bool m_Lamp1UseTimeTotalFlag;
        private bool m_Lamp1UseTimeDefaultFlag;
        private bool m_Lamp1UseTimeQuietFlag;
        private bool m_Lamp2NameFlag;
        private bool m_Lamp2StatusFlag;
        private bool m_Lamp2UseTimeTotalFlag;
        private bool m_Lamp2UseTimeDefaultFlag;
        private bool m_Lamp2UseTimeQuietFlag;
        private bool m_StatusFlag;
        private bool m_FilterNameFlag;
        private bool m_FilterUseTimeFlag;
        private bool m_FilterStatusFlag;
        private bool m_FanNameFlag;
        private bool m_FanStatusFlag;
        private bool m_CoverNameFlag;
        private bool m_CoverStatusFlag;
        private bool m_ThermoSensorNameFlag;
        private bool m_ThermoSensorStatusFlag;
        private bool m_TemperatureFlag;
        private bool m_ErrorTypeFlag;
        private bool m_AlertCodeFlag;
        private bool m_InputSignalNameFlag;
        private bool m_LensConnectorNameFlag;
        private bool m_LensConnectorStatusFlag;
        /// <summary>
        /// Declared here rather than inherited, and set to 0 by the constructor. It is merged when
        /// the source raises PluginIDFlag, but neither Scrub nor ClearDetailData changes it, and
        /// ClearDetailData keeps its flag.
        /// </summary>
        private int m_PluginID;
        private bool m_PluginIDFlag;
        /// <summary>
        /// Declared here and null after construction. Every assignment in this class stores the
        /// array reference itself. After a merge or CopyTo, both instances refer to the same array,
        /// so an element changed through one is seen through the other.
        /// </summary>
        private string[] m_ProtocolSetting;
        private bool m_ProtocolSettingFlag;
        /// <summary>
        /// Gate for Scrub. It becomes true only when MergeProjectorInfo finishes UpdateProjectInfo
        /// without an exception. It becomes false again on ResetFlag, and so also on
        /// ClearDetailData. It has no accessor and CopyTo does not copy it, so the target of CopyTo
        /// keeps its own value.
        /// </summary>
        private bool m_MergeFlag;

        #endregion

        #region --- メンバーメソッド
        /// <summary>
        /// Setter pattern shared by every property below: the value goes into the inherited field
        /// and the flag is raised unconditionally. Assigning null, an empty string or the value
        /// already held still counts as an update for UpdateProjectInfo and stops Scrub from
        /// blanking the field. Getters never touch flags.
        /// </summary>
        public string ProjectorID
        {
            get { return m_ProjectorID; }
            set { m_ProjectorID = value; m_ProjectorIDFlag = true; }
        }
        public string ProjectorName
        {
            get { return m_ProjectorName; }
            set { m_ProjectorName = value; m_ProjectorNameFlag = true; }
        }
        /// <summary>
        /// ProductName has no step in Scrub and its value is not cleared by ClearDetailData, so
        /// only an explicit assignment or a merge changes it.
        /// </summary>
        public string ProductName
        {
            get { return m_ProductName; }
            set { m_ProductName = value; m_ProductNameFlag = true; }
        }
        public string Place
        {
            get { return m_Place; }
            set { m_Place = value; m_PlaceFlag = true; }
        }
        /// <summary>
        /// Scrub never blanks Comment, but ClearDetailData empties it and lowers its flag like the
        /// detail fields.
        /// </summary>
        public string Comment
        {
            get { return m_Comment; }
            set { m_Comment = value; m_CommentFlag = true; }        
        }
        /// <summary>
        /// Stores the reference as given, including null, and a null assignment still raises
        /// IPAddressFlag. Scrub never clears IPAddress, and ClearDetailData keeps both its value
        /// and its flag.
        /// </summary>
        public System.Net.IPAddress IPAddress
        {
            get { return m_IPAddress; }
            set { m_IPAddress = value; m_IPAddressFlag = true; }
        }
        public System.Net.IPAddress SubnetMask
        {
            get { return m_SubnetMask; }
            set { m_SubnetMask = value; m_SubnetMaskFlag = true; }
        }
        public System.Net.IPAddress DefaultGateway
        {
            get { return m_DefaultGateway; }
            set { m_DefaultGateway = value; m_DefaultGatewayFlag = true; }
        }
        public string MACAddress
        {
            get { return m_MACAddress; }
            set { m_MACAddress = value; m_MACAddressFlag = true; }
        }
        public string WebLink
        {
            get { return m_WebLink; }
            set { m_WebLink = value; m_WebLinkFlag = true; }
        }
        public string Lamp1Name
        {
            get { return m_Lamp1Name; }
            set { m_Lamp1Name = value; m_Lamp1NameFlag = true; }
        }
        /// <summary>
        /// When not reported, lamp status enums fall back to LampStatusEnum.NONE in both Scrub and
        /// ClearDetailData.
        /// </summary>
        public ProjectorManagerCommon.LampStatusEnum Lamp1Status
        {
            get { return m_Lamp1Status; }
            set { m_Lamp1Status = value; m_Lamp1StatusFlag = true; }
        }
        /// <summary>
        /// Use times are kept as strings, so their empty state is string.Empty rather than zero.
        /// </summary>
        public string Lamp1UseTimeTotal
        {
            get { return m_Lamp1UseTimeTotal; }
            set { m_Lamp1UseTimeTotal = value; m_Lamp1UseTimeTotalFlag = true; }
        }
        public string Lamp1UseTimeDefault
        {
            get { return m_Lamp1UseTimeDefault; }
            set { m_Lamp1UseTimeDefault = value; m_Lamp1UseTimeDefaultFlag = true; }
        }
        public string Lamp1UseTimeQuiet
        {
            get { return m_Lamp1UseTimeQuiet; }
            set { m_Lamp1UseTimeQuiet = value; m_Lamp1UseTimeQuietFlag = true; }
        }
        public string Lamp2Name
        {
            get { return m_Lamp2Name; }
            set { m_Lamp2Name = value; m_Lamp2NameFlag = true; }
        }
        public ProjectorManagerCommon.LampStatusEnum Lamp2Status
        {
            get { return m_Lamp2Status; }
            set { m_Lamp2Status = value; m_Lamp2StatusFlag = true; }
        }
        public string Lamp2UseTimeTotal
        {
            get { return m_Lamp2UseTimeTotal; }
            set { m_Lamp2UseTimeTotal = value; m_Lamp2UseTimeTotalFlag = true; }
        }
        public string Lamp2UseTimeDefault
        {
            get { return m_Lamp2UseTimeDefault; }
            set { m_Lamp2UseTimeDefault = value; m_Lamp2UseTimeDefaultFlag = true; }
        }
        public string Lamp2UseTimeQuiet
        {
            get { return m_Lamp2UseTimeQuiet; }
            set { m_Lamp2UseTimeQuiet = value; m_Lamp2UseTimeQuietFlag = true; }
        }
        /// <summary>
        /// Scrub reads this value in its guard. Assigning DISCONNECT before calling Scrub stops all
        /// blanking: for example, with Status = DISCONNECT and Lamp1NameFlag false, Lamp1Name keeps
        /// its old text.
        /// </summary>
        public ProjectorManagerCommon.StatusEnum Status
        {
            get { return m_Status; }
            set { m_Status = value; m_StatusFlag = true; }
        }
        public string FilterName
        {
            get { return m_FilterName; }
            set { m_FilterName = value; m_FilterNameFlag = true; }
        }
        public string FilterUseTime
        {
            get { return m_FilterUseTime; }
            set { m_FilterUseTime = value; m_FilterUseTimeFlag = true; }
        }
        public ProjectorManagerCommon.FilterStatusEnum FilterStatus
        {
            get { return m_FilterStatus; }
            set { m_FilterStatus = value; m_FilterStatusFlag = true; }
        }
        public string FanName
        {
            get { return m_FanName; }
            set { m_FanName = value; m_FanNameFlag = true; }
        }
        public ProjectorManagerCommon.FanStatusEnum FanStatus
        {
            get { return m_FanStatus; }
            set { m_FanStatus = value; m_FanStatusFlag = true; }
        }
        public string CoverName
        {
            get { return m_CoverName; }
            set { m_CoverName = value; m_CoverNameFlag = true; }
        }
        public ProjectorManagerCommon.CoverStatusEnum CoverStatus
        {
            get { return m_CoverStatus; }
            set { m_CoverStatus = value; m_CoverStatusFlag = true; }
        }
        /// <summary>
        /// The thermo sensor's name and status have separate flags, so a report can refresh the
        /// status while the name is blanked by Scrub, or the reverse.
        /// </summary>
        public string ThermoSensorName
        {
            get { return m_ThermoSensorName; }
            set { m_ThermoSensorName = value; m_ThermoSensorNameFlag = true; }
        }
        public ProjectorManagerCommon.ThermoSensorStatusEnum ThermoSensorStatus
        {
            get { return m_ThermoSensorStatus; }
            set { m_ThermoSensorStatus = value; m_ThermoSensorStatusFlag = true; }
        }
        /// <summary>
        /// Temperature is a string, not a number. Scrub and ClearDetailData reset it to
        /// string.Empty.
        /// </summary>
        public string Temperature
        {
            get { return m_Temperature; }
            set { m_Temperature = value; m_TemperatureFlag = true; }
        }
        public string InputSignalName
        {
            get { return m_InputSignalName; }
            set { m_InputSignalName = value; m_InputSignalNameFlag = true; }
        }
        public string LensConnectorName
        {
            get { return m_LensConnectorName; }
            set { m_LensConnectorName = value; m_LensConnectorNameFlag = true; }
        }
        public ProjectorManagerCommon.LensConnectorStatusEnum LensConnectorStatus
        {
            get { return m_LensConnectorStatus; }
            set { m_LensConnectorStatus = value; m_LensConnectorStatusFlag = true; }
        }
        /// <summary>
        /// ErrorType and AlertCode are flagged independently. An unreported AlertCode is emptied by
        /// Scrub even when ErrorType was reported.
        /// </summary>
        public ProjectorManagerCommon.ErrorTypeEnum ErrorType
        {
            get { return m_ErrorType; }
            set { m_ErrorType = value; m_ErrorTypeFlag = true; }
        }
        public string AlertCode
        {
            get { return m_AlertCode; }
            set { m_AlertCode = value; m_AlertCodeFlag = true; }
        }
        /// <summary>
        /// The flag, not the value, decides whether a merge copies this. A source with PluginIDFlag
        /// raised and PluginID 0 overwrites the target's identifier with 0.
        /// </summary>
        public int PluginID
        {
            get { return m_PluginID; }
            set { m_PluginID = value; m_PluginIDFlag = true; }
        }
        /// <summary>
        /// Keeps the caller's array without copying it, so later changes to that array's elements
        /// show through this property.
        /// </summary>
        public string[] ProtocolSetting
        {
            get { return m_ProtocolSetting; }
            set { m_ProtocolSetting = value; m_ProtocolSettingFlag = true; }
        }

        /// <summary>プロジェクターIDフラグ</summary>
        public bool ProjectorIDFlag
        {
            // Flag getters are read-only, apart from ProductNameFlag. Flags therefore change only
            // through the value setters, ResetFlag, ClearDetailData and CopyTo. UpdateProjectInfo
            // and Scrub read them through these getters.
            get { return m_ProjectorIDFlag; }
        }
        /// <summary>プロジェクター名フラグ</summary>
        public bool ProjectorNameFlag
        {
            get { return m_ProjectorNameFlag; }
        }
        /// <summary>機種名フラグ</summary>
        public bool ProductNameFlag
        {
            get { return m_ProductNameFlag; }
            // The only public flag setter. Setting it false on a merge source makes
            // UpdateProjectInfo skip ProductName. Setting it true without assigning ProductName
            // makes a merge copy whatever ProductName currently holds. ClearDetailData keeps its
            // value.
            set { m_ProductNameFlag = value; }
        }
        /// <summary>設置場所フラグ</summary>
        public bool PlaceFlag
        {
            get { return m_PlaceFlag; }
        }
        /// <summary>コメントフラグ</summary>
        public bool CommentFlag
        {
            get { return m_CommentFlag; }
        }
        /// <summary>IPアドレスフラグ</summary>
        public bool IPAddressFlag
        {
            get { return m_IPAddressFlag; }
        }
        /// <summary>サブネットマスクフラグ</summary>
        public bool SubnetMaskFlag
        {
            get { return m_SubnetMaskFlag; }
        }
        /// <summary>デフォルトゲートウェイフラグ</summary>
        public bool DefaultGatewayFlag
        {
            get { return m_DefaultGatewayFlag; }
        }
        /// <summary>MACアドレスフラグ</summary>
        public bool MACAddressFlag
        {
            get { return m_MACAddressFlag; }
        }
        /// <summary>WebLinkフラグ</summary>
        public bool WebLinkFlag
        {
            get { return m_WebLinkFlag; }
        }
        /// <summary>ランプ(光源)1の名称フラグ</summary>
        public bool Lamp1NameFlag
        {
            get { return m_Lamp1NameFlag; }
        }
        /// <summary>ランプ(光源)1の状態フラグ</summary>
        public bool Lamp1StatusFlag
        {
            get { return m_Lamp1StatusFlag; }
        }
        /// <summary>ランプ(光源)1の使用時間(累計)フラグ</summary>
        public bool Lamp1UseTimeTotalFlag
        {
            get { return m_Lamp1UseTimeTotalFlag; }
        }
        /// <summary>ランプ(光源)1の使用時間(標準)フラグ</summary>
        public bool Lamp1UseTimeDefaultFlag
        {
            get { return m_Lamp1UseTimeDefaultFlag; }
        }
        /// <summary>ランプ(光源)1の使用時間(静音モード)フラグ</summary>
        public bool Lamp1UseTimeQuietFlag
        {
            get { return m_Lamp1UseTimeQuietFlag; }
        }
        /// <summary>ランプ(光源)2の名称フラグ</summary>
        public bool Lamp2NameFlag
        {
            get { return m_Lamp2NameFlag; }
        }
        /// <summary>ランプ(光源)2の状態フラグ</summary>
        public bool Lamp2StatusFlag
        {
            get { return m_Lamp2StatusFlag; }
        }
        /// <summary>ランプ(光源)2の使用時間(累計)フラグ</summary>
        public bool Lamp2UseTimeTotalFlag
        {
            get { return m_Lamp2UseTimeTotalFlag; }
        }
        /// <summary>ランプ(光源)2の使用時間(標準)フラグ</summary>
        public bool Lamp2UseTimeDefaultFlag
        {
            get { return m_Lamp2UseTimeDefaultFlag; }
        }
        /// <summary>ランプ(光源)2の使用時間(静音モード)フラグ</summary>
        public bool Lamp2UseTimeQuietFlag
        {
            get { return m_Lamp2UseTimeQuietFlag; }
        }
        /// <summary>プロジェクター本体の状態フラグ</summary>
        public bool StatusFlag
        {
            // Read on the source by UpdateProjectInfo and on the target by Scrub.
            get { return m_StatusFlag; }
        }
        /// <summary>フィルター・ターレットの名称フラグ</summary>
        public bool FilterNameFlag
        {
            get { return m_FilterNameFlag; }
        }
        /// <summary>フィルター・ターレットの状態フラグ</summary>
        public bool FilterStatusFlag
        {
            get { return m_FilterStatusFlag; }
        }
        /// <summary>フィルター・ターレットの使用時間フラグ</summary>
        public bool FilterUseTimeFlag
        {
            get { return m_FilterUseTimeFlag; }
        }
        /// <summary>冷却ファンの名称フラグ</summary>
        public bool FanNameFlag
        {
            get { return m_FanNameFlag; }
        }
        /// <summary>冷却ファンの状態フラグ</summary>
        public bool FanStatusFlag
        {
            get { return m_FanStatusFlag; }
        }
        /// <summary>カバー部の名称フラグ</summary>
        public bool CoverNameFlag
        {
            get { return m_CoverNameFlag; }
        }
        /// <summary>カバー部の状態フラグ</summary>
        public bool CoverStatusFlag
        {
            get { return m_CoverStatusFlag; }
        }
        /// <summary>温度センサの名称フラグ</summary>
        public bool ThermoSensorNameFlag
        {
            get { return m_ThermoSensorNameFlag; }
        }
        /// <summary>温度センサの状態フラグ</summary>
        public bool ThermoSensorStatusFlag
        {
            get { return m_ThermoSensorStatusFlag; }
        }
        /// <summary>プロジェクター本体内の温度フラグ</summary>
        public bool TemperatureFlag
        {
            get { return m_TemperatureFlag; }
        }
        /// <summary>入力信号の名称フラグ</summary>
        public bool InputSignalNameFlag
        {
            get { return m_InputSignalNameFlag; }
        }
        /// <summary>レンズアタッチメントの名称フラグ</summary>
        public bool LensConnectorNameFlag
        {
            get { return m_LensConnectorNameFlag; }
        }
        /// <summary>レンズアタッチメントの状態フラグ</summary>
        public bool LensConnectorStatusFlag
        {
            get { return m_LensConnectorStatusFlag; }
        }
        /// <summary>エラータイプフラグ</summary>
        public bool ErrorTypeFlag
        {
            get { return m_ErrorTypeFlag; }
        }
        /// <summary>アラートコードフラグ</summary>
        public bool AlertCodeFlag
        {
            get { return m_AlertCodeFlag; }
        }
        /// <summary>プラグインIDフラグ</summary>
        public bool PluginIDFlag
        {
            get { return m_PluginIDFlag; }
        }
        /// <summary>プロトコル設定情報フラグ</summary>
        public bool ProtocolSettingFlag
        {
            // Raised even when null is assigned, so a merge from such a source replaces the
            // target's array with null.
            get { return m_ProtocolSettingFlag; }
        }
        #endregion

        #region --- コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectorInfoUpdater()
        {
            // Assigned to the fields directly so the setters do not raise PluginIDFlag or
            // ProtocolSettingFlag. The inherited value fields are left as the implicit base
            // constructor call leaves them.
            m_PluginID = 0;
            m_ProtocolSetting = null;
            // Starts every flag, m_MergeFlag included, at false, giving a new instance the same
            // flag state as one that has just been reset.
            ResetFlag();
        }

        #endregion

        #region --- マージ、スクラビング

        /// <summary>
        /// プロジェクター情報のマージを行う
        /// </summary>
        /// <param name="pInfo">マージ対象となるプロジェクター情報</param>
        /// <returns></returns>
        public new bool MergeProjectorInfo(ProjectorInfoUpdater pInfo)
        {
            // Declared with new, so it hides the base member, and a call through a
            // ProjectorInfo-typed reference does not reach this version. It returns true when
            // every flagged field of pInfo was copied, and false when anything threw; a null
            // pInfo, for example, fails at the first flag read. On failure, m_MergeFlag keeps its
            // prior value and any fields already assigned stay assigned.
            try
            {
                // All copying happens here. The flag below is raised only once this returns
                // normally.
                UpdateProjectInfo(pInfo);
                // Stays raised until ResetFlag, so flags from successive merges accumulate. If
                // merge A reports only Status and merge B reports only Lamp1Name, both flags are
                // true and Scrub blanks neither field.
                m_MergeFlag = true;
                return true;
            }
            catch
            {
                // Swallows the exception raised by UpdateProjectInfo, so the caller gets only the
                // boolean and no reason.
                return false;
            }
        }

        /// <summary>
        /// プロジェクター情報を更新する
        /// </summary>
        /// <param name="pInfo">更新に使われるプロジェクター情報</param>
        private void UpdateProjectInfo(ProjectorInfoUpdater pInfo)
        {
            // The source's flags, not its values, decide what is copied. If pInfo has only
            // StatusFlag and Lamp1StatusFlag raised, exactly Status and Lamp1Status are
            // overwritten and their flags on this instance become true. All other values and flags
            // here stay as they were. Assigning through the public setters is what raises the
            // target flags. Passing this instance as pInfo reassigns each flagged field to itself.
            try
            {   
                if (pInfo.ProjectorIDFlag)
                {
                    this.ProjectorID = pInfo.ProjectorID;
                }
                if (pInfo.ProjectorNameFlag)
                {
                    this.ProjectorName = pInfo.ProjectorName;
                }
                if (pInfo.ProductNameFlag)
                {
                    this.ProductName = pInfo.ProductName;
                }
                if (pInfo.PlaceFlag)
                {
                    this.Place = pInfo.Place;
                }
                if (pInfo.CommentFlag)
                {
                    this.Comment = pInfo.Comment;
                }
                if (pInfo.IPAddressFlag)
                {
                    // IPAddress is merged when flagged but has no step in Scrub, so a merge that
                    // omits it leaves the old address in place.
                    this.IPAddress = pInfo.IPAddress;
                }
                if (pInfo.SubnetMaskFlag)
                {
                    this.SubnetMask = pInfo.SubnetMask;
                }
                if (pInfo.DefaultGatewayFlag)
                {
                    this.DefaultGateway = pInfo.DefaultGateway;
                }
                if (pInfo.MACAddressFlag)
                {
                    this.MACAddress = pInfo.MACAddress;
                }
                if (pInfo.WebLinkFlag)
                {
                    this.WebLink = pInfo.WebLink;
                }
                if (pInfo.Lamp1NameFlag)
                {
                    this.Lamp1Name = pInfo.Lamp1Name;
                }
                if (pInfo.Lamp1StatusFlag)
                {
                    this.Lamp1Status = pInfo.Lamp1Status;
                }
                if (pInfo.Lamp1UseTimeTotalFlag)
                {
                    this.Lamp1UseTimeTotal = pInfo.Lamp1UseTimeTotal;
                }
                if (pInfo.Lamp1UseTimeDefaultFlag)
                {
                    this.Lamp1UseTimeDefault = pInfo.Lamp1UseTimeDefault;
                }
                if (pInfo.Lamp1UseTimeQuietFlag)
                {
                    this.Lamp1UseTimeQuiet = pInfo.Lamp1UseTimeQuiet;
                }
                if (pInfo.Lamp2NameFlag)
                {
                    this.Lamp2Name = pInfo.Lamp2Name;
                }
                if (pInfo.Lamp2StatusFlag)
                {
                    this.Lamp2Status = pInfo.Lamp2Status;
                }
                if (pInfo.Lamp2UseTimeTotalFlag)
                {
                    this.Lamp2UseTimeTotal = pInfo.Lamp2UseTimeTotal;
                }
                if (pInfo.Lamp2UseTimeDefaultFlag)
                {
                    this.Lamp2UseTimeDefault = pInfo.Lamp2UseTimeDefault;
                }
                if (pInfo.Lamp2UseTimeQuietFlag)
                {
                    this.Lamp2UseTimeQuiet = pInfo.Lamp2UseTimeQuiet;
                }
                // The value arriving here is what Scrub's DISCONNECT guard reads afterwards, when
                // the source reported a status.
                if (pInfo.StatusFlag)
                {
                    this.Status = pInfo.Status;
                }
                if (pInfo.FilterNameFlag)
                {
                    this.FilterName = pInfo.FilterName;
                }
                if (pInfo.FilterStatusFlag)
                {
                    this.FilterStatus = pInfo.FilterStatus;
                }
                if (pInfo.FilterUseTimeFlag)
                {
                    this.FilterUseTime = pInfo.FilterUseTime;
                }
                if (pInfo.FanNameFlag)
                {
                    this.FanName = pInfo.FanName;
                }
                if (pInfo.FanStatusFlag)
                {
                    this.FanStatus = pInfo.FanStatus;
                }
                if (pInfo.CoverNameFlag)
                {
                    this.CoverName = pInfo.CoverName;
                }
                if (pInfo.CoverStatusFlag)
                {
                    this.CoverStatus = pInfo.CoverStatus;
                }
                if (pInfo.ThermoSensorNameFlag)
                {
                    this.ThermoSensorName = pInfo.ThermoSensorName;
                }
                if (pInfo.ThermoSensorStatusFlag)
                {
                    this.ThermoSensorStatus = pInfo.ThermoSensorStatus;
                }
                if (pInfo.TemperatureFlag)
                {
                    this.Temperature = pInfo.Temperature;
                }
                if (pInfo.InputSignalNameFlag)
                {
                    this.InputSignalName = pInfo.InputSignalName;
                }
                if (pInfo.LensConnectorNameFlag)
                {
                    this.LensConnectorName = pInfo.LensConnectorName;
                }
                if (pInfo.LensConnectorStatusFlag)
                {
                    this.LensConnectorStatus = pInfo.LensConnectorStatus;
                }
                if (pInfo.ErrorTypeFlag)
                {
                    this.ErrorType = pInfo.ErrorType;
                }
                if (pInfo.AlertCodeFlag)
                {
                    this.AlertCode = pInfo.AlertCode;
                }
                if (pInfo.PluginIDFlag)
                {
                    this.PluginID = pInfo.PluginID;
                }
                if (pInfo.ProtocolSettingFlag)
                {
                    // Copies the array reference, so source and target share one array after the
                    // merge.
                    this.ProtocolSetting = pInfo.ProtocolSetting;
                }
            }
            catch
            {
                // Any exception is replaced by a new parameterless System.Exception, which
                // MergeProjectorInfo turns into false. The original type and message do not reach
                // the caller.
                throw new System.Exception();
            }
        }

        /// <summary>
        /// プロジェクター情報のスクラビングを行う
        /// </summary>
        public new void Scrub()
        {
            // マージに使われているときだけ
            try
            {
                // Scrub only acts after a successful MergeProjectorInfo and while the status is
                // not DISCONNECT. A projector that is not connected keeps its last known details
                // instead of being blanked. This check reads Status before the StatusFlag check
                // further down, so the DISCONNECT test uses the merged status.
                if(m_MergeFlag && this.Status != ProjectorManagerCommon.StatusEnum.DISCONNECT)
                {
                    // Each blanking below goes through the public setter, which raises the flag
                    // just tested. After one Scrub every covered flag is true, so a second Scrub
                    // without ResetFlag changes nothing.
                    if(!this.ProjectorNameFlag)
                    {
                        // ProjectorID, ProductName, Comment, IPAddress, PluginID and
                        // ProtocolSetting have no step in this block, so Scrub never changes them
                        // whatever their flags say.
                        this.ProjectorName = string.Empty;
                    }
                    if (!this.PlaceFlag)
                    {
                        this.Place = string.Empty;
                    }
                    if (!this.SubnetMaskFlag)
                    {
                        // SubnetMask and DefaultGateway are IPAddress objects, so their empty
                        // state is null rather than string.Empty, and readers must accept null.
                        this.SubnetMask = null;
                    }
                    if (!this.DefaultGatewayFlag)
                    {
                        this.DefaultGateway = null;
                    }
                    if (!this.MACAddressFlag)
                    {
                        this.MACAddress = string.Empty;
                    }
                    if (!this.WebLinkFlag)
                    {
                        this.WebLink = string.Empty;
                    }
                    if (!this.Lamp1NameFlag)
                    {
                        this.Lamp1Name = string.Empty;
                    }
                    if (!this.Lamp1StatusFlag)
                    {
                        // Enum-typed fields take their NONE member instead of an empty string.
                        this.Lamp1Status = ProjectorManagerCommon.LampStatusEnum.NONE;
                    }
                    if (!this.Lamp1UseTimeTotalFlag)
                    {
                        this.Lamp1UseTimeTotal = string.Empty;
                    }
                    if (!this.Lamp1UseTimeDefaultFlag)
                    {
                        this.Lamp1UseTimeDefault = string.Empty;
                    }
                    if (!this.Lamp1UseTimeQuietFlag)
                    {
                        this.Lamp1UseTimeQuiet = string.Empty;
                    }
                    if (!this.Lamp2NameFlag)
                    {
                        this.Lamp2Name = string.Empty;
                    }
                    if (!this.Lamp2StatusFlag)
                    {
                        this.Lamp2Status = ProjectorManagerCommon.LampStatusEnum.NONE;
                    }
                    if (!this.Lamp2UseTimeTotalFlag)
                    {
                        this.Lamp2UseTimeTotal = string.Empty;
                    }
                    if (!this.Lamp2UseTimeDefaultFlag)
                    {
                        this.Lamp2UseTimeDefault = string.Empty;
                    }
                    if (!this.Lamp2UseTimeQuietFlag)
                    {
                        this.Lamp2UseTimeQuiet = string.Empty;
                    }
                    // Runs only when StatusFlag is false. Status was already checked above to be
                    // something other than DISCONNECT, so an unreported status becomes NONE
                    // here.
                    if (!this.StatusFlag)
                    {
                        this.Status = ProjectorManagerCommon.StatusEnum.NONE;
                    }
                    // The filter/turret name, status and use time are each tested on their own
                    // flag. A report giving only FilterStatus empties FilterName and
                    // FilterUseTime.
                    if (!this.FilterNameFlag)
                    {
                        this.FilterName = string.Empty;
                    }
                    if (!this.FilterStatusFlag)
                    {
                        this.FilterStatus = ProjectorManagerCommon.FilterStatusEnum.NONE;
                    }
                    if (!this.FilterUseTimeFlag)
                    {
                        this.FilterUseTime = string.Empty;
                    }
                    if (!this.FanNameFlag)
                    {
                        this.FanName = string.Empty;
                    }
                    if (!this.FanStatusFlag)
                    {
                        this.FanStatus = ProjectorManagerCommon.FanStatusEnum.NONE;
                    }
                    if (!this.CoverNameFlag)
                    {
                        this.CoverName = string.Empty;
                    }
                    if (!this.CoverStatusFlag)
                    {
                        this.CoverStatus = ProjectorManagerCommon.CoverStatusEnum.NONE;
                    }
                    if (!this.ThermoSensorNameFlag)
                    {
                        this.ThermoSensorName = string.Empty;
                    }
                    if (!this.ThermoSensorStatusFlag)
                    {
                        this.ThermoSensorStatus = ProjectorManagerCommon.ThermoSensorStatusEnum.NONE;
                    }
                    if (!this.LensConnectorNameFlag)
                    {
                        this.LensConnectorName = string.Empty;
                    }
                    if (!this.LensConnectorStatusFlag)
                    {
                        // The order of these blocks does not matter: each reads only its own flag
                        // and writes only its own field.
                        this.LensConnectorStatus =ProjectorManagerCommon.LensConnectorStatusEnum.NONE;
                    }
                    if (!this.TemperatureFlag)
                    {
                        this.Temperature = string.Empty;
                    }
                    if (!this.InputSignalNameFlag)
                    {
                        this.InputSignalName = string.Empty;
                    }
                    if (!this.ErrorTypeFlag)
                    {
                        this.ErrorType = ProjectorManagerCommon.ErrorTypeEnum.NONE;
                    }
                    if (!this.AlertCodeFlag)
                    {
                        this.AlertCode = string.Empty;
                    }
                }
            }
            catch
            {
                // Same replacement as in UpdateProjectInfo. Nothing here catches it, so a failure
                // inside Scrub reaches the caller as a bare System.Exception.
                throw new System.Exception();
            }
        }

        #endregion

        #region --- 各種メソッド

        /// <summary>
        /// 各フラグをリセットする
        /// </summary>
        public new void ResetFlag()
        {
            // Lowers flags only and touches no value field. The old values stay readable, but the
            // next merge and Scrub treat them as unreported.
            m_ProjectorIDFlag = false;
            m_ProjectorNameFlag = false;
            m_ProductNameFlag = false;
            m_PlaceFlag = false;
            m_CommentFlag = false;
            m_IPAddressFlag = false;
            m_SubnetMaskFlag = false;
            m_DefaultGatewayFlag = false;
            m_MACAddressFlag = false;
            m_WebLinkFlag = false;
            m_Lamp1NameFlag = false;
            m_Lamp1StatusFlag = false;
            m_Lamp1UseTimeTotalFlag = false;
            m_Lamp1UseTimeDefaultFlag = false;
            m_Lamp1UseTimeQuietFlag = false;
            m_Lamp2NameFlag = false;
            m_Lamp2StatusFlag = false;
            m_Lamp2UseTimeTotalFlag = false;
            m_Lamp2UseTimeDefaultFlag = false;
            m_Lamp2UseTimeQuietFlag = false;
            m_StatusFlag = false;
            m_FilterNameFlag = false;
            m_FilterStatusFlag = false;
            m_FilterUseTimeFlag = false;
            m_FanNameFlag = false;
            m_FanStatusFlag = false;
            m_CoverNameFlag = false;
            m_CoverStatusFlag = false;
            m_ThermoSensorNameFlag = false;
            m_ThermoSensorStatusFlag = false;
            m_TemperatureFlag = false;
            m_LensConnectorNameFlag = false;
            m_LensConnectorStatusFlag = false;
            m_InputSignalNameFlag = false;
            m_ErrorTypeFlag = false;
            m_AlertCodeFlag = false;
            m_PluginIDFlag = false;
            m_ProtocolSettingFlag = false;

            // Lowering this disarms Scrub until the next successful MergeProjectorInfo.
            m_MergeFlag = false;
        }

        /// <summary>
        /// プロジェクタ管理クラスの設定データのコピー
        /// </summary>
        /// <param name="pInfo">ProjectorInfo</param>
        public new void CopyTo(ref ProjectorInfoUpdater pInfo)
        {
            // Writes straight into pInfo's fields rather than through its setters, so pInfo ends
            // with exactly this instance's flags instead of all flags raised; pInfo's m_MergeFlag
            // is not written. The method never reassigns pInfo, so the caller's variable still
            // names the same instance afterwards. IPAddress objects and the ProtocolSetting array
            // are shared by reference, not duplicated. A null pInfo fails at the first write and
            // surfaces as a bare System.Exception.
            try
            {
                //プロジェクタデータ
                //-プロジェクタID
                pInfo.m_ProjectorID = m_ProjectorID;
                //-プロジェクタ名
                pInfo.m_ProjectorName = m_ProjectorName;
                //-機種名
                pInfo.m_ProductName = m_ProductName;
                //-設置場所
                pInfo.m_Place = m_Place;
                //-コメント
                pInfo.m_Comment = m_Comment;
                //-IPアドレス
                pInfo.m_IPAddress = m_IPAddress;
                //-サブネットマスク
                pInfo.m_SubnetMask = m_SubnetMask;
                //-デフォルトゲートウェイ
                pInfo.m_DefaultGateway = m_DefaultGateway;
                //-MACアドレス
                pInfo.m_MACAddress = m_MACAddress;
                //-WebリンクURL
                pInfo.m_WebLink = m_WebLink;
                //-ランプ(光源)1名
                pInfo.m_Lamp1Name = m_Lamp1Name;
                //-ランプ(光源)1の状態
                pInfo.m_Lamp1Status = m_Lamp1Status;
                //-ランプ(光源)1の使用時間(累計)
                pInfo.m_Lamp1UseTimeTotal = m_Lamp1UseTimeTotal;
                //-ランプ(光源)1の使用時間(標準)
                pInfo.m_Lamp1UseTimeDefault = m_Lamp1UseTimeDefault;
                //-ランプ(光源)1の使用時間(静音)
                pInfo.m_Lamp1UseTimeQuiet = m_Lamp1UseTimeQuiet;
                //-ランプ(光源)2名
                pInfo.m_Lamp2Name = m_Lamp2Name;
                //-ランプ(光源)2の状態
                pInfo.m_Lamp2Status = m_Lamp2Status;
                //-ランプ(光源)2の使用時間(累計)
                pInfo.m_Lamp2UseTimeTotal = m_Lamp2UseTimeTotal;
                //-ランプ(光源)2の使用時間(標準)
                pInfo.m_Lamp2UseTimeDefault = m_Lamp2UseTimeDefault;
                //-ランプ(光源)2の使用時間(静音)
                pInfo.m_Lamp2UseTimeQuiet = m_Lamp2UseTimeQuiet;
                //-プロジェクタの状態
                pInfo.m_Status = m_Status;
                //-フィルター・ターレット名
                pInfo.m_FilterName = m_FilterName;
                //-フィルター・ターレットの状態
                pInfo.m_FilterStatus = m_FilterStatus;
                //-フィルター・ターレット使用時間
                pInfo.m_FilterUseTime = m_FilterUseTime;
                //-冷却ファン名
                pInfo.m_FanName = m_FanName;
                //-冷却ファンの状態
                pInfo.m_FanStatus = m_FanStatus;
                //-カバー部名
                pInfo.m_CoverName = m_CoverName;
                //-カバー部の状態
                pInfo.m_CoverStatus = m_CoverStatus;
                //-温度センサ名
                pInfo.m_ThermoSensorName = m_ThermoSensorName;
                //-温度センサの状態
                pInfo.m_ThermoSensorStatus = m_ThermoSensorStatus;
                //-プロジェクタ本体内の温度
                pInfo.m_Temperature = m_Temperature;
                //-レンズアタッチメント名
                pInfo.m_LensConnectorName = m_LensConnectorName;
                //-レンズアタッチメントの状態
                pInfo.m_LensConnectorStatus = m_LensConnectorStatus;
                //-入力信号名
                pInfo.m_InputSignalName = m_InputSignalName;
                //-エラータイプ
                pInfo.m_ErrorType = m_ErrorType;
                //-アラートコード
                pInfo.m_AlertCode = m_AlertCode;
                //-プラグインID
                pInfo.m_PluginID = m_PluginID;
                //--プロトコル設定情報
                pInfo.m_ProtocolSetting = m_ProtocolSetting;

                //プロジェクタフラグデータ
                //-プロジェクタID
                pInfo.m_ProjectorIDFlag = m_ProjectorIDFlag;
                //-プロジェクタ名
                pInfo.m_ProjectorNameFlag = m_ProjectorNameFlag;
                //-機種名
                pInfo.m_ProductNameFlag = m_ProductNameFlag;
                //-設置場所
                pInfo.m_PlaceFlag = m_PlaceFlag;
                //-コメント
                pInfo.m_CommentFlag = m_CommentFlag;
                //-IPアドレス
                pInfo.m_IPAddressFlag = m_IPAddressFlag;
                //-サブネットマスク
                pInfo.m_SubnetMaskFlag = m_SubnetMaskFlag;
                //-デフォルトゲートウェイ
                pInfo.m_DefaultGatewayFlag = m_DefaultGatewayFlag;
                //-MACアドレス
                pInfo.m_MACAddressFlag = m_MACAddressFlag;
                //-WebリンクURL
                pInfo.m_WebLinkFlag = m_WebLinkFlag;
                //-ランプ(光源)1名
                pInfo.m_Lamp1NameFlag = m_Lamp1NameFlag;
                //-ランプ(光源)1の状態
                pInfo.m_Lamp1StatusFlag = m_Lamp1StatusFlag;
                //-ランプ(光源)1の使用時間(累計)
                pInfo.m_Lamp1UseTimeTotalFlag = m_Lamp1UseTimeTotalFlag;
                //-ランプ(光源)1の使用時間(標準)
                pInfo.m_Lamp1UseTimeDefaultFlag = m_Lamp1UseTimeDefaultFlag;
                //-ランプ(光源)1の使用時間(静音)
                pInfo.m_Lamp1UseTimeQuietFlag = m_Lamp1UseTimeQuietFlag;
                //-ランプ(光源)2名
                pInfo.m_Lamp2NameFlag = m_Lamp2NameFlag;
                //-ランプ(光源)2の状態
                pInfo.m_Lamp2StatusFlag = m_Lamp2StatusFlag;
                //-ランプ(光源)2の使用時間(累計)
                pInfo.m_Lamp2UseTimeTotalFlag = m_Lamp2UseTimeTotalFlag;
                //-ランプ(光源)2の使用時間(標準)
                pInfo.m_Lamp2UseTimeDefaultFlag = m_Lamp2UseTimeDefaultFlag;
                //-ランプ(光源)2の使用時間(静音)
                pInfo.m_Lamp2UseTimeQuietFlag = m_Lamp2UseTimeQuietFlag;
                //-プロジェクタの状態
                pInfo.m_StatusFlag = m_StatusFlag;
                //-フィルター・ターレット名
                pInfo.m_FilterNameFlag = m_FilterNameFlag;
                //-フィルター・ターレットの状態
                pInfo.m_FilterStatusFlag = m_FilterStatusFlag;
                //-フィルター・ターレット使用時間
                pInfo.m_FilterUseTimeFlag = m_FilterUseTimeFlag;
                //-冷却ファン名
                pInfo.m_FanNameFlag = m_FanNameFlag;
                //-冷却ファンの状態
                pInfo.m_FanStatusFlag = m_FanStatusFlag;
                //-カバー部名
                pInfo.m_CoverNameFlag = m_CoverNameFlag;
                //-カバー部の状態
                pInfo.m_CoverStatusFlag = m_CoverStatusFlag;
                //-温度センサ名
                pInfo.m_ThermoSensorNameFlag = m_ThermoSensorNameFlag;
                //-温度センサの状態
                pInfo.m_ThermoSensorStatusFlag = m_ThermoSensorStatusFlag;
                //-プロジェクタ本体内の温度
                pInfo.m_TemperatureFlag = m_TemperatureFlag;
                //-レンズアタッチメント名フラグ
                pInfo.m_LensConnectorNameFlag = m_LensConnectorNameFlag;
                //-レンズアタッチメントの状態フラグ
                pInfo.m_LensConnectorStatusFlag = m_LensConnectorStatusFlag;
                //-入力信号名フラグ
                pInfo.m_InputSignalNameFlag = m_InputSignalNameFlag;
                //-エラータイプフラグ
                pInfo.m_ErrorTypeFlag = m_ErrorTypeFlag;
                //-アラートコードフラグ
                pInfo.m_AlertCodeFlag = m_AlertCodeFlag;
                //-プラグインIDフラグ
                pInfo.m_PluginIDFlag = m_PluginIDFlag;
                //--プロトコル設定情報フラグ
                pInfo.m_ProtocolSettingFlag = m_ProtocolSettingFlag;
            }
            catch
            {
                // As elsewhere, the original exception is dropped in favour of a parameterless
                // System.Exception.
                throw new System.Exception();
            }
        }

        /// <summary>
        /// 取得データをクリアする<br />
        /// この關数を実行するときはデータ取得を行う前であること。
        /// </summary>
        public new void ClearDetailData()
        {
            // Keeps identity and connection data and empties detail data. The values of
            // ProjectorID, ProjectorName, ProductName, IPAddress, PluginID and ProtocolSetting are
            // untouched, and their flags survive. Every other flag is lowered, and the detail
            // values are reset on the fields directly, not through setters, so their flags stay
            // down. m_MergeFlag is lowered by ResetFlag and not restored, so Scrub does nothing
            // until the next successful merge.
            try
            {
                //一度フラグを保存
                bool lInfoFlag = this.m_ProjectorIDFlag;
                // The local names are crossed: lProjectorNameFlag holds the product-name flag, and
                // lProductNameFlag holds the projector-name flag. The restore lines cross them
                // back, so each flag ends with its own saved value. Renaming only one side would
                // swap the two flags.
                bool lProjectorNameFlag = this.m_ProductNameFlag;
                bool lProductNameFlag = this.m_ProjectorNameFlag;
                // These six flags are saved before ResetFlag because it lowers every flag. The
                // restores must come after ResetFlag, or they would be lowered again.
                bool lIPAddressFlag = this.m_IPAddressFlag;
                bool lPluginIDFlag = this.m_PluginIDFlag;
                bool lProtocolSettingFlag = this.m_ProtocolSettingFlag;
                // フラグの状態を変更する
                this.ResetFlag();
                // 上で保存したフラグを戻す
                this.m_ProjectorIDFlag = lInfoFlag;
                // Pairs with the crossed save above: ProductNameFlag receives the value read from
                // ProductNameFlag.
                this.m_ProductNameFlag = lProjectorNameFlag;
                this.m_ProjectorNameFlag = lProductNameFlag;
                this.m_IPAddressFlag = lIPAddressFlag;
                this.m_PluginIDFlag = lPluginIDFlag;
                // ProtocolSettingFlag survives along with the unchanged array. A later merge from
                // this instance still copies the same array reference.
                this.m_ProtocolSettingFlag = lProtocolSettingFlag;

                //プロジェクタデータ
                //-設置場所
                this.m_Place = string.Empty;
                //-コメント
                this.m_Comment = string.Empty;
                //-サブネットマスク
                this.m_SubnetMask = null;
                //-デフォルトゲートウェイ
                this.m_DefaultGateway = null;
                //-MACアドレス
                this.m_MACAddress = string.Empty;
                //-WebリンクURL
                this.m_WebLink = string.Empty;
                //-ランプ(光源)1名
                this.m_Lamp1Name = string.Empty;
                //-ランプ(光源)1の状態
                this.m_Lamp1Status = ProjectorManagerCommon.LampStatusEnum.NONE;
                //-ランプ(光源)1の使用時間(累計)
                this.m_Lamp1UseTimeTotal = string.Empty;
                //-ランプ(光源)1の使用時間(標準)
                this.m_Lamp1UseTimeDefault = string.Empty;
                //-ランプ(光源)1の使用時間(静音)
                this.m_Lamp1UseTimeQuiet = string.Empty;
                //-ランプ(光源)2名
                this.m_Lamp2Name = string.Empty;
                //-ランプ(光源)2の状態
                this.m_Lamp2Status = ProjectorManagerCommon.LampStatusEnum.NONE;
                //-ランプ(光源)2の使用時間(累計)
                this.m_Lamp2UseTimeTotal = string.Empty;
                //-ランプ(光源)2の使用時間(標準)
                this.m_Lamp2UseTimeDefault = string.Empty;
                //-ランプ(光源)2の使用時間(静音)
                this.m_Lamp2UseTimeQuiet = string.Empty;
                //-プロジェクタの状態
                this.m_Status = ProjectorManagerCommon.StatusEnum.NONE;
                //-フィルター・ターレット名
                this.m_FilterName = string.Empty;
                //-フィルター・ターレットの状態
                this.m_FilterStatus = ProjectorManagerCommon.FilterStatusEnum.NONE;
                //-フィルター・ターレット使用時間
                this.m_FilterUseTime = string.Empty;
                //-冷却ファン名
                this.m_FanName = string.Empty;
                //-冷却ファンの状態
                this.m_FanStatus = ProjectorManagerCommon.FanStatusEnum.NONE;
                //-カバー部名
                this.m_CoverName = string.Empty;
                //-カバー部の状態
                this.m_CoverStatus = ProjectorManagerCommon.CoverStatusEnum.NONE;
                //-温度センサ名
                this.m_ThermoSensorName = string.Empty;
                //-温度センサの状態
                this.m_ThermoSensorStatus = ProjectorManagerCommon.ThermoSensorStatusEnum.NONE;
                //-プロジェクタ本体内の温度
                this.m_Temperature = string.Empty;
                //-レンズアタッチメント名
                this.m_LensConnectorName = string.Empty;
                //-レンズアタッチメントの状態
                this.m_LensConnectorStatus = ProjectorManagerCommon.LensConnectorStatusEnum.NONE;
                //-入力信号名
                this.m_InputSignalName = string.Empty;
                //-エラータイプ
                this.m_ErrorType = ProjectorManagerCommon.ErrorTypeEnum.NONE;
                //-アラートコード
                this.m_AlertCode = string.Empty;            
            }
            catch
            {
                // The original exception is replaced by a parameterless System.Exception, so the
                // caller cannot tell which step failed.
                throw new System.Exception();
            }
        }

        #endregion
    }
}
