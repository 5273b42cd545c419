/*
 * Base for skinned, borderless forms. The constructor removes the system frame, and a left-button
 * press inside the top CaptionHeight pixels lets the user drag the window. Mouse down arms
 * dragging, mouse move repositions the form, and mouse up always disarms it. Painting draws a
 * steel-blue or gray border.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VelviVan
{
    /// <summary>
    /// Borderless skinned form: draws its own border and moves with a drag inside the caption.
    /// </summary>
    public class FormStyle : Form
    {
        private readonly Color borderColor;
        private bool dragging;
        private Point dragStart;

        /// <summary>
        /// 控制按钮的位置偏移
        /// </summary>
        public Point ControlBoxOffset { get; set; }
        public Size CloseBoxSize { get; set; }
        /// <summary>
        /// 可拖动窗口的标题栏高度
        /// </summary>
        public int CaptionHeight { get; set; } = 30;
        public int BorderWidth { get; set; } = 1;

        public FormStyle() : this(false)
        {
        }

        /// <summary>
        /// isBlue: 蓝色边框，否则灰色
        /// </summary>
        public FormStyle(bool isBlue)
        {
            borderColor = isBlue ? Color.SteelBlue : Color.Gray;
            FormBorderStyle = FormBorderStyle.None;
            DoubleBuffered = true;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && e.Y < CaptionHeight)
            {
                dragging = true;
                dragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                // dragStart is in client coordinates and the form moves along with the cursor, so
                // the offset stays relative: pressing at (10,5) and moving to (14,8) shifts the
                // form by (4,3).
                Location = new Point(Left + e.X - dragStart.X, Top + e.Y - dragStart.Y);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderWidth <= 0) return;
            using (Pen pen = new Pen(borderColor, BorderWidth))
            {
                // Subtracting BorderWidth keeps the outline inside the client area: with width 1
                // and a 305×184 client, the rectangle spans 0,0 to 304,183.
                e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - BorderWidth, ClientSize.Height - BorderWidth);
            }
        }
    }
}
