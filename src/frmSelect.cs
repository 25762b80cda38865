using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenLog
{
    public partial class frmSelect : Form
    {
        public frmSelect()
        {
            InitializeComponent();
        }

        Point startPoint;
        Rectangle oldRect;
        
        int moveType = 0;//0:无 1：选择 2：移动 11-22：角 31-34：边
        /// <summary>
        /// Mode chosen while hovering over the selection. It is copied into moveType on mouse down:
        /// 11/12/21/22 are the top-left, top-right, bottom-left and bottom-right corners, and
        /// 31/32/33/34 are the top, bottom, left and right edges.
        /// </summary>
        int moveDivType = 0;

        Form frmParent = null;
 
        private void frmSelect_Load(object sender, EventArgs e)
        {
            var rect = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            // The borderless form sits at (0,0), so its client coordinates equal screen
            // coordinates on the primary screen. The code below compares MousePosition with
            // divSelect bounds directly and depends on this.
            this.Location = new Point(0,0);
            this.Width = rect.Width;
            this.Height = rect.Height;
        }

        private void frmSelect_MouseMove(object sender, MouseEventArgs e)
        {
            // Screen coordinates are used because e.Location is relative to whichever control
            // raised the event.
            int X = System.Windows.Forms.Control.MousePosition.X;
            int Y = System.Windows.Forms.Control.MousePosition.Y;

            if (moveType==1)
            {
                divSelect.Width = X - startPoint.X;
                divSelect.Height = Y - startPoint.Y;
            }
            else if (moveType == 2)
            {
                divSelect.Location = new Point(oldRect.X + X - startPoint.X, oldRect.Y + Y - startPoint.Y);
            }
            else if (moveType > 0)
            {
                //边框
                switch (moveType)
                {
                    // Dragging the top or left edge moves it and shrinks the size by the same
                    // delta, so the opposite edge stays put. For example, with Top 100 and Height
                    // 50, dragging down 10 gives Top 110 and Height 40, and the bottom stays at
                    // 150.
                    case 31:
                        divSelect.Top = oldRect.Top + (Y - startPoint.Y);
                        divSelect.Height = oldRect.Height - (Y - startPoint.Y);
                        break;
                    case 32:
                        divSelect.Height = oldRect.Height + (Y - startPoint.Y);
                        break;
                    case 33:
                        divSelect.Left = oldRect.Left + (X - startPoint.X);
                        divSelect.Width = oldRect.Width - (X - startPoint.X);
                        break;
                    case 34:
                        divSelect.Width = oldRect.Width + (X - startPoint.X);
                        break;
                    case 11:
                        divSelect.Top = oldRect.Top + (Y - startPoint.Y);
                        divSelect.Height = oldRect.Height - (Y - startPoint.Y);
                        divSelect.Left = oldRect.Left + (X - startPoint.X);
                        divSelect.Width = oldRect.Width - (X - startPoint.X);
                        break;
                    case 22:
                        divSelect.Height = oldRect.Height + (Y - startPoint.Y);
                        divSelect.Width = oldRect.Width + (X - startPoint.X);
                        break;
                    case 12:
                        divSelect.Width = oldRect.Width + (X - startPoint.X);
                        divSelect.Top = oldRect.Top + (Y - startPoint.Y);
                        divSelect.Height = oldRect.Height - (Y - startPoint.Y);
                        break;
                    case 21:
                        divSelect.Left = oldRect.Left + (X - startPoint.X);
                        divSelect.Width = oldRect.Width - (X - startPoint.X);
                        divSelect.Height = oldRect.Height + (Y - startPoint.Y);
                        break;
                    default:
                        break;
                }

            }
            else
            {
                //找出鼠标的位置，设置鼠标的样式
                if (moveType == 0 && sender == divSelect)
                {
                    // Width in pixels of the band along each edge that counts as a resize handle.
                    int b = 5;
                    bool isOnTop = Y > divSelect.Top && Y < divSelect.Top + b;
                    bool isOnBottom = Y < divSelect.Top + divSelect.Height && Y > divSelect.Top + divSelect.Height - b;
                    bool isOnLeft = X > divSelect.Left && X < divSelect.Left + b;
                    bool isOnRight = X < divSelect.Left + divSelect.Width && X > divSelect.Left + divSelect.Width - b;
                    // When the box is 10 px or less across, both opposite bands match at once, so
                    // it is moved instead of resized.
                    if ((isOnTop && isOnBottom) || (isOnLeft && isOnRight))
                    {
                        divSelect.Cursor = Cursors.SizeAll;
                        moveDivType = 2;
                    }
                    else if ((isOnTop && isOnLeft) || (isOnBottom && isOnRight))
                    {
                        divSelect.Cursor = Cursors.SizeNWSE;
                        moveDivType = isOnTop ? 11 : 22;
                    }
                    else if ((isOnTop && isOnRight) || (isOnBottom && isOnLeft))
                    {
                        divSelect.Cursor = Cursors.SizeNESW;
                        moveDivType = isOnTop ? 12 : 21;
                    }
                    else if (isOnTop || isOnBottom)
                    {
                        divSelect.Cursor = Cursors.SizeNS;
                        moveDivType = isOnTop ? 31 : 32;
                    }
                    else if (isOnLeft || isOnRight)
                    {
                        divSelect.Cursor = Cursors.SizeWE;
                        moveDivType = isOnLeft ? 33 : 34;
                    }
                    else
                    {
                        divSelect.Cursor = Cursors.SizeAll;
                        moveDivType = 2;
                    }
                }
            }

            lblPosition.Text = string.Format("坐标：{0},{1}", X, Y);
            lblSelection.Text = string.Format("x:{0} y:{1} w:{2} h:{3}", divSelect.Left, divSelect.Top, divSelect.Width, divSelect.Height);
        }

        private void frmSelect_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing on the overlay itself discards the current box and starts a new one at the
            // cursor.
            startPoint = Control.MousePosition;
            Point point = this.PointToClient(Control.MousePosition);
            divSelect.Width = 0;
            divSelect.Height = 0;
            divSelect.Location = point;
            divSelect.Visible = true;
            moveType = 1;
        }

        public void Init(Form frm)
        {
            frmParent = frm;
            // Hiding divBack makes the overlay cover the whole screen again for a new selection.
            divBack.Visible = false;
        }

        private void frmSelect_MouseUp(object sender, MouseEventArgs e)
        {
            moveType = 0;
        }

        private void divSelect_MouseUp(object sender, MouseEventArgs e)
        {
            moveType = 0;
        }

        private void divSelect_MouseDown(object sender, MouseEventArgs e)
        {
            // Deltas during the drag are measured from this press, so the rectangle and the point
            // are captured together.
            oldRect=new Rectangle(divSelect.Location, divSelect.Size);
            startPoint = Control.MousePosition;
            moveType = moveDivType;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty selection is ignored, which keeps a zero-size rectangle from reaching
            // SetRect.
            if (divSelect.Width == 0 || divSelect.Height == 0)
            {
                return;
            }

            // divBack and divWork use the TransparencyKey colour, so only a 3 px border around the
            // selection stays drawn. The border lies outside the capture rectangle.
            divBack.Visible = true;
            divBorder.Location = new Point(divSelect.Location.X - 3, divSelect.Location.Y - 3);
            divBorder.Width = divSelect.Width + 6;
            divBorder.Height = divSelect.Height + 6;

            frmMain frmMain = (frmMain)frmParent;
            frmMain.SetRect(new Rectangle(divSelect.Location, divSelect.Size));
            // Matches the 10000 subtracted in radioSelect_CheckedChanged.
            frmParent.Left += 10000;
            frmParent.Activate();
        }

        private void divSelect_DoubleClick(object sender, EventArgs e)
        {
            btnOk.PerformClick();
        }

        private void frmSelect_FormClosing(object sender, FormClosingEventArgs e)
        {             
            frmMain frmMain = (frmMain)frmParent;
            // The window is restored only if it is still off-screen, because btnOk_Click may
            // already have moved it back.
            if (frmMain.Left < 0)
            {
                frmMain.Left += 10000;
            }
            // Closing the overlay always returns the main form to full-screen mode.
            frmMain.CancelSelect();
            frmMain.Activate();
        }

    }
}
