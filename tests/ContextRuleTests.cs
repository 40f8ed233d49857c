/*
 * Checks the helpers on the scenario's context l against worked numbers: keyframe lookup, eased
 * and two-bound A, and B.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using A;
using Xunit;

namespace Tests
{
	public class ContextRuleTests
	{
		[Fact]
		public void KeyframesAreFollowedStraightAndHeldBeyondTheEnds()
		{
			Harness harness = new Harness();
			harness.Start();
			Dictionary<float, Point3D> keyframes = harness.Scenario.O[EffectId.CabinGlowMain][0].aw;
			// Beyond the ends the result is held at the end keys, 0 and -0.76. Inputs 25 and 75
			// fall midway in each half, so -0.19 and -0.57 imply straight segments through -0.38
			// at key 0.5.
			Assert.Equal(-0.19, harness.Scenario.l.A(0.0, 100.0, 25.0, keyframes).Y, 6);
			Assert.Equal(-0.57, harness.Scenario.l.A(0.0, 100.0, 75.0, keyframes).Y, 6);
			Assert.Equal(0.0, harness.Scenario.l.A(0.0, 100.0, -40.0, keyframes).Y);
			Assert.Equal(-0.76, harness.Scenario.l.A(0.0, 100.0, 140.0, keyframes).Y);
		}

		[Fact]
		public void EasingAndSmoothingFollowTheirCurves()
		{
			Harness harness = new Harness();
			harness.Start();
			ScenarioContext context = harness.Scenario.l;
			// At 50 of 100, EaseIn gives 25 and EaseOut gives 75. EaseInOut gives 12.5 at 25,
			// which fits quadratic curves.
			Assert.Equal(25.0, context.A(100.0, 50.0, 0.0, 100.0, InterpolationMode.EaseIn), 9);
			Assert.Equal(75.0, context.A(100.0, 50.0, 0.0, 100.0, InterpolationMode.EaseOut), 9);
			Assert.Equal(12.5, context.A(100.0, 25.0, 0.0, 100.0, InterpolationMode.EaseInOut), 9);
			Assert.Equal(87.5, context.A(100.0, 75.0, 0.0, 100.0, InterpolationMode.EaseInOut), 9);
			Assert.Equal(3.0, context.A(10.0, 0.0, 0.3, 0.6), 9);
			Assert.Equal(4.0, context.A(0.0, 10.0, 0.3, 0.6), 9);
			Assert.Equal(1.0, context.B(0.0, -30.0, -45.0));
			Assert.Equal(0.5, context.B(0.0, -30.0, -15.0));
		}
	}
}
