using System.Windows.Forms;

namespace WelsaRio.Class.App.Controls.DrawImage
{
    /// <summary>
    /// A clickable image that may sit on a transparent background.
    /// </summary>
    public class DrawImage : PictureBox
    {
    }
}
