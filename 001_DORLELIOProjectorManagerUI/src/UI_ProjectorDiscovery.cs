/*
 * Single shared front end over ProjectorInfoManager.ProjectorDiscovery. Discovery and Update start
 * a request with DiscoveryResult or UpdateResult as the callback, keep its handle for
 * DiscoveryUpdateCancel, and return the handle's TimeoutInterval. Both callbacks pass each status
 * to the UI delegate given at creation, with true for discovery and false for update. The
 * discovery and update intervals come from a binary file under Application.CommonAppDataPath, from
 * app settings when that file is missing, or otherwise from the constants below; SaveIntervalInfo
 * writes them back. The UI timeout always comes from app settings or its default.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.AccessControl;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;
using DORLELIO.ProtocolPluginPlatform;
using System.Configuration;
using DORLELIO.ProjectorManagerUI;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// プロジェクタ発見クラス
    /// </summary>
    public class UI_ProjectorDiscovery
    {
        /// <summary>
        /// 発見/更新結果通知Delegate
        /// </summary>
        /// <param name="runTypeFlag">発見/更新フラグ</param>
        /// <param name="status">ステータス</param>
        public delegate void UI_DiscoveryUpdateResultDelegate(bool runTypeFlag, ProjectorDiscovery.DiscoveryStatusEnum status);

        /// <summary>発見/更新結果通知Delegate</summary>
        UI_DiscoveryUpdateResultDelegate m_UI_DiscoveryUpdateMethod;

        /// <summary>プロジェクタ発見クラスのインスタンス</summary>
        private static UI_ProjectorDiscovery m_UI_ProjectorDiscovery = null;

        /// <summary>ロガーのインスタンス取得</summary>
        private static readonly DORLELIO.ProjectorManagerCommon.ILog m_Logger =
            DORLELIO.ProjectorManagerCommon.LogManager.GetLogger();

        /// <summary>
        /// ファイル名を保存とする設定項目
        /// </summary>
        private const string SETTING_INTERVAL_FILE_NAME = "IntervalFilePath";

        /// <summary>
        /// ファイル名
        /// </summary>
        private const string INTERVAL_FILE_NAME = "DiscoveryUpdateInterval.dat";

        /// <summary>
        /// 発見間隔を保存とする設定項目
        /// </summary>
        private const string DISCOVERY_INTERVAL_NAME = "DiscoveryInterval";

        /// <summary>
        /// 更新間隔を保存とする設定項目
        /// </summary>
        private const string UPDATE_INTERVAL_NAME = "UpdateInterval";

        /// <summary>
        /// UIタイムアウト間隔を保存とする設定項目
        /// </summary>
        private const string SETTING_UI_TIMEOUT = "UI_TIMEOUT";

        /// <summary>
        /// デフォルト発見間隔
        /// </summary>
        private const int DEFAULT_DISCOVERY_INTERVAL = 0;

        /// <summary>
        /// デフォルト更新間隔
        /// </summary>
        private const int DEFAULT_UPDATE_INTERVAL = 60;    // 60Min

        /// <summary>
        /// デフォルトUIタイムアウト間隔
        /// </summary>
        private const int DEFAULT_UI_TIMEOUT = 1;         // 1Min

        /// <summary>
        /// 更新間隔
        /// </summary>
        private int m_UpdateInterval;

        /// <summary>
        /// 発見間隔
        /// </summary>
        private int m_DiscoveryInterval;

        /// <summary>
        /// UIタイムアウト間隔
        /// </summary>
        private int m_UITimeoutInterval;

        /// <summary>
        /// プロジェクタ情報管理
        /// </summary>
        private ProjectorInfoManager m_ProjectorInfoManager;

        /// <summary>
        /// プロジェクタ発見/更新ハンドル
        /// </summary>
        private DiscoveryRequestHandle m_discoveryRequestHandle;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private UI_ProjectorDiscovery()
        {
        }

        /// <summary>
        /// UI_ProjectorDiscovery取得
        /// </summary>
        /// <param name="infoManager">プロジェクタ情報管理</param>
        /// <param name="ui_DiscoveryUpdateMethod">発見/更新結果通知Delegate</param>
        /// <returns>UI_ProjectorDiscovery</returns>
        public static UI_ProjectorDiscovery GetProjectorDiscoveryInstance(
            ProjectorInfoManager infoManager,
            UI_DiscoveryUpdateResultDelegate ui_DiscoveryUpdateMethod)
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                // The info manager and delegate are taken only on the first call. Later calls
                // return the existing instance and ignore both arguments; the InfoManager and
                // UI_DiscoveryUpdateMethod setters can still replace them.
                if (m_UI_ProjectorDiscovery == null)
                {
                    m_UI_ProjectorDiscovery = new UI_ProjectorDiscovery();
                    m_UI_ProjectorDiscovery.InfoManager = infoManager;
                    m_UI_ProjectorDiscovery.UI_DiscoveryUpdateMethod =
                        new UI_DiscoveryUpdateResultDelegate(ui_DiscoveryUpdateMethod);
                }

                m_Logger.Info(CommonDefine.OUT_PARAM);

                return m_UI_ProjectorDiscovery;
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12400, ex);
                throw;
            }
        }

        /// <summary>
        /// 更新間隔
        /// </summary>
        public int UpdateInterval
        {
            get
            {
                return m_UpdateInterval;
            }

            set
            {
                // The interval setters only change memory; SaveIntervalInfo must run for a new
                // value to reach the file.
                m_UpdateInterval = value;
            }
        }

        /// <summary>
        /// プロジェクタ情報管理
        /// </summary>
        public ProjectorInfoManager InfoManager
        {
            get
            {
                return m_ProjectorInfoManager;
            }

            set
            {
                m_ProjectorInfoManager = value;
            }
        }

        /// <summary>
        /// 発見間隔
        /// </summary>
        public int DiscoveryInterval
        {
            get
            {
                return m_DiscoveryInterval;
            }

            set
            {
                m_DiscoveryInterval = value;
            }
        }

        /// <summary>
        /// UIタイムアウト間隔
        /// </summary>
        public int UITimeoutInterval
        {
            get
            {
                // Set only by LoadIntervalInfo; before that runs it holds the int default 0.
                return m_UITimeoutInterval;
            }
        }

        /// <summary>
        /// 発見/更新結果通知Delegate
        /// </summary>
        public UI_DiscoveryUpdateResultDelegate UI_DiscoveryUpdateMethod
        {
            set
            {
                m_UI_DiscoveryUpdateMethod = value;
            }
        }

        /// <summary>
        /// 発見処理
        /// </summary>
        public uint Discovery()
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                m_Logger.Debug("<Start> Discovery Projector");

                // Discovery and Update share this handle field and each overwrites it, so a cancel
                // reaches only the most recent request. Results arrive through DiscoveryResult.
                m_discoveryRequestHandle =
                    m_ProjectorInfoManager.ProjectorDiscovery.Discovery(DiscoveryResult);

                m_Logger.Info(CommonDefine.OUT_PARAM);

                return m_discoveryRequestHandle.TimeoutInterval;
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12401, ex);
                throw;
            }
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        public uint Update()
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                m_Logger.Debug("<Start> Update Projector");

                // This overwrites the same handle field as Discovery; results arrive through
                // UpdateResult.
                m_discoveryRequestHandle =
                    m_ProjectorInfoManager.ProjectorDiscovery.GetProjectorInfo(UpdateResult);

                m_Logger.Info(CommonDefine.OUT_PARAM);

                return m_discoveryRequestHandle.TimeoutInterval;
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12402, ex);
                throw;
            }
        }

        /// <summary>
        /// 発見/更新中止処理
        /// </summary>
        public void DiscoveryUpdateCancel()
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                m_Logger.Debug("<Cancel> Discovery/Update Projector");

                // Passes the last stored handle, which is null before any Discovery or Update
                // call. With no ProjectorDiscovery on the manager, nothing is cancelled.
                if (m_ProjectorInfoManager.ProjectorDiscovery != null)
                {
                    m_ProjectorInfoManager.ProjectorDiscovery.Cancel(m_discoveryRequestHandle);
                }

                m_Logger.Info(CommonDefine.OUT_PARAM);
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12403, ex);
                throw;
            }
        }

        /// <summary>
        /// 発見通知
        /// </summary>
        /// <param name="status">ステータス</param>
        public void DiscoveryResult(ProjectorDiscovery.DiscoveryStatusEnum status)
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                // Every status is forwarded, not only Complete, which just adds the end log line.
                // Exceptions, including ones thrown by the UI delegate, are logged here and not
                // rethrown to the code that invoked this callback.
                if (status == ProjectorDiscovery.DiscoveryStatusEnum.Complete)
                {
                    m_Logger.Debug("<End> Discovery Projector");
                }

                m_UI_DiscoveryUpdateMethod(true, status);

                m_Logger.Info(CommonDefine.OUT_PARAM);
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12404, ex);
            }
        }

        /// <summary>
        /// 更新通知
        /// </summary>
        /// <param name="status">ステータス</param>
        public void UpdateResult(ProjectorDiscovery.DiscoveryStatusEnum status)
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                if (status == ProjectorDiscovery.DiscoveryStatusEnum.Complete)
                {
                    m_Logger.Debug("<End> Update Projector");
                }

                // Same flow as DiscoveryResult but with false, so one UI handler can tell an
                // update result from a discovery result.
                m_UI_DiscoveryUpdateMethod(false, status);

                m_Logger.Info(CommonDefine.OUT_PARAM);
            }
            catch (Exception ex)
            {
                m_Logger.Error(CommonDefine.E_CODE_12405, ex);
            }
        }

        /// <summary>
        /// 発見/更新間隔読み込み
        /// </summary>
        public void LoadIntervalInfo()
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                string intervalFilePath = string.Empty;
                string setIntervalFileName = string.Empty;

                setIntervalFileName = ConfigurationManager.AppSettings[SETTING_INTERVAL_FILE_NAME];
                if (string.IsNullOrEmpty(setIntervalFileName) == true)
                {
                    intervalFilePath = Path.Combine(Application.CommonAppDataPath, INTERVAL_FILE_NAME);
                }
                else
                {
                    intervalFilePath = Path.Combine(Application.CommonAppDataPath, setIntervalFileName);
                }

                // Precedence: a saved file wins over app settings, and app settings win over the
                // defaults, discovery 0 and update 60. The default 60 equals
                // DiscovryIntervalEnum.ONE_HOUR. The file stores uint values, which are cast back
                // to int here.
                if (File.Exists(intervalFilePath))
                {
                    using (FileStream paramStream = new FileStream(intervalFilePath, FileMode.Open, FileAccess.Read))
                    {
                        BinaryFormatter binaryStream = new BinaryFormatter();
                        binaryStream.Binder = new SavedDataBinder();

                        DiscoveryUpdateInterval discoveryUpdateInterval = (DiscoveryUpdateInterval)binaryStream.Deserialize(paramStream);

                        // A file that deserializes to null falls back to the same defaults as a
                        // missing file.
                        if (discoveryUpdateInterval != null)
                        {
                            this.m_DiscoveryInterval = (int)discoveryUpdateInterval.DiscoveryInterval;
                            this.m_UpdateInterval = (int)discoveryUpdateInterval.UpdateInterval;
                        }
                        else
                        {
                            this.m_DiscoveryInterval = DEFAULT_DISCOVERY_INTERVAL;
                            this.m_UpdateInterval = DEFAULT_UPDATE_INTERVAL;;
                        }
                    }
                }
                else
                {
                    // 設定ファイルにあらかじめ設定されている間隔を取得
                    // 取得できなければ、上記のデフォルト値
                    this.m_DiscoveryInterval = DEFAULT_DISCOVERY_INTERVAL;
                    this.m_UpdateInterval = DEFAULT_UPDATE_INTERVAL;
                    // int.Parse throws on non-numeric text, and the catch at the end then resets
                    // all three intervals. For example, a DiscoveryInterval setting of "abc"
                    // leaves discovery 0, update 60 and UI timeout 1.
                    string strInterval = ConfigurationManager.AppSettings[DISCOVERY_INTERVAL_NAME];
                    if (string.IsNullOrEmpty(strInterval) == false)
                    {
                        this.m_DiscoveryInterval = int.Parse(strInterval);
                    }
                    strInterval = ConfigurationManager.AppSettings[UPDATE_INTERVAL_NAME];
                    if (string.IsNullOrEmpty(strInterval) == false)
                    {
                        this.m_UpdateInterval = int.Parse(strInterval);
                    }
                }
                {
                    // UIタイムアウト間隔読み込み処理
                    // ExeファイルにSETTING_UI_TIMEOUTの設定がない場合、DEFAULT_UI_TIMEOUTを設定する
                    string setInterval = ConfigurationManager.AppSettings[SETTING_UI_TIMEOUT];
                    // Runs after either branch above. Convert.ToInt32 also throws on non-numeric
                    // text, ending in the same reset.
                    if (string.IsNullOrEmpty(setInterval) == true)
                    {
                        m_UITimeoutInterval = DEFAULT_UI_TIMEOUT;
                    }
                    else
                    {
                        m_UITimeoutInterval = Convert.ToInt32(setInterval);
                    }

                    m_Logger.Info(CommonDefine.OUT_PARAM);
                }
            }
            catch (Exception ex)
            {
                // Failures are not rethrown here, so the caller continues with the defaults in
                // place.
                m_DiscoveryInterval = DEFAULT_DISCOVERY_INTERVAL;
                m_UpdateInterval = DEFAULT_UPDATE_INTERVAL;
                m_UITimeoutInterval = DEFAULT_UI_TIMEOUT;

                m_Logger.Error(CommonDefine.E_CODE_12406, ex);
            }
        }

        /// <summary>
        /// 発見/更新処理
        /// </summary>
        public void SaveIntervalInfo()
        {
            try
            {
                m_Logger.Info(CommonDefine.IN_PARAM);

                string intervalFilePath = string.Empty;
                string setIntervalFileName = string.Empty;

                DiscoveryUpdateInterval discoveryUpdateInterval = new DiscoveryUpdateInterval();
                // The values are cast from int to uint for storage, and LoadIntervalInfo casts
                // them back.
                discoveryUpdateInterval.DiscoveryInterval = (uint)m_DiscoveryInterval;
                discoveryUpdateInterval.UpdateInterval = (uint)m_UpdateInterval;

                setIntervalFileName = ConfigurationManager.AppSettings[SETTING_INTERVAL_FILE_NAME];
                if (string.IsNullOrEmpty(setIntervalFileName) == true)
                {
                    intervalFilePath = Path.Combine(Application.CommonAppDataPath, INTERVAL_FILE_NAME);
                }
                else
                {
                    intervalFilePath = Path.Combine(Application.CommonAppDataPath, setIntervalFileName);
                }

                // Same path rules as LoadIntervalInfo. The old file is deleted, an empty one is
                // created carrying the added Everyone Modify rule (a failure there is only
                // logged), then FileMode.Create truncates it and writes the intervals.
                if (File.Exists(intervalFilePath) == true)
                {
                    File.Delete(intervalFilePath);
                }

                try
                {
                    // ファイルアクセス権付与
                    FileSecurity fileSecurity = new FileSecurity(Application.CommonAppDataPath, AccessControlSections.Access);
                    FileSystemAccessRule rule = new FileSystemAccessRule("Everyone",
                                                                         FileSystemRights.Modify,
                                                                         AccessControlType.Allow);
                    fileSecurity.AddAccessRule(rule);
                    using (new FileStream(intervalFilePath,
                                          FileMode.Create,
                                          FileSystemRights.FullControl,
                                          FileShare.None,
                                          8,
                                          FileOptions.None,
                                          fileSecurity))
                    {
                    }
                }
                catch (Exception accessException)
                {
                    m_Logger.Error("Add AccessRights Error.", accessException);
                }

                using (FileStream paramStream = new FileStream(intervalFilePath, FileMode.Create, FileAccess.Write))
                {
                    BinaryFormatter binaryStream = new BinaryFormatter();
                    binaryStream.Serialize(paramStream, discoveryUpdateInterval);
                }

                m_Logger.Info(CommonDefine.OUT_PARAM);
            }
            catch (Exception ex)
            {
                // Unlike LoadIntervalInfo, a failure here is logged and rethrown to the caller.
                m_Logger.Error(CommonDefine.E_CODE_12407, ex);
                throw;
            }
        }
    }
}
