/*
 * Holds a discovery interval and a status update interval as a serializable pair; the properties
 * store and return the values unchanged, with no range check.
 */
using System;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Projector discovery and status update interval.
    /// </summary>

    [Serializable]
    public class DiscoveryUpdateInterval
    {
        #region Private Members

        /// <summary>
        /// Being uint, neither interval can be negative, and zero is accepted as is.
        /// </summary>
        private uint m_DiscoveryInterval;
        private uint m_UpdateInterval;
        #endregion
        #region Public Properties

        public uint DiscoveryInterval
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

        public uint UpdateInterval
        {
            get
            {
                return m_UpdateInterval;
            }

            set
            {
                m_UpdateInterval = value;
            }
        }
        #endregion
    }
}
