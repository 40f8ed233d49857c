using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using App;
using App.Resources;
using Simulation;
using Xunit;

[assembly: CollectionBehavior(MaxParallelThreads = 8)]

namespace Tests
{
	/// <summary>
	/// Tests that read the console run alone, since the console is shared.
	/// </summary>
	[CollectionDefinition("console", DisableParallelization = true)]
	public class ConsoleCollection
	{
	}

	/// <summary>
	/// A data folder, the scenario that the start makes over it, and the lamp lines it shows.
	/// </summary>
	internal class Harness
	{
		internal Harness(string mods = "[]", string modelFile = null, string savedOptions = null)
		{
			this.Folder = Directory.CreateTempSubdirectory("lamps").FullName;
			string models = Path.Combine(this.Folder, "models");
			Directory.CreateDirectory(Path.Combine(models, "s0"));
			if (modelFile != null)
			{
				File.WriteAllText(Path.Combine(models, "s0", "s144"), modelFile);
			}
			if (savedOptions != null)
			{
				File.WriteAllText(Path.Combine(this.Folder, "s11.json"), savedOptions);
			}
			File.WriteAllText(Path.Combine(this.Folder, "settings.json"), "{\"DM\": \"" + models + "\", \"D\": 8}");
			File.WriteAllText(Path.Combine(this.Folder, "mods.json"), mods);
			this.Simulator = new Simulator(this.output);
		}

		/// <summary>
		/// The console lines that the action writes.
		/// </summary>
		internal static string[] Log(Action action)
		{
			StringWriter console = new StringWriter();
			TextWriter original = Console.Out;
			Console.SetOut(console);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(original);
			}
			return console.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		}

		internal EffectScenario Start(bool disable = false)
		{
			this.Scenario = App.Program.Start(this.Folder, this.Simulator, disable);
			return this.Scenario;
		}

		/// <summary>
		/// Sends the frame count times through the start's loop, 50 ms a frame.
		/// </summary>
		internal void Run(string frame, int count = 1)
		{
			StringBuilder frames = new StringBuilder();
			for (int i = 0; i < count; i++)
			{
				frames.AppendLine(frame);
			}
			App.Program.Run(this.Scenario, this.Simulator, new StringReader(frames.ToString()));
		}

		/// <summary>
		/// The lamp lines shown so far, taken off the record.
		/// </summary>
		internal List<string> TakeLines()
		{
			List<string> lines = this.output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).ToList();
			this.output.GetStringBuilder().Clear();
			this.seen.AddRange(lines);
			return lines;
		}

		/// <summary>
		/// The last line shown for the lamp, as "on 100" or "off 0".
		/// </summary>
		internal string State(int id)
		{
			this.TakeLines();
			string last = this.seen.LastOrDefault((string line) => line.StartsWith("lamp " + id + " "));
			return last == null ? null : string.Join(" ", last.Split(' ').Skip(2).Take(2));
		}

		/// <summary>
		/// The three beam values of a frame, each at 1.
		/// </summary>
		internal const string Beams = "\"values\": {\"s2\": 1, \"s3\": 1, \"s4\": 1}";

		internal readonly string Folder;

		internal readonly Simulator Simulator;

		internal EffectScenario Scenario;

		private readonly StringWriter output = new StringWriter();

		private readonly List<string> seen = new List<string>();
	}
}
