using GameReaderCommon;
using Newtonsoft.Json.Linq;
using SimHub.Plugins;
using System;
using System.IO;

namespace WelsaRioSync.Example
{
    /// <summary>
    /// Does SimHub's part for one data update: puts the values of a JSON file into the
    /// PluginManager and runs the plugin once.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            JObject values = JObject.Parse(File.ReadAllText(args[0]));
            PluginManager pluginManager = new PluginManager();
            foreach (JProperty property in values.Properties())
            {
                if (property.Name == "GameName")
                {
                    pluginManager.GameName = (string)property.Value;
                }
                else
                {
                    pluginManager.SetPropertyValue(property.Name, ((JValue)property.Value).Value);
                }
            }

            DataPlugin plugin = new DataPlugin();
            GameData data = new GameData();
            plugin.Init(pluginManager);
            plugin.DataUpdate(pluginManager, ref data);
            plugin.End(pluginManager);
            Console.WriteLine("Enviado para 127.0.0.1:" + DataPlugin.Port);
        }
    }
}
