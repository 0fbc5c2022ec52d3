using System;
using System.IO;
using System.Text.Json.Nodes;
using System.Windows.Forms;
using MaterialSkin.Controls;

namespace WelsaRio
{
    public static class Program
    {
        /// <summary>
        /// Opens the settings dialog for the LED saved in the JSON file given as the argument (a
        /// new LED when the file does not exist yet) and writes the file when it is saved.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            string path = args[0];
            JsonObject json = File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path)).AsObject() : new JsonObject();
            Class.App.Output.DashboardLeds.DashboardLeds led = new Class.App.Output.DashboardLeds.DashboardLeds(json);

            using (MaterialForm parent = new MaterialForm())
            using (Pages.App.DashboardLeds dialog = new Pages.App.DashboardLeds(parent, led))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    File.WriteAllText(path, dialog.Data.ToJsonString());
                }
            }
        }
    }
}
