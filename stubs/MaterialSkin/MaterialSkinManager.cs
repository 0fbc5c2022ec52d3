// Stand-in for the MaterialSkin library, which no package registry serves: only the members that
// the WelsaRio dialog sets or calls. It paints with plain Windows Forms colours.
using MaterialSkin.Controls;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MaterialSkin
{
    public enum MouseState
    {
        HOVER,
        OUT
    }

    /// <summary>
    /// The colour that the buttons and tab bars of the managed forms are painted with.
    /// </summary>
    public class ColorScheme
    {
        public Color PrimaryColor { get; }

        public ColorScheme(Color pPrimaryColor)
        {
            PrimaryColor = pPrimaryColor;
        }
    }

    /// <summary>
    /// Applies the theme and the colour scheme to every form it manages, again whenever either
    /// changes.
    /// </summary>
    public class MaterialSkinManager
    {
        public enum Themes
        {
            LIGHT,
            DARK
        }

        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();

        private readonly List<MaterialForm> _forms = new List<MaterialForm>();
        private Themes _theme = Themes.LIGHT;
        private ColorScheme _colorScheme = new ColorScheme(Color.SteelBlue);

        public Themes Theme
        {
            get { return _theme; }
            set { _theme = value; _forms.ForEach(Apply); }
        }

        public ColorScheme ColorScheme
        {
            get { return _colorScheme; }
            set { _colorScheme = value; _forms.ForEach(Apply); }
        }

        public void AddFormToManage(MaterialForm pForm)
        {
            _forms.Add(pForm);
            pForm.Disposed += (sender, e) => _forms.Remove(pForm);
            Apply(pForm);
        }

        private void Apply(Control pControl)
        {
            bool dark = _theme == Themes.DARK;
            if (pControl is MaterialButton || pControl is MaterialTabSelector)
            {
                pControl.BackColor = _colorScheme.PrimaryColor;
                pControl.ForeColor = Color.White;
            }
            else if (pControl is Form || pControl is TabPage || pControl is MaterialLabel)
            {
                pControl.BackColor = dark ? Color.FromArgb(50, 50, 50) : Color.White;
                pControl.ForeColor = dark ? Color.White : Color.Black;
            }

            foreach (Control child in pControl.Controls)
            {
                Apply(child);
            }
        }
    }
}
