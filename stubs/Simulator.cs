// Stand-in for the simulator, the host program that this scenario runs in: it is not rebuilt
// here. It reads the simulator's frames as JSON lines and shows the lamps as text lines.
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.Json;
using A;

namespace Simulation
{
	/// <summary>
	/// Stand-in for the simulator. A frame is one JSON object a line:
	/// {"ej": {"dh": 12, "EB": 1}, "eE": 100, "eF": 0, "ef": 0.2, "values": {"s2": 1}, "cE": false};
	/// a field left out is 0 or false. A lamp is shown as "lamp &lt;id&gt; on|off &lt;level&gt; &lt;x&gt; &lt;y&gt; &lt;z&gt;".
	/// </summary>
	internal class Simulator
	{
		internal Simulator(TextWriter output)
		{
			this.output = output;
		}

		/// <summary>
		/// Fills the context's telemetry, the named values and the hold flag from one frame.
		/// </summary>
		internal void Receive(string frame, ScenarioContext context, ScenarioOptions options)
		{
			Telemetry telemetry = new Telemetry();
			options.Values.Clear();
			options.DG.cE = false;
			using (JsonDocument document = JsonDocument.Parse(frame))
			{
				foreach (JsonProperty property in document.RootElement.EnumerateObject())
				{
					switch (property.Name)
					{
						case "ej":
							foreach (JsonProperty value in property.Value.EnumerateObject())
							{
								// GetField matches the name with its case, so Ea and EA stay apart.
								FieldInfo field = typeof(VehicleValues).GetField(value.Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
								if (field != null)
								{
									field.SetValue(telemetry.ej, value.Value.GetDouble());
								}
							}
							break;
						case "eE":
							telemetry.eE = (int)property.Value.GetDouble();
							break;
						case "eF":
							telemetry.eF = (int)property.Value.GetDouble();
							break;
						case "ef":
							telemetry.ef = property.Value.GetDouble();
							break;
						case "values":
							foreach (JsonProperty value in property.Value.EnumerateObject())
							{
								options.Values[value.Name] = value.Value.GetDouble();
							}
							break;
						case "cE":
							options.DG.cE = property.Value.GetBoolean();
							break;
					}
				}
			}
			context.Bi = telemetry;
		}

		/// <summary>
		/// Shows a lamp as the lamp call left it.
		/// </summary>
		internal void Show(EffectData data)
		{
			this.output.WriteLine(string.Format(CultureInfo.InvariantCulture, "lamp {0} {1} {2} {3} {4} {5}", (int)data.Id, data.On ? "on" : "off", data.Level, data.X, data.Y, data.Z));
		}

		private readonly TextWriter output;
	}
}
