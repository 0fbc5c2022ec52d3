// Stand-in for SimHub's plugin SDK (see PluginManager.cs): the interfaces a plugin implements.
using GameReaderCommon;

namespace SimHub.Plugins
{
    /// <summary>
    /// A plugin that SimHub starts with Init and stops with End.
    /// </summary>
    public interface IPlugin
    {
        void Init(PluginManager pluginManager);

        void End(PluginManager pluginManager);
    }

    /// <summary>
    /// A plugin that SimHub calls on each data update of the running game.
    /// </summary>
    public interface IDataPlugin : IPlugin
    {
        void DataUpdate(PluginManager pluginManager, ref GameData data);
    }
}
