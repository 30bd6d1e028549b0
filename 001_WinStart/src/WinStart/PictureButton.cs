using System;
using System.Drawing;
using System.Windows.Forms;

namespace WinStart
{
    /// <summary>
    /// A button drawn from pictures only: the background image by default, MouseOverImage while
    /// the pointer is over it and PressedImage while it is held down.
    /// </summary>
    public class PictureButton : Control
    {
        private bool mouseOver;
        private bool pressed;

        public PictureButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackgroundImageLayout = ImageLayout.Stretch;
            Cursor = Cursors.Hand;
        }

        public Image MouseOverImage { get; set; }

        public Image PressedImage { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = pressed ? PressedImage : (mouseOver ? MouseOverImage : BackgroundImage);
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseOver = false;
            pressed = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // The click may open a modal dialog before the button sees the mouse go up.
            pressed = false;
            mouseOver = false;
            Invalidate();
            base.OnClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            Invalidate();
            base.OnMouseUp(e);
        }
    }
}
