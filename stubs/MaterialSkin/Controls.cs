// Stand-in for the MaterialSkin library (see MaterialSkinManager.cs): each control is the
// Windows Forms control it stands for, with the extra members the dialog sets as plain properties.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin.Controls
{
    /// <summary>
    /// A plain Form in this stub; MaterialSkin's MaterialForm drops the standard border and draws
    /// its own title bar.
    /// </summary>
    public class MaterialForm : Form
    {
    }

    /// <summary>
    /// Paints as a standard Button; Type, HighEmphasis, UseAccentColor and Icon are only stored,
    /// while MaterialSkin's MaterialButton draws with them.
    /// </summary>
    public class MaterialButton : Button
    {
        public enum MaterialButtonDensity
        {
            Default
        }

        public enum MaterialButtonType
        {
            Contained
        }

        public MaterialButtonDensity Density { get; set; }
        public int Depth { get; set; }
        public bool HighEmphasis { get; set; }
        public Image Icon { get; set; }
        public MouseState MouseState { get; set; }
        public Color NoAccentTextColor { get; set; }
        public MaterialButtonType Type { get; set; }
        public bool UseAccentColor { get; set; }
    }

    public class MaterialDivider : Control
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }

        public MaterialDivider()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }

    public class MaterialLabel : Label
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    public class MaterialTabControl : TabControl
    {
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }
    }

    /// <summary>
    /// Shows the tab names of its BaseTabControl side by side and selects the tab that is clicked.
    /// </summary>
    public class MaterialTabSelector : Control
    {
        public enum CustomCharacterCasing
        {
            Normal
        }

        private MaterialTabControl _baseTabControl;

        public CustomCharacterCasing CharacterCasing { get; set; }
        public int Depth { get; set; }
        public MouseState MouseState { get; set; }

        public MaterialTabControl BaseTabControl
        {
            get { return _baseTabControl; }
            set
            {
                _baseTabControl = value;
                _baseTabControl.SelectedIndexChanged += (sender, e) => Invalidate();
                Invalidate();
            }
        }

        public MaterialTabSelector()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        private Rectangle TabBounds(int pIndex)
        {
            int width = Width / Math.Max(1, _baseTabControl.TabCount);
            return new Rectangle(pIndex * width, 0, width, Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_baseTabControl == null)
            {
                return;
            }

            for (int i = 0; i < _baseTabControl.TabCount; i++)
            {
                Rectangle bounds = TabBounds(i);
                TextRenderer.DrawText(e.Graphics, _baseTabControl.TabPages[i].Text, Font, bounds, ForeColor);
                if (i == _baseTabControl.SelectedIndex)
                {
                    e.Graphics.FillRectangle(Brushes.White, bounds.Left, bounds.Bottom - 3, bounds.Width, 3);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; _baseTabControl != null && i < _baseTabControl.TabCount; i++)
            {
                if (TabBounds(i).Contains(e.Location))
                {
                    _baseTabControl.SelectedIndex = i;
                }
            }
        }
    }

    /// <summary>
    /// Draws its items itself, since the dialog sets an owner-drawn DrawMode.
    /// </summary>
    public class MaterialComboBox : ComboBox
    {
        public bool AutoResize { get; set; }
        public int Depth { get; set; }
        /// <summary>
        /// Only stored here; MaterialSkin's MaterialComboBox draws the hint as a label in the box.
        /// </summary>
        public string Hint { get; set; }
        public MouseState MouseState { get; set; }
        public int StartIndex { get; set; }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = ItemHeight;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds, ForeColor, TextFormatFlags.VerticalCenter);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
