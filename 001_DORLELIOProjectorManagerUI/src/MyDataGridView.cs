using System;
using System.Windows.Forms;
using System.Drawing;
using DORLELIO.ProjectorManagerCommon;

namespace DORLELIO.ProjectorManagerUI
{
    public class MyDataGridView : DataGridView
    {
        #region Private member

        /// <summary>
        /// The previous Rect.
        /// </summary>
        private Rectangle m_PriRect = Rectangle.Empty;

        /// <summary>
        /// The Current Rect.
        /// </summary>
        private Rectangle m_CurRect = Rectangle.Empty;

        /// <summary>
        /// The log.
        /// </summary>
        private readonly ILog m_Logger = LogManager.GetLogger();

        /// <summary>
        /// The bit map of DataGridView.
        /// </summary>
        private Bitmap headerBmp = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Set DoubleBuffer.
        /// </summary>
        public MyDataGridView()
        {
            DoubleBuffered = true;
        }

        #endregion

        #region Public property

        /// <summary>
        /// Previous Rect.
        /// </summary>
        public Rectangle PriRect
        {
            get { return m_PriRect; }
            set { m_PriRect = value; }
        }

        /// <summary>
        /// Current Rect.
        /// </summary>
        public Rectangle CurRect
        {
            get { return m_CurRect; }
            set { m_CurRect = value; }
        }

        /// <summary>
        /// Double Buffer.
        /// </summary>
        public bool DoubleBuffer
        {
            get { return DoubleBuffered; }
            set { DoubleBuffered = value; }
        }
        #endregion

        #region Protected method for override method

        /// <summary>
        /// Fills the header area right of the last visible column
        /// with a slice of the column heading.
        /// </summary>
        /// <param name="e">PaintEventArgs.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // A pending current rectangle moves to the previous one exactly once per paint,
                // then is cleared.
                if (m_CurRect != Rectangle.Empty)
                {
                    m_PriRect = m_CurRect;
                    m_CurRect = Rectangle.Empty;
                }

                int colWidth = 0;
                // The total covers only visible columns, so hidden columns leave no gap in the
                // header fill.
                for (int i = 0; i < this.Columns.Count; i++)
                {
                    if ((this.Columns[i] != null) && (this.Columns[i].Visible == true))
                    {
                        colWidth += this.Columns[i].Width;
                    }
                }

                // The base grid is painted first so the fill drawn after it stays on top.
                base.OnPaint(e);

                if (colWidth < this.Size.Width)
                {
                    // The header slice is captured once and kept; a later change to the second
                    // column's width or the header height is not picked up. At least two columns
                    // are needed, otherwise the indexer throws and the empty catch hides it.
                    if (headerBmp == null)
                    {
                        //The second column's heading is used explicitly as the source image.
                        headerBmp = new Bitmap(Columns[1].Width, this.ColumnHeadersHeight + 1);
                        this.DrawToBitmap(headerBmp, new Rectangle(0, 0, Columns[1].Width, this.ColumnHeadersHeight + 1));
                    }

                    //There are twice 2 pixels as width because of extra 1 pixel in left border of the column heading and 1 pixel 
                    //is taken by itself.
                    Rectangle dst = new Rectangle(colWidth + 1, 0, this.Size.Width - (colWidth + 2), this.ColumnHeadersHeight + 1);
                    // A one-pixel-wide strip from the middle of the captured header is stretched
                    // across the gap. For example, colWidth 300 and width 400 fill x 301 to 398.
                    e.Graphics.DrawImage(headerBmp, dst, new Rectangle(Columns[1].Width / 2, 0, 1, this.ColumnHeadersHeight + 1), GraphicsUnit.Pixel);
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion
        
    }
}
