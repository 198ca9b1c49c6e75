/*
 * Dialog that lets the user view and change two polling intervals held by a UI_ProjectorDiscovery
 * object. On Load it calls LoadIntervalInfo and maps the stored values to combo box indexes. On OK
 * it maps the selected indexes back to minute counts and calls SaveIntervalInfo. The two mappings
 * must stay in step with each other and with the resource-loaded combo items, five for status and
 * seven for discovery. A failure in either step is logged with a numeric code, shown in a message
 * box, and ends the dialog.
 */
#region using

using System;
using System.Windows.Forms;
using DORLELIO.ProjectorManagerCommon;
using System.Resources;
#endregion // End.. using

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// this class provides the frmUpdateInterval
    /// </summary>
    public partial class frmUpdateInterval : SuspendAutomaticProcessForm
    {
        #region Private variables

        private static readonly ILog m_Logger = LogManager.GetLogger();
        private readonly ResourceManager resources = new ResourceManager(typeof(frmUpdateInterval));
        /// <summary>
        /// Set in the constructor before InitializeComponent; Load and OK both read and write
        /// intervals through it.
        /// </summary>
        private UI_ProjectorDiscovery m_UI_ProjectorDiscovery = null;
        #endregion // End.. Private variables

        #region Work Flow Form
        /// <summary>
        /// creates the form for the given projector discovery
        /// </summary>
        public frmUpdateInterval(UI_ProjectorDiscovery projectorDiscovery)
        {
            m_UI_ProjectorDiscovery = projectorDiscovery;     
            InitializeComponent();
        } // End.. frmUpdateInterval

        /// <summary>
        /// call on Form Load
        /// </summary>
        private void frmUpdateInterval_Load(object sender, EventArgs e)
        {
            try
            {
                m_Logger.Info("Begin");

                //load the info
                m_UI_ProjectorDiscovery.LoadIntervalInfo();

                // Stored values are compared as ints with UpdateIntervalEnum members; any value
                // not listed selects index 4, the same item as one hour.
                switch ((int)m_UI_ProjectorDiscovery.UpdateInterval)
                {
                    case (int)UpdateIntervalEnum.NOT_SPECIFIED:
                        cmbGetProjectorStatusEvery.SelectedIndex = 0;
                        break;
                    case (int)UpdateIntervalEnum.TEN_MINUTES:
                        cmbGetProjectorStatusEvery.SelectedIndex = 1;
                        break;
                    case (int)UpdateIntervalEnum.FIFTEEN_MINUTES:
                        cmbGetProjectorStatusEvery.SelectedIndex = 2;
                        break;
                    case (int)UpdateIntervalEnum.THIRTY_MINUTES:
                        cmbGetProjectorStatusEvery.SelectedIndex = 3;
                        break;
                    case (int)UpdateIntervalEnum.ONE_HOUR:
                        cmbGetProjectorStatusEvery.SelectedIndex = 4;
                        break;
                    default:
                        cmbGetProjectorStatusEvery.SelectedIndex = 4;
                        break;
                } // End.. Switch

                // Any discovery value not listed falls back to index 0, the not-specified item,
                // unlike the status combo's fallback to its last item.
                switch ((int)m_UI_ProjectorDiscovery.DiscoveryInterval)
                { 
                    case (int)DiscovryIntervalEnum.NOT_SPECIFIED:
                        cmbGetProjectorEvery.SelectedIndex = 0;
                        break;
                    case (int)DiscovryIntervalEnum.ONE_HOUR:
                        cmbGetProjectorEvery.SelectedIndex = 1;
                        break;
                    case (int)DiscovryIntervalEnum.TWE_HOUR:
                        cmbGetProjectorEvery.SelectedIndex = 2;
                        break;
                    case (int)DiscovryIntervalEnum.THREE_HOUR:
                        cmbGetProjectorEvery.SelectedIndex = 3;
                        break;
                    case (int)DiscovryIntervalEnum.SIX_HOUR:
                        cmbGetProjectorEvery.SelectedIndex = 4;
                        break;
                    case (int)DiscovryIntervalEnum.TWELVE_HOUR:
                        cmbGetProjectorEvery.SelectedIndex = 5;
                        break;
                    case (int)DiscovryIntervalEnum.TWENTY_FOUR_HOUR :
                        cmbGetProjectorEvery.SelectedIndex = 6;
                        break;
                    default:
                        cmbGetProjectorEvery.SelectedIndex = 0;
                        break;
                } // End.. Switch

                m_Logger.Debug("<End> Show UpdateInterval" );         

                m_Logger.Info("End");
            }
            catch (Exception executionException)
            {
                // Code 11300 is both logged and formatted into the user message, and the form
                // closes because it cannot show valid values.
                m_Logger.Error(11300, executionException);
                string message = string.Format(Properties.Resources.frmUpdateInterval_Init_Error, 11300);              
                MessageBox.Show(message, Properties.Resources.MessageBox_Error_Title, MessageBoxButtons.OK);
                Close();
            } // End.. catch
        } // End.. frmUpdateInterval_Load
        #endregion // End.. Work Flow Form

        #region Event Handler

        /// <summary>
        /// Save the update interval
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the Begin message is guarded by IsInfoEnabled; the End message is logged
                // unconditionally.
                if(m_Logger.IsInfoEnabled)
                {
                    m_Logger.Info("Begin");
                }           


                // Index to minutes, e.g. index 2 gives 15. For the dialog to reopen on the same
                // item, these numbers must equal the matching UpdateIntervalEnum values that Load
                // compares against.
                switch(this.cmbGetProjectorStatusEvery.SelectedIndex)
                {
                    case 0:
                        m_UI_ProjectorDiscovery.UpdateInterval = 0;
                        break;
                    case 1:
                        m_UI_ProjectorDiscovery.UpdateInterval = 10;
                        break;
                    case 2:
                        m_UI_ProjectorDiscovery.UpdateInterval = 15;
                        break;
                    case 3:
                        m_UI_ProjectorDiscovery.UpdateInterval = 30;
                        break;
                    case 4:
                        m_UI_ProjectorDiscovery.UpdateInterval = 60;
                        break;
                    default:
                        m_UI_ProjectorDiscovery.UpdateInterval = 60;
                        break;
                } // End.. switch

                // Index to minutes, e.g. index 5 gives 720, which is 12 × 60 and matches the
                // TWELVE_HOUR item Load maps to index 5. An index with no case resets to 0.
                switch (this.cmbGetProjectorEvery.SelectedIndex)
                { 
                    case 0:
                        m_UI_ProjectorDiscovery.DiscoveryInterval = 0;
                        break;
                    case 1:
                        m_UI_ProjectorDiscovery.DiscoveryInterval = 60;
                        break;
                    case 2:
                        m_UI_ProjectorDiscovery.DiscoveryInterval = 120;
                        break;
                    case 3:
                        m_UI_ProjectorDiscovery.DiscoveryInterval = 180;
                        break;
                    case 4:
                        m_UI_ProjectorDiscovery.DiscoveryInterval = 360;
                        break;
                    case 5:
                        m_UI_ProjectorDiscovery.DiscoveryInterval = 720;
                        break;
                    case 6:
                        m_UI_ProjectorDiscovery.DiscoveryInterval = 1440;
                        break;
                    default:
                        m_UI_ProjectorDiscovery.DiscoveryInterval = 0;
                        break;           
                } // End.. Siwtch
                
                //save the info
                m_UI_ProjectorDiscovery.SaveIntervalInfo();

                // Set only after SaveIntervalInfo returns, so an OK result means the values were
                // saved; assigning it closes the modal dialog.
                this.DialogResult = DialogResult.OK;
               
                m_Logger.Info("End");
            }
            catch (Exception executionException)
            {
                m_Logger.Error(11301, executionException);
                string message = string.Format(Properties.Resources.frmUpdateInterval_OK_Error, 11301);               
                MessageBox.Show(message, Properties.Resources.MessageBox_Error_Title, MessageBoxButtons.OK);
                // On failure the dialog ends with Cancel, so the caller treats the change as not
                // applied even though the interval properties may already hold new values.
                this.DialogResult = DialogResult.Cancel;
            } // E nd.. catch  
        } // End.. btnOK_Click 

        #endregion // End.. Event Handler
    } // End.. frmUpdateInterval
} // End.. DORLELIO.ProjectorManagerUI
