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
            SetState(true, false);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetState(false, false);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SetState(true, true);
            base.OnMouseDown(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // The click may open a modal dialog before the button sees the mouse go up.
            SetState(false, false);
            base.OnClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            SetState(mouseOver, false);
            base.OnMouseUp(e);
        }

        private void SetState(bool over, bool down)
        {
            mouseOver = over;
            pressed = down;
            Invalidate();
        }
    }
}
