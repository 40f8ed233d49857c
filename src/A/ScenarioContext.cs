using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Windows.Media.Media3D;
using Simulation;

namespace A
{
	/// <summary>
	/// The program's link to the simulator: its telemetry, its mods and settings, the lamp call
	/// that hands lamps to it, and the number helpers that the lamp updates use.
	/// </summary>
	public class ScenarioContext
	{
		internal ScenarioContext(string dataFolder, Simulator simulator)
		{
			this.dataFolder = dataFolder;
			this.simulator = simulator;
			this.settings = new Settings(Path.Combine(dataFolder, "settings.json"));
			this.Bj = new ModRegistry(Path.Combine(dataFolder, "mods.json"));
		}

		/// <summary>
		/// The settings, from settings.json in the data folder.
		/// </summary>
		internal Settings A()
		{
			return this.settings;
		}

		/// <summary>
		/// The lamp call: stores the lamp's state in data and, when any of it changed, hands data
		/// to the simulator.
		/// </summary>
		internal void A(LightingTarget host, EffectData data, bool on, int level, double x, double y, double z, double w)
		{
			if (data.On == on && data.Level == level && data.X == x && data.Y == y && data.Z == z && data.W == w)
			{
				return;
			}
			data.On = on;
			data.Level = level;
			data.X = x;
			data.Y = y;
			data.Z = z;
			data.W = w;
			this.simulator.Show(data);
		}

		/// <summary>
		/// current moved toward target by the fraction up of the gap when target is above it, and
		/// by the fraction down when target is below it.
		/// </summary>
		internal double A(double target, double current, double up, double down)
		{
			return current + (target - current) * (target > current ? up : down);
		}

		/// <summary>
		/// Quadratic easing: start + change times the eased fraction time / duration.
		/// </summary>
		internal double A(double duration, double time, double start, double change, InterpolationMode mode)
		{
			double fraction = time / duration;
			switch (mode)
			{
				case InterpolationMode.EaseIn:
					return start + change * fraction * fraction;
				case InterpolationMode.EaseOut:
					return start - change * fraction * (fraction - 2.0);
				default:
					fraction *= 2.0;
					if (fraction < 1.0)
					{
						return start + change / 2.0 * fraction * fraction;
					}
					fraction -= 1.0;
					return start - change / 2.0 * (fraction * (fraction - 2.0) - 1.0);
			}
		}

		/// <summary>
		/// The point at the fraction (value - min) / (max - min) along the keyframes: straight
		/// between the two keys around it, held at the first and last key beyond them.
		/// </summary>
		internal Point3D A(double min, double max, double value, Dictionary<float, Point3D> keyframes)
		{
			double fraction = (value - min) / (max - min);
			List<float> keys = keyframes.Keys.OrderBy((float key) => key).ToList();
			if (fraction <= keys[0])
			{
				return keyframes[keys[0]];
			}
			for (int i = 1; i < keys.Count; i++)
			{
				if (fraction <= keys[i])
				{
					Point3D from = keyframes[keys[i - 1]];
					Point3D to = keyframes[keys[i]];
					double part = (fraction - keys[i - 1]) / (keys[i] - keys[i - 1]);
					return new Point3D(from.X + (to.X - from.X) * part, from.Y + (to.Y - from.Y) * part, from.Z + (to.Z - from.Z) * part);
				}
			}
			return keyframes[keys[keys.Count - 1]];
		}

		/// <summary>
		/// The text of the assembly's embedded resource of that name; throws where there is none.
		/// </summary>
		internal string A(Assembly assembly, string name)
		{
			using (Stream stream = assembly.GetManifestResourceStream(name))
			{
				if (stream == null)
				{
					throw new FileNotFoundException("No embedded resource " + name, name);
				}
				using (StreamReader reader = new StreamReader(stream))
				{
					return reader.ReadToEnd();
				}
			}
		}

		/// <summary>
		/// Applies the option values saved for key in the data folder (key.json:
		/// { group bm: { option BZ: number } }) to the groups, and returns true with them; without
		/// that file, false with the groups unchanged. A toggle takes a number other than 0 as true.
		/// </summary>
		internal KeyValuePair<bool, List<EffectGroup>> A(string key, List<EffectGroup> groups)
		{
			string file = Path.Combine(this.dataFolder, key + ".json");
			if (!File.Exists(file))
			{
				return new KeyValuePair<bool, List<EffectGroup>>(false, groups);
			}
			using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(file)))
			{
				foreach (JsonProperty saved in document.RootElement.EnumerateObject())
				{
					EffectGroup group = groups.Find((EffectGroup g) => g.bm == saved.Name);
					if (group == null || group.bo == null)
					{
						continue;
					}
					foreach (JsonProperty value in saved.Value.EnumerateObject())
					{
						EffectOption option = group.bo.Find((EffectOption o) => o.BZ == value.Name);
						if (option == null)
						{
							continue;
						}
						if (option.BV == EffectOption.OptionKind.Kind1)
						{
							option.BoolValue = value.Value.GetDouble() != 0.0;
						}
						else
						{
							option.DoubleValue = value.Value.GetDouble();
						}
					}
				}
			}
			return new KeyValuePair<bool, List<EffectGroup>>(true, groups);
		}

		/// <summary>
		/// value held within [min, max].
		/// </summary>
		internal double a(double min, double max, double value)
		{
			return Math.Min(max, Math.Max(min, value));
		}

		/// <summary>
		/// (value - from) / (to - from), held within [0, 1].
		/// </summary>
		internal double B(double from, double to, double value)
		{
			return this.a(0.0, 1.0, (value - from) / (to - from));
		}

		internal Telemetry Bi = new Telemetry();

		internal ModRegistry Bj;

		internal double Bn = 0.0;

		internal bool Bo;

		internal Stopwatch Bp = Stopwatch.StartNew();

		private readonly string dataFolder;

		private readonly Simulator simulator;

		private readonly Settings settings;
	}
}
