using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace WelsaRio.Class.App.Output.DashboardLeds
{
    /// <summary>
    /// One dashboard LED: the function it shows, its colour, the LEDs grouped with it and its
    /// place among the LEDs.
    /// </summary>
    public class DashboardLeds
    {
        public List<string> Leds { get; set; } = new List<string>();
        public string Color { get; set; }
        public string JJProp { get; set; }
        public string PropName { get; set; }
        public int Order { get; set; }

        /// <summary>
        /// Builds the LED from its JSON; a key that is missing keeps its default, so an empty
        /// object gives a new LED.
        /// </summary>
        public DashboardLeds(JsonObject pJson)
        {
            Leds = pJson["leds"]?.AsArray().Select(x => (string)x).ToList() ?? Leds;
            Color = (string)pJson["color"];
            JJProp = (string)pJson["jj_prop"];
            PropName = (string)pJson["prop_name"];
            Order = (int?)pJson["order"] ?? 0;
        }

        public JsonObject objectToJson()
        {
            return new JsonObject
            {
                { "leds", new JsonArray(Leds.Select(x => (JsonNode)x).ToArray()) },
                { "color", Color },
                { "jj_prop", JJProp },
                { "prop_name", PropName },
                { "order", Order },
            };
        }
    }
}
