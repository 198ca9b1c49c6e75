/*
 * Holds the window state kept between runs: the main window's size, whether it was maximized, and
 * one ProjectorHead per projector column. It is a plain [Serializable] data holder. Whatever reads
 * it back restores the grid from ProjectorHeadList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Main window size and projector column layout, kept between runs.
    /// </summary>
    [Serializable]
    public class ProjectorWindowInfo
    {
        #region Private Members

        /// <summary>
        /// The default is static and read-only, so every instance shares one 800 x 600 default and
        /// none can change it.
        /// </summary>
        private static readonly Size m_MainFormSizeDefault = new Size(800, 600);
        private Size m_MainFormSize;
        private bool m_MainFormMaximized;
        /// <summary>
        /// The list starts empty, so a new instance never hands out a null list. The setter still
        /// stores whatever it is given, null included.
        /// </summary>
        private List<ProjectorHead> m_ProjectorHeadList = new List<ProjectorHead>();

        #endregion
        #region Public Properties

        /// <summary>Size of the main window when nothing else is known.</summary>
        public static Size MainFormSizeDefault
        {
            get
            {
                return m_MainFormSizeDefault;
            }
        }

        public Size MainFormSize
        {
            get
            {
                return m_MainFormSize;
            }

            set
            {
                m_MainFormSize = value;
            }
        }

        public bool MainFormMaximized
        {
            get
            {
                return m_MainFormMaximized;
            }

            set
            {
                m_MainFormMaximized = value;
            }
        }

        /// <summary>One entry a projector column, in column order.</summary>
        public List<ProjectorHead> ProjectorHeadList
        {
            get
            {
                return m_ProjectorHeadList;
            }

            set
            {
                m_ProjectorHeadList = value;
            }
        }
        #endregion
    }
}
