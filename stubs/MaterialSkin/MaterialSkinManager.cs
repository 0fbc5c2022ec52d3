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
    /// Paints every form it manages with the light theme's colours and the colour scheme, again
    /// whenever the scheme changes.
    /// </summary>
    public class MaterialSkinManager
    {
        public enum Themes
        {
            LIGHT
        }

        public static MaterialSkinManager Instance { get; } = new MaterialSkinManager();

        private readonly List<MaterialForm> _forms = new List<MaterialForm>();
        private ColorScheme _colorScheme = new ColorScheme(Color.SteelBlue);

        public Themes Theme { get; set; }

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
            if (pControl is MaterialButton || pControl is MaterialTabSelector)
            {
                pControl.BackColor = _colorScheme.PrimaryColor;
                pControl.ForeColor = Color.White;
            }
            else if (pControl is Form || pControl is TabPage || pControl is MaterialLabel)
            {
                pControl.BackColor = Color.White;
                pControl.ForeColor = Color.Black;
            }

            foreach (Control child in pControl.Controls)
            {
                Apply(child);
            }
        }
    }
}
