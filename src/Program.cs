using System;
using System.IO;
using System.Linq;
using System.Threading;
using A;
using App.Resources;
using Simulation;

namespace App
{
	/// <summary>
	/// The start: dotnet run --project src -- &lt;data folder&gt; [--disable], with the simulator's
	/// frames on standard input, one JSON object a line.
	/// </summary>
	internal static class Program
	{
		internal static int Main(string[] args)
		{
			Simulator simulator = new Simulator(Console.Out);
			bool disable = args.Contains("--disable");
			EffectScenario scenario = Start(args[0], simulator, disable);
			if (!disable)
			{
				Run(scenario, simulator, Console.In);
			}
			return 0;
		}

		/// <summary>
		/// Makes the scenario over the data folder's settings and mods, initializes it and copies
		/// its settings files into the mods, or with disable removes them.
		/// </summary>
		internal static EffectScenario Start(string dataFolder, Simulator simulator, bool disable)
		{
			ScenarioContext context = new ScenarioContext(dataFolder, simulator);
			ScenarioOptions options = new ScenarioOptions();
			EffectScenario scenario = new EffectScenario(options, context);
			scenario.CaptureAssembly();
			scenario.Initialize();
			scenario.SyncFiles(!disable);
			return scenario;
		}

		/// <summary>
		/// For each frame until the input ends: the frame is read, the scheduled actions run once,
		/// and a 50 ms wait follows.
		/// </summary>
		internal static void Run(EffectScenario scenario, Simulator simulator, TextReader frames)
		{
			string frame;
			while ((frame = frames.ReadLine()) != null)
			{
				simulator.Receive(frame, scenario.l, scenario.L);
				scenario.l.Bo = true;
				scenario.Tick();
				Thread.Sleep(50);
			}
		}
	}
}
