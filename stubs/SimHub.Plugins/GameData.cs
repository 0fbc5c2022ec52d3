// Stand-in for SimHub's plugin SDK (see PluginManager.cs): the game data handed to DataUpdate,
// which WelsaRioSync does not read, so it holds nothing.
namespace GameReaderCommon
{
    public class GameData
    {
    }
}
