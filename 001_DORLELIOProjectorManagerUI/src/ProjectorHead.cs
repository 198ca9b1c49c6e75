/*
 * Holds the saved layout of one column in the projector list: its width, whether it is shown,
 * whether the list is sorted by it, and in which direction. It is a plain data holder with no
 * logic. [Serializable] lets a standard .NET serializer write and read it with the rest of the
 * window layout.
 */
using System;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// Layout of one projector column.
    /// </summary>
    [Serializable]
    public class ProjectorHead
    {
        #region Private Members

        private int m_Width;
        private bool m_Visible;
        /// <summary>
        /// Sort and ASC are stored separately, so a column keeps its last direction even while
        /// another column is the sort column.
        /// </summary>
        private bool m_Sort;
        private bool m_ASC;

        #endregion
        #region Public Properties

        public int Width
        {
            get
            {
                return m_Width;
            }

            set
            {
                m_Width = value;
            }
        }

        public bool Visible
        {
            get
            {
                return m_Visible;
            }

            set
            {
                m_Visible = value;
            }
        }

        /// <summary>The list is sorted by this column.</summary>
        public bool Sort
        {
            get
            {
                return m_Sort;
            }

            set
            {
                m_Sort = value;
            }
        }

        /// <summary>Ascending when sorted by this column.</summary>
        public bool ASC
        {
            get
            {
                return m_ASC;
            }

            set
            {
                m_ASC = value;
            }
        }
        #endregion
    }
}
