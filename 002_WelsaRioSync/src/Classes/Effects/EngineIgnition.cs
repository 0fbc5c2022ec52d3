/*
 * Effect named "Ignição do Motor" adding nothing to its base.
 */
namespace WelsaRioSync.Classes.Effects
{
    public class EngineIgnition : Effects
    {
        public EngineIgnition(uint pOrder, bool pActive) : base(pOrder, "Ignição do Motor", pActive)
        {
        }
    }
}
