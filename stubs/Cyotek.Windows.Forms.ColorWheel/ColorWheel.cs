// Stand-in for Cyotek's ColorWheel control, which no package registry serves: only the members
// that the WelsaRio dialog uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cyotek.Windows.Forms
{
    /// <summary>
    /// Paints a hue and saturation wheel at full brightness; a click on the wheel sets Color to
    /// the colour under the pointer.
    /// </summary>
    public class ColorWheel : Control
    {
        private Color _color = Color.Black;
        private Bitmap _wheel;

        public Color Color
        {
            get { return _color; }
            set
            {
                _color = value;
                Invalidate();
            }
        }

        public ColorWheel()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        private Point Center
        {
            get { return new Point(Width / 2, Height / 2); }
        }

        private int Radius
        {
            get { return Math.Max(1, Math.Min(Width, Height) / 2 - 1); }
        }

        /// <summary>
        /// The colour at a point: the angle from the centre gives the hue (0° to the right is red)
        /// and the distance the saturation; null outside the wheel.
        /// </summary>
        private Color? ColorAt(int pX, int pY)
        {
            double dx = pX - Center.X;
            double dy = Center.Y - pY;
            double saturation = Math.Sqrt(dx * dx + dy * dy) / Radius;
            if (saturation > 1d)
            {
                return null;
            }

            double hue = (Math.Atan2(dy, dx) * 180d / Math.PI + 360d) % 360d / 60d;
            int sector = (int)hue % 6;
            double fraction = hue - Math.Floor(hue);
            int max = 255;
            int min = (int)Math.Round(255d * (1d - saturation));
            int falling = (int)Math.Round(255d * (1d - saturation * fraction));
            int rising = (int)Math.Round(255d * (1d - saturation * (1d - fraction)));
            switch (sector)
            {
                case 0: return Color.FromArgb(max, rising, min);
                case 1: return Color.FromArgb(falling, max, min);
                case 2: return Color.FromArgb(min, max, rising);
                case 3: return Color.FromArgb(min, falling, max);
                case 4: return Color.FromArgb(rising, min, max);
                default: return Color.FromArgb(max, min, falling);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_wheel == null || _wheel.Size != Size)
            {
                _wheel?.Dispose();
                _wheel = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
                for (int x = Center.X - Radius; x <= Center.X + Radius; x++)
                {
                    for (int y = Center.Y - Radius; y <= Center.Y + Radius; y++)
                    {
                        Color? color = ColorAt(x, y);
                        if (color.HasValue && x >= 0 && y >= 0 && x < Width && y < Height)
                        {
                            _wheel.SetPixel(x, y, color.Value);
                        }
                    }
                }
            }

            e.Graphics.DrawImage(_wheel, 0, 0);
            using (SolidBrush brush = new SolidBrush(_color))
            {
                e.Graphics.FillRectangle(brush, 4, 4, 40, 40);
                e.Graphics.DrawRectangle(Pens.Gray, 4, 4, 40, 40);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Color? color = ColorAt(e.X, e.Y);
            if (color.HasValue)
            {
                Color = color.Value;
            }
        }
    }
}
