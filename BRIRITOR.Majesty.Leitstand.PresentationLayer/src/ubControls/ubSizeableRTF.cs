/*
 * Three controls, a rich text box, a picture box and a label, share the same code that lets the
 * user resize or move them with the mouse. A square in the lower right corner is painted as a size
 * grip. Pressing there and dragging changes the size, while pressing elsewhere and dragging moves
 * the control within its parent. Mouse down records the press point and mode, mouse move applies
 * the change, and mouse up ends both.
 */
using System.Windows.Forms;

namespace BRIRITOR.Majesty.Leitstand.PresentationLayer.ubControls
{
   public class ubSizeableRTF : RichTextBox
   {
      /// <summary>
      /// Side of the grip square in pixels: for a 200 by 100 client area the grip covers x ≥ 180
      /// and y ≥ 80.
      /// </summary>
      private const int cGripSize = 20;
      /// <summary>
      /// mDragging means a resize is running. mDragPos is the last pointer position in client
      /// coordinates. mMoving means a button is held, so movement drags the control.
      /// </summary>
      private bool mDragging = false;
      private System.Drawing.Point mDragPos;
      private bool mMoving;


      public ubSizeableRTF()
      {
         // ResizeRedraw repaints the whole control on every size change, so the grip is redrawn at
         // the new corner.
         this.DoubleBuffered = true;
         this.SetStyle(ControlStyles.ResizeRedraw, true);
         this.BackColor = System.Drawing.Color.White;
      }
      protected override void OnMouseDown(MouseEventArgs e)
      {
         // The mode is chosen once per press: starting on the grip means resize. mMoving is set in
         // either case.
         mDragging = IsOnGrip(e.Location);
         mDragPos = e.Location;
         
         mMoving = true;
         base.OnMouseDown(e);
      }
      protected override void OnMouseMove(MouseEventArgs e)
      {
         bool again = false;
         bool MouseMove = false;

         if (mDragging)
         {
            // The control grows by the pointer's travel since the last event: a press at (190, 90)
            // on a 200 by 100 box and a move to (200, 95) gives 210 by 105. mDragPos then takes
            // the new point.
            Size = new System.Drawing.Size(Width + e.X - mDragPos.X, Height + e.Y - mDragPos.Y);
            mDragPos = e.Location;
            again = true;
         }
         if (IsOnGrip(e.Location))
         {
            Cursor = Cursors.SizeNWSE;
            again = true;
         }

         // Outside the grip with a button held, the control follows the pointer. mDragPos stays
         // fixed because the pointer ends up at the same client point: a press at (5, 5) and a
         // move to (15, 8) shift Location by (10, 3). Leaving the grip also ends a resize.
         if (!IsOnGrip(e.Location) && mMoving)
         {
            mMoving = true;
            Cursor = Cursors.Hand;
            FindForm(); 
            Location = new System.Drawing.Point(e.X + Left - mDragPos.X, e.Y + Top - mDragPos.Y);
            mDragging = false;
            MouseMove = true;
         }
         
         // The cursor returns to default only when no resize, grip hover or move applied in this
         // event.
         if (!MouseMove && !again)
            Cursor = Cursors.Default;
         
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
         // The grip is drawn before the base paint, over the lower right cGripSize square of the
         // client area.
         ControlPaint.DrawSizeGrip(e.Graphics, BackColor, new System.Drawing.Rectangle(ClientSize.Width - cGripSize,
             ClientSize.Height - cGripSize, cGripSize, cGripSize));
         base.OnPaint(e);
      }
      private bool IsOnGrip(System.Drawing.Point pos)
      {
         return pos.X >= ClientSize.Width - cGripSize && pos.Y >= ClientSize.Height - cGripSize;
      }
   }

   /// <summary>
   /// Same resize and move handling as ubSizeableRTF, applied to a picture box.
   /// </summary>
   public class ubSizeablePictureBox : PictureBox
   {
      const int cGripSize = 20;
      private bool mDragging = false;
      private System.Drawing.Point mDragPos;
      private bool mMoving;


      public ubSizeablePictureBox()
      {
         this.DoubleBuffered = true;
         this.SetStyle(ControlStyles.ResizeRedraw, true);
         this.BackColor = System.Drawing.Color.White;
      }
      protected override void OnMouseDown(MouseEventArgs e)
      {
         mDragging = IsOnGrip(e.Location);
         mDragPos = e.Location;
         mMoving = true;
         base.OnMouseDown(e);
      }
      protected override void OnMouseMove(MouseEventArgs e)
      {
         bool again = false;
         bool MouseMove = false;

         if (mDragging)
         {
            Size = new System.Drawing.Size(Width + e.X - mDragPos.X, Height + e.Y - mDragPos.Y);
            mDragPos = e.Location;
            again = true;
         }
         if (IsOnGrip(e.Location))
         {
            Cursor = Cursors.SizeNWSE;
            again = true;
         }

         if (!IsOnGrip(e.Location) && mMoving)
         {
            mMoving = true;
            Cursor = Cursors.Hand;
            FindForm(); 
            Location = new System.Drawing.Point(e.X + Left - mDragPos.X, e.Y + Top - mDragPos.Y);
            mDragging = false;
            MouseMove = true;
         }

         if (!MouseMove && !again)
            Cursor = Cursors.Default;
         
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
         ControlPaint.DrawSizeGrip(e.Graphics, BackColor, new System.Drawing.Rectangle(ClientSize.Width - cGripSize,
             ClientSize.Height - cGripSize, cGripSize, cGripSize));
         base.OnPaint(e);
      }
      private bool IsOnGrip(System.Drawing.Point pos)
      {
         return pos.X >= ClientSize.Width - cGripSize && pos.Y >= ClientSize.Height - cGripSize;
      }
   }
   
   /// <summary>
   /// Same resize and move handling as ubSizeableRTF, applied to a label.
   /// </summary>
   public class ubSizeableLabel : Label
   {
      const int cGripSize = 20;
      private bool mDragging = false;
      private System.Drawing.Point mDragPos;
      private bool mMoving;


      public ubSizeableLabel()
      {
         this.DoubleBuffered = true;
         this.SetStyle(ControlStyles.ResizeRedraw, true);
         this.BackColor = System.Drawing.Color.White;
      }
      protected override void OnMouseDown(MouseEventArgs e)
      {
         mDragging = IsOnGrip(e.Location);
         mDragPos = e.Location;
         mMoving = true;
         base.OnMouseDown(e);
      }
      protected override void OnMouseMove(MouseEventArgs e)
      {
         bool again = false;
         bool MouseMove = false;

         if (mDragging)
         {
            Size = new System.Drawing.Size(Width + e.X - mDragPos.X, Height + e.Y - mDragPos.Y);
            mDragPos = e.Location;
            again = true;
         }
         if (IsOnGrip(e.Location))
         {
            Cursor = Cursors.SizeNWSE;
            again = true;
         }
     
         if (!IsOnGrip(e.Location) && mMoving)
         {
            mMoving = true;
            Cursor = Cursors.Hand;
            FindForm();
            Location = new System.Drawing.Point(e.X + Left - mDragPos.X, e.Y + Top - mDragPos.Y);
            mDragging = false;
            MouseMove = true;
         }

         if (!MouseMove && !again)
            Cursor = Cursors.Default;
         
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
         ControlPaint.DrawSizeGrip(e.Graphics, BackColor, new System.Drawing.Rectangle(ClientSize.Width - cGripSize,
             ClientSize.Height - cGripSize, cGripSize, cGripSize));
         base.OnPaint(e);
      }
      private bool IsOnGrip(System.Drawing.Point pos)
      {
         return pos.X >= ClientSize.Width - cGripSize && pos.Y >= ClientSize.Height - cGripSize;
      }
   }
}
