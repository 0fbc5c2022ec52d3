using System;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using SimHub.Plugins;

namespace WelsaRioSync.Classes
{

	public class Properties
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public string SHProperty { get; set; } // Simhub propertie to get data
		public string JJProperty { get; set; } // JJ name to send data
		public string Pattern { get; set; }
		public string Value { get; set; } = "--";
		public bool Sended { get; set; }
		public bool SendEvertime { get; set; } // force to send everytime
		private uint SendedTimes { get; set; }
		private uint SendedNumberLimitIfUnchanged = 5; // for those properties which do not send every time - number of sends of an unchanged value
		private Func<PluginManager, object> _customGetter;


		public Properties(string pName, string pDesc, string pSHProperty, string pJJProperty, string pPattern = ".*", bool pSendEvertime = false, Func<PluginManager, object> customGetter = null)
		{
			this.Name = pName;
			this.Description = pDesc;
			this.SHProperty = pSHProperty;
			this.JJProperty = pJJProperty;
			this.Pattern = pPattern;
			this.SendEvertime = pSendEvertime;

			this._customGetter = customGetter;
		}

		public JObject SendValue(bool forceSend = false)
		{
			// Resetting on every call keeps the count below the limit, so these properties are
			// always returned.
			if (forceSend || this.SendEvertime)
			{
				this.Sended = false;
				this.SendedTimes = 0;
			}
			// With the limit of 5, a new value is returned on five calls; the sixth marks it sent
			// and returns null until a change or forced resend clears Sended.
			if (this.SendedTimes >= this.SendedNumberLimitIfUnchanged) // stop sending after X iterations
			{
				this.Sended = true;
				this.SendedTimes = 0;
			}
			else if (!this.Sended)
				this.SendedTimes += 1;

			if (this.Sended)
				return null;
			return new JObject()
			{
				{"prop." + this.JJProperty, Value }
			};
		}


		// Get value and mark it to be sent if changed
		public void UpdateValue(PluginManager plugin, bool resetSendData = false)
		{
			object data =
				this._customGetter != null ? this._customGetter(plugin) :
				plugin.GetPropertyValue(this.SHProperty);

			// Missing data shows as "--"; the send cycle restarts only when the value first
			// becomes "--".
			if (data == null && this.Value != "--")
			{
				this.Value = "--";
				this.SendedTimes = 0;
				this.Sended = false;
			}

			if (data != null)
			{
				Match match = Regex.Match(data.ToString(), this.Pattern);

				// A non-matching read keeps the previous value and nothing is resent.
				if (match != null && match.Success && this.Value != match.Value)
				{
					this.SendedTimes = 0;
					this.Sended = false;
					this.Value = match.Value;
				}
			}

			if (resetSendData)
			{
				this.SendedTimes = 0;
				this.Sended = false;
			}
		}
	}
}
