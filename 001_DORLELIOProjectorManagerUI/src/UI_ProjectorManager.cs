/*
 * Turns projector state enums into localized display text, background colours and icon indexes for
 * the projector manager UI, and gives the UI one shared way to reach projector records. A single
 * static instance is built on the first GetProjectorManagerInstance call, which stores the
 * ProjectorInfoManager that GetProjectorInfo, SetComment and ShowWebPage read through. The
 * conversion methods read only static resources and three static colours, not any per-instance
 * state. Every public method of UI_ProjectorManager except the InfoManager accessors logs Begin
 * and End, and on an exception logs it with a numeric code and rethrows it. MyListView is a
 * ListView that paints double buffered.
 */
using System;
using DORLELIO.ProjectorManagerCommon;
using System.Diagnostics;
using DORLELIO.ProjectorManagerEngine;
using System.Drawing;
using System.Windows.Forms;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Holds the state shared across the UI: one record source, three colour constants and a
    /// logger. Alongside these are enum-to-text and enum-to-colour conversions that keep no state
    /// between calls.
    /// </summary>
    public class UI_ProjectorManager
    {
        #region Operate
        /// <summary>
        /// The one shared instance, created lazily by GetProjectorManagerInstance and kept for the
        /// life of the process, since no code here clears it.
        /// </summary>
        private static UI_ProjectorManager m_UI_ProjectorManager = null;
        /// <summary>
        /// Source of projector records for every lookup in this class. It is set by the first
        /// GetProjectorManagerInstance call and can be changed afterwards only through InfoManager.
        /// </summary>
        private ProjectorInfoManager m_ProjectorInfoManager;
        /// <summary>
        /// Setting this swaps the record source for every caller at once, because they all share
        /// the single instance.
        /// </summary>
        public ProjectorInfoManager InfoManager
        {
            get { return m_ProjectorInfoManager; }
            set { m_ProjectorInfoManager = value; }
        }        

        /// <summary>
        /// Private, so instances can come only from GetProjectorManagerInstance.
        /// </summary>
        private UI_ProjectorManager()//构造函数
        {
             
        }

        /// <summary>
        /// Returns the shared instance, creating it on the first call. The infoMananger argument is
        /// stored only at creation. Later calls ignore it, so passing a different manager has no
        /// effect unless InfoManager is set directly.
        /// </summary>
        public static UI_ProjectorManager GetProjectorManagerInstance(ProjectorInfoManager infoMananger)
        {
            try
            {
                // Begin and End entries bracket each call. An exception skips the End entry, so a
                // Begin with no matching End in the log marks a failed call.
                m_Logger.Info("Begin");

                // Only the first call enters this branch, so only that call's manager is kept.
                if (m_UI_ProjectorManager == null)
                {
                    m_UI_ProjectorManager = new UI_ProjectorManager();
                    m_UI_ProjectorManager.InfoManager = infoMananger;
                }

                m_Logger.Info("End");
                return m_UI_ProjectorManager;

            }
            catch (Exception ex)
            {
                // Logs under this method's numeric code, then uses a bare throw so the caller gets
                // the original exception and stack trace. The same log-and-rethrow shape wraps
                // every method below.
                m_Logger.Error(12200, ex);
                throw;
            }
        }

        #endregion

        #region UI OP
        /// <summary>
        /// Looks up a record by ID. A null or empty ID returns null without consulting the manager.
        /// Otherwise it returns whatever the manager gives, which may also be null.
        /// </summary>
        public ProjectorInfo GetProjectorInfo(String projectorID)
        {
            try
            {
                m_Logger.Info("Begin");

                ProjectorInfo projectorInfo = null;
                // Because of this guard an empty ID never reaches the manager, so
                // GetProjectorInfo("") returns null at once.
                if (!string.IsNullOrEmpty(projectorID))
                {
                    projectorInfo = m_ProjectorInfoManager.GetProjectorInfo(projectorID);
                }

                m_Logger.Info("End");
                return projectorInfo;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12201, ex);
                throw;
            }
        }

        /// <summary>
        /// Writes comment onto the record found for projectorID and returns true, or returns false
        /// when no record is found. The value is set on the returned object itself, so any other
        /// holder of that same object sees the change.
        /// </summary>
        public Boolean SetComment(String projectorID, String comment)
        {
            try
            {
                m_Logger.Info("Begin");

                Boolean ret = false;

                // Unlike GetProjectorInfo, the ID goes to the manager without an empty check, so
                // the manager decides what a null or empty ID yields.
                ProjectorInfo projectorInfo = m_ProjectorInfoManager.GetProjectorInfo(projectorID);

                if (projectorInfo != null)
                {
                    projectorInfo.Comment = comment;
                    ret = true;
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12202, ex);
                throw;
            }
        }

        /// <summary>
        /// Opens the projector's web link. It does nothing when the ID is empty, when no record is
        /// found, or when the record has no WebLink.
        /// </summary>
        public void ShowWebPage(string projectorID)
        {
            try
            {
                m_Logger.Info("Begin");

                if (!string.IsNullOrEmpty(projectorID))
                {
                    // Goes through GetProjectorInfo, so that method's Begin and End entries appear
                    // nested inside this one's in the log.
                    ProjectorInfo projectorInfo = GetProjectorInfo(projectorID);
                    // Both checks are needed, because a found record can still carry an empty
                    // link, and in that case Process.Start is skipped.
                    if (null != projectorInfo && !string.IsNullOrEmpty(projectorInfo.WebLink))
                    {
                        // The link string goes to Process.Start unchanged. Any failure to start it
                        // is logged under this method's code and rethrown to the UI.
                        Process.Start(projectorInfo.WebLink);
                    }
                }

                m_Logger.Info("End");
            }
            catch (Exception ex)
            {
                m_Logger.Error(12203, ex);
                throw;
            }
        }

        /// <summary>
        /// Only USE, NOUSE and NONE have their own labels. Every other status,
        /// including DISCONNECT, is shown as disconnected.
        /// </summary>
        public string TransferStatus(StatusEnum status)
        {
            try
            {
                m_Logger.Info("Begin");

                // The empty starting value is never returned, since every path through the switch
                // below assigns ret.
                string ret = string.Empty;

                switch (status)
                {
                    case StatusEnum.USE:
                        ret = Properties.Resources.frmDetail_Status_PowerOn;
                        break;
                    case StatusEnum.NOUSE:
                        ret = Properties.Resources.frmDetail_Status_PowerOff;
                        break;
                    case StatusEnum.NONE:
                        ret = Properties.Resources.frmDetail_Unknown;
                        break;
                    default:
                        ret = Properties.Resources.frmDetail_Status_Disconnected;
                        break;
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12204, ex);
                throw;
            }
        }

        /// <summary>
        /// Maps an error type to its display text. alertCode is used only for OTHERERR, and every
        /// other case ignores it.
        /// </summary>
        public string TransferError(ErrorTypeEnum error,string alertCode)
        {
            try
            {
                m_Logger.Info("Begin");

                string ret = string.Empty;

                switch (error)
                {
                    case ErrorTypeEnum.TEMPERTUREERR:
                        ret = Properties.Resources.frmDetail_Error_TemperatureAbnormality;
                        break;
                    case ErrorTypeEnum.LAMPERR:
                        ret = Properties.Resources.frmDetail_Error_FaultyLamp;
                        break;
                    case ErrorTypeEnum.COVERERR:
                        ret = Properties.Resources.frmDetail_Error_FaultyLampCover;
                        break;
                    case ErrorTypeEnum.FANERR:
                        ret = Properties.Resources.frmDetail_Error_FaultyCoolingFan;
                        break;
                    case ErrorTypeEnum.POWERERR:
                        ret = Properties.Resources.frmDetail_Error_FaultyPowerSupply;
                        break;
                    case ErrorTypeEnum.SYSTEMERR:
                        ret = Properties.Resources.frmDetail_Error_SystemFailure;
                        break;
                    case ErrorTypeEnum.LENSERR:
                        ret = Properties.Resources.frmDetail_Error_FaultyLensConnector;
                        break;
                    case ErrorTypeEnum.FILTERERR:
                        ret = Properties.Resources.frmDetail_Error_FaultyAirFilterUnit;
                        break;
                    case ErrorTypeEnum.OTHERERR:
                        // Example: OTHERERR with alertCode "E12" gives the Other text followed by
                        // ":E12". A null alertCode leaves the text with a bare colon, because
                        // string concatenation treats null as empty.
                        ret = Properties.Resources.frmDetail_Error_Other + ":" + alertCode;
                        break;
                    // NONE yields an empty string rather than the unknown label, so an empty
                    // result means no error. Only values outside the listed cases reach the
                    // unknown text below.
                    case ErrorTypeEnum.NONE:
                        ret = string.Empty;
                        break;
                    default:
                        ret = Properties.Resources.frmDetail_Unknown;
                        break;
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12205, ex);
                throw;
            }
        }

        /// <summary>
        /// Label text for the lamp column. OBTAIN and ERROR use resources whose
        /// names don't match the enum names, so edit the resources with care.
        /// </summary>
        public string TransferLampStatus(LampStatusEnum lampStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                string ret = string.Empty;

                switch (lampStatus)
                {
                    case LampStatusEnum.OBTAIN:
                        ret = Properties.Resources.frmDetail_Lamp_Status_Obtain;
                        break;
                    case LampStatusEnum.REPLACE:
                        ret = Properties.Resources.frmDetail_Lamp_Status_Replace;
                        break;
                    case LampStatusEnum.ERROR:
                        ret = Properties.Resources.frmDetail_Lamp_Status_Warning;
                        break;
                    case LampStatusEnum.NORMAL:
                        ret = Properties.Resources.frmDetail_Lamp_Status_Normal;
                        break;
                    // NONE has no case here and shows the unknown label, even though the
                    // background colour method lists NONE with NORMAL.
                    default:
                        ret = Properties.Resources.frmDetail_Unknown;
                        break;
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12206, ex);
                throw;
            }
        }

        /// <summary>
        /// Tooltip text for the lamp. Only OBTAIN and REPLACE have tooltip-specific
        /// resources. The other states reuse the detail labels, so changing those labels also
        /// changes the tooltips.
        /// </summary>
        public string TransferLampStatusForToolTip(LampStatusEnum lampStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                string ret = string.Empty;

                switch (lampStatus)
                {
                    case LampStatusEnum.OBTAIN:
                        ret = Properties.Resources.ToolTip_LampStatus_Obtain;
                        break;
                    case LampStatusEnum.REPLACE:
                        ret = Properties.Resources.ToolTip_LampStatus_Replace;
                        break;
                    case LampStatusEnum.ERROR:
                        ret = Properties.Resources.frmDetail_Lamp_Status_Warning;
                        break;
                    case LampStatusEnum.NORMAL:
                        ret = Properties.Resources.frmDetail_Lamp_Status_Normal;
                        break;
                    default:
                        ret = Properties.Resources.frmDetail_Unknown;
                        break;                       
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12206, ex);
                throw;
            }
        }

        /// <summary>
        /// The three background colours shared by every BGColor method. Each is built from opaque
        /// RGB values, and changing one recolours every status of every part that maps to it.
        /// </summary>
        private static Color m_BgColorNormal = Color.FromArgb(230, 240, 254);
        private static Color m_BgColorWarning = Color.FromArgb(255, 220, 98);
        private static Color m_BgColorError = Color.FromArgb(254,180,172);
        /// <summary>
        /// Lamp background. REPLACE and ERROR both use the error colour, and
        /// only OBTAIN uses amber. NONE and unlisted values use the normal colour,
        /// so the method never returns Color.Empty.
        /// </summary>
        public Color TransferLampStatusBGColor(LampStatusEnum lampStatus)
        {
            try
            {
                m_Logger.Info("Begin");               

                // Color.Empty is only a placeholder, because the default branch ensures it is
                // overwritten.
                Color bgColor = Color.Empty;

                switch (lampStatus)
                {
                    case LampStatusEnum.OBTAIN:
                        bgColor = m_BgColorWarning;
                        break;                    
                    case LampStatusEnum.REPLACE:
                        bgColor = m_BgColorError;
                        break;                   
                    case LampStatusEnum.ERROR:
                        bgColor = m_BgColorError;
                        break;
                    case LampStatusEnum.NONE:
                    case LampStatusEnum.NORMAL:
                    default:
                        bgColor = m_BgColorNormal;
                        break;
                }

                m_Logger.Info("End");
                return bgColor;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12207, ex);
                throw;
            }
        }

        /// <summary>
        /// Filter label. NONE has no case and reads as unknown here, while
        /// TransferFilterStatusBGColor gives it the normal colour.
        /// </summary>
        public string TransferFilterStatus(FilterStatusEnum filterStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                string ret = string.Empty;

                switch (filterStatus)
                {
                    case FilterStatusEnum.CLEANING:
                        ret = Properties.Resources.frmDetail_AirFilter_Status_Cleaning;
                        break;
                    case FilterStatusEnum.REPLACE:
                        ret = Properties.Resources.frmDetail_AirFilter_Status_Replacing;
                        break;                   
                    case FilterStatusEnum.NORMAL:
                        ret = Properties.Resources.frmDetail_AirFilter_Status_Normal;
                        break;
                    case FilterStatusEnum.ERROR:
                        ret = Properties.Resources.frmDetail_AirFilter_Status_Warning;
                        break;                   
                    default:
                        ret = Properties.Resources.frmDetail_Unknown;
                        break;
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12208, ex);
                throw;
            }
        }

        /// <summary>
        /// Filter tooltip. ERROR shares the normal text here, although the label and
        /// background colour treat it differently.
        /// </summary>
        public string TransferFilterStatusForToolTip(FilterStatusEnum filterStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                string ret = string.Empty;

                switch (filterStatus)
                {
                    case FilterStatusEnum.CLEANING:
                        ret = Properties.Resources.ToolTip_FilterStatus_Cleaning;
                        break;
                    case FilterStatusEnum.REPLACE:
                        ret = Properties.Resources.ToolTip_FilterStatus_Replace;
                        break;
                    case FilterStatusEnum.ERROR:
                    case FilterStatusEnum.NORMAL:
                        ret = Properties.Resources.frmDetail_AirFilter_Status_Normal;
                        break;                    
                    default:
                        ret = Properties.Resources.frmDetail_Unknown;
                        break;
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12208, ex);
                throw;
            }
        }        

        /// <summary>
        /// Filter background. CLEANING is amber, while REPLACE and ERROR use
        /// the error colour. NORMAL has no case of its own and takes the normal colour
        /// through the default.
        /// </summary>
        public Color TransferFilterStatusBGColor(FilterStatusEnum filterStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                Color bgColor = Color.Empty;

                switch (filterStatus)
                {
                    case FilterStatusEnum.CLEANING:
                        bgColor = m_BgColorWarning;
                        break;
                    case FilterStatusEnum.REPLACE:
                        bgColor = m_BgColorError;
                        break;                   
                    case FilterStatusEnum.ERROR:
                        bgColor = m_BgColorError;
                        break;
                    case FilterStatusEnum.NONE:
                    default:
                        bgColor = m_BgColorNormal;
                        break;
                }

                m_Logger.Info("End");
                return bgColor;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12209, ex);
                throw;
            }
        }

        /// <summary>
        /// Fan label. Only two states are recognised, and anything else, including NONE,
        /// reads as unknown.
        /// </summary>
        public string TransferFanStatus(FanStatusEnum fanStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                string ret = string.Empty;

                switch (fanStatus)
                {
                    case FanStatusEnum.ERROR:
                        ret = Properties.Resources.frmDetail_CoolingFan_Status_Warning;
                        break;
                    case FanStatusEnum.NORMAL:
                        ret = Properties.Resources.frmDetail_CoolingFan_Status_Normal;
                        break;
                    default:
                        ret = Properties.Resources.frmDetail_Unknown;
                        break;
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12210, ex);
                throw;
            }
        }

        /// <summary>
        /// Fan background. Only ERROR gets the error colour, and NONE, NORMAL and any unlisted
        /// value get the normal colour, so the fan never shows the amber colour.
        /// </summary>
        public Color TransferFanStatusBGColor(FanStatusEnum fanStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                Color bgColor = Color.Empty;

                switch (fanStatus)
                {
                    case FanStatusEnum.ERROR:
                        bgColor = m_BgColorError;
                        break;
                    case FanStatusEnum.NONE:
                    case FanStatusEnum.NORMAL:
                    default:
                        bgColor = m_BgColorNormal;
                        break;
                }

                m_Logger.Info("End");
                return bgColor;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12211, ex);
                throw;
            }
        }

        /// <summary>
        /// Cover label, built from the cooling fan resource strings. Editing those strings changes
        /// this text as well, and NONE or any unlisted value shows unknown.
        /// </summary>
        public string TransferCoverStatus(CoverStatusEnum coverStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                string ret = string.Empty;

                switch (coverStatus)
                {
                    case CoverStatusEnum.ERROR:
                        ret = Properties.Resources.frmDetail_CoolingFan_Status_Warning;
                        break;
                    case CoverStatusEnum.NORMAL:
                        ret = Properties.Resources.frmDetail_CoolingFan_Status_Normal;
                        break;
                    default:
                        ret = Properties.Resources.frmDetail_Unknown;
                        break;
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12212, ex);
                throw;
            }
        }

        /// <summary>
        /// Same mapping as the fan background: the error colour only for ERROR and the normal
        /// colour for everything else.
        /// </summary>
        public Color TransferCoverStatusBGColor(CoverStatusEnum coverStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                Color bgColor = Color.Empty;

                switch (coverStatus)
                {
                    case CoverStatusEnum.ERROR:
                        bgColor = m_BgColorError;
                        break;
                    case CoverStatusEnum.NONE:
                    case CoverStatusEnum.NORMAL:
                    default:
                        bgColor = m_BgColorNormal;
                        break;
                }

                m_Logger.Info("End");
                return bgColor;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12213, ex);
                throw;
            }
        }

        /// <summary>
        /// Thermo sensor label, also drawn from the cooling fan resources. Editing them changes the
        /// fan, cover, thermo sensor and lens connector texts together.
        /// </summary>
        public string TransferThermoSensorStatus(ThermoSensorStatusEnum thermoSensorStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                string ret = string.Empty;

                switch (thermoSensorStatus)
                {
                    case ThermoSensorStatusEnum.ERROR:
                        ret = Properties.Resources.frmDetail_CoolingFan_Status_Warning;
                        break;
                    case ThermoSensorStatusEnum.NORMAL:
                        ret = Properties.Resources.frmDetail_CoolingFan_Status_Normal;
                        break;
                    default:
                        ret = Properties.Resources.frmDetail_Unknown;
                        break;
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12214, ex);
                throw;
            }
        }

        /// <summary>
        /// Error colour only for ERROR. NONE, NORMAL and unlisted values take the normal colour.
        /// </summary>
        public Color TransferThermoSensorStatusBGColor(ThermoSensorStatusEnum thermoSensorStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                Color bgColor = Color.Empty;

                switch (thermoSensorStatus)
                {
                    case ThermoSensorStatusEnum.ERROR:
                        bgColor = m_BgColorError;
                        break;
                    case ThermoSensorStatusEnum.NONE:
                    case ThermoSensorStatusEnum.NORMAL:
                    default:
                        bgColor = m_BgColorNormal;
                        break;
                }

                m_Logger.Info("End");
                return bgColor;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12215, ex);
                throw;
            }
        }

        /// <summary>
        /// Lens connector label, with the same shared cooling fan resources and the same unknown
        /// fallback as the cover and thermo sensor labels.
        /// </summary>
        public string TransferLensConnectorStatus(LensConnectorStatusEnum lensConnectorStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                string ret = string.Empty;

                switch (lensConnectorStatus)
                {
                    case LensConnectorStatusEnum.ERROR:
                        ret = Properties.Resources.frmDetail_CoolingFan_Status_Warning;
                        break;
                    case LensConnectorStatusEnum.NORMAL:
                        ret = Properties.Resources.frmDetail_CoolingFan_Status_Normal;
                        break;
                    default:
                        ret = Properties.Resources.frmDetail_Unknown;
                        break;
                }

                m_Logger.Info("End");
                return ret;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12216, ex);
                throw;
            }
        }

        /// <summary>
        /// Error colour only for ERROR, and the normal colour for any other value.
        /// </summary>
        public Color TransferLensConnectorStatusBGColor(LensConnectorStatusEnum lensConnectorStatus)
        {
            try
            {
                m_Logger.Info("Begin");

                Color bgColor = Color.Empty;

                switch (lensConnectorStatus)
                {
                    case LensConnectorStatusEnum.ERROR:
                        bgColor = m_BgColorError;
                        break;
                    case LensConnectorStatusEnum.NONE:
                    case LensConnectorStatusEnum.NORMAL:
                    default:
                        bgColor = m_BgColorNormal;
                        break;
                }

                m_Logger.Info("End");
                return bgColor;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12217, ex);
                throw;
            }
        }

        /// <summary>
        /// Picks an image index for a projector's icon. Any error type other than NONE takes
        /// priority over the power status and gives 3, so only error-free projectors are indexed by
        /// status.
        /// </summary>
        public int TransferProejctorIconIndex(ErrorTypeEnum errorType,StatusEnum status)
        {
            try
            {
                m_Logger.Info("Begin");

                // Starts at 0, the same value DISCONNECT sets, but every branch below assigns it.
                int imageIndex = 0;

                // Example: LAMPERR with USE gives 3, NONE with USE gives 2 and NONE with NOUSE
                // gives 1. The numbers are positions, so they mean something only against the
                // image order the caller uses.
                if (errorType == ErrorTypeEnum.NONE)
                {
                    switch (status)
                    {
                        case StatusEnum.USE:
                            imageIndex = 2;
                            break;
                        case StatusEnum.NOUSE:
                            imageIndex = 1;
                            break;
                        // DISCONNECT gets index 0, but any status not listed, NONE included,
                        // falls to 4.
                        case StatusEnum.DISCONNECT:
                            imageIndex = 0;
                            break;
                        default:
                            imageIndex = 4;
                            break;
                    }
                }
                else
                {
                    // Example: OTHERERR with DISCONNECT also gives 3, because the status is never
                    // examined once an error is present.
                    imageIndex = 3;
                }

                m_Logger.Info("End");
                return imageIndex;
            }
            catch (Exception ex)
            {
                m_Logger.Error(12215, ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// One logger for the class, shared by the static factory and all instance methods. Static
        /// field initializers run before any static member is used, so it is ready before
        /// GetProjectorManagerInstance first logs.
        /// </summary>
        private static readonly ILog m_Logger = LogManager.GetLogger();
    }

    /// <summary>
    /// ListView subclass whose only change is turning on double buffering.
    /// </summary>
    public class MyListView : ListView
    {
        public MyListView() : base()
        {
            // DoubleBuffered is protected on Control, so a subclass is the way to set it. With it
            // on, the control paints through an off-screen buffer, which reduces flicker when many
            // items are redrawn.
            this.DoubleBuffered = true;
        }
    }
}
