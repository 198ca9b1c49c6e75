/*
 * A form base that records which automatic process is suspended.
 */
using System.Windows.Forms;

namespace DORLELIO.ProjectorManagerCommon
{
    public class SuspendAutomaticProcessForm : System.Windows.Forms.Form
    {
        public enum AutomaticProcess
        {
            NONE =0,
            UPDATE    ,
            DISCOVERY ,
        }

        protected AutomaticProcess m_SuspendProcess;
        public AutomaticProcess SuspendProcess
        {
            get { return m_SuspendProcess; }
            set { m_SuspendProcess = value; }
        }

        #region Public Method
        /// <summary>
        /// Once DISCOVERY is recorded, NONE and UPDATE calls leave it in place, so UPDATE,
        /// DISCOVERY, NONE ends at DISCOVERY. Only the SuspendProcess setter clears it. Always
        /// returns true.
        /// </summary>
        public virtual bool SetAutomaticProcess( AutomaticProcess ap )
        {
            // DISCOVERY 中断ステータスは UPDATE 中断より優先
            if( ap == AutomaticProcess.DISCOVERY )
                m_SuspendProcess = ap;
            else if( m_SuspendProcess != AutomaticProcess.DISCOVERY )
                m_SuspendProcess = ap;
            return true;
        }
        #endregion Public Method
    }
}
