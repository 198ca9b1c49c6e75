/*
 * Draws a DataGridView text cell as a row of slots: a 16-pixel image, value1, a "/" separator, a
 * second 16-pixel image and value2. Each text is right-aligned in a slot whose width comes from a
 * fixed sample string, not from the value itself. Paint first lets the base text-box cell draw
 * background, borders and its own Value, then draws the images and texts over that inside a saved,
 * clipped graphics container. It then rewrites the cell's Value to value1, with trailing 'H'
 * characters removed, padded with spaces to the width the drawn slots took. Images not set on the
 * cell fall back to those of an owning TextAndImageColumn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Security;

namespace DORLELIO.ProjectorManagerUI
{
    /// <summary>
    /// TextAndImageCell
    /// </summary>
    public class TextAndImageCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TextAndImageCell()
        {
        }

        /// <summary>
        /// Value1
        /// </summary>
        private string value1 = string.Empty;

        /// <summary>
        /// Value2
        /// </summary>
        private string value2 = string.Empty;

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
        /// TextWidth
        /// </summary>
        private int textWidth;

        /// <summary>
        /// TextWidth
        /// 横方向の幅を固定するのに必要なプロパティ
        /// </summary>
        public int TextWidth
        {
            get
            {
                return textWidth;
            }
            set
            {
                textWidth = value;
            }
        }

        /// <summary>
        /// OwningTextAndImageColumn
        /// </summary>
        private TextAndImageColumn OwningTextAndImageColumn
        {
            get
            {
                // The as cast yields null when the owning column is some other DataGridViewColumn
                // type, and Image1 and Image2 use that null to skip the column fallback.
                return OwningColumn as TextAndImageColumn;
            }
        }

        /// <summary>
        /// Clone
        /// TextAndImageCell用
        /// </summary>
        /// <returns></returns>
        public override Object Clone()
        {
            // DataGridView makes new cells by cloning the column's CellTemplate, and base.Clone
            // copies none of the fields below, so each is copied here. Images are shared by
            // reference. The four colour fields are not copied, so a clone starts from the
            // YellowGreen marker and captures its colours again on its first Paint.
            TextAndImageCell c = base.Clone() as TextAndImageCell;
            c.value1 = value1;
            c.value2 = value2;
            c.textWidth = textWidth;
            c.image1Value = image1Value;
            c.image1Size = image1Size;
            c.image2Value = image2Value;
            c.image2Size = image2Size;
            return c;
        }

        /// <summary>
        /// Paint
        /// </summary>
        /// <param name="graphics">描画するGraphicsを指定する</param>
        /// <param name="clipBounds">描画に使用されるGraphicsのクリップ領域の長方形</param>
        /// <param name="cellBounds">テキストボックスをホストするセルを囲む長方形</param>
        /// <param name="rowIndex">このセルの行（0から始まる）</param>
        /// <param name="cellState">このセルの状態</param>
        /// <param name="value">セルの値</param>
        /// <param name="formattedValue">フォーマットされたセルの値</param>
        /// <param name="errorText">セルに関連付けられているエラーのテキスト</param>
        /// <param name="cellStyle">セルの書式設定を定義するDataGridViewCellStyle</param>
        /// <param name="advancedBorderStyle">セル境界の規定する高度な動作</param>
        /// <param name="paintParts">ペイントする必要がある列のコンポーネントを指定する</param>
        protected override void Paint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates cellState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // Color.YellowGreen marks a colour as not yet captured. On the first Paint each of the
            // four colours is taken from the cell style passed in; later paints keep that value,
            // so later style changes do not reach these fields.
            if (this.mtextColor == Color.YellowGreen)
            {
                this.mtextColor = cellStyle.ForeColor;
            }

            if (this.mselecttextColor == Color.YellowGreen)
            {
                this.mselecttextColor = cellStyle.SelectionForeColor;
            }

            if (this.mbackColor == Color.YellowGreen)
            {
                this.mbackColor = cellStyle.BackColor;
            }

            if (this.mselectbackColor == Color.YellowGreen)
            {
                this.mselectbackColor = cellStyle.SelectionBackColor;
            }

            // Slot widths come from this fixed sample in the cell font, so every row's slots line
            // up whatever the text. A longer value is cut with an ellipsis by WordEllipsis.
            Size size = TextRenderer.MeasureText(graphics, " 99999H", cellStyle.Font);

            Size nextsize = TextRenderer.MeasureText(graphics, "/", cellStyle.Font);

            Color TextColor = this.mtextColor;

            // When the cell is selected, the selection fore colour is replaced with the captured
            // selection back colour; otherwise the fore colour is replaced with the captured back
            // colour. Either way, the text base.Paint draws from the cell's own Value comes out in
            // the colour of the background behind it. TextColor holds the real colour for the
            // texts drawn afterwards.
            if (this.Selected == true)
            {
                cellStyle.SelectionForeColor = this.mselectbackColor;
                TextColor = this.mselecttextColor;
            }
            else
            {
                cellStyle.ForeColor = this.mbackColor;
                TextColor = this.mtextColor;
            }

            base.Paint(
                graphics,
                clipBounds,
                cellBounds,
                rowIndex,
                cellState,
                value,
                formattedValue,
                errorText,
                cellStyle,
                advancedBorderStyle,
                paintParts);

            // Example with cellBounds.X 100, sample width 50 and "/" width 8: image1 102–118,
            // value1 118–168, "/" 170–178, image2 180–196, value2 196–246. Every slot spans the
            // full cell height.
            Rectangle imageRect1 = new Rectangle(
                cellBounds.Location.X + 2,
                cellBounds.Location.Y,
                16,
                cellBounds.Height);

            Rectangle textRect1 = new Rectangle(
                imageRect1.Location.X + imageRect1.Width,
                cellBounds.Location.Y,
                size.Width,
                cellBounds.Height);

            Rectangle textRect2 = new Rectangle(
                textRect1.Location.X + textRect1.Width + 2,
                cellBounds.Location.Y,
                nextsize.Width,
                cellBounds.Height);

            Rectangle imageRect2 = new Rectangle(
                textRect2.Location.X + textRect2.Width + 2,
                cellBounds.Location.Y,
                16,
                cellBounds.Height);

            Rectangle textRect3 = new Rectangle(
                imageRect2.Location.X + imageRect2.Width,
                cellBounds.Location.Y,
                size.Width,
                cellBounds.Height);

            //graphicsの状態を保存する
            /*
             * GraphicsContainerは、BeginContainerを使用して作成
             * 表示する文字列が表示領域を超える場合は、クリッピング処理を実施
            */
            GraphicsContainer state = graphics.BeginContainer();

            //描画領域を作成する
            graphics.SetClip(cellBounds);

            // Right edge of the last part drawn, or 0 when neither text is drawn; the padded Value
            // built below must fill this width.
            int ActuarialWidth = 0;

            if (this.Image1 != null)
            {
                graphics.DrawImageUnscaled(this.Image1, imageRect1);
            }

            if (string.IsNullOrEmpty(this.value1) == false)
            {
                // This is taken before ResizeRectangle, so it is the unclipped slot edge (168 in
                // the example) even in a narrower cell.
                ActuarialWidth = textRect1.X + textRect1.Width;
                textRect1 = ResizeRectangle(textRect1, cellBounds);

                TextRenderer.DrawText(
                    graphics,
                    " " + value1,
                    cellStyle.Font,
                    textRect1,
                    TextColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
            }

            if (string.IsNullOrEmpty(this.value2) == false)
            {
                // The "/" and image2 are drawn only together with value2, so an image2 without
                // value2 never shows.
                textRect2 = ResizeRectangle(textRect2, cellBounds);

                TextRenderer.DrawText(
                   graphics,
                   "/",
                   cellStyle.Font,
                   textRect2,
                   TextColor,
                   TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);

                if (this.Image2 != null)
                {
                    graphics.DrawImageUnscaled(this.Image2, imageRect2);
                }

                // With value2 present, the padding target moves to the right edge of image2: 196
                // in the example, replacing 168.
                ActuarialWidth = imageRect2.X + imageRect2.Width;
                textRect3 = ResizeRectangle(textRect3, cellBounds);

                TextRenderer.DrawText(
                    graphics,
                    " " + value2,
                    cellStyle.Font,
                    textRect3,
                    TextColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.WordEllipsis);
            }

            // Width from the cell's left edge: 68 or 96 in the example. When both texts are empty
            // and cellBounds.X is positive, this is negative, the loop below never runs, and Value
            // becomes the empty string.
            float ColumnWidth = ActuarialWidth - cellBounds.Location.X;

            string input = this.value1;

            char[] trimChar = new char[1];
            trimChar[0] = 'H';

            /* Hの取り除きと横方向の表示位置の調整を行っている
             * 取り除いたHをスペースで補う
             * 横方向の幅を固定するのに必要な処理
            */
            string HrimValue1 = input.TrimEnd(trimChar);
            float DataWidth = 0;
            string DetectedValue = string.Empty;
            StringBuilder spaceBuilder = new StringBuilder();

            // Each pass measures the string built by the previous pass and then appends a space.
            // The loop therefore stops one pass after a candidate first measures wider than
            // ColumnWidth, and DetectedValue then holds one space more than that candidate.
            while (DataWidth <= ColumnWidth)
            {
                DataWidth = graphics.MeasureString(DetectedValue, cellStyle.Font).Width;
                spaceBuilder = spaceBuilder.Append(" ");
                // The trailing 'H' keeps the spaces inside the measured text, because
                // MeasureString with its default format does not count trailing spaces. The 'H' is
                // trimmed off again below.
                DetectedValue = HrimValue1 + spaceBuilder.ToString() + "H";
            }
            char[] nextTrimChar = new char[1];
            nextTrimChar[0] = 'H';

            /* Hの取り除きと横方向の表示位置の調整を行っている
             * 取り除いたHを1つ戻す
             * 横方向の幅を固定するのに必要な処理
            */
            string nextTrimValue = DetectedValue.TrimEnd(nextTrimChar);
            // Setting Value repaints the cell, so it is set only when it changes.
            string paddedValue = nextTrimValue.TrimEnd(trimChar);
            // Value is compared as an object, so a null or non-string Value always counts as
            // changed.
            if (!paddedValue.Equals(this.Value))
            {
                this.Value = paddedValue;
            }

            //graphicsの状態を指定した状態に復元する
            /*
              * GraphicsContainerは、BeginContainerを使用して作成
              * 表示する文字列が表示領域を超える場合は、クリッピング処理を実施
             */
            graphics.EndContainer(state);
        }

        /// <summary>
        /// ResizeRectangle
        /// </summary>
        /// <param name="rect">Rectangle</param>
        /// <param name="cellBounds">Rectangle</param>
        /// <returns>Rectangle</returns>
        private Rectangle ResizeRectangle(Rectangle rect, Rectangle cellBounds)
        {
            int Width;

            // The rect only ever shrinks, so its right edge stops at the cell's right edge. For a
            // cell spanning 100–220, value2's slot 196–246 is cut to width 24, while value1's slot
            // 118–168 keeps width 50.
            Width = cellBounds.X + cellBounds.Width - rect.X;

            if (Width < rect.Width)
            {
                rect.Width = Width;
            }

            return rect;
        }

        /// <summary>
        /// Value1 ※KR対応のためSEから出力
        /// </summary>
        public string Value1
        {
            get
            {
                return value1;
            }

            set
            {
                value1 = value;
            }
        }

        /// <summary>
        /// Value2 ※網茶リンク
        /// </summary>
        public string Value2
        {
            get
            {
                return value2;
            }
            set
            {
                value2 = value;
            }
        }

        /// <summary>
        /// 文字色
        /// </summary>
        private Color mtextColor = Color.YellowGreen;

        /// <summary>
        /// 選択時の文字色
        /// </summary>
        private Color mselecttextColor = Color.YellowGreen;

        /// <summary>
        /// 背景色
        /// </summary>
        private Color mbackColor = Color.YellowGreen;

        /// <summary>
        /// 選択時の背景色
        /// </summary>
        private Color mselectbackColor = Color.YellowGreen;

        /// <summary>
        /// Image1
        /// </summary>
        public Image Image1
        {
            get
            {
                // Resolution order: with no TextAndImageColumn owner, the cell's own image, which
                // may be null; otherwise the cell's own image if set, else the column's Image1.
                // Setting the cell image to null therefore brings the column image back.
                if (this.OwningColumn == null || OwningTextAndImageColumn == null)
                {
                    return this.image1Value;
                }

                if (this.image1Value != null)
                {
                    return this.image1Value;
                }

                return OwningTextAndImageColumn.Image1;
            }
            set
            {
                // Only a change has any effect. A non-null image records its size and sets the
                // cell's left padding to its width, keeping top, right and bottom from the
                // inherited style. Setting null leaves the padding as it is.
                if (image1Value != value)
                {
                    image1Value = value;

                    if (image1Value != null)
                    {
                        image1Size = value.Size;
                        Padding inheritedPadding = this.InheritedStyle.Padding;
                        this.Style.Padding =
                            new Padding(image1Size.Width, inheritedPadding.Top,
                            inheritedPadding.Right, inheritedPadding.Bottom);
                    }
                }
            }
        }

        /// <summary>
        /// Image2 ※ネットリンク
        /// </summary>
        public Image Image2
        {
            get
            {
                if (this.OwningColumn == null || OwningTextAndImageColumn == null)
                {
                    return this.image2Value;
                }

                if (this.image2Value != null)
                {
                    return this.image2Value;
                }
                return this.OwningTextAndImageColumn.Image2;
            }
            set
            {
                // This writes the same left padding as Image1, so whichever image was set last
                // decides it.
                if (this.image2Value != value)
                {
                    this.image2Value = value;

                    if (this.image2Value != null)
                    {
                        this.image2Size = value.Size;
                        Padding inheritedPadding = this.InheritedStyle.Padding;
                        this.Style.Padding =
                            new Padding(this.image2Size.Width, inheritedPadding.Top,
                            inheritedPadding.Right, inheritedPadding.Bottom);
                    }
                }
            }
        }
    }
}
