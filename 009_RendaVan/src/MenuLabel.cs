/*
 * A menu Label that marks itself with a 4-pixel bar along its bottom edge: ColorActive while
 * Active, ColorHover while the pointer is over an inactive entry, and nothing otherwise. The
 * Active setter and the mouse handlers only change flags, cursor and font and call Invalidate;
 * OnPaint then draws the bar from those flags, and Active takes precedence.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RendaVan
{
    internal class MenuLabel : Label
    {
        private bool _bActive;
        private bool _bHover;

        public MenuLabel()
        {
            ColorActive = new SolidBrush(Color.ForestGreen);
            ColorHover = Brushes.Red;
        }

        public Brush ColorActive { get; set; }

        public Brush ColorHover { get; set; }

        public ControlType ControlType { get; set; }

        public bool Active
        {
            get
            {
                return _bActive;
            }
            set
            {
                // Repaints only on a real change, so assigning the same value again does not
                // redraw.
                if (_bActive != value)
                {
                    _bActive = value;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The rectangle starts 4 pixels above the bottom and runs past the edge, so only the
            // bottom 4 pixels are filled; with a height of 30 it starts at y 26.
            var rect = new RectangleF(0, (DisplayRectangle.Height) - 4, DisplayRectangle.Width, DisplayRectangle.Height);
            if (_bActive)
            {
                e.Graphics.FillRectangle(ColorActive, rect);
            }
            else if (_bHover)
            {
                e.Graphics.FillRectangle(ColorHover, rect);
            }
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            // An active entry gets no bold font, hand cursor or hover bar.
            if (!_bActive)
            {
                Cursor = Cursors.Hand;
                Font = new Font(Font.Name, Font.Size, FontStyle.Bold);
                _bHover = true;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            // Reset runs unconditionally, so hover styling set before the entry became active is
            // still cleared.
            _bHover = false;
            Cursor = Cursors.Default;
            Font = new Font(Font.Name, Font.Size, FontStyle.Regular);
            Invalidate();
        }
    }
}
