/*
 * Finds the options s34, s54, s73 and s80 in their groups. It checks that changing any one
 * checkbox sets all four in both BoolValue and IsChecked, and that the lit lamps follow.
 */
using System.Collections.Generic;
using A;
using Xunit;

namespace Tests
{
	public class ToggleTests
	{
		[Fact]
		public void TheFourAlternateTogglesKeepInStep()
		{
			Harness harness = new Harness();
			harness.Start();
			List<EffectOption> toggles = new List<EffectOption>
			{
				harness.Scenario.m.Find((EffectGroup group) => group.bm == "s30").bo.Find((EffectOption option) => option.BZ == "s34"),
				harness.Scenario.m.Find((EffectGroup group) => group.bm == "s51").bo.Find((EffectOption option) => option.BZ == "s54"),
				harness.Scenario.m.Find((EffectGroup group) => group.bm == "s71").bo.Find((EffectOption option) => option.BZ == "s73"),
				harness.Scenario.m.Find((EffectGroup group) => group.bm == "s78").bo.Find((EffectOption option) => option.BZ == "s80")
			};
			Assert.All(toggles, (EffectOption option) => Assert.True(option.bA.IsChecked));
			// Unchecking the second toggle must clear all four, and checking the fourth must set
			// all four again.
			toggles[1].bA.IsChecked = false;
			Assert.All(toggles, (EffectOption option) => Assert.False(option.BoolValue || option.bA.IsChecked == true));
			toggles[3].bA.IsChecked = true;
			Assert.All(toggles, (EffectOption option) => Assert.True(option.BoolValue && option.bA.IsChecked == true));
			harness.Run("{\"ej\": {\"EB\": 1}, " + Harness.Beams + "}", 210);
			Assert.StartsWith("on", harness.State(142));
			// After 210 frames have lit 142, clearing the first toggle turns on 137 and 138 and
			// turns off 142 and 143 within one frame.
			toggles[0].bA.IsChecked = false;
			harness.Run("{\"ej\": {\"EB\": 1}, " + Harness.Beams + "}");
			Assert.StartsWith("on", harness.State(137));
			Assert.StartsWith("on", harness.State(138));
			Assert.StartsWith("off", harness.State(142));
			Assert.StartsWith("off", harness.State(143));
		}
	}
}
