using MaterialSkin;
using System.Drawing;

namespace WelsaRio.Class.App.Config
{
    /// <summary>
    /// The app's settings.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// The theme and colour scheme that every window of the app is painted with.
        /// </summary>
        public static class Theme
        {
            public static MaterialSkinManager.Themes SelectedTheme { get; set; } = MaterialSkinManager.Themes.LIGHT;
            public static ColorScheme SelectedColorScheme { get; set; } = new ColorScheme(Color.FromArgb(55, 71, 79));
        }
    }
}
