/*
 * Drives the LED settings dialog without a user. Each test builds a DashboardLeds from JSON, opens
 * the dialog on it and works its controls by name. Controls with no public click get their
 * protected click handler raised through reflection. State is read back from control properties
 * and from the dialog's Data JSON. The last test runs Program.Main itself and lets a WinForms
 * timer, ticking inside Main's message loop, press the dialog's buttons.
 */
using Cyotek.Windows.Forms;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;
using System.Windows.Forms;
using WelsaRio.Class.App.Controls.DrawImage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelsaRio.Tests
{
    /// <summary>
    /// Runs the LED dialog as the start joins it, against the database of App.config.
    /// </summary>
    public class DashboardLedsTests
    {
        /// <summary>
        /// Saved LED with L1 and R4 grouped; its prop_name holds a non-ASCII letter, which matters
        /// once the JSON is serialized again.
        /// </summary>
        private const string SavedLed = "{\"leds\":[\"L1\",\"R4\"],\"color\":\"#FF8000\",\"jj_prop\":\"SpotterLeft\",\"prop_name\":\"Corrida - Carro à esquerda\",\"order\":3}";

        private static Pages.App.DashboardLeds Open(string pJson, MaterialForm pParent = null)
        {
            Class.App.Output.DashboardLeds.DashboardLeds led = new Class.App.Output.DashboardLeds.DashboardLeds(JsonNode.Parse(pJson).AsObject());
            return new Pages.App.DashboardLeds(pParent ?? new MaterialForm(), led);
        }

        private static T Find<T>(Form pForm, string pName) where T : Control
        {
            return (T)pForm.Controls.Find(pName, true).Single();
        }

        /// <summary>
        /// Calls a protected Control handler such as OnClick by name; the call is virtual, so an
        /// override runs and the control reacts as to a real click.
        /// </summary>
        private static void Raise(Control pControl, string pHandler, EventArgs pArgs)
        {
            typeof(Control).GetMethod(pHandler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pControl, new object[] { pArgs });
        }

        /// <summary>
        /// The grouping flag lives in the Tag of the button's Image: "1" grouped, "0" ungrouped,
        /// null when never set.
        /// </summary>
        private static string GroupFlag(Form pForm, string pButton)
        {
            return Find<DrawImage>(pForm, pButton).Image.Tag as string;
        }

        [Fact]
        public void Opening_ShowsTheFunctionsOfTheTableAndTheSavedLed()
        {
            using (Pages.App.DashboardLeds dialog = Open(SavedLed))
            {
                ComboBox functions = Find<ComboBox>(dialog, "CmbPropertyChoiced");
                List<string> names = functions.Items.Cast<KeyValuePair<string, string>>().Select(x => x.Key).ToList();

                Assert.Contains("Carro - RPM (100%)", names);
                Assert.Equal("SpotterLeft", functions.SelectedValue);
                Assert.Equal(System.Drawing.Color.FromArgb(255, 128, 0), Find<ColorWheel>(dialog, "CwlLed").Color);
                // L1 lights BtnLedLeft04 and R4 lights BtnLedRight01, so button numbers run
                // opposite to LED numbers on both sides.
                Assert.Equal("1", GroupFlag(dialog, "BtnLedLeft04"));
                Assert.Equal("1", GroupFlag(dialog, "BtnLedRight01"));
                Assert.Null(GroupFlag(dialog, "BtnLedLeft01"));
                Assert.Equal(Class.App.Config.Config.Theme.SelectedColorScheme.PrimaryColor, Find<Button>(dialog, "btnSaveConfig").BackColor);
            }
        }

        [Fact]
        public void ClickingAnLed_UngroupsAGroupedOneAndGroupsAnUngroupedOne()
        {
            using (Pages.App.DashboardLeds dialog = Open(SavedLed))
            {
                Raise(Find<DrawImage>(dialog, "BtnLedLeft04"), "OnClick", EventArgs.Empty);
                Assert.Equal("0", GroupFlag(dialog, "BtnLedLeft04"));

                // A LED never clicked has no flag yet: its first click groups it.
                Raise(Find<DrawImage>(dialog, "BtnLedLeft03"), "OnClick", EventArgs.Empty);
                Assert.Equal("1", GroupFlag(dialog, "BtnLedLeft03"));
            }
        }

        [Fact]
        public void Save_RebuildsDataFromTheFormAndKeepsTheDialogOpen()
        {
            using (Pages.App.DashboardLeds dialog = Open(SavedLed))
            {
                // Button.PerformClick does nothing while its form is hidden, so the dialog is
                // shown first, non-modally so the test carries on.
                dialog.Show();
                Raise(Find<DrawImage>(dialog, "BtnLedRight04"), "OnClick", EventArgs.Empty);
                Find<Button>(dialog, "btnSaveConfig").PerformClick();

                Assert.True(dialog.Visible);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.Equal("{\"leds\":[\"R4\",\"L1\",\"R1\"],\"color\":\"#FF8000\",\"jj_prop\":\"SpotterLeft\",\"prop_name\":\"Corrida - Carro \\u00E0 esquerda\",\"order\":3}", dialog.Data.ToJsonString());

                Find<ComboBox>(dialog, "CmbPropertyChoiced").SelectedIndex = -1;
                Find<Button>(dialog, "btnSaveConfig").PerformClick();

                Assert.Null(dialog.Data["jj_prop"]);
                Assert.Equal("Nenhuma função selecionada", (string)dialog.Data["prop_name"]);
            }
        }

        [Fact]
        public void SaveAndClose_ReturnsOkAndShowsTheParentAgain()
        {
            using (MaterialForm parent = new MaterialForm())
            using (Pages.App.DashboardLeds dialog = Open(SavedLed, parent))
            {
                dialog.Show();
                Find<Button>(dialog, "btnSaveAndCloseConfig").PerformClick();

                // The test never showed the parent, so its being visible shows that the dialog
                // made it so on closing with OK.
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                Assert.False(dialog.Visible);
                Assert.True(parent.Visible);
            }
        }

        [Fact]
        public void ClosingWithoutSaving_LeavesDataAsTheLedsOwnJson()
        {
            using (Pages.App.DashboardLeds dialog = Open(SavedLed))
            {
                dialog.Show();
                Raise(Find<DrawImage>(dialog, "BtnLedLeft04"), "OnClick", EventArgs.Empty);
                dialog.Close();

                // Compared with the re-serialized constant because serialization escapes à; the
                // click before closing must leave no trace.
                Assert.Equal(JsonNode.Parse(SavedLed).ToJsonString(), dialog.Data.ToJsonString());
            }
        }

        [Fact]
        public void TheStart_WritesTheFileOnlyWhenTheDialogIsSavedAndClosed()
        {
            string path = Path.GetTempFileName();
            File.Delete(path);
            RunTheStart(path, "btnSaveAndCloseConfig");
            JsonObject saved = JsonNode.Parse(File.ReadAllText(path)).AsObject();
            Assert.Equal(0, (int)saved["order"]);
            Assert.Empty(saved["leds"].AsArray());

            File.WriteAllText(path, SavedLed);
            RunTheStart(path, null);
            Assert.Equal(SavedLed, File.ReadAllText(path));
            File.Delete(path);
        }

        /// <summary>
        /// Runs Program.Main on the file and, once the dialog is up, clicks the button or, with
        /// none, closes the dialog.
        /// </summary>
        private static void RunTheStart(string pPath, string pButton)
        {
            // A WinForms timer ticks on the message loop, which runs only inside Program.Main, so
            // the handler acts on the UI thread while Main blocks below.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    Pages.App.DashboardLeds dialog = Application.OpenForms.OfType<Pages.App.DashboardLeds>().FirstOrDefault();
                    // Polls every 200 ms until the dialog is visible; stopping first keeps a later
                    // tick from acting on the dialog twice.
                    if (dialog != null && dialog.Visible)
                    {
                        timer.Stop();
                        if (pButton != null)
                        {
                            Find<Button>(dialog, pButton).PerformClick();
                        }
                        else
                        {
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                // Returns only when Main does, after the dialog has been answered.
                Program.Main(new[] { pPath });
            }
        }
    }
}
