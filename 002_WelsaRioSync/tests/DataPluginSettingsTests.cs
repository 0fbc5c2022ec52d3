/*
 * Checks the computed entries of DataPluginSettings one at a time. A test fills a SimHub
 * PluginManager with raw game values, looks an entry up by JJProperty, runs UpdateValue and reads
 * Value. Read builds fresh settings on every call, so no earlier value carries over. The job-time
 * test keeps one entry because it checks exactly that carry-over. Truck entries depend on GameName
 * and, for job data, on the OnJob flag that OnJob sets.
 */
using SimHub.Plugins;
using System.Linq;
using Xunit;

namespace WelsaRioSync.Tests
{
    /// <summary>
    /// The computed entries of DataPluginSettings, each read as the plugin reads it.
    /// </summary>
    public class DataPluginSettingsTests
    {
        private static string Read(PluginManager pPluginManager, string pJJProperty)
        {
            Classes.Properties property = new DataPluginSettings().Properties.First(x => x.JJProperty == pJJProperty);
            property.UpdateValue(pPluginManager);
            return property.Value;
        }

        private static PluginManager OnJob(string pGameName)
        {
            PluginManager pluginManager = new PluginManager { GameName = pGameName };
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.SpecialEventsValues.OnJob", "True");
            return pluginManager;
        }

        [Fact]
        public void JobRoute_DropsNullPartsAndNeedsATruckGameAndAJob()
        {
            PluginManager pluginManager = OnJob("ETS2");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CitySource", "NULL");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CompanySourceId", "null");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CityDestination", "Curitiba");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CompanyDestinationId", "Null");
            // Parts reading null in any case are dropped: the missing origin gives "--", and the
            // dropped company leaves the trailing space after Curitiba.
            Assert.Equal("-- > Curitiba ", Read(pluginManager, "JobOriginDestination"));

            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.SpecialEventsValues.OnJob", "False");
            Assert.Equal("Sem Trabalho Definido", Read(pluginManager, "JobOriginDestination"));

            // A game that is not a truck game gives dashes on both sides.
            Assert.Equal("-- > --", Read(new PluginManager { GameName = "AC" }, "JobOriginDestination"));
        }

        [Fact]
        public void JobCargo_IsInTonnesFromAThousandKilogramsAndNoCargoWithoutMass()
        {
            PluginManager pluginManager = OnJob("ETS2");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CargoValues.Name", "Madeira");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CargoValues.Mass", 18500d);
            // 18500 kg is at least a thousand, so it shows in tonnes as 18.5 with one decimal;
            // string.Format follows the current culture's separator. 850 kg stays in KG, as
            // DataPluginTests shows.
            Assert.Equal("Madeira (" + string.Format("{0:F1} T", 18.5d) + ")", Read(pluginManager, "JobCargo"));

            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.JobValues.CargoValues.Mass", "0");
            // A mass of zero means no cargo, whatever the name.
            Assert.Equal("Sem Carga", Read(pluginManager, "JobCargo"));
        }

        [Fact]
        public void JobTimes_LoseTheirAccentsAndKeepTheLastTimeWhenTheGetterGivesItsPlaceholder()
        {
            PluginManager pluginManager = OnJob("ATS");
            // Day 5 counts from Monday, so it is a Saturday ("sáb" in pt-BR).
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.GamePlay.JobDelivered.Started.Time", "5.10:00:00");
            Classes.Properties started = new DataPluginSettings().Properties.First(x => x.JJProperty == "JobStartedTime");
            started.UpdateValue(pluginManager);
            Assert.Equal("sab 10:00", started.Value);

            // "--- --:--" does not match the entry's pattern, so the time read before stays.
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.GamePlay.JobDelivered.Started.Time", "not a time");
            started.UpdateValue(pluginManager);
            Assert.Equal("sab 10:00", started.Value);

            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.CommonValues.GameTime.Time", "5.23:59:00");
            // Unlike JobStartedTime, GameTime capitalizes the day and breaks the line before the
            // time.
            Assert.Equal("Sab\n23:59", Read(pluginManager, "GameTime"));

            // Off the job, the remaining time is a fixed placeholder.
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.SpecialEventsValues.OnJob", "False");
            Assert.Equal("--:--:--", Read(pluginManager, "JobRemainingTime"));
        }

        [Fact]
        public void HasSpeedLimit_IsSetWhenEitherLimitIsNotZeroInATruckGame()
        {
            PluginManager pluginManager = new PluginManager { GameName = "ETS2" };
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.NavigationValues.SpeedLimit.Mph", 0);
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.NavigationValues.SpeedLimit.Kph", 0);
            // Zero in both units means no limit.
            Assert.Equal("0", Read(pluginManager, "HasSpeedLimit"));

            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.NavigationValues.SpeedLimit.Kph", 80);
            Assert.Equal("1", Read(pluginManager, "HasSpeedLimit"));

            pluginManager.GameName = "AC";
            // Outside a truck game the flag is off even with 80 km/h set.
            Assert.Equal("0", Read(pluginManager, "HasSpeedLimit"));
        }

        [Fact]
        public void RpmSteps_AreOnFromTheirPercent()
        {
            PluginManager pluginManager = new PluginManager();
            pluginManager.SetPropertyValue("DataCorePlugin.GameData.CarSettings_CurrentDisplayedRPMPercent", 70d);

            // At 70 percent the 70 step counts as reached and the 80 step does not.
            Assert.Equal("1", Read(pluginManager, "RPM_70"));
            Assert.Equal("0", Read(pluginManager, "RPM_80"));
        }

        [Fact]
        public void TruckWarnings_ParseBooleansStrictlyAndCompareFlagsAsText()
        {
            PluginManager pluginManager = new PluginManager { GameName = "ETS2" };
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.TruckValues.CurrentValues.DashboardValues.WarningValues.AirPressureEmergency", "yes");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.TruckValues.CurrentValues.DashboardValues.WarningValues.OilPressure", "TRUE");
            pluginManager.SetPropertyValue("DataCorePlugin.GameRawData.TruckValues.CurrentValues.MotorValues.BrakeValues.ParkingBrake", "True");

            // bool.Parse takes only true or false, in any case, so "yes" throws out of UpdateValue
            // while "TRUE" parses.
            Assert.Throws<System.FormatException>(() => Read(pluginManager, "AirPresEmergency"));
            Assert.Equal("1", Read(pluginManager, "OilPresWarning"));
            // The handbrake entry reports "100", not "1", when on.
            Assert.Equal("100", Read(pluginManager, "HandbrakeOn"));
        }
    }
}
