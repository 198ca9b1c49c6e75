using System;
using System.Collections.Generic;
using DORLELIO.ProjectorManagerCommon;
using System.Windows.Forms;
using DORLELIO.ProtocolPluginPlatform;
using System.Configuration;
using System.Runtime.Serialization;

namespace DORLELIO.ProjectorManagerEngine
{
  /// <summary>
  /// From which the projector information is provided
  /// </summary>
  [Serializable()]
  public class ProjectorGroup
  {
    #region private member

    private int                  m_GroupID;             //Group ID
    private string               m_GroupName;           //Group name
    private GroupTypeEnum        m_GroupType;
    /// <summary>
    /// Assigned only for default groups; null in every other group.
    /// </summary>
    private SmartGroupCondition  m_DefaultCondition;    //Normal group condition
    /// <summary>
    /// Used only while the group is basic. While the group is smart it is disabled and holds the
    /// last evaluated member IDs.
    /// </summary>
    private SmartGroupCondition  m_IdCondition;         //ID condition
    private SmartGroupCondition  m_ProjectorNameCondition;    //Projector name condition
    private SmartGroupCondition  m_ProductNameCondition;      //Product name condition
    private SmartGroupCondition  m_PlaceCondition;            //Place name condition
    private SmartGroupCondition  m_StatusCondition;           //Status condition
    private SmartGroupCondition  m_ErrorTypeCondition;        //Error type condition
    private SmartGroupCondition  m_LampStatusCondition;       //Lamp condition
    private SmartGroupCondition  m_LampTimeCondition;         //Lamp time condition
    private SmartGroupCondition  m_FilterStatusCondition;     //Filter state condition
    private SmartGroupCondition  m_FilterTimeCondition;       //Filter time condition
    /// <summary>
    /// This list holds the same instances as the individual condition fields, so a setter that
    /// enables a field also enables its list entry. For default groups it holds only
    /// m_DefaultCondition.
    /// </summary>
    private List<SmartGroupCondition> m_SmartGroupConditionList; //Smart group condition list
    [NonSerialized]
    private ILog m_logger 
                             = LogManager.GetLogger();
    /// <summary>
    /// Group ID property
    /// </summary>
    public int GroupID
    {
      get { return this.m_GroupID; }
    }

    /// <summary>
    /// Groups name property
    /// </summary>
    public string GroupName 
    {
      get { return this.m_GroupName; }
      set { this.m_GroupName = value; }
    }


    /// <summary>
    /// Group type property
    /// </summary>
    internal GroupTypeEnum GroupType
    {
      get { return this.m_GroupType; }
    }


    #endregion

    #region public method

    /// <summary>
    /// Construct
    /// </summary>
    public ProjectorGroup()
    {
      //Log start
      this.m_logger.Info("Begin");

      //Initialize member variables 
      this.m_GroupID = -1;
      this.m_GroupName = string.Empty;
      // A new group starts as a basic group with an enabled, empty ID list.
      this.m_GroupType = GroupTypeEnum.USER;
      //Initialize member variables prepared in advance 
      this.m_IdCondition = new SmartGroupCondition(true, TargetTypeEnum.PROJECTORID);

      //Initialize the smart conditions
      InitSmartGroupCondition();

      //Log output end 
      this.m_logger.Info("End");

      //Return processing result
      return;
    }

    /// <summary>
    /// Copy construction 
    /// </summary>
    internal ProjectorGroup(ProjectorGroup obj)
    {
      //Log output start 
      this.m_logger.Info("Begin");

      //Check arguments 
      CmnFunc.ThrowIfNullParam(obj);

      //Check that the target of arguments is not a default group 
      CmnFunc.ThrowIfDefaultGroup(obj.GroupType);

      //Copy the target object member variable to the member variable 
      this.m_GroupID = obj.GroupID;
      // The name must be non-null for a copy, although an empty name is accepted here, unlike the
      // default-group constructor.
      CmnFunc.ThrowIfNullParam(obj.GroupName);
      this.m_GroupName = obj.GroupName;
      this.m_GroupType = obj.GroupType;
      // Each condition is copied into a new instance, so editing the copy does not change the
      // source group.
      this.m_IdCondition = new SmartGroupCondition(obj.m_IdCondition);
      this.m_ProjectorNameCondition = new SmartGroupCondition(obj.m_ProjectorNameCondition);
      this.m_ProductNameCondition = new SmartGroupCondition(obj.m_ProductNameCondition);
      this.m_PlaceCondition = new SmartGroupCondition(obj.m_PlaceCondition);
      this.m_StatusCondition = new SmartGroupCondition(obj.m_StatusCondition);
      this.m_ErrorTypeCondition = new SmartGroupCondition(obj.m_ErrorTypeCondition);
      this.m_LampStatusCondition = new SmartGroupCondition(obj.m_LampStatusCondition);
      this.m_LampTimeCondition = new SmartGroupCondition(obj.m_LampTimeCondition);
      this.m_FilterStatusCondition = new SmartGroupCondition(obj.m_FilterStatusCondition);
      this.m_FilterTimeCondition = new SmartGroupCondition(obj.m_FilterTimeCondition);

      //Generating several intelligent groups condition lists one by one
      this.m_SmartGroupConditionList = new List<SmartGroupCondition>();
      this.m_SmartGroupConditionList.Add(this.m_ProjectorNameCondition);
      this.m_SmartGroupConditionList.Add(this.m_ProductNameCondition);
      this.m_SmartGroupConditionList.Add(this.m_PlaceCondition);
      this.m_SmartGroupConditionList.Add(this.m_StatusCondition);
      this.m_SmartGroupConditionList.Add(this.m_ErrorTypeCondition);
      this.m_SmartGroupConditionList.Add(this.m_LampStatusCondition);
      this.m_SmartGroupConditionList.Add(this.m_LampTimeCondition);
      this.m_SmartGroupConditionList.Add(this.m_FilterStatusCondition);
      this.m_SmartGroupConditionList.Add(this.m_FilterTimeCondition);

      //Log output end 
      this.m_logger.Info("End");

      //Return processing result 
      return;
    }


    /// <summary>
    /// Normal group construct 
    /// </summary>
    internal ProjectorGroup(DefaultGroupID id, string name, TargetTypeEnum type)
    {
      //Log output start 
      this.m_logger.Info("Begin");

      //Check the group type 
      if(!CmnFunc.IsDefaultType(type))
      {
        //The target type is not a default type
        this.m_logger.Error(ER.ER022100);
        throw new System.ArgumentException();
      }

      //Generate group IDs 
      this.m_GroupID = Convert.ToInt32(id);

      //Make the group name a parameter
      CmnFunc.ThrowIfStringNullorEmpty(name);
      this.m_GroupName = name;

      //Create a group type tag
      this.m_GroupType = GroupTypeEnum.DEFAULT;

      //Create an intelligent group conditional list only for default groups  
      this.m_SmartGroupConditionList = new List<SmartGroupCondition>();

      //Generate a default group condition 
      this.m_DefaultCondition = new SmartGroupCondition(
        true,    //Enable
        type);   //Target type
      this.m_SmartGroupConditionList.Add(this.m_DefaultCondition);

      //Log output end 
      this.m_logger.Info("End");

      //Return processing result Return 
      return;
    }


    /// <summary>
    /// Returns a list of projector information to be grouped .
    /// </summary>
    public List<ProjectorInfo> GetProjectorInfoList()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Obtaining a list of all devices 
        List<ProjectorInfoUpdater> allList = GetAllList();

        //Create a projector information list that returns the return value 
        List<ProjectorInfo> retList = new List<ProjectorInfo>();

        //Get group type of itself 
        if(this.m_GroupType == GroupTypeEnum.USER)
        {
          //If you are a basic group, it will return as you acknowledge the compliance of the ID column 
          foreach(ProjectorInfo tem in allList)
          {
            bool ret = false;

            //Check compliance of projector ID 
            ret = this.m_IdCondition.CompareCondition(tem);

            //Add to return value 
            if(ret)
            {
              retList.Add(tem);
            }
          }
        }
        else
        {
          //Acquire all lists and narrow down .
          foreach(ProjectorInfo proInfo in allList)
          {
            bool addFlg = true;

            // The conditions are combined with AND. A projector is kept only if every enabled
            // condition accepts it, and checking stops at the first one that rejects it. When no
            // condition is enabled, every projector passes.
            for(int i = 0;
                (addFlg && (this.m_SmartGroupConditionList.Count > i));
                i++)
            {
              SmartGroupCondition temCondition = this.m_SmartGroupConditionList[i];
              // A disabled condition neither accepts nor rejects a projector, so it has no effect
              // on the result.
              if(!temCondition.Enable)
              {   //When the check is invalid, skip 
                continue;
              }

              addFlg = temCondition.CompareCondition(proInfo);
              if(!addFlg)
              {
                break;
              }
            }

            //Add to return value 
            if(addFlg)
            {
              retList.Add(proInfo);
            }
          }

          //When it is an intelligent group .
          if(this.m_GroupType == GroupTypeEnum.SMART)
          {   //Clear the projector ID list of ID condition and reset it .
            // A smart group writes its current result into the ID list on every call. If the group
            // later falls back to a basic group, the ID condition is enabled again and holds the
            // members from the last evaluation, not the IDs picked before it became smart.
            this.m_IdCondition.CompareValueList.Clear();
            foreach(ProjectorInfo tem in retList)
            {
              this.m_IdCondition.CompareValueList.Add(tem.ProjectorID);
            }
          }
        }

        this.m_logger.Info("End");

        //Retrun projector information list 
        return retList;
      }
      catch(Exception ex)
      {
        //An exception occurs 
        this.m_logger.Error(ER.ER022000, ex);
        // A bare throw rethrows the exception with its original stack trace after it has been
        // logged.
        throw;
      }
    }


    /// <summary>
    /// Group ID update
    /// </summary>
    internal int SetGroupID(int id)
    {
      try
      {
        this.m_logger.Info("Begin");

        //Update group ID 
        this.m_GroupID = id;

        this.m_logger.Info("End");

        //Retun updated group ID
        return this.m_GroupID;
      }
      catch(Exception ex)
      {
        //An exception occurs 
        this.m_logger.Error(ER.ER022001, ex);
        throw;
      }
    }



    /// <summary>
    ///Group type enumeration acquisition
    /// </summary>
    public GroupTypeEnum GetGroupTypeEnum()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Set the return value .
        GroupTypeEnum ret = this.m_GroupType;

        // A default group is never reported as smart, even though its default condition is
        // enabled.
        if(ret != GroupTypeEnum.DEFAULT)
        {
          //If at least one smart group condition is valid, 
          //Just write the intelligent group to the member variable . 
          foreach(SmartGroupCondition tem in this.m_SmartGroupConditionList)
          {
            if(tem.Enable)
            {
              ret = GroupTypeEnum.SMART;
              break;
            }
          }
        }

        this.m_logger.Info("End");

        //Return return value 
        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurs 
        this.m_logger.Error(ER.ER022002, ex);
        throw;
      }
    }


    /// <summary>
    /// Add projector ID 
    /// </summary>
    public bool AddProjectorInfo(string projectorID)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check parameters 
        CmnFunc.ThrowIfNullParam(projectorID);

        //Judges whether the group is a basic group 
        if(GetGroupTypeEnum() != GroupTypeEnum.USER)
        {
          //When this method is called to other than a basic group 
          this.m_logger.Error(ER.ER022101);
          throw new System.InvalidOperationException();
        }

        //Determine whether the same ID is registered 
        bool exist = false;
        foreach(object id in this.m_IdCondition.CompareValueList)
        {
          // string.Compare with two arguments is case-sensitive and culture-sensitive. IDs that
          // differ only in case are stored as separate entries. A duplicate is silently ignored
          // and the method still returns true.
          if(string.Compare(id.ToString(), projectorID) == 0)
          {
            exist = true;
            break;
          }
        }

        //If the same ID is not registered, add projector ID .
        if(!exist)
        {
          this.m_IdCondition.CompareValueList.Add(projectorID);
        }

        this.m_logger.Info("End");

        //Return to return value 
        return true;
      }
      catch(Exception ex)
      {
        //An exception occurs 
        this.m_logger.Error(ER.ER022003, ex);
        throw;
      }
    }


    /// <summary>
    /// Delete projector information
    /// -If the target group is a basic group, remove the projector ID from the group.
    /// -If the target is the default group of all projectors, delete the projector information itself.
    /// -Otherwise an exception is thrown.
    /// </summary>
    public bool DeleteProjectorInfo(string projectorID)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check parameters 
        CmnFunc.ThrowIfNullParam(projectorID);

        //Get group information item type 
        GroupTypeEnum type = GetGroupTypeEnum();

        //Return value storage variable 
        bool ret = false;

        // DeleteProjectorInfo works only for a basic group and for the default group targeting all
        // projectors. Smart groups and other default groups throw.
        if(type == GroupTypeEnum.USER)
        {
          //Basic group processing 
          //Remove the projector ID from the ID list
          ret = this.m_IdCondition.CompareValueList.Remove(projectorID);
        }
        else if((type == GroupTypeEnum.DEFAULT)
             && (this.m_DefaultCondition.TargetType == TargetTypeEnum.ALL))
        {
          //For the default group of all projectors, the projector information itself is deleted 
          using(ProjectorInfoManager proInfoMgr = ProjectorInfoManager.GetProInfoManager())
          {
            // This removes the projector from the manager, not just from this group. Other groups
            // stop returning it on their next evaluation.
            ret = proInfoMgr.DeleteProjectorInfo(projectorID);
          }
        }
        else
        {
          //It does not match any condition , so it is an error
          this.m_logger.Error(ER.ER022103);
          throw new System.InvalidOperationException();
        }

        this.m_logger.Info("End");

        //Return to return value 
        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurs 
        this.m_logger.Error(ER.ER022004, ex);
        throw;
      }
    }


    /// <summary>
    /// Project name setting 
    /// </summary>
    public void SetProjectorNames(bool enable, string names)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Check the projector name when valid 
        if(enable)
        {
          CmnFunc.ThrowIfStringNullorEmpty(names);
        }

        //Set group type 
        this.m_ProjectorNameCondition = CheckGroupType(enable, this.m_ProjectorNameCondition);

        //Clear condition list 
        this.m_ProjectorNameCondition.CompareValueList.Clear();

        //Updates the name list with the specified name 
        this.m_ProjectorNameCondition.CompareValueList.Add(names ?? string.Empty);

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022005, ex);
        throw;
      }
    }


    /// <summary>
    /// Product name setting 
    /// </summary>
    public void SetProductNames(bool enable, string names)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Check the product name when valid 
        if(enable)
        {
          CmnFunc.ThrowIfStringNullorEmpty(names);
        }

        //Set group type 
        this.m_ProductNameCondition = CheckGroupType(enable, this.m_ProductNameCondition);

        //Clear condition list 
        this.m_ProductNameCondition.CompareValueList.Clear();

        //Updates the product name list with the specified name 
        this.m_ProductNameCondition.CompareValueList.Add(names ?? string.Empty);

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occured 
        this.m_logger.Error(ER.ER022006, ex);
        throw;
      }
    }


    /// <summary>
    /// Place name setting 
    /// </summary>
    public void SetPlaces(bool enable, string names)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Check the place name when valid 
        if(enable)
        {
          CmnFunc.ThrowIfStringNullorEmpty(names);
        }

        //Set group type 
        this.m_PlaceCondition = CheckGroupType(enable, this.m_PlaceCondition);

        //Clear condition list 
        this.m_PlaceCondition.CompareValueList.Clear();

        //Updates the place name list with the specified name 
        this.m_PlaceCondition.CompareValueList.Add(names ?? string.Empty);

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occurs 
        this.m_logger.Error(ER.ER022007, ex);
        throw;
      }
    }


    /// <summary>
    /// Status setting 
    /// </summary>
    public void SetStatus(bool enable, StatusEnum status)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Set group type 
        this.m_StatusCondition = CheckGroupType(enable, this.m_StatusCondition);

        //Clear state 
        this.m_StatusCondition.CompareValueList.Clear();

        //Updated status 
        this.m_StatusCondition.CompareValueList.Add(status);

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022008, ex);
        throw;
      }
    }


    /// <summary>
    /// Setting error type 
    /// </summary>
    public void SetErrorType(bool enable, ErrorTypeConditionEnum errType)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Set group type 
        this.m_ErrorTypeCondition = CheckGroupType(enable, this.m_ErrorTypeCondition);

        //Clear error type 
        this.m_ErrorTypeCondition.CompareValueList.Clear();

        //Updated error type 
        this.m_ErrorTypeCondition.CompareValueList.Add(errType);

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022009, ex);
        throw;
      }
    }


    /// <summary>
    /// Lamp status setting 
    /// </summary>
    public void SetLampStatus(bool enable, LampStatusEnum lampstatus)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Set group type 
        this.m_LampStatusCondition = CheckGroupType(enable, this.m_LampStatusCondition);

        //Clear lamp state 
        this.m_LampStatusCondition.CompareValueList.Clear();

        //Updated lamp status 
        if(lampstatus == LampStatusEnum.OBTORREPLACE)
        {
          this.m_LampStatusCondition.CompareValueList.Add(LampStatusEnum.OBTAIN);
          this.m_LampStatusCondition.CompareValueList.Add(LampStatusEnum.REPLACE);
        }
        else
        {
          this.m_LampStatusCondition.CompareValueList.Add(lampstatus);
        }

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022010, ex);
        throw;
      }
    }

    /// <summary>
    ///  Setting of lamp time 
    /// </summary>
    public void SetLampTime(bool enable, int lampTime)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        // Throw exception if setting is made without setting the comparison type 
        if(this.m_LampTimeCondition.CompareType == CompareTypeEnum.NONE)
        {
          this.m_logger.Error(ER.ER022104);
          throw new System.InvalidOperationException();
        }

        //Set group type 
        this.m_LampTimeCondition = CheckGroupType(enable, this.m_LampTimeCondition);

        //Clear lamp time 
        this.m_LampTimeCondition.CompareValueList.Clear();

        //Updates the longevity 
        this.m_LampTimeCondition.CompareValueList.Add(lampTime);

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occured 
        this.m_logger.Error(ER.ER022011, ex);
        throw;
      }
    }


    /// <summary>
    /// Setting of lamp time and comparison type 
    /// </summary>
    public void SetLampTime(bool enable, int lampTime, CompareTypeEnum compareType)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        // It will be an error when the comparison target and the value are not designated CompareTypeEnum.NONE
        if(compareType == CompareTypeEnum.NONE)
        {
          this.m_logger.Error(ER.ER022105);
          throw new System.ArgumentException();
        }

        //Set group type 
        this.m_LampTimeCondition = CheckGroupType(enable, this.m_LampTimeCondition);

        //Updates comparison type 
        this.m_LampTimeCondition.CompareType = compareType;

        //Clear lamp time 
        this.m_LampTimeCondition.CompareValueList.Clear();

        //Updates the longevity 
        this.m_LampTimeCondition.CompareValueList.Add(lampTime);

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022012, ex);
        throw;
      }
    }


    /// <summary>
    /// Filter Status Setting 
    /// </summary>
    public void SetFilterStatus(bool enable, FilterStatusEnum filterstatus)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Set group type 
        this.m_FilterStatusCondition = CheckGroupType(enable, this.m_FilterStatusCondition);

        //Clear the filter state 
        this.m_FilterStatusCondition.CompareValueList.Clear();

        //Updated Filter Status 
        if(filterstatus == FilterStatusEnum.CLEANORREPLACE)
        {
          this.m_FilterStatusCondition.CompareValueList.Add(FilterStatusEnum.CLEANING);
          this.m_FilterStatusCondition.CompareValueList.Add(FilterStatusEnum.REPLACE);
        }
        else
        {
          this.m_FilterStatusCondition.CompareValueList.Add(filterstatus);
        }

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022013, ex);
        throw;
      }
    }


    /// <summary>
    /// Setting of Filter Lifetime
    /// </summary>
    public void SetFilterTime(bool enable, int filterTime)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        // An exception will be thrown if setting is made without setting the comparison type 
        if(this.m_FilterTimeCondition.CompareType == CompareTypeEnum.NONE)
        {
          this.m_logger.Error(ER.ER022106);
          throw new System.InvalidOperationException();
        }

        //Set group type 
        this.m_FilterTimeCondition = CheckGroupType(enable, this.m_FilterTimeCondition);

        //Clear filter time 
        this.m_FilterTimeCondition.CompareValueList.Clear();

        //Updates life time 
        this.m_FilterTimeCondition.CompareValueList.Add(filterTime);

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022014, ex);
        throw;
      }
    }


    /// <summary>
    /// Set of filter life and comparison type 
    /// </summary>
    public void SetFilterTime(bool enable, int filterTime, CompareTypeEnum compareType)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        // When CompareTypeEnum.NONE is specified as the comparison target and the value of , it becomes an error 
        if(compareType == CompareTypeEnum.NONE)
        {
          this.m_logger.Error(ER.ER022107);
          throw new System.ArgumentException();
        }

        //Set group type 
        this.m_FilterTimeCondition = CheckGroupType(enable, this.m_FilterTimeCondition);

        //Updates comparison type 
        this.m_FilterTimeCondition.CompareType = compareType;

        //Clear filter time 
        this.m_FilterTimeCondition.CompareValueList.Clear();

        //Updates life time 
        this.m_FilterTimeCondition.CompareValueList.Add(filterTime);

        this.m_logger.Info("End");
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022015, ex);
        throw;
      }
    }


    /// <summary>
    /// Project Name valid / invalid acquisition 
    /// </summary>
    public bool GetProjectorNameEnable()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        this.m_logger.Info("End");

        //Retun valid / invalid of project name 
        return this.m_ProjectorNameCondition.Enable;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022016, ex);
        throw;
      }
    }


    /// <summary>
    /// Project Name Acquisition 
    /// </summary>
    public string GetProjectorNames()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Create a return value 
        string ret = string.Empty;
        // A name is returned only when exactly one entry is stored; otherwise the result is empty.
        if(this.m_ProjectorNameCondition.CompareValueList.Count == 1)
        {
          ret = this.m_ProjectorNameCondition.CompareValueList[0].ToString();
        }

        this.m_logger.Info("End");

        //Retun project name 
        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022017, ex);
        throw;
      }
    }


    /// <summary>
    /// Product Name Valid / Invalid Acquisition 
    /// </summary>
    public bool GetProductNameEnable()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        this.m_logger.Info("End");

        //Return whether the product name is valid 
        return this.m_ProductNameCondition.Enable;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022018, ex);
        throw;
      }
    }


    /// <summary>
    /// Product Name Acquisition 
    /// </summary>
    public string GetProductNames()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Create a return value 
        string ret = string.Empty;
        // A product name is returned only when the list holds exactly one entry.
        if(this.m_ProductNameCondition.CompareValueList.Count == 1)
        {
          ret = this.m_ProductNameCondition.CompareValueList[0].ToString();
        }

        this.m_logger.Info("End");

        //Return product name 
        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022019, ex);
        throw;
      }
    }


    /// <summary>
    /// Obtaining whether or not location is valid 
    /// </summary>
    public bool GetPlaceNameEnable()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        this.m_logger.Info("End");

        //Return whether the place name is valid 
        return this.m_PlaceCondition.Enable;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022020, ex);
        throw;
      }
    }


    /// <summary>
    /// Obtain location name 
    /// </summary>
    public string GetPlaceNames()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Create a return value 
        string ret = string.Empty;
        // A place name is returned only when the list holds exactly one entry.
        if(this.m_PlaceCondition.CompareValueList.Count == 1)
        {
          ret = this.m_PlaceCondition.CompareValueList[0].ToString();
        }

        this.m_logger.Info("End");

        //Retun place name 
        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022021, ex);
        throw;
      }
    }


    /// <summary>
    /// State valid / not acquisition
    /// </summary>
    public bool GetStatusEnable()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        this.m_logger.Info("End");

        //Return Status Valid / Invalid 
        return this.m_StatusCondition.Enable;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022022, ex);
        throw;
      }
    }


    /// <summary>
    /// Status Acquisition 
    /// </summary>
    public StatusEnum GetStatusEnum()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        // With no stored status, the enum's zero value is returned.
        StatusEnum ret = new StatusEnum();
        if(this.m_StatusCondition.CompareValueList.Count > 0)
        {
          // This is an unboxing cast, so the stored object must be a boxed StatusEnum, as added by
          // SetStatus.
          ret = (StatusEnum)this.m_StatusCondition.CompareValueList[0];
        }

        this.m_logger.Info("End");

        //Return status 
        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022023, ex);
        throw;
      }
    }


    /// <summary>
    /// Error type valid / invalid acquisition 
    /// </summary>
    public bool GetErrorTypeEnable()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        this.m_logger.Info("End");

        //Return the judgment of the error type validity and invalidity 
        return this.m_ErrorTypeCondition.Enable;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022024, ex);
        throw;
      }
    }


    /// <summary>
    /// Error type acquisition 
    /// </summary>
    public ErrorTypeConditionEnum GetErrorTypeEnum()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Error Types 
        ErrorTypeConditionEnum ret = new ErrorTypeConditionEnum();
        if(this.m_ErrorTypeCondition.CompareValueList.Count > 0)
        {
          // The stored object must be a boxed ErrorTypeConditionEnum, as added by SetErrorType.
          ret = (ErrorTypeConditionEnum)this.m_ErrorTypeCondition.CompareValueList[0];
        }

        this.m_logger.Info("End");

        //Returns the type of error of the judgment 
        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022025, ex);
        throw;
      }
    }


    /// <summary>
    /// Lamp status valid / invalid acquisition 
    /// </summary>
    public bool GetLampStatusEnable()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        this.m_logger.Info("End");

        //Returns the lamp state judgment 
        return this.m_LampStatusCondition.Enable;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022026, ex);
        throw;
      }
    }


    /// <summary>
    /// Lamp State Acquisition 
    /// </summary>
    public LampStatusEnum GetLampStatus()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        // This is declared before the default-group check, but nothing is read until after that
        // check.
        LampStatusEnum ret = new LampStatusEnum();

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Return the lamp state of the judgment condition . 
        if(0 < this.m_LampStatusCondition.CompareValueList.Count)
        {
          // Two entries can only come from TOF_Caution in SetLampStatus, so they are reported as
          // that single value instead of the first stored state.
          if(2 == this.m_LampStatusCondition.CompareValueList.Count)
          {
            ret = LampStatusEnum.OBTORREPLACE;
          }
          else
          {
            ret = (LampStatusEnum)this.m_LampStatusCondition.CompareValueList[0];
          }
        }

        this.m_logger.Info("End");

        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022027, ex);
        throw;
      }
    }


    /// <summary>
    /// Lamp Life Valid / Invalid Acquisition 
    /// </summary>
    public bool GetLampTimeEnable()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        this.m_logger.Info("End");

        //Return the judgment condition of lamp longevity 
        return this.m_LampTimeCondition.Enable;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022028, ex);
        throw;
      }
    }


    /// <summary>
    /// Lamp Life Acquisition 
    /// </summary>
    public int GetLampTime()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        int ret = 0;
        if(this.m_LampTimeCondition.CompareValueList.Count > 0)
        {
          // Unboxing requires the stored object to be a boxed int, as added by SetLampTime. With
          // no value stored, 0 is returned.
          ret = (int)this.m_LampTimeCondition.CompareValueList[0];
        }

        this.m_logger.Info("End");

        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022029, ex);
        throw;
      }
    }


    /// <summary>
    /// Comparative type acquisition of lamp life 
    /// </summary>
    public CompareTypeEnum GetLampCompareType()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        CompareTypeEnum ret = new CompareTypeEnum();

        // The comparison type is reported only once a lamp time value has been stored. Before
        // that, the enum's zero value is returned, even if a comparison type was set.
        if(this.m_LampTimeCondition.CompareValueList.Count > 0)
        {
          ret = this.m_LampTimeCondition.CompareType;
        }

        this.m_logger.Info("End");

        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022030, ex);
        throw;
      }
    }


    /// <summary>
    /// Filter State Valid / Invalid Acquisition 
    /// </summary>
    public bool GetFilterStatusEnable()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        this.m_logger.Info("End");

        //Return the filter state valid / invalid judgment 
        return this.m_FilterStatusCondition.Enable;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022031, ex);
        throw;
      }
    }


    /// <summary>
    /// Filter State Acquisition 
    /// </summary>
    public FilterStatusEnum GetFilterStatusEnum()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        //Create a return value 
        FilterStatusEnum ret = new FilterStatusEnum();
        if(0 < this.m_FilterStatusCondition.CompareValueList.Count)
        {
          // Two entries can only come from Caution_Expired in SetFilterStatus, so they are
          // reported as that value.
          if(2 == this.m_FilterStatusCondition.CompareValueList.Count)
          {
            ret = FilterStatusEnum.CLEANORREPLACE;
          }
          else
          {
            ret = (FilterStatusEnum)this.m_FilterStatusCondition.CompareValueList[0];
          }
        }

        this.m_logger.Info("End");

        //Retun filter state 
        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022032, ex);
        throw;
      }
    }


    /// <summary>
    /// Filter life valid / invalid acquisition 
    /// </summary>
    public bool GetFilterTimeEnable()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        this.m_logger.Info("End");

        //Returns the filter life condition judgment 
        return this.m_FilterTimeCondition.Enable;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022033, ex);
        throw;
      }
    }


    /// <summary>
    /// Filter Lifetime Acquisition 
    /// </summary>
    public int GetFilterTime()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not a default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        int ret = 0;
        if(this.m_FilterTimeCondition.CompareValueList.Count > 0)
        {
          // The stored object must be a boxed int from SetFilterTime. With no value stored, 0 is
          // returned.
          ret = (int)this.m_FilterTimeCondition.CompareValueList[0];
        }

        this.m_logger.Info("End");

        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022034, ex);
        throw;
      }
    }


    /// <summary>
    /// Filter error comparison type acquisition 
    /// </summary>
    public CompareTypeEnum GetFilterCompareType()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Check that it is not the default group 
        CmnFunc.ThrowIfDefaultGroup(this.m_GroupType);

        CompareTypeEnum ret = new CompareTypeEnum();

        // The filter comparison type is likewise reported only when a filter time value exists;
        // otherwise the zero value of CompareTypeEnum is returned.
        if(0 < this.m_FilterTimeCondition.CompareValueList.Count)
        {
          ret = this.m_FilterTimeCondition.CompareType;
        }

        this.m_logger.Info("End");

        return ret;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022035, ex);
        throw;
      }
    }

    #endregion


    #region Private method 

    /// <summary>
    /// Get all list
    /// </summary>
    private List<ProjectorInfoUpdater> GetAllList()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");

        //Create an object 
        using(ProjectorInfoManager pMgr = ProjectorInfoManager.GetProInfoManager())
        {
          //Acquire all lists 
          List<ProjectorInfoUpdater> allList = pMgr.GetProjectorList();

          this.m_logger.Info("End");

          //Return all lists 
          return allList;
        }
      }
      catch (Exception ex)
      {
        //An exception occurs 
        this.m_logger.Error(ER.ER022036, ex);
        throw;
      }
    }


    /// <summary>
    /// All smart conditions start disabled, so a new group evaluates by ID only. The list must hold
    /// the same instances as the fields, because the setters change them through the fields.
    /// </summary>
    private void InitSmartGroupCondition()
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");


        //Initialize member variables prepared in advance 
        this.m_ProjectorNameCondition = new SmartGroupCondition(false, TargetTypeEnum.PROJECTORNAME);
        this.m_ProductNameCondition = new SmartGroupCondition(false, TargetTypeEnum.PRODUCTNAME);
        this.m_PlaceCondition = new SmartGroupCondition(false, TargetTypeEnum.PLACE);
        this.m_StatusCondition = new SmartGroupCondition(false, TargetTypeEnum.STATUS);
        this.m_ErrorTypeCondition = new SmartGroupCondition(false, TargetTypeEnum.ERRORTYPE);
        this.m_LampStatusCondition = new SmartGroupCondition(false, TargetTypeEnum.LAMP);
        this.m_LampTimeCondition = new SmartGroupCondition(false, TargetTypeEnum.LAMPTIME);
        this.m_FilterStatusCondition = new SmartGroupCondition(false, TargetTypeEnum.AIRFILTER);
        this.m_FilterTimeCondition = new SmartGroupCondition(false, TargetTypeEnum.FILTERTIME);


        //Generation of intelligent group condition list
        this.m_SmartGroupConditionList = new List<SmartGroupCondition>();
        this.m_SmartGroupConditionList.Add(this.m_ProjectorNameCondition);
        this.m_SmartGroupConditionList.Add(this.m_ProductNameCondition);
        this.m_SmartGroupConditionList.Add(this.m_PlaceCondition);
        this.m_SmartGroupConditionList.Add(this.m_StatusCondition);
        this.m_SmartGroupConditionList.Add(this.m_ErrorTypeCondition);
        this.m_SmartGroupConditionList.Add(this.m_LampStatusCondition);
        this.m_SmartGroupConditionList.Add(this.m_LampTimeCondition);
        this.m_SmartGroupConditionList.Add(this.m_FilterStatusCondition);
        this.m_SmartGroupConditionList.Add(this.m_FilterTimeCondition);

        //Log output end 
        this.m_logger.Info("End");

        //Return processing result Return 
        return;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022037, ex);
        throw;
      }
    }


    /// <summary>
    /// While updating the condition information of the specified condition , 
    /// Propose enable / disable 
    /// If the group itself were a basic group , Transform into an intelligent group 
    /// If no smart condition remains enabled, 
    /// the intelligent group returns to a basic group 
    /// </summary>
    private SmartGroupCondition CheckGroupType(bool enable, SmartGroupCondition condition)
    {
      try
      {
        //Log output start 
        this.m_logger.Info("Begin");


        // The type is read before any change, because the fallback and the ID clearing below
        // depend on the type the group had on entry, not on the type computed in this call.
        GroupTypeEnum groupType = this.m_GroupType;
        GroupTypeEnum conditionType = GroupTypeEnum.USER;

        //Check that it is not a default group .
        CmnFunc.ThrowIfDefaultGroup(groupType);

        if(enable)
        {
          //Validate Condition 
          condition.Enable = true;
          conditionType = GroupTypeEnum.SMART;

          // A basic group turning smart loses its hand-picked IDs here. The ID list is emptied and
          // disabled, so the members chosen through AddProjectorInfo are not kept once any rule is
          // enabled.
          if((groupType == GroupTypeEnum.USER) &&
              (conditionType == GroupTypeEnum.SMART))
          {
            this.m_IdCondition.Enable = false;
            this.m_IdCondition.CompareValueList.Clear();
          }
        }
        else
        {
          //Invalid condition 
          foreach(SmartGroupCondition tem in this.m_SmartGroupConditionList)
          {
            // Conditions are matched by TargetType rather than by reference, so the condition
            // being switched off never counts itself. The group stays smart only while some other
            // condition is still enabled.
            if((tem.Enable) &&
                (tem.TargetType != condition.TargetType))
            {
              conditionType = GroupTypeEnum.SMART;
            }
          }

          if((groupType == GroupTypeEnum.SMART) &&
              (conditionType == GroupTypeEnum.USER))
          {
            // The ID condition is re-enabled with whatever IDs it already holds. For a group that
            // was smart, that is the snapshot taken by the last GetProjectorInfoList call, or an
            // empty list if it was never evaluated.
            this.m_IdCondition.Enable = true;
          }

          // The condition is disabled after the other conditions have been scanned. Because
          // matching uses TargetType, the order here does not change the result.
          condition.Enable = false;
        }

        //updata group type 
        this.m_GroupType = conditionType;

        this.m_logger.Info("End");

        //Return the updated condition information 
        return condition;
      }
      catch(Exception ex)
      {
        //An exception occurred 
        this.m_logger.Error(ER.ER022038, ex);
        throw;
      }
    }

    /// <summary>
    /// The logger is not serialized, so a deserialized group gets a new one.
    /// </summary>
    [OnDeserialized]
    private void OnDeserialized(StreamingContext context)
    {
      this.m_logger = LogManager.GetLogger();
    }
    #endregion

  }
}
