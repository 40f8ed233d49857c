/*
 * Starts with a saved s11.json and checks that listed option values replace the layout's defaults
 * and change which lamps light. The start still completes although the file holds s999 and s998.
 */
using A;
using Xunit;

namespace Tests
{
	public class SavedOptionsTests
	{
		[Fact]
		public void SavedOptionValuesApplyToTheLayout()
		{
			Harness harness = new Harness(savedOptions: "{\"s71\": {\"s73\": 0, \"s999\": 1}, \"s99\": {\"s38\": 60}, \"s998\": {\"s38\": 1}}");
			harness.Start();
			Assert.True(harness.Scenario.b);
			Assert.False(harness.Scenario.m.Find((EffectGroup group) => group.bm == "s71").bo.Find((EffectOption option) => option.BZ == "s73").BoolValue);
			Assert.Equal(60.0, harness.Scenario.m.Find((EffectGroup group) => group.bm == "s99").bo.Find((EffectOption option) => option.BZ == "s38").DoubleValue);
			harness.Run("{\"ej\": {\"EB\": 1}, " + Harness.Beams + "}", 210);
			Assert.Equal("on 100", harness.State(208));
			Assert.Equal("on 100", harness.State(209));
			Assert.Null(harness.State(211));
		}
	}
}
