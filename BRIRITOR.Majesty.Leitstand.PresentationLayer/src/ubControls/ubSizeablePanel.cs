using System.Drawing;
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
    /// <summary>
    /// A machine panel of the machine hall: moved by dragging and resized from a 20×20 grip at the
    /// bottom-right corner, like ubSizeableRTF, ubSizeablePictureBox and ubSizeableLabel.
    /// </summary>
    public class ubSizeablePanel : Panel
    {
        /// <summary>
        /// Used by both OnPaint and IsOnGrip, so the drawn grip and the hit area stay the same
        /// square.
        /// </summary>
        private const int cGripSize = 20;
        private bool mDragging;
        private Point mDragPos;
        private bool mMoving;

        public ubSizeablePanel()
        {
            // ResizeRedraw repaints the whole panel on every size change, so the grip is drawn
            // again at the new corner.
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Whether the press starts on the grip decides between resizing and moving until the
            // button is released.
            mDragging = IsOnGrip(e.Location);
            mDragPos = e.Location;
            mMoving = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (mDragging)
            {
                // Grows by the mouse travel since the last event, then resets mDragPos because the
                // grip moved with the corner. From (190,90) to (195,92) adds 5 to Width and 2 to
                // Height.
                Size = new Size(Width + e.X - mDragPos.X, Height + e.Y - mDragPos.Y);
                mDragPos = e.Location;
                Cursor = Cursors.SizeNWSE;
            }
            else if (IsOnGrip(e.Location))
            {
                Cursor = Cursors.SizeNWSE;
            }
            else if (mMoving)
            {
                Cursor = Cursors.Hand;
                // mDragPos stays at the press point because the panel moves under the cursor, so
                // e.Location keeps measuring the offset from it.
                Location = new Point(e.X + Left - mDragPos.X, e.Y + Top - mDragPos.Y);
            }
            else
            {
                Cursor = Cursors.Default;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            mDragging = false;
            mMoving = false;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawn before base.OnPaint, so Paint handlers draw on top of the grip.
            ControlPaint.DrawSizeGrip(e.Graphics, BackColor, new Rectangle(ClientSize.Width - cGripSize,
                ClientSize.Height - cGripSize, cGripSize, cGripSize));
            base.OnPaint(e);
        }

        private bool IsOnGrip(Point xPos)
        {
            return xPos.X >= ClientSize.Width - cGripSize && xPos.Y >= ClientSize.Height - cGripSize;
        }
    }
}
