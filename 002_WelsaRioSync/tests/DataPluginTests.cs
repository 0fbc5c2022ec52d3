/*
 * Runs DataPlugin end to end: Init, one DataUpdate per check, then End, with a PluginManager
 * holding raw game values. Update listens on the loopback at DataPlugin.Port, triggers DataUpdate
 * and parses the one UDP datagram it receives as JSON. Keys are "prop." plus each entry's
 * JJProperty, so every key a test reads came in that single datagram.
 */
using GameReaderCommon;
using Newtonsoft.Json.Linq;
using SimHub.Plugins;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using WelsaRioSync.Classes;
using WelsaRioSync.Classes.Effects;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelsaRioSync.Tests
{
    /// <summary>
    /// Runs the plugin as SimHub does and reads the datagrams it sends to the app's port.
    /// </summary>
    public class DataPluginTests
    {
        private static JObject Update(DataPlugin pPlugin, PluginManager pPluginManager)
        {
            // Bound before DataUpdate so the datagram is not lost; every test binds this fixed
            // port, which is why tests must not run in parallel.
            using (UdpClient app = new UdpClient(new IPEndPoint(IPAddress.Loopback, DataPlugin.Port)))
            {
                // Five seconds, so a missing datagram fails with a socket error instead of hanging
                // the test.
                app.Client.ReceiveTimeout = 5000;
                GameData data = new GameData();
                pPlugin.DataUpdate(pPluginManager, ref data);
                IPEndPoint sender = null;
                return JObject.Parse(Encoding.UTF8.GetString(app.Receive(ref sender)));
            }
        }

        [Fact]
        public void DataUpdate_SendsTheGameValuesMatchingTheirPatterns()
        {
            PluginManager pluginManager = new PluginManager();
            pluginManager.SetPropertyValue("DataCorePlugin.GameData.Gear", "R1");
            pluginManager.SetPropertyValue("DataCorePlugin.GameData.SpeedLocal", 87.4);
            pluginManager.SetPropertyValue("DataCorePlugin.GameData.SpotterCarLeft", 1);
            DataPlugin plugin = new DataPlugin();
            plugin.Init(pluginManager);

            JObject sent = Update(plugin, pluginManager);
            plugin.End(pluginManager);

            Assert.Equal("R1", (string)sent["prop.Gear"]);
            // 87.4 is sent without decimals.
            Assert.Equal("87", (string)sent["prop.Speed"]);
            Assert.Equal("1", (string)sent["prop.SpotterLeft"]);
            // An entry with no value set is sent as dashes.
            Assert.Equal("--", (string)sent["prop.SpotterRight"]);
        }

        [Fact]
        public void DataUpdate_SendsTheComputedTruckValues()
        {
            PluginManager pluginManager = new PluginManager { GameName = "ATS" };
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.SpecialEventsValues.OnJob", "True");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CitySource", "São Paulo");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CompanySourceId", "acme");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CityDestination", "Curitiba");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CompanyDestinationId", "bcd");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CargoValues.Name", "Maçãs");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CargoValues.Mass", 850);
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.Income", 4200);
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.TruckValues.CurrentValues.MotorValues.BrakeValues.AirPressure", "150");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.TruckValues.CurrentValues.DashboardValues.WarningValues.AirPressure", "True");
            DataPlugin plugin = new DataPlugin();
            plugin.Init(pluginManager);

            JObject sent = Update(plugin, pluginManager);
            plugin.End(pluginManager);

            // Accents are stripped and company ids uppercased.
            Assert.Equal("Sao Paulo (ACME) > Curitiba (BCD)", (string)sent["prop.JobOriginDestination"]);
            Assert.Equal("Macas (850 KG)", (string)sent["prop.JobCargo"]);
            Assert.Equal("4200", (string)sent["prop.JobIncome"]);
            // Air pressure 150 against a cap of 200 gives 150 / 200 = 75 percent.
            Assert.Equal("75", (string)sent["prop.AirPresPercent"]);
            Assert.Equal("1", (string)sent["prop.AirPresWarning"]);
            Assert.Equal("200", (string)sent["prop.AirPresCap"]);
        }

        [Fact]
        public void DataUpdate_AThrowingGetterKeepsItsValueAndTheOthersAreStillSent()
        {
            PluginManager pluginManager = new PluginManager();
            pluginManager.SetPropertyValue("DataCorePlugin.GameData.OilTemperature", "125");
            DataPlugin plugin = new DataPlugin();
            plugin.Init(pluginManager);
            Update(plugin, pluginManager);

            pluginManager.SetPropertyValue("DataCorePlugin.GameData.OilTemperature", "abc");
            pluginManager.SetPropertyValue("DataCorePlugin.GameData.WaterTemperature", "80");
            // "abc" makes the oil getter throw. Its entry keeps the first update's value and still
            // comes in this datagram, since a new value is sent five times (see PropertiesTests).
            // Water is read normally.
            JObject sent = Update(plugin, pluginManager);
            plugin.End(pluginManager);

            Assert.Equal("50", (string)sent["prop.OilTempPercent"]);
            Assert.Equal("50", (string)sent["prop.WaterTempPercent"]);
        }

        [Fact]
        public void Effects_AreTheFourEffectsInOrderAndEffectsListNamesThem()
        {
            DataPlugin plugin = new DataPlugin();
            plugin.Init(new PluginManager());

            Effects[] effects = plugin.Settings.Effects;

            // The order is fixed, with FuelAlert first and Rpm third, and the casts below rely on
            // it.
            Assert.Equal(new uint[] { 0, 1, 2, 3 }, effects.Select(x => x.Order));
            Assert.All(effects, x => Assert.True(x.IsActivated));
            Assert.Equal(2u, ((FuelAlert)effects[0]).Threshold);
            Assert.Equal(1000u, ((Rpm)effects[2]).Threshold);
            Assert.Equal(effects[1].Name, new EffectsList(1, effects[1], true).GetName());
            Assert.Equal(effects[3].Name, new EffectsList(3, effects[3], true).GetName());
            // EffectsList names effects 1 and 3 after the effect but gives effect 0 an empty name.
            Assert.Equal(string.Empty, new EffectsList(0, effects[0], true).GetName());
        }
    }
}
