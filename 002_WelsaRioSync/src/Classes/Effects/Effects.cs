namespace WelsaRioSync.Classes.Effects
{
    /// <summary>
    /// An effect of the Triggers tab: its name, whether it is on, and its place in the list.
    /// </summary>
    public abstract class Effects : Effect
    {
        public uint Order { get; set; }

        protected Effects(uint pOrder, string pName, bool pActive)
        {
            this.Order = pOrder;
            this.Name = pName;
            this.IsActivated = pActive;
        }
    }
}
