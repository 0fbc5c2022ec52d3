/*
 * Effect named "RPM" with a Threshold; the plugin's defaults set 1000.
 */
namespace WelsaRioSync.Classes.Effects
{
    public class Rpm : Effects
    {
        public uint Threshold { get; set; }

        public Rpm(uint pOrder, uint pThreshold, bool pActive) : base(pOrder, "RPM", pActive)
        {
            this.Threshold = pThreshold;
        }
    }
}
