/*
 * Effect named "Limite de RPM" with nothing beyond its base.
 */
namespace WelsaRioSync.Classes.Effects
{
    public class Redline : Effects
    {
        public Redline(uint pOrder, bool pActive) : base(pOrder, "Limite de RPM", pActive)
        {
        }
    }
}
