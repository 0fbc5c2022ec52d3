/*
 * Tests one Properties entry alone. UpdateValue keeps the source text only when it matches the
 * pattern. SendValue returns JSON keyed "prop." plus the JJ name, or null when there is nothing to
 * send.
 */
using SimHub.Plugins;
using WelsaRioSync.Classes;
using Xunit;

namespace WelsaRioSync.Tests
{
    /// <summary>
    /// The send cycle and the pattern rules of one entry.
    /// </summary>
    public class PropertiesTests
    {
        private const string Gear = "DataCorePlugin.GameData.Gear";

        [Fact]
        public void SendValue_SendsFiveTimesThenStaysSilentUntilTheValueChangesOrIsForced()
        {
            PluginManager pluginManager = new PluginManager();
            pluginManager.SetPropertyValue(Gear, "3");
            Properties gear = new Properties("Marcha", "", Gear, "Gear", "^\\d+$");
            gear.UpdateValue(pluginManager);

            for (int i = 0; i < 5; i++)
            {
                Assert.Equal("3", (string)gear.SendValue()["prop.Gear"]);
            }
            // After five sends the entry is silent, and an update with the same value does not
            // wake it.
            Assert.Null(gear.SendValue());
            gear.UpdateValue(pluginManager);
            Assert.Null(gear.SendValue());

            // Passing true sends even while silent.
            Assert.NotNull(gear.SendValue(true));

            pluginManager.SetPropertyValue(Gear, "4");
            gear.UpdateValue(pluginManager);
            Assert.Equal("4", (string)gear.SendValue()["prop.Gear"]);
        }

        [Fact]
        public void SendValue_AnEntryMadeToSendEverytimeIsNeverSilent()
        {
            // The trailing true makes every call send, even before any value is read, hence the
            // dashes.
            Properties gear = new Properties("Marcha", "", Gear, "Gear", "^\\d+$", true);

            for (int i = 0; i < 10; i++)
            {
                Assert.Equal("--", (string)gear.SendValue()["prop.Gear"]);
            }
        }

        [Fact]
        public void UpdateValue_KeepsTheOldValueOnAMissAndShowsNullAsDashes()
        {
            PluginManager pluginManager = new PluginManager();
            pluginManager.SetPropertyValue(Gear, "3");
            Properties gear = new Properties("Marcha", "", Gear, "Gear", "^\\d+$");
            gear.UpdateValue(pluginManager);

            pluginManager.SetPropertyValue(Gear, "X");
            gear.UpdateValue(pluginManager);
            Assert.Equal("3", gear.Value);

            pluginManager.SetPropertyValue(Gear, null);
            gear.UpdateValue(pluginManager);
            // A null source skips the pattern and shows as dashes, replacing the old value.
            Assert.Equal("--", gear.Value);
        }
    }
}
