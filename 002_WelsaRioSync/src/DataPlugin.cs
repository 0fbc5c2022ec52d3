using GameReaderCommon;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SimHub.Plugins;
using System;
using System.Net.Sockets;
using System.Text;
using WelsaRioSync.Classes;

namespace WelsaRioSync
{
    /// <summary>
    /// The plugin that SimHub loads: on each data update it reads the entries of
    /// DataPluginSettings and sends the changed values to the app.
    /// </summary>
    public class DataPlugin : IPlugin, IDataPlugin
    {
        /// <summary>
        /// The app listens on this UDP port of the same machine.
        /// </summary>
        public const int Port = 5656;

        private UdpClient _udpClient;

        public DataPluginSettings Settings { get; set; }

        public void Init(PluginManager pluginManager)
        {
            // Built anew rather than read from disk: its Properties hold getters that no
            // serializer restores.
            Settings = new DataPluginSettings();
            _udpClient = new UdpClient();
        }

        public void DataUpdate(PluginManager pluginManager, ref GameData data)
        {
            JObject changed = new JObject();
            foreach (Properties property in Settings.Properties)
            {
                try
                {
                    property.UpdateValue(pluginManager);
                }
                catch (Exception)
                {
                    // Some getters throw on values a game can give; the entry keeps its last
                    // value and the entries after it are still read.
                }

                JObject value = property.SendValue();
                if (value != null)
                {
                    changed.Merge(value);
                }
            }

            if (changed.HasValues)
            {
                byte[] datagram = Encoding.UTF8.GetBytes(changed.ToString(Formatting.None));
                _udpClient.Send(datagram, datagram.Length, "127.0.0.1", Port);
            }
        }

        public void End(PluginManager pluginManager)
        {
            _udpClient.Close();
        }
    }
}
