/*
 * Holds the single shared store of projector records, both discovered and added by hand, together
 * with the plugin manager, discovery object and group manager that serve them. GetProInfoManager
 * creates the instance on the first call and counts each caller. On first use it loads the plugin
 * DLLs, reads the saved projector list, checks that every saved projector's plugin is loaded, and
 * then builds discovery and the GroupManager. Callers merge, scrub, delete and look up records by
 * string ProjectorID, and FinalizeInstance writes the projector and group files and unloads the
 * plugins. Each Dispose lowers the caller count, and the shared parts are released only when the
 * count reaches zero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Configuration;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProtocolPluginPlatform;
using System.Security.AccessControl;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// Manager for projector information.
    /// </summary>
    public class ProjectorInfoManager : IDisposable
    {
        #region const variable
        /// <summary>
        /// Appsettings key name for ProjectorListFile
        /// </summary>
        private const string SETTING_PROJECTOR_LIST_FILE_NAME = "ProjectorListFileName";

        /// <summary>
        /// ProjectorList file name
        /// </summary>
        private const string PROJECTOR_LIST_FILE_NAME = "ProjectorList.dat";

        #endregion

        #region member variable
        /// <summary>
        /// Manage protocol plugin
        /// </summary>
        private ProtocolPluginManager m_ProtocolPluginManager;

        /// <summary>
        /// Manage group
        /// </summary>
        private GroupManager m_GroupManager;

        /// <summary>
        /// Projector discovery
        /// </summary>
        private ProjectorDiscovery m_ProjectorDiscovery;

        /// <summary>
        /// List of all projector information
        ///     Auto Discover
        ///     Manually Add
        /// </summary>
        private List<ProjectorInfoUpdater> m_ProjectorList;

        /// <summary>
        /// Instance
        /// </summary>
        private static ProjectorInfoManager m_proinfomanager = null;

        /// <summary>
        /// singleton number
        /// </summary>
        static int singletonCnt = 0;

        /// <summary>
        /// logger
        /// </summary>
        private static readonly ILog m_logger = LogManager.GetLogger();

        /// <summary>
        /// initialized flg
        /// </summary>
        private bool m_bInitialize;

        /// <summary>
        /// disposed flg
        /// </summary>
        protected bool m_bDisposed = false;

        #endregion


        #region property

        /// <summary>
        /// Get protocol information management
        /// </summary>
        public ProtocolPluginManager ProtocolPluginManager
        {
            // Null until InitializeInstance has finished, and null again after the last Dispose
            // releases it. The same holds for the GroupManager and ProjectorDiscovery properties.
            get { return m_ProtocolPluginManager; }
        }

        /// <summary>
        /// Obtain the projector group management information
        /// </summary>
        public GroupManager GroupManager
        {
            get { return m_GroupManager; }
        }

        /// <summary>
        /// Manage auto-discover projector connected to the network
        /// </summary>
        public ProjectorDiscovery ProjectorDiscovery
        {
            get { return m_ProjectorDiscovery; }
        }

        #endregion

        #region constructor
        /// <summary>
        /// Constructor
        /// </summary>
        private ProjectorInfoManager()
        {
            // Only sets the flag. All real setup is left to InitializeInstance, so a failed setup
            // can be retried on the next GetProInfoManager call.
            m_bInitialize = false;
        }

        /// <summary>
        /// Get single instance of ProjectorInfoManager.
        /// </summary>
        /// <returns>Instance of ProjectorInfoManager</returns>
        public static ProjectorInfoManager GetProInfoManager()
        {
            try
            {
                // After the final Dispose sets m_proinfomanager to null, the next call here builds
                // a fresh instance.
                if (m_proinfomanager == null)
                {
                    m_proinfomanager = new ProjectorInfoManager();
                }

                // Each call counts as one holder that must later call Dispose once. The count
                // rises before InitializeInstance, so a call whose initialization throws has still
                // been counted. For example, two callers give a count of 2, and only the second
                // Dispose releases the shared parts.
                singletonCnt++;

                // Runs on every call but returns early once m_bInitialize is set, so only the
                // first successful call does the loading.
                m_proinfomanager.InitializeInstance();

                return m_proinfomanager;
            }
            catch (Exception e)
            {
                m_logger.Error(20000, e);
                throw;
            }
        }

        /// <summary>
        /// Initialize instance
        /// </summary>
        private void InitializeInstance()
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                // The order below matters. Plugins load before the saved list so that
                // CheckExistUsingPlugin can compare against the loaded discovery plugins. A saved
                // projector whose plugin is missing throws PluginMismatchException, which stops
                // startup before discovery or groups are created.
                if (m_bInitialize)
                {
                    return;
                }

                // Class protocolPluginManager
                m_ProtocolPluginManager = new ProtocolPluginManager();

                // PluginDLL
                m_ProtocolPluginManager.LoadProtocolPluginDLL();

                // Projector List
                m_ProjectorList = new List<ProjectorInfoUpdater>();

                // ProjectorList
                LoadProjecterInfo(m_ProjectorList);

                // Plugin id
                CheckExistUsingPlugin(m_ProjectorList, m_ProtocolPluginManager.GetDiscoveryPluginList());

                // Projector discovery
                m_ProjectorDiscovery = new ProjectorDiscovery();

                // Group Manager
                m_GroupManager = new GroupManager();

                // Set last, so any exception above leaves the instance uninitialized. The next
                // GetProInfoManager call then starts setup over, creating a new
                // ProtocolPluginManager and reading the file again.
                m_bInitialize = true;

                m_logger.Info("End");
            }
            catch (Exception e)
            {
                m_logger.Error(20001, e);
                throw;
            }
        }

        #endregion

        #region destructors

        /// <summary>
        /// Finalize instance
        /// </summary>
        public void FinalizeInstance()
        {
            try
            {
                m_logger.Info("Begin");
                // Requires a completed initialization. Both files are written before the plugin
                // DLLs are unloaded; if either save throws, the unload is skipped and the
                // exception propagates.
                ThrowExceptionIfDisposed();
                ThrowExceptionIfNotInitialize();

                //Serialize
                SaveProjectorInfo();

                //Serialize
                m_GroupManager.SaveGroupList();

                //Unload
                m_ProtocolPluginManager.UnLoadProtocolPluginDLL();
                m_logger.Info("End");
            }
            catch (Exception e)
            {
                m_logger.Error(20002, e);
                throw;
            }
        }

        #endregion

        #region util method

        /// <summary>
        /// Deserialize projectorList
        /// </summary>
        /// <param name="list">Projector data</param>
        private void LoadProjecterInfo(List<ProjectorInfoUpdater> list)
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();

                // ProjectorListFileName setting
                string fileName = string.Empty;
                // The path comes from the ProjectorListFileName app setting, or ProjectorList.dat
                // when that setting is missing or empty, under the common application-data folder.
                // SaveProjectorInfo resolves it the same way.
                string keyFileName = ConfigurationManager.AppSettings[SETTING_PROJECTOR_LIST_FILE_NAME];
                if (string.IsNullOrEmpty(keyFileName))
                {
                    fileName = System.IO.Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, PROJECTOR_LIST_FILE_NAME);
                }
                else
                {
                    fileName = System.IO.Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, keyFileName);
                }

                // File is existing?
                if (!File.Exists(fileName))
                {
                    // A missing file is normal on a first run and leaves the list empty.
                    return;
                }

                using (FileStream sr = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {

                    BinaryFormatter deserializer = new BinaryFormatter();
                    // The binder is set before Deserialize, so stored type names resolve through
                    // SavedDataBinder, as in GroupManager.
                    deserializer.Binder = new SavedDataBinder();
                    Object dest = deserializer.Deserialize(sr);
                    List<ProjectorInfoUpdater> projectorList = (List<ProjectorInfoUpdater>)dest;

                    // The deserialized records are appended to the caller's list as they are, with
                    // no copying and no ID check.
                    list.AddRange(projectorList);
                }
                m_logger.Info("End");
            }
            catch (Exception e)
            {
                m_logger.Error(20003, e);
                // Any read or cast failure is logged and wrapped in LoadProjectorListException,
                // which InitializeInstance logs and rethrows.
                throw new LoadProjectorListException(e);
            }
        }

        /// <summary>
        /// Write the file informations in projector(type is "projectorList.dat") to serialization
       /// </summary>
        private void SaveProjectorInfo()
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();
                ThrowExceptionIfNotInitialize();

                // ProjectorListFileName setting

                string fileName = string.Empty;
                string keyFileName = ConfigurationManager.AppSettings[SETTING_PROJECTOR_LIST_FILE_NAME];
                if (string.IsNullOrEmpty(keyFileName))
                {
                    fileName = System.IO.Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, PROJECTOR_LIST_FILE_NAME);
                }
                else
                {
                    fileName = System.IO.Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, keyFileName);
                }

                //PC の電源OFFの後End Discoveryしないと次回PC起動して、PowerManage -> AddCommon->ERROR_LOG情報 _EngineSystemError_AddPluginDLL: DORLELIOEngine.PluginMismatchException して、起動できるない問題修正
                try
                {
                    // Creates the file empty, with a Modify rule for the Everyone group added to
                    // the rules read from the common application-data folder, so the file can
                    // later be rewritten under another account. A failure here is only logged, and
                    // the write below still runs.
                    FileSecurity accessControl = new FileSecurity(System.Windows.Forms.Application.CommonAppDataPath
                        , AccessControlSections.Access);

                    FileSystemAccessRule accessRule = new FileSystemAccessRule("Everyone",
                                                                           FileSystemRights.Modify,
                                                                           AccessControlType.Allow);
                    accessControl.AddAccessRule(accessRule);
                    using (FileStream fs = new FileStream(fileName, System.IO.FileMode.Create, FileSystemRights.FullControl,
                                                           FileShare.None, 8, FileOptions.None, accessControl))
                    {

                    }

                }
                catch (Exception ex)
                {
                    m_logger.Error("Add AccessRights Error.", ex);
                }

                // Unlike SaveGroupList, the list is written even when it is empty, so the file
                // exists after every successful save. FileMode.Create truncates any earlier
                // content.
                using (FileStream sr = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    BinaryFormatter serializer = new BinaryFormatter();
                    serializer.Serialize(sr, m_ProjectorList);
                }
                m_logger.Info("End");
            }
            catch (Exception e)
            {
                m_logger.Error(20004, e);
                // Every failure, including a missing initialization, is logged and wrapped in
                // SaveProjectorListException.
                throw new SaveProjectorListException(e);
            }
        }

        #endregion

        #region general method
        /// <summary>
        /// Get project lists
        /// </summary>
        /// <returns>Get project information</returns>
        internal List<ProjectorInfoUpdater> GetProjectorList()
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();
                ThrowExceptionIfNotInitialize();

                // The returned list is new and holds the same ProjectorInfoUpdater objects.
                // Callers can reorder it freely, but a change to an entry changes the stored
                // record.
                m_logger.Info("End");
                //Copy list
                return new List<ProjectorInfoUpdater>(m_ProjectorList);
            }
            catch (Exception e)
            {
                m_logger.Error(20005, e);
                throw;
            }
        }


        /// <summary>
        /// プロジェクタ情報初期化
        /// Called by nothing: on the projectors read from the saved list, ClearDetailData would also
        /// blank the user's Comment, which has to survive a restart.
        /// </summary>
        /// <param name="inProjList">処理対象のプロジェクタリスト</param>
        internal static void InitProjectorInfoStatus(List<ProjectorInfoUpdater> inProjList)
        {
            // 引数がnullの場合は、処理を行わない
            if (inProjList == null)
            {
                return;
            }

            // プロジェクタリスト解析
            foreach (ProjectorInfoUpdater projInfo in inProjList)
            {
                // エントリが存在しなければ、処理を行わない
                if (projInfo == null)
                {
                    continue;
                }

                // Entries are cleared in place, so the caller's own objects are changed. A null
                // list and null entries are skipped without error.
                projInfo.ClearDetailData();
            }

            return;
        }
        /// <summary>
        /// Add to ProjectorInfo
        /// </summary>
        /// <param name="proInfoUpdterList">Added projector informantion</param>
        /// <param name="isDiscovery">Auto discover flg</param>
        /// <returns>Sucessful=true Failed=false</returns>
        /// <exception cref="NullReferenceException">NULL reference error (NullReferenceException)</exception> 
        internal bool MergeProjectorInfoList(List<ProjectorInfoUpdater> proInfoUpdterList, bool isDiscovery)
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();
                ThrowExceptionIfNotInitialize();
                // A null list is rejected before any change. For each incoming record, every
                // stored record with the same ProjectorID under a case-sensitive string.Compare
                // gets MergeProjectorInfo; the inner loop does not stop at the first match.
                CmnFunc.ThrowIfNullParam(proInfoUpdterList);

                foreach (ProjectorInfoUpdater proInfoUpdter in proInfoUpdterList)
                {
                    bool isExist = false;
                    //Duplicate checking of IP
                    foreach (ProjectorInfoUpdater tmp in m_ProjectorList)
                    {
                        //When the same of all information, overwrite
                        if (0 == string.Compare(tmp.ProjectorID, proInfoUpdter.ProjectorID))
                        {
                            // mergeDetail
                            tmp.MergeProjectorInfo(proInfoUpdter);
                            isExist = true;
                        }                                                                           
                    }

                    // Unmatched records are appended only when isDiscovery is true; otherwise they
                    // are dropped. For example, merging IDs A and C into a store holding A and B
                    // updates A, and in discovery mode also adds C; otherwise C is ignored.
                    if (isDiscovery && (!isExist))
                    {
                        //add DiscoverList
                        m_ProjectorList.Add(proInfoUpdter);
                    }
                }
                m_logger.Info("End");
                // Always true when no exception occurs; failures are rethrown rather than returned
                // as false.
                return true;
            }
            catch (Exception e)
            {
                m_logger.Error(20006, e);
                throw;
            }
        }

        /// <summary>
        /// Walks every stored record, calling Scrub and then ResetFlag on each, and returns true
        /// unless an exception is rethrown. It requires an initialized, undisposed instance.
        /// </summary>
        internal bool ScrubProjectorInfoUpdater()
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();
                ThrowExceptionIfNotInitialize();

                foreach (ProjectorInfoUpdater proInfoUpdter in m_ProjectorList)
                {
                    proInfoUpdter.Scrub();
                    // scrubered
                    proInfoUpdter.ResetFlag();
                }
                m_logger.Info("End");
                return true;
            }
            catch (Exception e)
            {
                m_logger.Error(20015, e);
                throw;
            }
        }

        /// <summary>
        /// Delete selected ProjectorInfo
        /// </summary>
        /// <param name="projectorinfoId">Projector ID</param>
        /// <returns>Sucessful:True Failed:False</returns>
        /// <exception cref="NullReferenceException">NULL reference error</exception>
        /// <exception cref="InvalidOperationException">Invalid status</exception>
        internal bool DeleteProjectorInfo(string projectorinfoId)
        {
            bool bRet = false;
            try
            {
                m_logger.Info("Begin");
                bRet = false;
                ThrowExceptionIfDisposed();
                ThrowExceptionIfNotInitialize();
                CmnFunc.ThrowIfNullParam(projectorinfoId);

                foreach (ProjectorInfoUpdater proInfoUpdter in m_ProjectorList)
                {
                    // Only a record in DISCONNECT status may be removed. A matching record in any
                    // other status throws InvalidOperationException, and an ID with no match
                    // returns false.
                    if (0 == string.Compare(proInfoUpdter.ProjectorID, projectorinfoId))
                    {
                        //Verify the state that can be deleted
                        if (StatusEnum.DISCONNECT == proInfoUpdter.Status)
                        {
                            // Breaking right after Remove keeps the foreach from moving on over
                            // the changed list.
                            bRet = m_ProjectorList.Remove(proInfoUpdter);
                            break;
                        }
                        else
                        {
                            m_logger.Error(20100);
                            throw new InvalidOperationException();

                        }
                    }
                }
                m_logger.Info("End");
                return bRet;
            }
            catch (Exception e)
            {
                m_logger.Error(20007, e);
                throw;
            }

        }

        /// <summary>
        /// Get the Projector Information
        /// </summary>
        /// <param name="projectorinfoId">Projector ID</param>
        /// <returns>Get the Projector Information</returns>
        /// <exception cref="NullReferenceException">NULL reference error</exception>
        public ProjectorInfo GetProjectorInfo(string projectorinfoId)
        {
            try
            {
                m_logger.Info("Begin");
                ThrowExceptionIfDisposed();
                ThrowExceptionIfNotInitialize();
                CmnFunc.ThrowIfNullParam(projectorinfoId);

                ProjectorInfo projectorInfo = null;

                // The foreach casts each ProjectorInfoUpdater to ProjectorInfo. The first record
                // whose ID matches is returned, and null when none matches.
                foreach (ProjectorInfo proInfo in m_ProjectorList)
                {
                    if (0 == string.Compare(proInfo.ProjectorID, projectorinfoId))
                    {
                        projectorInfo = proInfo;
                        break;
                    }
                }
                m_logger.Info("End");
                return projectorInfo;
            }
            catch (Exception e)
            {
                m_logger.Error(20008, e);
                throw;
            }
        }


        #region CheckExistPlugin
        /// <summary>
        /// The exists ID of plugin check
        /// </summary>
        private void CheckExistUsingPlugin(List<ProjectorInfoUpdater> projectorList, List<DiscoveryPlugin> pluginList)
        {
            try
            {
                // Every saved projector must name a PluginID held by at least one discovery
                // plugin. An empty projector list always passes, while any saved projector with an
                // empty plugin list throws.
                foreach (ProjectorInfoUpdater projectorInfo in projectorList)
                {
                    bool isExist = false;
                    foreach (DiscoveryPlugin discoveryPlugin in pluginList)
                    {
                        if (projectorInfo.PluginID == discoveryPlugin.PluginID)
                        {
                            //exist
                            isExist = true;                            
                        }
                    }

                    // Plugin id is not Exist
                    if (!isExist)
                    {
                        m_logger.Error(20101);
                        // Startup fails on the first projector with an unknown plugin, and the
                        // remaining ones are not checked.
                        throw new PluginMismatchException();
                    }
                }
            }
            catch (Exception e)
            {
                m_logger.Error(20009, e);
                throw;
            }
        }
        #endregion

        #endregion

        #region IDisposable デストラクタ
        /// <summary>
        /// IDisposableの
        /// <see cref="IDisposable"/>
        /// による実装。
        /// </summary>
        public void Dispose()
        {
            // To prevent this class's finalizer (if present) from
            // running it's cleanup code since we already cleaned up
            // our resources.
            GC.SuppressFinalize(this);

            // Copes with the scenario where the
            // consumer doesn't call Dispose.
            Dispose(true);
        }

        /// <summary>
        /// 管理されたリソースを使用するオブジェクトによって
        /// アンマネージ リソースの解放およびリセットを行います。
        /// </summary>
        /// <param name="disposing">
        /// 管理されたリソースとアンマネージ リソースを解放する場合には
        /// <see langword="true"/> を、
        /// 管理されたリソースを解放しない場合には<see langword="false"/> を設定します。
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // 二重参照を回避する。
            if (m_bDisposed)
            {
                // Once the instance is disposed, further calls do nothing.
                return;
            }

            // With disposing false, nothing is released here.
            if (disposing)
            {
                // 参照数を減らし、ゼロになったら後処理を行います。
                // destructors
                singletonCnt--;
                // Each Dispose lowers the shared count. Only the call that brings it to zero
                // releases discovery, the plugin manager, the projector list and the group
                // reference, and only that call marks the instance disposed; earlier calls leave
                // everything usable.
                if (singletonCnt == 0)
                {
                    // The parts are reached through the static field rather than through this, so
                    // the release acts on the current singleton.
                    if (m_proinfomanager.m_ProjectorDiscovery != null)
                    {
                        m_proinfomanager.m_ProjectorDiscovery.Dispose();
                        m_proinfomanager.m_ProjectorDiscovery = null;
                    }

                    if (m_proinfomanager.m_ProtocolPluginManager != null)
                    {
                        m_proinfomanager.m_ProtocolPluginManager.Dispose();
                        m_proinfomanager.m_ProtocolPluginManager = null;
                    }

                    if (m_proinfomanager.m_ProjectorList != null)
                    {
                        m_proinfomanager.m_ProjectorList.Clear();
                        m_proinfomanager.m_ProjectorList = null;
                    }

                    if (m_proinfomanager.m_GroupManager != null)
                    {
                        // The group manager's data is not saved here, so FinalizeInstance must run
                        // first for group changes to persist.
                        m_proinfomanager.m_GroupManager = null;
                    }

                    // Clearing the static field lets the next GetProInfoManager create a new
                    // instance.
                    m_proinfomanager = null;
                    m_bDisposed = true;
                }
            }
        }

        /// <summary>
        /// オブジェクトが破棄された状態を確認し<see cref="ObjectDisposedException"/>を送出します。 
        /// </summary>
        /// <exception cref="ObjectDisposedException">
        /// オブジェクトが破棄された状態の時に送出されます。
        /// </exception>
        protected void ThrowExceptionIfDisposed()
        {
            m_logger.Info("Begin");
            // Called at the start of most operations, so calls on this instance after the final
            // Dispose raise ObjectDisposedException.
            if (m_bDisposed)
            {
                m_logger.Error(20011);
                throw new ObjectDisposedException("ProjectorInfoManager");
            }
            m_logger.Info("End");
        }
        #endregion

        /// <summary>
        /// 未初期化状態を確認し<see cref="InvalidOperationException"/>を送出します。 
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// オブジェクトが未初期化状態の時に送出されます。
        /// </exception>
        private void ThrowExceptionIfNotInitialize()
        {
            m_logger.Info("Begin");

            // Guards the methods that use the loaded list and managers, which exist only after
            // InitializeInstance has finished.
            if (!m_bInitialize)
            {
                m_logger.Error(20012);
                throw new InvalidOperationException();
            }
            m_logger.Info("End");
        }
    }
}
