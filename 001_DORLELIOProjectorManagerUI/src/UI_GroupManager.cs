using System;
using System.Collections.Generic;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// This class be used to handle the group be used on UI.
    /// For GroupManagerForm use this class to get group information.
    /// For GroupSettingForm use this class to handle projector group matters.
    /// </summary>
    public class UI_GroupManager
    {
        #region Private members.
        // Static UI_GroupManager instance.
        // For only get one instance.
        private static UI_GroupManager m_UI_GroupManager = null;

        // Projector group list.
        private List<ProjectorGroup> m_UI_GroupList = new List<ProjectorGroup>();

        // Call engine's function.
        private ProjectorInfoManager m_ProjectorInfoManager;

        // Use to write logs.
        private static readonly ILog m_Logger = LogManager.GetLogger();

        #endregion

        #region Private methods

        /// <summary>
        /// Set private instance.
        /// </summary>
        private UI_GroupManager() { }

        #endregion

        #region Public methods
        /// <summary>
        ///  Get UI_GroupManager instance.
        /// </summary>
        /// <returns>UI_GroupManager instance.</returns>
        public static UI_GroupManager GetGroupManagerInstance(ProjectorInfoManager infoManager)
        {
            // Lazy singleton without a lock: two threads calling this at once could each create an
            // instance. The infoManager argument is used only on the first call and ignored after
            // that.
            try
            {
                m_Logger.Info("Begin");
                
                if (m_UI_GroupManager == null)
                {
                    // InfoManager is set only here, so a later call cannot replace the engine
                    // object held by the existing instance.
                    m_UI_GroupManager = new UI_GroupManager();
                    m_UI_GroupManager.InfoManager = infoManager;
                }
                m_Logger.Info("End");

                return m_UI_GroupManager;
            }
            catch (Exception exc)
            {
                m_Logger.Info(12100, exc);
                throw;
            }
            
        }

        /// <summary>
        /// UI_GroupList, not null
        /// </summary>
        public List<ProjectorGroup> UI_GroupList
        {
            get
            {
                return m_UI_GroupList;
            }
        }

        /// <summary>
        /// To set the information manager.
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
        /// To get the project group list.
        /// </summary>
        public void GetGroupList()
        {
            try
            {
                m_Logger.Info("Begin");
                // Clearing and refilling keeps the same list object, so callers holding the
                // UI_GroupList reference see the new contents.
                m_UI_GroupList.Clear();
                m_UI_GroupList.AddRange(m_ProjectorInfoManager.GroupManager.GetProjectorGroupList());
                m_Logger.Info("End");
            }
            catch (Exception exc)
            {
                m_Logger.Info(12101, exc);
                throw;
            }

        }

        /// <summary>
        /// Get the project information list.
        /// </summary>
        /// <param name="groupID">Group ID</param>
        /// <returns>the projector information list in the group</returns>
        public List<ProjectorInfo> GetProjectorList(int groupID)
        {
            // Errors below are logged and swallowed, so the caller gets an empty list both for an
            // unknown group and for a failure.
            List<ProjectorInfo> proInfoKeys = new List<ProjectorInfo>();
            try
            {
                m_Logger.Info("Begin");
                ProjectorGroup group = m_ProjectorInfoManager.GroupManager.GetGroup(groupID);
                if (group != null)
                {
                    proInfoKeys.AddRange(group.GetProjectorInfoList());
                }
                m_Logger.Info("End");
            }
            catch (Exception exc)
            {
                m_Logger.Info(12102, exc);
            }

            return proInfoKeys;
        }

        /// <summary>
        /// Get the project group.
        /// </summary>
        /// <param name="groupID">Group ID</param>
        /// <returns>projector group</returns>
        public ProjectorGroup GetProjectorGroup(int groupID)
        {
            // On an exception this returns null, the same as for a group that does not exist.
            ProjectorGroup group = null;
            try
            {
                m_Logger.Info("Begin");
                group = m_ProjectorInfoManager.GroupManager.GetGroup(groupID);
                m_Logger.Info("End");
            }
            catch (Exception exc)
            {
                m_Logger.Info(12103, exc);
            }
            return group;
        }

        /// <summary>
        /// Add the project group,
        /// can't add a existed group.
        /// </summary>
        /// <param name="group">add group</param>
        /// <returns>Int : group ID, if error,return -1</returns>
        public int AddGroup(ProjectorGroup group)
        {
            // Returns -1 only when the engine throws; any other value comes straight from the
            // engine call.
            int groupID = 0;
            try
            {
                m_Logger.Info("Begin");

                groupID = m_ProjectorInfoManager.GroupManager.AddGroup(group);

                m_Logger.Info("End");
            }
            catch (Exception exc)
            {
                m_Logger.Info(12104, exc);
                groupID = -1;
            }
            return groupID;
        }

        /// <summary>
        /// Delete the project group.
        /// </summary>
        /// <param name="groupID">Group ID</param>
        /// <returns>true : success; false : error</returns>
        public bool DelGroup(int groupID)
        {
            // A thrown exception and a refused delete both come back as false, so callers cannot
            // tell them apart.
            bool ret = false;
            try
            {
                m_Logger.Info("Begin");

                ret = m_ProjectorInfoManager.GroupManager.DelGroup(groupID);

                m_Logger.Info("End");
            }
            catch (Exception exc)
            {
                m_Logger.Info(12105, exc);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Add projector information in the project
        /// group.
        /// </summary>
        /// <param name="groupID">Group ID</param>
        /// <param name="projectorID">Projector ID</param>
        /// <returns>true : success, false : failed.</returns>
        public bool AddProjectorInfo(int groupID, string projectorID)
        {
            // Unlike the lookup methods, this rethrows after logging, so engine errors reach the
            // caller.
            try
            {
                m_Logger.Info("Begin");
                bool ret = false;
                // A null or empty ID returns false without touching the engine.
                if (!String.IsNullOrEmpty(projectorID))
                {
                    ProjectorGroup group = m_ProjectorInfoManager.GroupManager.GetGroup(groupID);
                    if (group != null)
                    {
                        ret = group.AddProjectorInfo(projectorID);
                    }
                }
                m_Logger.Info("End");
                return ret;
            }
            catch (Exception exc)
            {
                m_Logger.Info(12106, exc);
                throw;
            }
            
        }

        /// <summary>
        /// Delete projector information in the project
        /// group.
        /// </summary>
        /// <param name="groupID">Group ID</param>
        /// <param name="projectorID">Projector ID</param>
        /// <returns>true : success, false : failed.</returns>
        public bool DelProjectorInfo(int groupID, string projectorID)
        {
            try
            {
                m_Logger.Info("Begin");
                bool ret = false;

                // Same rule as adding: a null or empty ID, or an unknown group, gives false.
                if (!String.IsNullOrEmpty(projectorID))
                {
                    ProjectorGroup group = m_ProjectorInfoManager.GroupManager.GetGroup(groupID);
                    if (group != null)
                    {
                        ret = group.DeleteProjectorInfo(projectorID);
                    }
                }
                m_Logger.Info("End");
                return ret;
            }
            catch (Exception exc)
            {
                m_Logger.Info(12107, exc);
                throw;
            }
            
        }

        /// <summary>
        /// Get the projector information in the project group.
        /// </summary>
        /// <param name="groupID">Group ID</param>
        /// <param name="projectorID">Projector ID</param>
        /// <returns>projector information.</returns>
        public ProjectorInfo GetProjectorInfo(int groupID, string projectorID)
        {
            try
            {
                m_Logger.Info("Begin");

                ProjectorInfo proInfo = null;
                if (!String.IsNullOrEmpty(projectorID))
                {
                    // GetProjectorList swallows its own errors, so a failed lookup here returns
                    // null rather than throwing.
                    List<ProjectorInfo> proInfoKeys = GetProjectorList(groupID);
                    foreach (ProjectorInfo tmpProInfo in proInfoKeys)
                    {
                        // Returns the first entry that matches; null entries and entries with an
                        // empty ID are skipped.
                        if ((tmpProInfo != null) && !String.IsNullOrEmpty(tmpProInfo.ProjectorID) && (tmpProInfo.ProjectorID == projectorID))
                        {
                            proInfo = tmpProInfo;
                            break;
                        }
                    }
                }

                m_Logger.Info("End");

                return proInfo;
            }
            catch (Exception exc)
            {
                m_Logger.Info(12108, exc);
                throw;
            }
        }


        /// <summary>
        /// Get the projector group which is user group.
        /// </summary>
        /// <returns>The projector group which is user group.</returns>
        public List<ProjectorGroup> GetUserGroupList()
        {
            try
            {
                m_Logger.Info("Begin");

                // Each call copies into a new list, so changes the caller makes do not reach the
                // engine's list.
                List<ProjectorGroup> tmpGroups = new List<ProjectorGroup>();
                tmpGroups.AddRange(m_ProjectorInfoManager.GroupManager.GetUserGroupList());

                m_Logger.Info("End");

                return tmpGroups;
            }
            catch (Exception exc)
            {
                m_Logger.Info(12109, exc);
                throw;
            }
        }

        /// <summary>
        /// Get the projector group which is smart group.
        /// </summary>
        /// <returns>The projector group which is smart group.</returns>
        public List<ProjectorGroup> GetSmartGroupList()
        {
            try
            {
                m_Logger.Info("Begin");

                List<ProjectorGroup> tmpGroups = new List<ProjectorGroup>();
                tmpGroups.AddRange(m_ProjectorInfoManager.GroupManager.GetSmartGroupList());

                m_Logger.Info("End");

                return tmpGroups;
            }
            catch (Exception exc)
            {
                // This error code is the same one used for the user group list, so the log does
                // not show which list failed.
                m_Logger.Info(12109, exc);
                throw;
            }
        }

        /// <summary>
        /// Get the projector group which is default group.
        /// </summary>
        /// <returns>The projector group which is default group.</returns>
        public List<ProjectorGroup> GetDefaultGroupList()
        {
            try
            {
                m_Logger.Info("Begin");

                List<ProjectorGroup> tmpGroups = new List<ProjectorGroup>();
                tmpGroups.AddRange(m_ProjectorInfoManager.GroupManager.GetDefaultGroupList());

                m_Logger.Info("End");

                return tmpGroups;
            }
            catch (Exception exc)
            {
                // This also logs under the shared code 12109.
                m_Logger.Info(12109, exc);
                throw;
            }
        }

        #endregion
    }
}
