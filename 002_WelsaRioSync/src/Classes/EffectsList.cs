/*
 * Wraps one effect object with an order number and an activation flag, and stores it in the one
 * typed property that matches its type. GetName then reads the name back from whichever property
 * is set, checking Rpm, then Redline, then EngineIgnition.
 */
using System;
using System.Reflection.Emit;
using WelsaRioSync.Classes.Effects;

namespace WelsaRioSync.Classes
{
    public class EffectsList
    {
        public uint Order { get; set; } = 0;
        public Boolean IsActivated { get; set; } = false;
        public Rpm Rpm { get; set; } = null;
        public Redline Redline { get; set; } = null;
        public EngineIgnition EngineIgnition { get; set; } = null;

        /// <summary>
        /// Tries Rpm, Redline, then EngineIgnition in turn and stops at the first match; a null or
        /// unmatched object leaves all three properties null.
        /// </summary>
        public EffectsList(uint pOrder, Object pObject, Boolean pActive)
        {
            this.Order = pOrder;
            this.IsActivated = pActive;

            Rpm vRpm = pObject as Rpm;
            if (vRpm != null)
            {
                this.Rpm = vRpm;
                return;
            }

            Redline vRedline = pObject as Redline;
            if (vRedline != null)
            {
                this.Redline = vRedline;
                return;
            }

            EngineIgnition vEngineIgnition = pObject as EngineIgnition;
            if (vEngineIgnition != null)
            {
                this.EngineIgnition = vEngineIgnition;
                return;
            }
        }

        public String GetName()
        {
            if (this.Rpm != null)
            {
                return this.Rpm.Name;
            }

            if (this.Redline != null)
            {
                return this.Redline.Name;
            }

            if (this.EngineIgnition != null)
            {
                return this.EngineIgnition.Name;
            }

            // Reached when no effect property is set, for example after passing null.
            return String.Empty;
        }
    }
}
