/*
 * Effect "Alerta de Combustível" with a Threshold; the plugin's defaults set it to 2.
 */
namespace WelsaRioSync.Classes.Effects
{
    public class FuelAlert : Effects
    {
        public uint Threshold { get; set; }

        public FuelAlert(uint pOrder, uint pThreshold, bool pActive) : base(pOrder, "Alerta de Combustível", pActive)
        {
            this.Threshold = pThreshold;
        }
    }
}
