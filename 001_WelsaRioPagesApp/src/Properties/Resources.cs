using System.Drawing;

namespace WelsaRio.Properties
{
    /// <summary>
    /// The dialog's images, as blank placeholder art. Each get returns a new image, since the
    /// dialog keeps the LED's grouped flag in the Tag of the image it gets.
    /// </summary>
    public static class Resources
    {
        public static Bitmap JJDB01_base
        {
            get { return Plain(764, 320, Color.Gainsboro); }
        }

        public static Bitmap JJDB01_led
        {
            get { return Plain(18, 17, Color.Blue); }
        }

        public static Bitmap JJDB01_led_grouped
        {
            get { return Plain(18, 17, Color.Red); }
        }

        private static Bitmap Plain(int pWidth, int pHeight, Color pColor)
        {
            Bitmap image = new Bitmap(pWidth, pHeight);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(pColor);
            }
            return image;
        }
    }
}
