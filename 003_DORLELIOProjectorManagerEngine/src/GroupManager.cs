/*
 * Keeps the in-memory list of projector groups and stores the non-default ones in a binary file
 * under the common application-data folder. The constructor first adds six built-in groups and
 * then appends any groups read from the file, so the built-ins start at the front of the list.
 * Callers add, replace, delete and look up groups by integer ID against that one list. Nothing is
 * written until SaveGroupList runs. It rewrites the file from every group whose type is not
 * DEFAULT, or deletes the file when there are none. The lookup helpers filter the same list by
 * GroupType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Configuration;
using DORLELIO.ProjectorManagerCommon;
using DORLELIO.ProjectorManagerEngine.Properties;
using System.Security.AccessControl;
using System.Security.Principal;

namespace DORLELIO.ProjectorManagerEngine
{
    /// <summary>
    /// Class to manage group information
    /// </summary>
    public class GroupManager
    {
        #region const variable
        /// <summary>
        /// Appsettings key name for GroupListFile
        /// </summary>
        private const string SETTING_GROUP_LIST_FILE_NAME = "GroupListFileName";

        /// <summary>
        /// GroupList file name
        /// </summary>
        private const string GROUP_LIST_FILE_NAME = "GroupList.dat";

        #endregion

        #region member variable
        /// <summary>
        /// Stored list of projector group information
        /// </summary>
        private List<ProjectorGroup> m_ProjectorGroupList;

        /// <summary>
        /// logger
        /// </summary>
        [NonSerializedAttribute] private readonly ILog m_logger = LogManager.GetLogger();

        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        internal GroupManager()
        {
            // The list must exist before CreateDefaultGroup and LoadGroupList run, because both
            // append to it. Built-ins are added first, so they sit ahead of any loaded groups.
            m_logger.Info("Begin");

            // Initialize List
            m_ProjectorGroupList = new List<ProjectorGroup>();

            // Initialize DefaultGroup
            CreateDefaultGroup();

            // Deserialize all
            LoadGroupList();

            // If LoadGroupList throws, its LoadGrouListException escapes this constructor and no
            // GroupManager is created, even though the default groups were already built.
            m_logger.Info("Deserialize End");
        }

        /// <summary>
        /// Groupmliste laden
        /// </summary>
        /// <exception cref="LoadGrouListException">Error by LoadProjecterInfo;GroupList.datcouldnt be loaded</exception> 
        private void LoadGroupList()
        {
            // The path is resolved the same way as in SaveGroupList: the GroupListFileName app
            // setting, or GroupList.dat when that setting is missing or empty, combined with the
            // common application-data folder. Keep both methods in step, or saved groups will not
            // be found on the next start.
            try
            {
                m_logger.Info("Begin");
                // GroupListFileName setting
                string fileName = string.Empty;
                string keyFileName = ConfigurationManager.AppSettings[SETTING_GROUP_LIST_FILE_NAME];
                if (string.IsNullOrEmpty(keyFileName))
                {
                    fileName = System.IO.Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, GROUP_LIST_FILE_NAME);
                }
                else
                {
                    fileName = System.IO.Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, keyFileName);
                }


                // A missing file means no user groups were saved. The list then keeps only the
                // built-in groups and no error is raised.
                if (!File.Exists(fileName))
                {
                    return;
                }

                using (FileStream sr = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {

                    BinaryFormatter deserializer = new BinaryFormatter();
                    // The binder is set before Deserialize, so type resolution for the stored
                    // objects goes through SavedDataBinder.
                    deserializer.Binder = new SavedDataBinder();
                    Object dest = deserializer.Deserialize(sr);
                    // The cast expects the file to hold a List of ProjectorGroup, which is what
                    // SaveGroupList writes. Any other content throws InvalidCastException, which
                    // the catch below wraps.
                    List<ProjectorGroup> list = (List<ProjectorGroup>)dest;

                    foreach (ProjectorGroup obj in list)
                    {
                        // Each stored group is passed through the ProjectorGroup(obj) constructor,
                        // and that result, not the deserialized object, is what enters the list.
                        ProjectorGroup projectorGroup = new ProjectorGroup(obj);

                        m_ProjectorGroupList.Add(projectorGroup);
                    }
                }
                m_logger.Info("End");
            }
            catch (Exception e)
            {
                // Every failure, including a corrupt file or a failed path lookup, is logged and
                // rethrown as LoadGrouListException with the original as inner exception.
                m_logger.Error(21000, e);
                throw new LoadGrouListException(e);
            }
        }

        /// <summary>
        /// Saves group information as Binary File.
        /// </summary>
        /// <exception cref="SaveGrouListException">Error by SaveGroupList;GroupList.dat couldnt be saved</exception> 
        internal void SaveGroupList()
        {
            try
            {
                m_logger.Info("Begin");

                // Serialize Only UserGroup
                List<ProjectorGroup> saveList = new List<ProjectorGroup>();
                // Groups of type DEFAULT are skipped because the constructor rebuilds them on
                // every start; saving them would make them appear twice after LoadGroupList. For
                // example, six built-ins plus two user groups save only the two user groups.
                foreach (ProjectorGroup item in m_ProjectorGroupList)
                {
                    if (item.GroupType != GroupTypeEnum.DEFAULT)
                    {
                        saveList.Add(item);
                    }
                }

                string fileName = string.Empty;
                // AppSettings key name for GroupListFile
                string keyFileName = ConfigurationManager.AppSettings[SETTING_GROUP_LIST_FILE_NAME];
                if (string.IsNullOrEmpty(keyFileName))
                {
                    fileName = System.IO.Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, GROUP_LIST_FILE_NAME);
                }
                else
                {
                    fileName = System.IO.Path.Combine(System.Windows.Forms.Application.CommonAppDataPath, keyFileName);
                }

                // An empty save list deletes the old file instead of writing an empty one. A later
                // load then takes the missing-file path and yields only the built-ins.
                if (saveList.Count > 0)
                {
                    //PC の電源OFFの後End Discoveryしないと次回PC起動して、PowerManage -> AddCommon->ERROR_LOG情報 _EngineSystemError_AddPluginDLL: DORLELIOEngine.PluginMismatchException して、起動できるない問題修正
                    try
                    {
                        // Access rules are read from the common application-data folder and a
                        // Modify rule for the Everyone group is added. The file is then created
                        // empty with that security, so the later write, possibly under another
                        // user account, can open it. Any failure here is only logged, and the
                        // write below still runs.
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

                    // FileMode.Create truncates the file created above or any existing one, so the
                    // file holds exactly the current save list.
                    using (FileStream fs = new FileStream(fileName, System.IO.FileMode.Create, FileAccess.Write))
                    {
                        BinaryFormatter serializer = new BinaryFormatter();
                        serializer.Serialize(fs, saveList);
                    }
                }
                else
                {
                    if (System.IO.File.Exists(fileName))
                    {
                        System.IO.File.Delete(fileName);
                    }
                }

                m_logger.Info("End");
            }
            catch (Exception e)
            {
                // As with loading, every failure is logged and wrapped, here in
                // SaveGrouListException with the original as inner exception.
                m_logger.Error(21001, e);
                throw new SaveGrouListException(e);
            }
        }

        #endregion

        #region general method


        /// <summary>
        /// Get all group information
        /// </summary>
        /// <returns>A list of stored group information</returns>
        public List<ProjectorGroup> GetProjectorGroupList()
        {
            // The returned list is a new one, so adding or removing entries in it leaves the
            // manager unchanged. Its ProjectorGroup items are the same objects the manager holds,
            // though.
            return new List<ProjectorGroup>(m_ProjectorGroupList);
        }

        /// <summary>
        /// Get default group information
        /// </summary>
        /// <returns>default group information</returns>
        public List<ProjectorGroup> GetDefaultGroupList()
        {
            // Results keep the stored order. When no group has the type, the result is an empty
            // list, never null.
            List<ProjectorGroup> defaultGroupList = new List<ProjectorGroup>();
            foreach (ProjectorGroup group in m_ProjectorGroupList)
            {
                if (group.GroupType == GroupTypeEnum.DEFAULT)
                {
                    defaultGroupList.Add(group);
                }
            }
            return defaultGroupList;
        }

        /// <summary>
        /// Get smartgroup information
        /// </summary>
        /// <returns>Smart Group Information</returns>
        public List<ProjectorGroup> GetSmartGroupList()
        {
            // Same filtering as GetDefaultGroupList, selecting GroupType SMART instead.
            List<ProjectorGroup> defaultGroupList = new List<ProjectorGroup>();
            foreach (ProjectorGroup group in m_ProjectorGroupList)
            {
                if (group.GroupType == GroupTypeEnum.SMART)
                {
                    defaultGroupList.Add(group);
                }
            }
            return defaultGroupList;
        }

        /// <summary>
        /// Get usergroup information
        /// </summary>
        /// <returns>User group information</returns>
        public List<ProjectorGroup> GetUserGroupList()
        {
            // Same filtering again, selecting GroupType USER; built-in and smart groups are left
            // out.
            List<ProjectorGroup> userGroupList = new List<ProjectorGroup>();
            foreach (ProjectorGroup group in m_ProjectorGroupList)
            {
                if (group.GroupType == GroupTypeEnum.USER)
                {
                    userGroupList.Add(group);
                }
            }
            return userGroupList;
        }

        /// <summary>
        /// Add to projector name list information
        /// </summary>
        /// <param name="grp">Object of group information</param>
        /// <returns>New group ID</returns>
        /// <exception cref="ArgumentException">Transition argument error (ArgumentException)</exception> 
        /// <exception cref="InvalidOperationException">Invalid status error (InvalidOperationException)</exception> 
        /// <exception cref="NullReferenceException">NULL reference error (NullReferenceException)</exception> 
        public int AddGroup(ProjectorGroup grp)
        {
            try
            {
                m_logger.Info("Begin");
                // Null input, and any group the default-group check rejects, are refused before
                // the list changes. The catch logs such exceptions and rethrows them unchanged.
                CmnFunc.ThrowIfNullParam(grp);
                CmnFunc.ThrowIfDefaultGroup(grp.GroupType);

                //For generate new group
                if (grp.GroupID < 0)
                {
                    // A negative GroupID marks a new group. Its name must be non-empty and must
                    // differ from every stored group's name, built-ins included, under a
                    // case-sensitive string.Compare.
                    CmnFunc.ThrowIfStringNullorEmpty(grp.GroupName);

                    //Duplicate checking of Name
                    int maxGroupID = 0;
                    foreach (ProjectorGroup gorup in m_ProjectorGroupList)
                    {
                        if (0 == string.Compare(gorup.GroupName, grp.GroupName))
                        {
                            m_logger.Error(21100);
                            throw new ArgumentException();
                        }
                        // The new ID is one above the highest stored ID, built-ins included.
                        // maxGroupID starts at 0: with stored IDs 3, 5 and 9 the new group gets
                        // 10, and if all stored IDs were negative it would get 1.
                        if (maxGroupID <= gorup.GroupID)
                        {
                            maxGroupID = gorup.GroupID;
                        }
                    }

                    // The caller's own object is given the ID and stored, so later changes the
                    // caller makes to it show up in the manager.
                    grp.SetGroupID(maxGroupID + 1);
                    //add list
                    m_ProjectorGroupList.Add(grp);


                }
                //When updating
                else
                {
                    // A non-negative ID means replace. Every stored entry with that ID is
                    // overwritten in place by grp, keeping its position in the list, and the name
                    // is not rechecked.
                    bool containFlg = false;

                    //Detection of object
                    for (int i = 0; i < m_ProjectorGroupList.Count; i++)
                    {
                        if (grp.GroupID == m_ProjectorGroupList[i].GroupID)
                        {
                            containFlg = true;
                            //change list
                            m_ProjectorGroupList[i] = grp;
                        }
                    }
                    // Replacing an ID that is not stored raises an error rather than inserting.
                    if (false == containFlg)
                    {
                        m_logger.Error(21101);
                        throw new InvalidOperationException();
                    }
                }
                m_logger.Info("End");
                // For a new group this is the freshly assigned ID; for a replace it is the
                // unchanged ID that was passed in.
                return grp.GroupID;
            }
            catch (Exception e)
            {
                m_logger.Error(21002, e);
                throw;
            }
        }

        /// <summary>
        /// Delete projector group information
        /// </summary>
        /// <param name="groupID">Group ID</param>
        /// <returns>Successful (true), unsuccessful (false)</returns>
        public bool DelGroup(int groupID)
        {
            bool retFlg = false;
            try
            {
                m_logger.Info("Begin");
                // An unknown ID leaves retFlg false. The loop stops right after Remove, so the
                // enumerator never advances over the changed list.
                foreach (ProjectorGroup group in m_ProjectorGroupList)
                {
                    if (group.GroupID == groupID)
                    {
                        // This check runs before Remove. If it throws for a built-in group, the
                        // group stays and the catch turns the exception into a false result.
                        CmnFunc.ThrowIfDefaultGroup(group.GroupType);

                        retFlg = m_ProjectorGroupList.Remove(group);
                        break;
                    }
                }
                m_logger.Info("End");
            }
            catch (Exception e)
            {
                m_logger.Error(21003, e);
                // Unlike AddGroup, errors here are not rethrown; callers only see false.
                retFlg = false;
            }
            return retFlg;
        }

        /// <summary>
        /// Get group information
        /// </summary>
        /// <param name="groupID">Group ID</param>
        /// <returns>Group information</returns>
        public ProjectorGroup GetGroup(int groupID)
        {
            try
            {
                m_logger.Info("Begin");
                ProjectorGroup projectorGroup = null;

                // The loop does not stop at a match, so if several groups shared an ID the last
                // one would be returned. No match returns null.
                foreach (ProjectorGroup group in m_ProjectorGroupList)
                {
                    if (group.GroupID == groupID)
                    {
                        projectorGroup = group;
                    }
                }
                m_logger.Info("End");
                return projectorGroup;
            }
            catch (Exception e)
            {
                m_logger.Error(21004, e);
                throw;
            }
        }

        /// <summary>
        /// Default group information generation
        /// </summary>
        private void CreateDefaultGroup()
        {
            // Six built-in groups are added in a fixed order, each pairing an ID from
            // DefaultGroupID with a display name from Resources and a TargetTypeEnum value.
            // WARNING maps to TargetTypeEnum.ERROR and REPLACELAMP to TargetTypeEnum.REPLACE.
            try
            {
                m_logger.Info("Begin");
                //For generating group name which all group display
                ProjectorGroup allGroup = new ProjectorGroup(DefaultGroupID.ALL, Resources.ALL, TargetTypeEnum.ALL);
                m_ProjectorGroupList.Add(allGroup);

                //For generating group name which using group display
                ProjectorGroup useGroup = new ProjectorGroup(DefaultGroupID.USE, Resources.USE, TargetTypeEnum.USE);
                m_ProjectorGroupList.Add(useGroup);

                //For generating group name which nouse group display
                ProjectorGroup nouseGroup = new ProjectorGroup(DefaultGroupID.NOUSE, Resources.NOUSE, TargetTypeEnum.NOUSE);
                m_ProjectorGroupList.Add(nouseGroup);

                //For generate group name which disconnect group display
                ProjectorGroup disconnectGroup = new ProjectorGroup(DefaultGroupID.DISCONNECT, Resources.DISCONNECT, TargetTypeEnum.DISCONNECT);
                m_ProjectorGroupList.Add(disconnectGroup);

                //For generate group name which warning group display
                ProjectorGroup warningGroup = new ProjectorGroup(DefaultGroupID.WARNING, Resources.WARNING, TargetTypeEnum.ERROR);
                m_ProjectorGroupList.Add(warningGroup);

                //For generate group name which replacelamp group display
                ProjectorGroup replacelampGroup = new ProjectorGroup(DefaultGroupID.REPLACELAMP, Resources.REPLACELAMP, TargetTypeEnum.REPLACE);
                m_ProjectorGroupList.Add(replacelampGroup);

                m_logger.Info("End");

            }
            catch (Exception e)
            {
                // A failure here propagates out of the constructor before LoadGroupList runs.
                m_logger.Error(21005, e);
                throw;
            }
        }

        #endregion

    }
}
