using System.Collections.Generic;

namespace A
{
	/// <summary>
	/// The simulator's named values and its hold flag, as the last frame set them.
	/// </summary>
	public class ScenarioOptions
	{
		/// <summary>
		/// The simulator's current value of the named value; 0 where the frame has none.
		/// </summary>
		internal double A(string name)
		{
			double value;
			return this.Values.TryGetValue(name, out value) ? value : 0.0;
		}

		internal Dictionary<string, double> Values = new Dictionary<string, double>();

		internal SimulatorFlags DG = new SimulatorFlags();
	}

	/// <summary>
	/// The simulator's flags.
	/// </summary>
	internal class SimulatorFlags
	{
		/// <summary>
		/// While true, the named values are not to be read.
		/// </summary>
		internal bool cE;
	}
}
