/*
 * Checks what a start over a fresh data folder builds. It covers the console lines it writes, the
 * 31 groups in m, a list in O for every EffectId whose name does not start with Effect, and the
 * keyframes the model file s144 selects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using A;
using App.Resources;
using Xunit;

namespace Tests
{
	[Collection("console")]
	public class LoadTests
	{
		[Fact]
		public void StartLoadsTheLayoutAndRegistersEveryLamp()
		{
			Harness harness = new Harness();
			EffectScenario scenario = null;
			string[] log = Harness.Log(() => scenario = harness.Start());
			Assert.Equal(new[] { "s28", "s142", "s143" }, log);
			Assert.Equal(31, scenario.m.Count);
			foreach (string name in Enum.GetNames(typeof(EffectId)).Where((string name) => !name.StartsWith("Effect")))
			{
				Assert.True(scenario.O.ContainsKey(Enum.Parse<EffectId>(name)), name);
			}
			foreach (EffectGroup group in scenario.m)
			{
				foreach (EffectId id in group.Ids)
				{
					// Every data entry of a grouped id must point back to that same group through
					// aV. The six ids below have no group.
					Assert.All(scenario.O[id], (EffectData data) => Assert.Same(group, data.aV));
				}
			}
			EffectId[] ungrouped = { EffectId.CabinReverseLeft, EffectId.CabinReverseRight, EffectId.CabinReverseLeftAlt, EffectId.CabinReverseRightAlt, EffectId.SideRailRearLeft, EffectId.SideRailRearRight };
			Assert.All(ungrouped, (EffectId id) => Assert.Null(scenario.O[id][0].aV));
			Assert.Contains(scenario.O[EffectId.HeadlightSourceLeft][0].aV.bo, (EffectOption option) => option.BZ == "s73");
			Dictionary<float, System.Windows.Media.Media3D.Point3D> glow = scenario.O[EffectId.CabinGlowMain][0].aw;
			Assert.Equal(new[] { 0f, 0.5f, 1f }, glow.Keys);
			Assert.Equal(-0.76, glow[1f].Y);
			Assert.False(scenario.b);
		}

		[Fact]
		public void TheLampModelFileDecidesTheMountKeyframes()
		{
			// A model file holding S17 and a newline gives keys 0 and 1 in G, with Y 0.35 at key
			// 1. A file holding s18 gives three keys instead.
			EffectScenario matched = new Harness(modelFile: "S17\n").Start();
			Assert.Equal(new[] { 0f, 1f }, matched.G.Keys);
			Assert.Equal(0.35, matched.G[1f].Y);
			EffectScenario other = new Harness(modelFile: "s18").Start();
			Assert.Equal(new[] { 0f, 0.5f, 1f }, other.G.Keys);
		}
	}
}
