// Stand-in for SimHub's plugin SDK, which no package registry serves: only the members that
// WelsaRioSync, its example and its tests call. SimHub itself fills the values from the game.
using System.Collections.Generic;

namespace SimHub.Plugins
{
    /// <summary>
    /// Holds the game's name and the last value put in for each property name.
    /// </summary>
    public class PluginManager
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public string GameName { get; set; }

        /// <summary>
        /// Stores the value that GetPropertyValue returns for this name until it is set again.
        /// </summary>
        public void SetPropertyValue(string pName, object pValue)
        {
            _values[pName] = pValue;
        }

        /// <summary>
        /// The value last put in for this name, or null when there is none.
        /// </summary>
        public object GetPropertyValue(string pName)
        {
            object value;
            return _values.TryGetValue(pName, out value) ? value : null;
        }
    }
}
