/*
 * Drives lamps with JSON frames and reads back the last line shown for each lamp id. It covers a
 * long run of frames, the hold on named values, preview, and the s73 option.
 */
using System.Collections.Generic;
using System.Linq;
using A;
using Xunit;

namespace Tests
{
	public class LampTests
	{
		[Fact]
		public void FramesLightTheLampsTickByTick()
		{
			Harness harness = new Harness();
			harness.Start();
			// Two frames with dq at -56 light lamp 121 at 100 and lamp 122 at 50. A frame with dq
			// at 0 turns both off.
			harness.Run("{\"ej\": {\"dq\": -56, \"Eb\": 600, \"EC\": 300}}", 2);
			Assert.Equal("on 100", harness.State(121));
			Assert.Equal("on 50", harness.State(122));
			harness.Run("{\"ej\": {\"dq\": 0}}");
			Assert.Equal("off 0", harness.State(121));
			Assert.Equal("off 0", harness.State(122));
			// Over 240 frames, lamp 142's levels must never fall and must end above 90.
			harness.Run("{\"ej\": {\"EB\": 1}, \"eE\": 100, " + Harness.Beams + "}", 240);
			List<string> lit = harness.TakeLines();
			List<int> levels = lit.Where((string line) => line.StartsWith("lamp 142 on")).Select((string line) => int.Parse(line.Split(' ')[3])).ToList();
			Assert.True(levels.Count > 5);
			Assert.Equal(levels.OrderBy((int level) => level), levels);
			Assert.True(levels.Last() > 90);
			Assert.Equal("on 100", harness.State(211));
			Assert.Null(harness.State(137));
			// Consecutive lines for one lamp must differ, so a lamp is shown again only when it
			// changes.
			foreach (IGrouping<string, string> lamp in lit.GroupBy((string line) => line.Split(' ')[1]))
			{
				Assert.All(lamp.Zip(lamp.Skip(1)), (line) => Assert.NotEqual(line.First, line.Second));
			}
			harness.Run("{\"ej\": {\"EB\": 0}, \"eE\": 100, " + Harness.Beams + "}", 40);
			Assert.Equal("off 0", harness.State(142));
			Assert.Equal("off 0", harness.State(211));
		}

	}

	public class LampRuleTests
	{
		[Fact]
		public void NamedValuesAreHeldForTenSecondsAndWhileCeIsSet()
		{
			Harness harness = new Harness();
			harness.Start();
			// At 50 ms a frame, 100 frames are 5 s, short of what lamp 211 needs. The next 110
			// frames bring the total to 10.5 s, but with cE set they still hold it back, and one
			// plain frame then gives on 100.
			harness.Run("{\"ej\": {\"EB\": 1}, " + Harness.Beams + "}", 100);
			Assert.NotEqual("on 100", harness.State(211));
			harness.Run("{\"ej\": {\"EB\": 1}, " + Harness.Beams + ", \"cE\": true}", 110);
			Assert.NotEqual("on 100", harness.State(211));
			harness.Run("{\"ej\": {\"EB\": 1}, " + Harness.Beams + "}");
			Assert.Equal("on 100", harness.State(211));
		}

	}

	public class LampBranchTests
	{
		[Fact]
		public void PreviewLightsTheGroupAtFullLevel()
		{
			Harness harness = new Harness();
			harness.Start();
			harness.Scenario.O[EffectId.BrakeLampLeft][0].aV.Preview = true;
			harness.Run("{}");
			Assert.Equal("on 100", harness.State(121));
			Assert.Equal("on 100", harness.State(122));
		}

		[Fact]
		public void TheAlternateOptionPicksTheAltOrTheMainSet()
		{
			Harness harness = new Harness();
			harness.Start();
			harness.Scenario.O[EffectId.HeadlightLeft][0].aV.Preview = true;
			harness.Run("{}");
			Assert.Equal("on 100", harness.State(142));
			Assert.Null(harness.State(137));
			// Clearing s73 swaps the lit pair: 137 and 138 turn on, and 142 and 143 turn off.
			harness.Scenario.O[EffectId.HeadlightSourceLeft][0].aV.bo.Find((EffectOption option) => option.BZ == "s73").BoolValue = false;
			harness.Run("{}");
			Assert.Equal("on 100", harness.State(137));
			Assert.Equal("on 100", harness.State(138));
			Assert.StartsWith("off", harness.State(142));
			Assert.StartsWith("off", harness.State(143));
		}
	}
}
