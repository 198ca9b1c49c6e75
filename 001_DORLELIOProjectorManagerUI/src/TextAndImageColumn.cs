/*
 * Column type for TextAndImageCell: the constructor makes such a cell the CellTemplate, and the
 * column holds the Image1 and Image2 that cells without their own image fall back to. Setting
 * either image also sets the left padding of the column's DefaultCellStyle to that image's width.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// TextAndImageColumn
    /// </summary>
    public class TextAndImageColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// Image1
        /// </summary>
        private Image image1Value;

        /// <summary>
        /// Image1Size
        /// </summary>
        private Size image1Size;

        /// <summary>
        /// Image2
        /// </summary>
        private Image image2Value;

        /// <summary>
        /// Image2Size
        /// </summary>
        private Size image2Size;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TextAndImageColumn()
        {
            // Every new row's cell in this column is cloned from this template, so
            // TextAndImageCell.Clone decides what each row starts with.
            CellTemplate = new TextAndImageCell();
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public override Object Clone()
        {
            TextAndImageColumn c = base.Clone() as TextAndImageColumn;
            c.image1Value = this.image1Value;
            c.image1Size = this.image1Size;
            c.image2Value = this.image2Value;
            c.image2Size = this.image2Size;
            return c;
        }

        /// <summary>
        /// TextAndImageCell
        /// </summary>
        private TextAndImageCell TextAndImageCellTemplate
        {
            get
            {
                return this.CellTemplate as TextAndImageCell;
            }
        }

        /// <summary>
        /// Image ※KR対応のためSEから出力
        /// </summary>
        public Image Image1
        {
            get
            {
                return this.image1Value;
            }
            set
            {
                // Equal references return early. Setting null makes the size Size.Empty and so
                // sets the left padding to 0, which the cell's setter does not do.
                if (Image1 != value)
                {
                    image1Value = value;
                    image1Size = value == null ? Size.Empty : value.Size;

                    // When InheritedStyle is null, only the image and its size are stored and the
                    // padding stays unchanged.
                    if (this.InheritedStyle != null)
                    {
                        Padding inheritedPadding = this.InheritedStyle.Padding;
                        this.DefaultCellStyle.Padding =
                            new Padding(image1Size.Width, inheritedPadding.Top,
                            inheritedPadding.Right, inheritedPadding.Bottom);
                    }
                }
            }
        }

        /// <summary>
        /// Image ※ネットリンク
        /// </summary>
        public Image Image2
        {
            get
            {
                return this.image2Value;
            }
            set
            {
                if (Image2 != value)
                {
                    image2Value = value;
                    image2Size = value == null ? Size.Empty : value.Size;
                    if (this.InheritedStyle != null)
                    {
                        Padding inheritedPadding = this.InheritedStyle.Padding;
                        // Image2 writes the same left padding as Image1, so the image set last
                        // decides it.
                        this.DefaultCellStyle.Padding =
                            new Padding(image2Size.Width, inheritedPadding.Top,
                                inheritedPadding.Right, inheritedPadding.Bottom);
                    }
                }
            }
        }

        /// <summary>
        /// Image1Size
        /// </summary>
        internal Size Image1Size
        {
            get
            {
                return image1Size;
            }
        }

        /// <summary>
        /// Image2Size
        /// </summary>
        internal Size Image2Size
        {
            get
            {
                return image2Size;
            }
        }
    }
}
