/*
 * Turns a set of lighting and particle effects on and off and sets their integer levels from
 * simulation values read through Host.l.Bi and Host.l.Bi.ej, and from settings read through
 * Source. Refresh samples those inputs and caches raw and smoothed values in fields.
 * AdjustThrottle moves Host.l.Bn a step at a time. Each Update method reads the cached fields and
 * drives one effect group by calling Host.l.A with the host, the first entry of Host.O for an
 * effect id, an on flag, a level, three position numbers and a zero. Because the Update methods
 * only read what Refresh, UpdateHeadlights and earlier calls stored, they see whatever values were
 * written last.
 */
using System;
using System.Windows.Media.Media3D;
using A;
using Strings;
namespace App.Resources
{
	/// <summary>
	/// Keeps per-effect state between calls: smoothed levels, toggle timers, a beacon step counter,
	/// an accumulated smoke amount and the previous readings used to compute deltas.
	/// </summary>
	internal class LightingController
	{
		/// <summary>
		/// Stores both references without checking them; every other member dereferences Host, and
		/// Refresh also dereferences Source.
		/// </summary>
		internal LightingController(EffectScenario host, ScenarioOptions source)
		{
			this.Host = host;
			this.Source = source;
		}

		/// <summary>
		/// Samples timing and inputs, refreshes the polled raw values at most once per
		/// pollInterval, and then updates all smoothed levels on every call. The smoothing runs
		/// even when the poll block is skipped, so the smoothed values keep moving toward the last
		/// polled raw values between polls.
		/// </summary>
		internal void Refresh()
		{
			// elapsedMs drives the flicker phase and the poll timer. simTimeMs is ej.df times
			// 1000, and it is what the warning and hazard blink timers in UpdateHeadlights compare
			// against.
			this.elapsedMs = this.Host.l.Bp.ElapsedMilliseconds;
			this.simTimeMs = this.Host.l.Bi.ej.df * 1000.0;
			// flickerPhase only jumps to the current time once more than flickerInterval (60 ms)
			// has passed, so the Flicker waves change in steps rather than on every call.
			if (this.flickerPhase + this.flickerInterval < this.elapsedMs)
			{
				this.flickerPhase = this.elapsedMs;
			}
			// No polling happens while DG.cE is true or during the first 10000 ms of
			// Bp.ElapsedMilliseconds. Until then the raw fields keep their zero initial values.
			if (!this.Source.DG.cE && this.Host.l.Bp.ElapsedMilliseconds > 10000L)
			{
				// mountSetting is re-read on every call past the gate, not only on poll ticks;
				// AdjustThrottle uses it to build mountOffset.
				this.mountSetting = this.Source.A(StringPool.GetString1());
				// The result of D() is discarded here. The ContainsKey check guards only this
				// lookup; the Update methods index Host.O without such a check.
				if (this.Host.O.ContainsKey(EffectId.PositionLightLeft))
				{
					this.Host.O[EffectId.PositionLightLeft][0].aV.D();
				}
				// Throttles the reads to one per pollInterval (1000 ms). With lastPollTime 5000,
				// the next read happens on the first call after elapsedMs passes 6000.
				if (this.lastPollTime + this.pollInterval < this.elapsedMs)
				{
					this.lastPollTime = this.elapsedMs;
					// When ej.EB is not positive, every raw value is zeroed instead of read, which
					// sends all smoothed levels toward 0 and makes the source lamps in
					// UpdateHeadlights take their off branches.
					if (this.Host.l.Bi.ej.EB > 0.0)
					{
						this.rawLeftBeam = this.Source.A(StringPool.GetString2());
						this.rawCenterBeam = this.Source.A(StringPool.GetString3());
						// rawCenterOffset mirrors rawCenterBeam, so the centerBeam target below
						// works out to half the raw value. A raw value of 1.0 gives a target of
						// 1.0 - 0.5 = 0.5.
						this.rawCenterOffset = this.rawCenterBeam;
						this.rawRightBeam = this.Source.A(StringPool.GetString4());
						this.rawPosition = this.Host.l.Bi.ej.dU;
						this.rawAuxLeft = this.Source.A(StringPool.GetString5());
						this.rawAuxRight = this.Source.A(StringPool.GetString6());
						this.rawLowerLeft = this.Source.A(StringPool.GetString7());
						this.rawLowerRight = this.Source.A(StringPool.GetString8());
						this.rawSide = this.Host.l.Bi.ej.dW;
						this.rawWarning = this.Source.A(StringPool.GetString9());
						this.lastWarning = this.rawWarning;
						// The hazard input is the same ej.dW reading as rawSide. UpdateHeadlights
						// treats only the exact values 0 and 1 for it.
						this.rawHazard = this.rawSide;
					}
					else
					{
						this.rawHazard = 0.0;
						this.rawLeftBeam = 0.0;
						this.rawCenterBeam = 0.0;
						this.rawCenterOffset = 0.0;
						this.rawRightBeam = 0.0;
						this.rawPosition = 0.0;
						this.rawAuxLeft = 0.0;
						this.rawAuxRight = 0.0;
						this.rawLowerLeft = 0.0;
						this.rawLowerRight = 0.0;
						this.lastWarning = 0.0;
						this.rawWarning = 0.0;
						this.rawSide = 0.0;
					}
					// A reading of -1.0 is mapped to 0.0 before it becomes the ambient target.
					this.ambientTarget = this.Source.A(StringPool.GetString10());
					if (this.ambientTarget == -1.0)
					{
						this.ambientTarget = 0.0;
					}
					// ambientSmoothed is also updated with the same arguments on every call below,
					// so it advances twice on a poll tick.
					this.ambientSmoothed = this.Host.l.A(this.ambientTarget, this.ambientSmoothed, 0.5, 0.05);
				}
			}
			// Each smoothed field is passed back in as the previous value and overwritten with the
			// result, so its value carries from call to call. All seven use the same 0.3 and 0.6
			// arguments.
			this.leftBeam = this.Host.l.A(this.rawLeftBeam, this.leftBeam, 0.3, 0.6);
			this.centerBeam = this.Host.l.A(this.rawCenterBeam - this.rawCenterOffset * 0.5, this.centerBeam, 0.3, 0.6);
			this.rightBeam = this.Host.l.A(this.rawRightBeam, this.rightBeam, 0.3, 0.6);
			this.positionLevel = this.Host.l.A(this.rawPosition, this.positionLevel, 0.3, 0.6);
			this.auxLeftLevel = this.Host.l.A(this.rawAuxLeft, this.auxLeftLevel, 0.3, 0.6);
			this.auxRightLevel = this.Host.l.A(this.rawAuxRight, this.auxRightLevel, 0.3, 0.6);
			this.sideLevel = this.Host.l.A(this.rawSide, this.sideLevel, 0.3, 0.6);
			// The deltas hold the change in ej.dz, ej.Ea and ej.EA since the previous call.
			// UpdateSlidingLamps fires a flash when one of them exceeds 600, and it tests the
			// last* readings against its own thresholds.
			this.leftDelta = this.Host.l.Bi.ej.dz - this.lastLeft;
			this.lastLeft = this.Host.l.Bi.ej.dz;
			this.centerDelta = this.Host.l.Bi.ej.Ea - this.lastCenter;
			this.lastCenter = this.Host.l.Bi.ej.Ea;
			this.rightDelta = this.Host.l.Bi.ej.EA - this.lastRight;
			this.lastRight = this.Host.l.Bi.ej.EA;
			// Because of the float arithmetic, eF = 0 gives 1, eF = 3 gives 0 and eF = 6 gives -1.
			this.steadiness = 1f - Math.Abs(this.Host.l.Bi.eF / 3f);
			// stableSince is reset on every call that takes the else branch. The 0.001 branch is
			// therefore taken only when steadiness is negative and more than stabilityWindow
			// (60000 ms) has passed since the last such reset, and stableSince then stays fixed
			// while steadiness remains negative.
			if (this.steadiness < 0.0 && this.stableSince + this.stabilityWindow < this.Host.l.Bp.ElapsedMilliseconds)
			{
				this.stability = 0.001;
			}
			else
			{
				this.stableSince = this.Host.l.Bp.ElapsedMilliseconds;
				this.stability = this.steadiness;
			}
			// Moves ambientSmoothed on every call with the same 0.5 and 0.05 arguments used in the
			// poll block.
			this.ambientSmoothed = this.Host.l.A(this.ambientTarget, this.ambientSmoothed, 0.5, 0.05);
			// ambientLevel follows ambientSmoothed plus Bi.ef with 0.05 and 0.05. UpdateHeadlights
			// adds half of it to brightness, and UpdateFogLamps multiplies it into speedFactor.
			this.ambientLevel = this.Host.l.A(this.ambientSmoothed + this.Host.l.Bi.ef, this.ambientLevel, 0.05, 0.05);
			// Convert.ToInt32 rounds to the nearest integer with halves going to even, so 1.5
			// gives 2 and 2.5 gives 2. UpdateHeadlights recognises modes 0 to 3, and
			// UpdateFogLamps treats mode 1 specially.
			this.lightingMode = Convert.ToInt32(this.Host.l.Bi.ej.de);
		}

		/// <summary>
		/// Computes mountOffset, then works out throttleStep and applies it to Host.l.Bn, keeping
		/// Bn between 0 and 100.
		/// </summary>
		internal void AdjustThrottle()
		{
			// Only the Y component of mountOffset is used, as a vertical adjustment in the
			// headlight, position, side, hazard and tail lamp calls.
			this.mountOffset = this.Host.l.A(125.0, 250.0, this.mountSetting, this.Host.G);
			// The two formulas are identical except that the dR == 4 branch adds Bi.eE. When dR is
			// not 4 and Bn is not positive, throttleStep keeps its value from the previous call
			// and is still applied below.
			if (this.Host.l.Bi.ej.dR == 4.0)
			{
				this.throttleStep = Math.Round((this.Host.l.Bi.eE + this.Host.l.a(-20000.0, 0.0, this.Host.l.Bi.ej.Ef + this.Host.l.Bi.ej.EG + this.Host.l.Bi.ej.Eg + this.Host.l.Bi.ej.EH) * 0.01 * -1.0 - this.Host.l.a(0.0, 100.0, this.Host.l.Bi.ej.dq - 15.0) * 0.01 - this.Host.l.A(120.0, this.Host.l.a(0.0, 250.0, Math.Abs(this.Host.l.Bi.ej.dh)), 0.0, 120.0, InterpolationMode.EaseIn) * 0.9 * (1.0 - this.Host.l.Bi.ej.dH) / ((100.0 - this.Host.l.Bn) * 0.01 + 1.0) - this.Host.l.Bn * 0.8) / 1000.0, 5);
			}
			else if (this.Host.l.Bn > 0.0)
			{
				this.throttleStep = Math.Round((this.Host.l.a(-20000.0, 0.0, this.Host.l.Bi.ej.Ef + this.Host.l.Bi.ej.EG + this.Host.l.Bi.ej.Eg + this.Host.l.Bi.ej.EH) * 0.01 * -1.0 - this.Host.l.a(0.0, 100.0, this.Host.l.Bi.ej.dq - 15.0) * 0.01 - this.Host.l.A(120.0, this.Host.l.a(0.0, 250.0, Math.Abs(this.Host.l.Bi.ej.dh)), 0.0, 120.0, InterpolationMode.EaseIn) * 0.9 * (1.0 - this.Host.l.Bi.ej.dH) / ((100.0 - this.Host.l.Bn) * 0.01 + 1.0) - this.Host.l.Bn * 0.8) / 1000.0, 5);
			}
			// Saturates instead of adding. With Bn = 99.99 and a step of 0.02 the sum is 100.01,
			// so Bn becomes exactly 100. With Bn = 0.01 and a step of -0.05, Bn becomes 0.
			// Otherwise the step is added.
			if (this.Host.l.Bn + this.throttleStep < 0.0)
			{
				this.Host.l.Bn = 0.0;
				return;
			}
			if (this.Host.l.Bn + this.throttleStep > 100.0)
			{
				this.Host.l.Bn = 100.0;
				return;
			}
			this.Host.l.Bn += this.throttleStep;
		}

		/// <summary>
		/// Returns a pseudo-random brightness factor built from four sine and cosine waves of
		/// flickerPhase, each offset by a weighted mix of x and z. Different coordinates therefore
		/// give out-of-step flicker for different lamps.
		/// </summary>
		private double Flicker(double x, double z, bool steady, float amplitude = 1f)
		{
			// When l.A().DI is true, the result is 0.0 whatever the arguments.
			if (!this.Host.l.A().DI)
			{
				// Each wave divides the phase sum by its own constant (83, 45, 8 or 5) and by pi.
				// Waves 3 and 4 run on negated phase, and amplitude scales all four before they
				// are passed to l.a with -1 and 1.
				double wave1 = this.Host.l.a(-1.0, 1.0, Math.Sin((this.flickerPhase + (z * 5.9845 + x * 8.0564)) / 83.0 / Math.PI) * 4.0 * amplitude);
				double wave2 = this.Host.l.a(-1.0, 1.0, Math.Cos((this.flickerPhase + (z * 2.2816 + x * 5.9845)) / 45.0 / Math.PI) * 4.0 * amplitude);
				double wave3 = this.Host.l.a(-1.0, 1.0, Math.Sin((-this.flickerPhase + (z * 1.0564 + x * 3.3545)) / 8.0 / Math.PI) * 4.0 * amplitude);
				double wave4 = this.Host.l.a(-1.0, 1.0, Math.Cos((-this.flickerPhase + (z * 8.3545 + x * 2.2816)) / 5.0 / Math.PI) * 4.0 * amplitude);
				double level = 0.0;
				if (steady)
				{
					// If all four waves are 0, the level is 1.0. With steady false and stability
					// 0.5, the same case gives 0.5.
					level = 1.0 + (wave1 + wave2 + wave3 + wave4) * 0.4;
				}
				else
				{
					level = (1.0 + (wave1 + wave2 + wave3 + wave4) * 0.4) * this.stability;
				}
				// Any level under 0.007 comes back as -1. UpdateMarkerLights multiplies by 1 +
				// Flicker, so that case drives the marker level to 0.
				if (level < 0.007)
				{
					level = -1.0;
				}
				return level;
			}
			else
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Computes left and right lamp levels from ej.dq and ej.Eb or ej.EC. A forced state on
		/// BrakeLampLeft pins both sides to 100.
		/// </summary>
		internal void UpdateBrakeLamps()
		{
			int leftLevel = 0;
			int rightLevel = 0;
			// Simplifies to (-dq - 36) / 20. dq = -56 gives 1.0, and any dq above -36 gives a
			// negative value.
			double coolness = (-this.Host.l.Bi.ej.dq - 36.0) * 100.0 / 20.0 / 100.0;
			double leftFactor = this.Host.l.Bi.ej.Eb / 6.0 / 100.0;
			double rightFactor = this.Host.l.Bi.ej.EC / 6.0 / 100.0;
			// With coolness 1.0 and Eb = 300, leftFactor is 300 / 600 = 0.5 and the level is 50.
			// Convert.ToInt32 rounds halves to even.
			leftLevel = Convert.ToInt32(coolness * leftFactor * 100.0);
			rightLevel = Convert.ToInt32(coolness * rightFactor * 100.0);
			// D() on the left lamp's entry decides forcing for both sides, so BrakeLampRight has
			// no separate override.
			if (this.Host.O[EffectId.BrakeLampLeft][0].aV.D())
			{
				leftLevel = 100;
				rightLevel = 100;
			}
			if (leftLevel > 0)
			{
				// The left and right calls differ only in the sign of the first position number
				// (-2.85 against 2.85).
				this.Host.l.A(this.Host, this.Host.O[EffectId.BrakeLampLeft][0], true, leftLevel, -2.85, 0.5, -7.55, 0.0);
			}
			else
			{
				// The off call passes the computed level through, which may be zero or negative,
				// instead of the -15 used by most other off calls.
				this.Host.l.A(this.Host, this.Host.O[EffectId.BrakeLampLeft][0], false, leftLevel, 0.0, 0.0, 0.0, 0.0);
			}
			if (rightLevel <= 0)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.BrakeLampRight][0], false, rightLevel, 0.0, 0.0, 0.0, 0.0);
				return;
			}
			this.Host.l.A(this.Host, this.Host.O[EffectId.BrakeLampRight][0], true, rightLevel, 2.85, 0.5, -7.55, 0.0);
		}

		/// <summary>
		/// Maps ej.Ef and ej.EG linearly to levels: 500 gives 0 and 19500 gives 100. Values above
		/// 19500 are not capped here.
		/// </summary>
		internal void UpdateTurnSignals()
		{
			// Ef = 10000 gives 9500 / 19000 * 100 = 50. Any Ef of 500 or less yields a level of 0
			// or below, so that lamp takes the off branch.
			int leftLevel = Convert.ToInt32((this.Host.l.Bi.ej.Ef - 500.0) / 19000.0 * 100.0);
			int rightLevel = Convert.ToInt32((this.Host.l.Bi.ej.EG - 500.0) / 19000.0 * 100.0);
			// As with the brake lamps, the left effect's D() forces both sides to 100.
			if (this.Host.O[EffectId.TurnSignalLeft][0].aV.D())
			{
				leftLevel = 100;
				rightLevel = 100;
			}
			if (leftLevel > 0)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.TurnSignalLeft][0], true, leftLevel, -2.857, 0.3, -10.9, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.TurnSignalLeft][0], false, leftLevel, 0.0, 0.0, 0.0, 0.0);
			}
			if (rightLevel <= 0)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.TurnSignalRight][0], false, rightLevel, 0.0, 0.0, 0.0, 0.0);
				return;
			}
			this.Host.l.A(this.Host, this.Host.O[EffectId.TurnSignalRight][0], true, rightLevel, 2.857, 0.3, -10.9, 0.0);
		}

		/// <summary>
		/// Lights door lamps only while ej.dq is below -5 or forcing is on. The dq band picks
		/// between the near and main lamp pairs, and a side lights only on calls where its input
		/// rose since the previous call.
		/// </summary>
		internal void UpdateDoorLamps()
		{
			// D() on DoorLampLeftNear forces both sides.
			bool forced = this.Host.O[EffectId.DoorLampLeftNear][0].aV.D();
			// Outside this branch all four door lamps are switched off, and lastLeftBrake and
			// lastRightBrake are not updated, so the next open call compares against the values
			// stored the last time the branch ran.
			if (this.Host.l.Bi.ej.dq < -5.0 || forced)
			{
				EffectId leftLamp = EffectId.DoorLampLeft;
				EffectId rightLamp = EffectId.DoorLampRight;
				// Level is Ef / 2, so Ef = 100 gives 50. Because lighting below requires a level
				// under 100, Ef must be below 200 for the lamp to light unforced.
				int leftLevel = Convert.ToInt32(this.Host.l.Bi.ej.Ef / 200.0 * 100.0);
				int rightLevel = Convert.ToInt32(this.Host.l.Bi.ej.EG / 200.0 * 100.0);
				// When forced, the near pair is turned off and the main pair is lit at 50, since
				// leftLamp and rightLamp keep their DoorLampLeft and DoorLampRight values.
				if (forced)
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.DoorLampLeftNear][0], false, -15, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.DoorLampRightNear][0], false, -15, 0.0, 0.0, 0.0, 0.0);
					leftLevel = 50;
					rightLevel = 50;
				}
				else if (this.Host.l.Bi.ej.dq > -13.0 && this.Host.l.Bi.ej.dq < -5.0)
				{
					// For dq strictly between -13 and -5, the main pair is turned off and the near
					// pair becomes the target.
					this.Host.l.A(this.Host, this.Host.O[EffectId.DoorLampLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.DoorLampRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
					leftLamp = EffectId.DoorLampLeftNear;
					rightLamp = EffectId.DoorLampRightNear;
				}
				else
				{
					// For dq at or below -13, the near pair is turned off and the main pair stays
					// the target.
					this.Host.l.A(this.Host, this.Host.O[EffectId.DoorLampLeftNear][0], false, -15, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.DoorLampRightNear][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				}
				// Unforced lighting needs Ef to have risen since the previous call, Ef above 10
				// and ej.El exactly 1. A steady Ef fails the first test, so the lamp goes off on
				// the next call.
				if ((this.lastLeftBrake < this.Host.l.Bi.ej.Ef && this.Host.l.Bi.ej.Ef > 10.0 && this.Host.l.Bi.ej.El == 1.0) || forced)
				{
					// The level must lie strictly between 0 and 100 and ej.Ed must be positive;
					// otherwise the target lamp is turned off with -15.
					if ((leftLevel < 100 && leftLevel > 0 && this.Host.l.Bi.ej.Ed > 0.0) || forced)
					{
						this.Host.l.A(this.Host, this.Host.O[leftLamp][0], true, leftLevel, -3.0, 0.3, -10.9, 0.0);
					}
					else
					{
						this.Host.l.A(this.Host, this.Host.O[leftLamp][0], false, -15, 0.0, 0.0, 0.0, 0.0);
					}
				}
				else
				{
					this.Host.l.A(this.Host, this.Host.O[leftLamp][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				}
				// Stored after the left decision so that the next call can detect a rise.
				this.lastLeftBrake = this.Host.l.Bi.ej.Ef;
				if ((this.lastRightBrake < this.Host.l.Bi.ej.EG && this.Host.l.Bi.ej.EG > 10.0 && this.Host.l.Bi.ej.EM == 1.0) || forced)
				{
					if ((rightLevel < 100 && rightLevel > 0 && this.Host.l.Bi.ej.EE > 0.0) || forced)
					{
						this.Host.l.A(this.Host, this.Host.O[rightLamp][0], true, rightLevel, 3.0, 0.3, -10.9, 0.0);
					}
					else
					{
						this.Host.l.A(this.Host, this.Host.O[rightLamp][0], false, -15, 0.0, 0.0, 0.0, 0.0);
					}
				}
				else
				{
					this.Host.l.A(this.Host, this.Host.O[rightLamp][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				}
				this.lastRightBrake = this.Host.l.Bi.ej.EG;
				return;
			}
			// The gate is closed and nothing is forced, so all four lamps receive off calls at
			// -15.
			this.Host.l.A(this.Host, this.Host.O[EffectId.DoorLampLeftNear][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.DoorLampRightNear][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.DoorLampLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.DoorLampRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
		}

		/// <summary>
		/// Lights the cabin lamps only while Bi.eE is positive or CabinLightLeft is forced. ej.dO
		/// picks among lit (below 50), off at level 0 (50 up to 500) and off at -15 (500 and above,
		/// or gate closed).
		/// </summary>
		internal void UpdateCabinLights()
		{
			if (this.Host.l.Bi.eE > 0 || this.Host.O[EffectId.CabinLightLeft][0].aV.D())
			{
				// Only below dO = 50 are any cabin lamps lit. Each side uses its main lamp for
				// positive levels and its reverse lamp for levels under -2.
				if (this.Host.l.Bi.ej.dO < 50.0)
				{
					EffectId leftMain = EffectId.CabinLightLeft;
					EffectId leftReverse = EffectId.CabinReverseLeft;
					EffectId rightMain = EffectId.CabinLightRight;
					EffectId rightReverse = EffectId.CabinReverseRight;
					EffectId ambient = EffectId.CabinAmbient;
					// dR == 8 switches every target to the Alt set, but only when CabinLightLeft
					// is not forced. Forcing always uses the main set.
					if (this.Host.l.Bi.ej.dR == 8.0 && !this.Host.O[EffectId.CabinLightLeft][0].aV.D())
					{
						leftMain = EffectId.CabinLightLeftAlt;
						leftReverse = EffectId.CabinReverseLeftAlt;
						rightMain = EffectId.CabinLightRightAlt;
						rightReverse = EffectId.CabinReverseRightAlt;
						ambient = EffectId.CabinAmbientAlt;
					}
					// dO = 15 gives 50 / 50 = 1.0, and dO = 40 gives 0.5. fade scales only the
					// ambient lamp below.
					double fade = this.Host.l.a(0.0, 1.0, -(this.Host.l.Bi.ej.dO - 15.0 - 50.0) / 50.0);
					// The float divisor makes eE / 100 fractional, so eE = 50 gives 0.5. With Ef =
					// 33700 and dO = 15 the level is 50. Higher dO subtracts and can go negative.
					int leftLevel = Convert.ToInt32((this.Host.l.Bi.ej.Ef - 700.0) / 66000.0 * 100.0 - (this.Host.l.Bi.ej.dO - 15.0) / 2.0 * (this.Host.l.Bi.eE / 100f));
					int rightLevel = Convert.ToInt32((this.Host.l.Bi.ej.EG - 700.0) / 66000.0 * 100.0 - (this.Host.l.Bi.ej.dO - 15.0) / 2.0 * (this.Host.l.Bi.eE / 100f));
					// D() on whichever main lamp was chosen forces both sides to 100.
					if (this.Host.O[leftMain][0].aV.D())
					{
						leftLevel = 100;
						rightLevel = 100;
					}
					// Levels -2 to 0 fall into the final else, where both the main and reverse
					// lamps go off.
					if (leftLevel > 0)
					{
						this.Host.l.A(this.Host, this.Host.O[leftMain][0], true, leftLevel, -2.91, 0.0, -20.5, 0.0);
						this.Host.l.A(this.Host, this.Host.O[leftReverse][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					}
					else if (leftLevel < -2)
					{
						this.Host.l.A(this.Host, this.Host.O[leftMain][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						// The reverse lamp's level comes from l.B(0, -30, leftLevel) times 50. It
						// sits at -3.5 on the left and 3.5 on the right instead of ±2.91.
						this.Host.l.A(this.Host, this.Host.O[leftReverse][0], true, Convert.ToInt32(this.Host.l.B(0.0, -30.0, leftLevel) * 100.0 / 2.0), -3.5, 0.0, -10.5, 0.0);
					}
					else
					{
						this.Host.l.A(this.Host, this.Host.O[leftMain][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[leftReverse][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					}
					if (rightLevel > 0)
					{
						this.Host.l.A(this.Host, this.Host.O[rightMain][0], true, rightLevel, 2.91, 0.0, -20.5, 0.0);
						this.Host.l.A(this.Host, this.Host.O[rightReverse][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					}
					else if (rightLevel < -2)
					{
						this.Host.l.A(this.Host, this.Host.O[rightMain][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[rightReverse][0], true, Convert.ToInt32(this.Host.l.B(0.0, -30.0, rightLevel) * 100.0 / 2.0), 3.5, 0.0, -10.5, 0.0);
					}
					else
					{
						this.Host.l.A(this.Host, this.Host.O[rightMain][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[rightReverse][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					}
					// The ambient lamp lights when ej.@do is above 1 and ej.dZ is above 70. @do =
					// 4.5 gives 0.5, which with fade 1.0 makes a level of 50.
					if (this.Host.l.Bi.ej.@do > 1.0 && this.Host.l.Bi.ej.dZ > 70.0)
					{
						double ambientFactor = this.Host.l.a(0.0, 1.0, this.Host.l.Bi.ej.@do / 9.0);
						this.Host.l.A(this.Host, this.Host.O[ambient][0], true, Convert.ToInt32(ambientFactor * fade * 100.0), 0.0, 0.0, 0.0, 0.0);
						return;
					}
					this.Host.l.A(this.Host, this.Host.O[ambient][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					return;
				}
				// For dO from 50 up to 500, only the set matching dR 4 or 8 is turned off, at
				// level 0. Any other dR changes nothing and returns.
				if (this.Host.l.Bi.ej.dO < 500.0)
				{
					if (this.Host.l.Bi.ej.dR == 4.0)
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.CabinLightLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.CabinLightRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.CabinReverseLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.CabinReverseRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.CabinAmbient][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						return;
					}
					if (this.Host.l.Bi.ej.dR == 8.0)
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.CabinLightLeftAlt][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.CabinLightRightAlt][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.CabinReverseLeftAlt][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.CabinReverseRightAlt][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.CabinAmbientAlt][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					}
					return;
				}
			}
			// Reached when the gate is closed or dO is 500 or more. Both the main and Alt sets are
			// switched off at -15.
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinLightLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinLightRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinReverseLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinReverseRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinLightLeftAlt][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinLightRightAlt][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinReverseLeftAlt][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinReverseRightAlt][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinAmbient][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinAmbientAlt][0], false, -15, 0.0, 0.0, 0.0, 0.0);
		}

		/// <summary>
		/// Computes a shared brightness from distance, mode and ambient level. It then drives the
		/// warning, headlight, center, position, aux, lower, side and hazard groups, each with a
		/// source lamp and a beam lamp, and blinks the warning and hazard groups with timers.
		/// </summary>
		internal void UpdateHeadlights()
		{
			double modeLevel = 0.0;
			int offLevel = 0;
			// Any lightingMode outside 0 to 3 leaves modeLevel at 0.0.
			switch (this.lightingMode)
			{
				case 0:
					modeLevel = 0.8;
					break;
				case 1:
					modeLevel = 0.7;
					break;
				case 2:
					modeLevel = 0.8;
					break;
				case 3:
					modeLevel = 1.0;
					break;
			}
			// Beyond an ej.dS of 32000 the distance target is 0. Below it, the target comes from
			// (32000 - dS + 200) / 32000, eased out.
			if (this.Host.l.Bi.ej.dS > 32000.0)
			{
				this.distanceFactor = this.Host.l.A(0.0, this.distanceFactor, 0.3, 0.3);
			}
			else
			{
				// dS = 16200 gives (32000 - 16200 + 200) / 32000 = 0.5 as the input to the easing
				// call. distanceFactor starts at -300 and moves toward the target from there.
				this.distanceFactor = this.Host.l.A(this.Host.l.A(1.0, (32000.0 - this.Host.l.Bi.ej.dS + 200.0) / 32000.0, 0.0, 1.0, InterpolationMode.EaseOut), this.distanceFactor, 0.3, 0.3);
			}
			this.modeFactor = this.Host.l.A(this.Host.l.A(1.0, modeLevel, 0.0, 1.0, InterpolationMode.EaseOut), this.modeFactor, 0.05, 0.05);
			// brightness is stored in a field, and UpdateFogLamps reads it in its on tests, so
			// that method sees the value from the last call of this one.
			this.brightness = this.distanceFactor * this.modeFactor + this.ambientLevel / 2.0;
			// offLevel is -15 when brightness is under 0.001 and 0 otherwise. Every off call in
			// this method passes it, except in the blink branches, which pass 0.
			if (this.brightness < 0.001)
			{
				offLevel = -15;
			}
			// warningPhase and hazardPhase start at 0 on every call. A phase is 1 only on calls
			// where its toggle interval has run out; the flip is not carried between calls.
			int warningPhase = 0;
			int hazardActive = 0;
			int hazardPhase = 0;
			// Each group is forced through D() on its left or front entry, and the forced flag
			// applies to both sides of that group.
			bool warningForced = this.Host.O[EffectId.WarningFront][0].aV.D();
			bool hazardForced = this.Host.O[EffectId.HazardFrontLeft][0].aV.D();
			bool warningSourceForced = this.Host.O[EffectId.WarningSourceFront][0].aV.D();
			bool hazardSourceForced = this.Host.O[EffectId.HazardSourceFrontLeft][0].aV.D();
			// The option list of HeadlightSourceLeft is searched for an option whose BZ equals a
			// pooled string. Its BoolValue picks the Alt or main headlight and center sets, and
			// BoolValue is read on the result without checking it first.
			bool alternate = this.Host.O[EffectId.HeadlightSourceLeft][0].aV.bo.Find((EffectOption option) => option.BZ == StringPool.GetString73()).BoolValue;
			EffectId headLeft = EffectId.HeadlightLeft;
			EffectId headRight = EffectId.HeadlightRight;
			EffectId sourceLeft = EffectId.HeadlightSourceLeft;
			EffectId sourceRight = EffectId.HeadlightSourceRight;
			if (alternate)
			{
				headLeft = EffectId.HeadlightLeftAlt;
				headRight = EffectId.HeadlightRightAlt;
				sourceLeft = EffectId.HeadlightSourceLeftAlt;
				sourceRight = EffectId.HeadlightSourceRightAlt;
				// The set not in use receives an off call, but only when B() on its entry returns
				// true.
				if (this.Host.O[EffectId.HeadlightLeft][0].B())
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.HeadlightLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HeadlightRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				}
				if (this.Host.O[EffectId.HeadlightSourceLeft][0].B())
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.HeadlightSourceLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HeadlightSourceRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				}
			}
			else
			{
				if (this.Host.O[EffectId.HeadlightLeftAlt][0].B())
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.HeadlightLeftAlt][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HeadlightRightAlt][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				}
				if (this.Host.O[EffectId.HeadlightSourceLeftAlt][0].B())
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.HeadlightSourceLeftAlt][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HeadlightSourceRightAlt][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				}
			}
			EffectId center = EffectId.CenterBeam;
			EffectId centerSourceLeft = EffectId.CenterSourceLeft;
			EffectId centerSourceRight = EffectId.CenterSourceRight;
			if (alternate)
			{
				center = EffectId.CenterBeamAlt;
				centerSourceLeft = EffectId.CenterSourceLeftAlt;
				centerSourceRight = EffectId.CenterSourceRightAlt;
				if (this.Host.O[EffectId.CenterBeam][0].B())
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.CenterBeam][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				}
				if (this.Host.O[EffectId.CenterSourceLeft][0].B())
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.CenterSourceLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.CenterSourceRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				}
			}
			else
			{
				if (this.Host.O[EffectId.CenterBeamAlt][0].B())
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.CenterBeamAlt][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				}
				if (this.Host.O[EffectId.CenterSourceLeftAlt][0].B())
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.CenterSourceLeftAlt][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.CenterSourceRightAlt][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				}
			}
			// Warning lamps follow brightness, or 100 when forced. Their source lamps always use
			// 100 when lit.
			double warningLevel = this.brightness * 100.0;
			if (warningForced)
			{
				warningLevel = 100.0;
			}
			// Blinking runs while rawWarning is positive or either warning flag is forced.
			// Otherwise all four warning lamps get offLevel.
			if (this.rawWarning > 0.0 || warningForced || warningSourceForced)
			{
				// With warningToggleTime T and a 1000 ms interval, each call after T + 1000 sets
				// the phase to 1 (lit). The call after T + 1100 also resets T, so calls for the
				// next 1000 ms are dark.
				if (this.warningToggleTime + this.warningInterval < this.simTimeMs)
				{
					if (warningPhase == 0)
					{
						warningPhase = 1;
					}
					else
					{
						warningPhase = 0;
					}
				}
				if (this.warningToggleTime + this.warningInterval + 100.0 < this.simTimeMs)
				{
					this.warningToggleTime = this.simTimeMs;
				}
				// In the lit phase, the main pair still goes off when brightness is 0.001 or below
				// unless it is forced. The source pair follows rawWarning or its own forced flag.
				if (warningPhase == 1)
				{
					if (this.brightness > 0.001 || warningForced)
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.WarningFront][0], true, Convert.ToInt32(Math.Round(warningLevel, 0)), 0.0, -1.672, 1.99, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.WarningRear][0], true, Convert.ToInt32(Math.Round(warningLevel, 0)), 0.31, 2.14, 4.16, 0.0);
					}
					else
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.WarningFront][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.WarningRear][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					}
					if (this.rawWarning > 0.0 || warningSourceForced)
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.WarningSourceFront][0], true, 100, 0.0, -1.68, -0.985999999999997, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.WarningSourceRear][0], true, 100, 0.335999999999999, 2.179, 1.183, 0.0);
					}
					else
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.WarningSourceFront][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.WarningSourceRear][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					}
				}
				else
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.WarningFront][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.WarningRear][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.WarningSourceFront][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.WarningSourceRear][0], false, 0, 0.0, 0.0, 0.0, 0.0);
				}
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.WarningFront][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.WarningRear][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.WarningSourceFront][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.WarningSourceRear][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			// Each headlight beam's level is its smoothed value times brightness times 100. Its
			// source lamp lights at 100 whenever the raw value is positive, even when brightness
			// has the beam dark.
			double leftLevel = this.leftBeam * this.brightness * 100.0;
			bool headlightForced = this.Host.O[EffectId.HeadlightLeft][0].aV.D();
			bool headlightSourceForced = this.Host.O[EffectId.HeadlightSourceLeft][0].aV.D();
			if (headlightForced)
			{
				leftLevel = 100.0;
			}
			// Source and beam lamps sit at the same X and Y, including the mountOffset.Y term.
			// They differ in the third position number: -4.203 for the source and 5.9 for the
			// beam.
			if (this.rawLeftBeam > 0.0 || headlightSourceForced)
			{
				this.Host.l.A(this.Host, this.Host.O[sourceLeft][0], true, 100, -13.9, -0.55 + this.mountOffset.Y, -4.203, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[sourceLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			// Beam levels of 0.1 or less count as off. Math.Round rounds halves to even, so 50.5
			// becomes 50.
			if (leftLevel > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[headLeft][0], true, Convert.ToInt32(Math.Round(leftLevel, 0)), -13.9, -0.55 + this.mountOffset.Y, 5.9, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[headLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			double rightLevel = this.rightBeam * this.brightness * 100.0;
			if (headlightForced)
			{
				rightLevel = 100.0;
			}
			if (this.rawRightBeam > 0.0 || headlightSourceForced)
			{
				this.Host.l.A(this.Host, this.Host.O[sourceRight][0], true, 100, 13.9, -0.55 + this.mountOffset.Y, -4.203, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[sourceRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			if (rightLevel > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[headRight][0], true, Convert.ToInt32(Math.Round(rightLevel, 0)), 13.9, -0.55 + this.mountOffset.Y, 5.9, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[headRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			// The center group additionally requires ej.Es: above 90 for the forced 100 and at
			// least 90 for the source pair. An unforced beam does not check Es.
			double centerLevel = this.centerBeam * this.brightness * 100.0;
			bool centerForced = this.Host.O[EffectId.CenterBeam][0].aV.D();
			bool centerSourceForced = this.Host.O[EffectId.CenterSourceLeft][0].aV.D();
			if (centerForced && this.Host.l.Bi.ej.Es > 90.0)
			{
				centerLevel = 100.0;
			}
			// Unlike the side groups, one condition lights both center source lamps, mirrored at
			// ±0.129.
			if ((this.rawCenterBeam > 0.0 && this.Host.l.Bi.ej.Es >= 90.0) || centerSourceForced)
			{
				this.Host.l.A(this.Host, this.Host.O[centerSourceLeft][0], true, 100, -0.128999999999998, -1.589, 16.674, 0.0);
				this.Host.l.A(this.Host, this.Host.O[centerSourceRight][0], true, 100, 0.128999999999998, -1.589, 16.674, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[centerSourceLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[centerSourceRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			if (centerLevel > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[center][0], true, Convert.ToInt32(Math.Round(centerLevel, 0)), 0.0, -1.55, 19.0, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[center][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			// Position lamps share one level for both sides because only a single smoothed
			// positionLevel exists.
			double positionLightLevel = this.positionLevel * this.brightness * 100.0;
			bool positionForced = this.Host.O[EffectId.PositionLightLeft][0].aV.D();
			bool positionSourceForced = this.Host.O[EffectId.PositionSourceLeft][0].aV.D();
			if (positionForced)
			{
				positionLightLevel = 100.0;
			}
			if (this.rawPosition > 0.0 || positionSourceForced)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.PositionSourceLeft][0], true, 100, -13.951, -0.363 + this.mountOffset.Y, -4.791, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.PositionSourceRight][0], true, 100, 13.951, -0.363 + this.mountOffset.Y, -4.791, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.PositionSourceLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.PositionSourceRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			if (positionLightLevel > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.PositionLightLeft][0], true, Convert.ToInt32(Math.Round(positionLightLevel, 0)), -14.0, -0.35 + this.mountOffset.Y, -4.75, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.PositionLightRight][0], true, Convert.ToInt32(Math.Round(positionLightLevel, 0)), 14.0, -0.35 + this.mountOffset.Y, -4.75, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.PositionLightLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.PositionLightRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			// The aux beams keep separate left and right levels but share one forced flag, taken
			// from the left entries.
			double auxLeft = this.auxLeftLevel * this.brightness * 100.0;
			bool auxForced = this.Host.O[EffectId.AuxBeamLeft][0].aV.D();
			bool auxSourceForced = this.Host.O[EffectId.AuxSourceLeft][0].aV.D();
			if (auxForced)
			{
				auxLeft = 100.0;
			}
			if (this.rawAuxLeft > 0.0 || auxSourceForced)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.AuxSourceLeft][0], true, 100, -1.488, -0.610999999999997, 11.431, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.AuxSourceLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			if (auxLeft > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.AuxBeamLeft][0], true, Convert.ToInt32(Math.Round(auxLeft, 0)), -1.45, -0.67, 13.52, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.AuxBeamLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			double auxRight = this.auxRightLevel * this.brightness * 100.0;
			if (auxForced)
			{
				auxRight = 100.0;
			}
			if (this.rawAuxRight > 0.0 || auxSourceForced)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.AuxSourceRight][0], true, 100, 1.488, -0.610999999999997, 11.431, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.AuxSourceRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			if (auxRight > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.AuxBeamRight][0], true, Convert.ToInt32(Math.Round(auxRight, 0)), 1.45, -0.67, 13.52, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.AuxBeamRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			// Unlike the other groups, the lower beams multiply the polled raw values directly
			// instead of a smoothed level, so they change in steps on poll ticks.
			double lowerLeft = this.rawLowerLeft * this.brightness * 100.0;
			bool lowerForced = this.Host.O[EffectId.LowerBeamLeft][0].aV.D();
			bool lowerSourceForced = this.Host.O[EffectId.LowerSourceLeft][0].aV.D();
			if (lowerForced)
			{
				lowerLeft = 100.0;
			}
			if (this.rawLowerLeft > 0.0 || lowerSourceForced)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.LowerSourceLeft][0], true, 100, -1.7, 0.12, -0.3, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.LowerSourceLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			if (lowerLeft > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.LowerBeamLeft][0], true, Convert.ToInt32(Math.Round(lowerLeft, 0)), -1.7, 0.1, -0.28, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.LowerBeamLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			double lowerRight = this.rawLowerRight * this.brightness * 100.0;
			if (lowerForced)
			{
				lowerRight = 100.0;
			}
			if (this.rawLowerRight > 0.0 || lowerSourceForced)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.LowerSourceRight][0], true, 100, 1.7, 0.12, -0.3, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.LowerSourceRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			if (lowerRight > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.LowerBeamRight][0], true, Convert.ToInt32(Math.Round(lowerRight, 0)), 1.7, 0.1, -0.28, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.LowerBeamRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			// Side lamps use the one sideLevel for both sides, and their position numbers include
			// mountOffset.Y.
			double sideLightLevel = this.sideLevel * this.brightness * 100.0;
			bool sideForced = this.Host.O[EffectId.SideBeamLeft][0].aV.D();
			bool sideSourceForced = this.Host.O[EffectId.SideSourceLeft][0].aV.D();
			if (sideForced)
			{
				sideLightLevel = 100.0;
			}
			if (this.rawSide > 0.0 || sideSourceForced)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideSourceLeft][0], true, 100, -14.031, -0.37 + this.mountOffset.Y, -3.825, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideSourceRight][0], true, 100, 14.031, -0.37 + this.mountOffset.Y, -3.825, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideSourceLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideSourceRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			if (sideLightLevel > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideBeamLeft][0], true, Convert.ToInt32(Math.Round(sideLightLevel, 0)), -14.02, -0.37 + this.mountOffset.Y, -0.5, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideBeamRight][0], true, Convert.ToInt32(Math.Round(sideLightLevel, 0)), 14.02, -0.37 + this.mountOffset.Y, -0.5, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideBeamLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideBeamRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
			}
			// Only rawHazard exactly 0 or 1 is recognised. At 1 the hazards stay inactive while
			// ej.dH is exactly 1, and any other value leaves hazardActive at 0.
			if (this.rawHazard == 0.0)
			{
				hazardActive = 0;
			}
			else if (this.rawHazard == 1.0)
			{
				if (this.Host.l.Bi.ej.dH == 1.0)
				{
					hazardActive = 0;
				}
				else
				{
					hazardActive = 1;
				}
			}
			double hazardLevel = this.brightness * 100.0;
			if (hazardForced)
			{
				hazardLevel = 100.0;
			}
			// The hazard blink follows the warning blink but uses hazardInterval (800 ms) and a
			// 200 ms reset margin. With T = 0, calls from 800 ms to the first one past 1000 ms are
			// lit.
			if (hazardActive == 1 || hazardForced || hazardSourceForced)
			{
				if (this.hazardToggleTime + this.hazardInterval < this.simTimeMs)
				{
					if (hazardPhase == 0)
					{
						hazardPhase = 1;
					}
					else
					{
						hazardPhase = 0;
					}
				}
				if (this.hazardToggleTime + this.hazardInterval + 200.0 < this.simTimeMs)
				{
					this.hazardToggleTime = this.simTimeMs;
				}
				if (hazardPhase == 1)
				{
					if (this.brightness > 0.001 || hazardForced)
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardFrontLeft][0], true, Convert.ToInt32(Math.Round(hazardLevel, 0)), -14.0, -0.38 + this.mountOffset.Y, -3.98, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardFrontRight][0], true, Convert.ToInt32(Math.Round(hazardLevel, 0)), 14.0, -0.38 + this.mountOffset.Y, -3.98, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardRearLeft][0], true, Convert.ToInt32(Math.Round(hazardLevel, 0)), -14.13, -0.36 + this.mountOffset.Y, -4.845, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardRearRight][0], true, Convert.ToInt32(Math.Round(hazardLevel, 0)), 14.13, -0.36 + this.mountOffset.Y, -4.845, 0.0);
					}
					else
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardFrontLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardFrontRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardRearLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardRearRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					}
					// Each branch returns after setting the hazard sources, so nothing runs after
					// the hazard block.
					if (this.rawHazard > 0.0 || hazardSourceForced)
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceFrontLeft][0], true, 100, -14.0, -0.38 + this.mountOffset.Y, -3.98, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceFrontRight][0], true, 100, 14.0, -0.38 + this.mountOffset.Y, -3.98, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceRearLeft][0], true, 100, -14.13, -0.36 + this.mountOffset.Y, -4.845, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceRearRight][0], true, 100, 14.13, -0.36 + this.mountOffset.Y, -4.845, 0.0);
						return;
					}
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceFrontLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceFrontRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceRearLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceRearRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					return;
				}
				else
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardFrontLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardFrontRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardRearLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardRearRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceFrontLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceFrontRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceRearLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceRearRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					return;
				}
			}
			else
			{
				// With hazards inactive and unforced, all eight hazard effects receive offLevel.
				this.Host.l.A(this.Host, this.Host.O[EffectId.HazardFrontLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.HazardFrontRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.HazardRearLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.HazardRearRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceFrontLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceFrontRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceRearLeft][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.HazardSourceRearRight][0], false, offLevel, 0.0, 0.0, 0.0, 0.0);
				return;
			}
		}

		/// <summary>
		/// Drives fog lamps from the smoothed beams scaled by speed and ambient level. The on test
		/// also uses brightness from the last UpdateHeadlights call, and mode 1 keeps them off
		/// unless forced.
		/// </summary>
		internal void UpdateFogLamps()
		{
			// ej.dh = 140 gives (140 - 60) / 160 = 0.5 before the call, and the result is then
			// scaled by ambientLevel.
			double speedFactor = this.Host.l.a(0.0, 1.0, (this.Host.l.Bi.ej.dh - 60.0) / 160.0) * this.ambientLevel;
			bool sideForced = false;
			bool centerForced = false;
			// Levels are the rounded beam × speedFactor × 150, minus 1. For example, 1.0 × 0.5 ×
			// 150 = 75 gives 74.
			int centerLevel = Convert.ToInt32(Math.Round(this.centerBeam * speedFactor * 150.0, 0)) - 1;
			int leftLevel = Convert.ToInt32(Math.Round(this.leftBeam * speedFactor * 150.0, 0)) - 1;
			int rightLevel = Convert.ToInt32(Math.Round(this.rightBeam * speedFactor * 150.0, 0)) - 1;
			// D() on FogLampLeft forces both side lamps to 100. The center lamp has its own forced
			// flag.
			if (this.Host.O[EffectId.FogLampLeft][0].aV.D())
			{
				sideForced = true;
				leftLevel = 100;
				rightLevel = 100;
			}
			if (this.Host.O[EffectId.FogLampCenter][0].aV.D())
			{
				centerForced = true;
				centerLevel = 100;
			}
			if ((this.leftBeam * this.brightness * speedFactor > 0.001 && this.lightingMode != 1) || sideForced)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.FogLampLeft][0], true, leftLevel, -13.55, -0.4, 7.0, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.FogLampLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			}
			// Even when forced, the center fog lamp needs ej.Es above 90 to light.
			if (((this.centerBeam * this.brightness * speedFactor > 0.001 && this.lightingMode != 1) || centerForced) && this.Host.l.Bi.ej.Es > 90.0)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.FogLampCenter][0], true, centerLevel, 0.0, -1.55, 25.0, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.FogLampCenter][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			}
			if ((this.rightBeam * this.brightness * speedFactor > 0.001 && this.lightingMode != 1) || sideForced)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.FogLampRight][0], true, rightLevel, 13.55, -0.4, 7.0, 0.0);
				return;
			}
			this.Host.l.A(this.Host, this.Host.O[EffectId.FogLampRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
		}

		/// <summary>
		/// Drives the three tail lamps from levels that follow Bi.eE, multiplied by the polled raw
		/// beam values and a speed factor that reaches 0 at ej.dh = 60.
		/// </summary>
		internal void UpdateTailLamps()
		{
			// dh = 30 gives 0.5, and any dh of 60 or more gives 0 or less. In that range the lamps
			// stay off even when forced.
			double slowFactor = 1.0 - this.Host.l.Bi.ej.dh / 60.0;
			// All three levels are fed the same Bi.eE with 0.01 and 0.01, so they move together.
			this.tailLeftLevel = this.Host.l.A(this.Host.l.Bi.eE, this.tailLeftLevel, 0.01, 0.01);
			this.tailCenterLevel = this.Host.l.A(this.Host.l.Bi.eE, this.tailCenterLevel, 0.01, 0.01);
			this.tailRightLevel = this.Host.l.A(this.Host.l.Bi.eE, this.tailRightLevel, 0.01, 0.01);
			double leftLevel = this.tailLeftLevel * this.rawLeftBeam * slowFactor;
			// Forcing requires slowFactor above 0 on top of D(). Each lamp checks its own entry.
			if (this.Host.O[EffectId.TailLampLeft][0].aV.D() && slowFactor > 0.0)
			{
				leftLevel = 100.0;
			}
			if (leftLevel > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.TailLampLeft][0], true, Convert.ToInt32(Math.Round(leftLevel, 0)), -13.9, -0.55 + this.mountOffset.Y, 6.4, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.TailLampLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			}
			double rightLevel = this.tailRightLevel * this.rawRightBeam * slowFactor;
			if (this.Host.O[EffectId.TailLampRight][0].aV.D() && slowFactor > 0.0)
			{
				rightLevel = 100.0;
			}
			if (rightLevel > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.TailLampRight][0], true, Convert.ToInt32(Math.Round(rightLevel, 0)), 13.9, -0.55 + this.mountOffset.Y, 6.4, 0.0);
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.TailLampRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			}
			// The center tail lamp uses rawCenterBeam, which is not halved as the smoothed
			// centerBeam is.
			double centerLevel = this.tailCenterLevel * this.rawCenterBeam * slowFactor;
			if (this.Host.O[EffectId.TailLampCenter][0].aV.D() && slowFactor > 0.0)
			{
				centerLevel = 100.0;
			}
			if (centerLevel > 0.1)
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.TailLampCenter][0], true, Convert.ToInt32(Math.Round(centerLevel, 0)), 0.0, -1.6, 20.0, 0.0);
				return;
			}
			this.Host.l.A(this.Host, this.Host.O[EffectId.TailLampCenter][0], false, -15, 0.0, 0.0, 0.0, 0.0);
		}

		/// <summary>
		/// Lights the marker pair while Bi.eF is under 5 or MarkerLightLeft is forced. Levels come
		/// from ej.Ed and ej.EE, minus a speed penalty, scaled by flicker.
		/// </summary>
		internal void UpdateMarkerLights()
		{
			if (this.Host.l.Bi.eF < 5 || this.Host.O[EffectId.MarkerLightLeft][0].aV.D())
			{
				// The penalty is 1 up to dh = 160 and then (dh - 160) × 1.5, so dh = 200 gives 60.
				double speedPenalty = 1.0;
				if (this.Host.l.Bi.ej.dh > 160.0)
				{
					speedPenalty = (this.Host.l.Bi.ej.dh - 160.0) * 1.5;
				}
				// With Ed = 95, the base is 50 - 1 = 49. A Flicker result of 0.2 gives 49 × 1.2 =
				// 58.8, which rounds to 59, and a Flicker result of -1 gives 0.
				int leftLevel = Convert.ToInt32(((this.Host.l.Bi.ej.Ed - 90.0) / 10.0 * 100.0 - speedPenalty) * (1.0 + this.Flicker(-2.993, -1.543, false, 1f)));
				int rightLevel = Convert.ToInt32(((this.Host.l.Bi.ej.EE - 90.0) / 10.0 * 100.0 - speedPenalty) * (1.0 + this.Flicker(2.993, 1.543, false, 1f)));
				if (this.Host.O[EffectId.MarkerLightLeft][0].aV.D())
				{
					leftLevel = 100;
					rightLevel = 100;
				}
				// Both lamps are sent with the on flag even when their level is zero or negative.
				this.Host.l.A(this.Host, this.Host.O[EffectId.MarkerLightLeft][0], true, leftLevel, -2.993, 0.4, 0.1, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.MarkerLightRight][0], true, rightLevel, 2.993, 0.4, 0.1, 0.0);
				return;
			}
			this.Host.l.A(this.Host, this.Host.O[EffectId.MarkerLightLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.MarkerLightRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
		}

		/// <summary>
		/// Lights one pair of the four beacon pairs per call, cycling through beaconStep 0 to 3.
		/// The flicker brightness is scaled by an intensity built from speed and ej.@do.
		/// </summary>
		internal void UpdateBeacons()
		{
			// speedPart feeds dh - 60 to an ease-in-out call and subtracts 1 from the result over
			// 100. loadPart uses (@do - 5) / 2 with 0 and 2.
			double speedPart = this.Host.l.A(100.0, this.Host.l.a(0.0, 100.0, this.Host.l.Bi.ej.dh - 60.0), 0.0, 100.0, InterpolationMode.EaseInOut) / 100.0 - 1.0;
			double loadPart = this.Host.l.a(0.0, 2.0, (this.Host.l.Bi.ej.@do - 5.0) / 2.0);
			double intensity = (speedPart + loadPart) / 2.0;
			bool forced = this.Host.O[EffectId.BeaconLeft1][0].aV.D();
			// When forced, intensity becomes 100, and the flickered level is then multiplied by
			// that before the l.a call with -1 and 100.
			if (forced)
			{
				intensity = 100.0;
			}
			// Unforced beacons need stability above 0, dh above 130 and intensity above 0.05.
			if ((this.stability > 0.0 && this.Host.l.Bi.ej.dh > 130.0 && intensity > 0.05) || forced)
			{
				// Only the pair for the current step is set on each call. The other three pairs
				// keep what they were last sent, until the gate closes and all eight are switched
				// off.
				switch (this.beaconStep)
				{
					case 0:
						this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconLeft1][0], true, Convert.ToInt32(Math.Round(this.Host.l.a(-1.0, 100.0, this.Flicker(-4.0, 0.0, forced, 1f) * 100.0 * intensity))), -2.2, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconRight1][0], true, Convert.ToInt32(Math.Round(this.Host.l.a(-1.0, 100.0, this.Flicker(4.0, 0.0, forced, 1f) * 100.0 * intensity))), 2.2, 0.0, 0.0, 0.0);
						break;
					case 1:
						this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconLeft2][0], true, Convert.ToInt32(Math.Round(this.Host.l.a(-1.0, 100.0, this.Flicker(-8.0, 2.0, forced, 1f) * 100.0 * intensity))), -2.2, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconRight2][0], true, Convert.ToInt32(Math.Round(this.Host.l.a(-1.0, 100.0, this.Flicker(8.0, 2.0, forced, 1f) * 100.0 * intensity))), 2.2, 0.0, 0.0, 0.0);
						break;
					case 2:
						this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconLeft3][0], true, Convert.ToInt32(Math.Round(this.Host.l.a(-1.0, 100.0, this.Flicker(-12.0, 4.0, forced, 1f) * 100.0 * intensity))), -2.2, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconRight3][0], true, Convert.ToInt32(Math.Round(this.Host.l.a(-1.0, 100.0, this.Flicker(12.0, 4.0, forced, 1f) * 100.0 * intensity))), 2.2, 0.0, 0.0, 0.0);
						break;
					case 3:
						this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconLeft4][0], true, Convert.ToInt32(Math.Round(this.Host.l.a(-1.0, 100.0, this.Flicker(-16.0, 6.0, forced, 1f) * 100.0 * intensity))), -2.2, 0.0, 0.0, 0.0);
						this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconRight4][0], true, Convert.ToInt32(Math.Round(this.Host.l.a(-1.0, 100.0, this.Flicker(16.0, 6.0, forced, 1f) * 100.0 * intensity))), 2.2, 0.0, 0.0, 0.0);
						break;
				}
				// The step wraps from 3 to 0, so a full cycle takes four calls.
				if (this.beaconStep >= 3)
				{
					this.beaconStep = 0;
					return;
				}
				this.beaconStep++;
				return;
			}
			else
			{
				this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconLeft1][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconRight1][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconLeft2][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconRight2][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconLeft3][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconRight3][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconLeft4][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.BeaconRight4][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				return;
			}
		}

		/// <summary>
		/// Lights three side rails from the magnitudes of ej.dz, ej.Ea and ej.EA, scaled by Bi.eE.
		/// D() on SideRailLeft forces all three to 100.
		/// </summary>
		internal void UpdateSideRails()
		{
			bool forced = false;
			if (this.Host.O[EffectId.SideRailLeft][0].aV.D())
			{
				forced = true;
			}
			// && binds tighter than ||: the gate is either (eE > 0 and dR == 4) or |eF| < 5, and
			// in both cases dO must be under 100 unless forced.
			if (((this.Host.l.Bi.eE > 0 && this.Host.l.Bi.ej.dR == 4.0 || Math.Abs(this.Host.l.Bi.eF) < 5) && this.Host.l.Bi.ej.dO < 100.0) || forced)
			{
				int leftLevel = 0;
				int centerLevel = 0;
				int rightLevel = 0;
				if (!forced)
				{
					// dz = 100 and eE = 50 give |100 / 200| = 0.5, then 0.5 × 0.5 × 100 = 25. The
					// center uses a divisor of 400 instead of 200.
					leftLevel = Convert.ToInt32(Math.Round(this.Host.l.a(0.0, 100.0, Math.Abs(this.Host.l.Bi.ej.dz / 200.0)) * (this.Host.l.Bi.eE / 100f) * 100.0));
					centerLevel = Convert.ToInt32(Math.Round(this.Host.l.a(0.0, 100.0, Math.Abs(this.Host.l.Bi.ej.Ea / 400.0)) * (this.Host.l.Bi.eE / 100f) * 100.0));
					rightLevel = Convert.ToInt32(Math.Round(this.Host.l.a(0.0, 100.0, Math.Abs(this.Host.l.Bi.ej.EA / 200.0)) * (this.Host.l.Bi.eE / 100f) * 100.0));
				}
				else
				{
					leftLevel = 100;
					centerLevel = 100;
					rightLevel = 100;
				}
				// A rail lights only when its input's magnitude exceeds 3. Otherwise it gets an
				// off call at -1 rather than -15.
				if (Math.Abs(this.Host.l.Bi.ej.dz) > 3.0 || forced)
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailLeft][0], true, leftLevel, -2.481, -2.7, -2.686, 0.0);
				}
				else
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailLeft][0], false, -1, 0.0, 0.0, 0.0, 0.0);
				}
				if (Math.Abs(this.Host.l.Bi.ej.Ea) > 3.0 || forced)
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailCenter][0], true, centerLevel, 0.0, -2.7, 14.8, 0.0);
				}
				else
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailCenter][0], false, -1, 0.0, 0.0, 0.0, 0.0);
				}
				if (Math.Abs(this.Host.l.Bi.ej.EA) > 3.0 || forced)
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailRight][0], true, rightLevel, 2.481, -2.7, -2.686, 0.0);
					return;
				}
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailRight][0], false, -1, 0.0, 0.0, 0.0, 0.0);
				return;
			}
			else
			{
				// The closed gate also switches off SideRailRearLeft and SideRailRearRight, which
				// the open branch never turns on.
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailCenter][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailRearLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SideRailRearRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				return;
			}
		}

		/// <summary>
		/// Starts a 1000 ms flash on a sliding lamp whenever its delta from Refresh exceeds 600.
		/// Flashes show only while ej.dX is exactly 1 and the matching last* reading is above its
		/// threshold.
		/// </summary>
		internal void UpdateSlidingLamps()
		{
			bool forced = this.Host.O[EffectId.SlidingLampLeft][0].aV.D();
			if (this.leftDelta > 600.0)
			{
				this.leftFlashTime = this.Host.l.Bp.ElapsedMilliseconds;
				// leftDelta = 900 with dn = -2 gives 900 / 15 × 1 = 60. The side levels halve -dn,
				// so the center with the same numbers gets 120.
				this.leftFlashLevel = Convert.ToInt32(this.leftDelta / 15.0 * (-this.Host.l.Bi.ej.dn / 2.0));
			}
			if (this.centerDelta > 600.0)
			{
				this.centerFlashTime = this.Host.l.Bp.ElapsedMilliseconds;
				this.centerFlashLevel = Convert.ToInt32(this.centerDelta / 15.0 * -this.Host.l.Bi.ej.dn);
			}
			if (this.rightDelta > 600.0)
			{
				this.rightFlashTime = this.Host.l.Bp.ElapsedMilliseconds;
				this.rightFlashLevel = Convert.ToInt32(this.rightDelta / 15.0 * (-this.Host.l.Bi.ej.dn / 2.0));
			}
			// Forcing writes 100 into the stored flash levels. They keep 100 after forcing ends,
			// until a new delta above 600 overwrites them.
			if (forced)
			{
				this.leftFlashLevel = 100;
				this.centerFlashLevel = 100;
				this.rightFlashLevel = 100;
			}
			if (this.Host.l.Bi.ej.dX == 1.0 || forced)
			{
				// The left lamp needs lastLeft above 200, while the center and right need above
				// 300.
				if (this.lastLeft > 200.0 || forced)
				{
					// A flash lasts 1000 ms of Bp.ElapsedMilliseconds from its flash time, after
					// which the lamp gets an off call at level 0.
					if (this.Host.l.Bp.ElapsedMilliseconds < this.leftFlashTime + 1000.0 || forced)
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampLeft][0], true, this.leftFlashLevel, -2.481, -2.7, -1.0, 0.0);
					}
					else
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					}
				}
				else
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampLeft][0], false, 0, 0.0, 0.0, 0.0, 0.0);
				}
				if (this.lastCenter > 300.0 || forced)
				{
					if (this.Host.l.Bp.ElapsedMilliseconds < this.centerFlashTime + 1000.0 || forced)
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampCenter][0], true, this.centerFlashLevel, 0.0, -2.7, 16.5, 0.0);
					}
					else
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampCenter][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					}
				}
				else
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampCenter][0], false, 0, 0.0, 0.0, 0.0, 0.0);
				}
				if (this.lastRight > 300.0 || forced)
				{
					if (this.Host.l.Bp.ElapsedMilliseconds < this.rightFlashTime + 1000.0 || forced)
					{
						this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampRight][0], true, this.rightFlashLevel, 2.481, -2.7, -1.0, 0.0);
						return;
					}
					this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
					return;
				}
				this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampRight][0], false, 0, 0.0, 0.0, 0.0, 0.0);
				return;
			}
			else
			{
				// When dX is not 1 and nothing is forced, all three sliding lamps get off calls at
				// -15.
				this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampCenter][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SlidingLampRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				return;
			}
		}

		/// <summary>
		/// Builds up smokeAmount while ej.dX is positive. On the first call with dX not positive,
		/// it releases the amount as a one-off level on both stacks, then switches them off 3000 ms
		/// later.
		/// </summary>
		internal void UpdateSmokeStacks()
		{
			if (this.Host.l.Bi.ej.dX > 0.0)
			{
				// brakeLoad sums ej.dz and ej.EA over 300, and pressure averages ej.dx and ej.dY.
				// Their product drives the build-up.
				double brakeLoad = (this.Host.l.Bi.ej.dz + this.Host.l.Bi.ej.EA) / 300.0;
				double pressure = (this.Host.l.Bi.ej.dx + this.Host.l.Bi.ej.dY) / 2.0;
				// The 200 - smokeAmount input gets smaller as the amount grows. The decay term
				// uses the amount itself and |dh| - 15.
				double buildUp = this.Host.l.A(200.0, this.Host.l.a(0.0, 200.0, 200.0 - this.smokeAmount), 0.0, 200.0, InterpolationMode.EaseInOut) / 200.0 * (brakeLoad * pressure) / 10.0;
				double decay = this.Host.l.A(200.0, this.Host.l.a(0.0, 200.0, this.smokeAmount), 0.0, 200.0, InterpolationMode.EaseOut) / 200.0 * this.Host.l.A(300.0, this.Host.l.a(0.0, 300.0, -15.0 + Math.Abs(this.Host.l.Bi.ej.dh)), 0.0, 300.0, InterpolationMode.EaseOut) / 10.0;
				this.smokeAmount += buildUp;
				this.smokeAmount -= decay;
				// A negative amount is reset to 0. Nothing is sent to the stacks while building
				// up.
				if (this.smokeAmount < 0.0)
				{
					this.smokeAmount = 0.0;
					return;
				}
			}
			else
			{
				// smokeAmount starts at 75, so the first call with dX not positive releases it
				// even if no build-up ever happened.
				if (this.smokeAmount > 0.0)
				{
					// The (int) cast truncates toward zero, so 42.9 gives 42. Both stacks share
					// the same position numbers.
					this.Host.l.A(this.Host, this.Host.O[EffectId.SmokeStackLeft][0], true, (int)this.Host.l.a(0.0, 100.0, this.smokeAmount), 0.0, -2.35, 0.9, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.SmokeStackRight][0], true, (int)this.Host.l.a(0.0, 100.0, this.smokeAmount), 0.0, -2.35, 0.9, 0.0);
					this.smokeAmount = 0.0;
					this.smokeReleaseTime = this.Host.l.Bp.ElapsedMilliseconds;
					return;
				}
				// The stacks are turned off only when B() on SmokeStackLeft returns true and more
				// than 3000 ms have passed since smokeReleaseTime.
				if (this.Host.O[EffectId.SmokeStackLeft][0].B() && this.Host.l.Bp.ElapsedMilliseconds > this.smokeReleaseTime + 3000L)
				{
					this.Host.l.A(this.Host, this.Host.O[EffectId.SmokeStackLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
					this.Host.l.A(this.Host, this.Host.O[EffectId.SmokeStackRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
				}
			}
		}

		internal void UpdateSparkPlume()
		{
			double speedPart = this.Host.l.A(100.0, this.Host.l.a(0.0, 100.0, this.Host.l.Bi.ej.dh - 60.0), 0.0, 100.0, InterpolationMode.EaseInOut) / 100.0 - 1.0;
			double loadPart = this.Host.l.a(0.0, 2.0, (this.Host.l.Bi.ej.@do - 3.0) / 2.0);
			double intensity = (speedPart + loadPart) / 2.0;
			bool forced = this.Host.O[EffectId.SparkPlumeLeft][0].aV.D();
			if (forced)
			{
				// Forcing sets intensity to 1.0 here, while UpdateBeacons uses 100.
				intensity = 1.0;
			}
			if ((this.stability > 0.0 && intensity > 0.05 && this.Host.l.Bi.ej.dh > 50.0) || forced)
			{
				// Each side's level is multiplied after the l.a call by ej.Eq / 40 or ej.ER / 40,
				// so Eq = 20 halves the left plume.
				double leftFactor = this.Host.l.Bi.ej.Eq / 40.0;
				double rightFactor = this.Host.l.Bi.ej.ER / 40.0;
				this.Host.l.A(this.Host, this.Host.O[EffectId.SparkPlumeLeft][0], true, Convert.ToInt32(Math.Round(this.Host.l.a(-1.0, 100.0, this.Flicker(-11.547, -7.139, forced, 0.4f) * 100.0 * intensity) * leftFactor)), -8.846, -0.782, -3.274, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.SparkPlumeRight][0], true, Convert.ToInt32(Math.Round(this.Host.l.a(-1.0, 100.0, this.Flicker(11.547, -7.139, forced, 0.4f) * 100.0 * intensity) * rightFactor)), 8.846, -0.782, -3.274, 0.0);
				return;
			}
			this.Host.l.A(this.Host, this.Host.O[EffectId.SparkPlumeLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.SparkPlumeRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
		}

		/// <summary>
		/// Sets five glow effects to one level, derived from Host.l.Bn and reduced as |ej.dh|
		/// grows. Only CabinGlowMain receives a computed position.
		/// </summary>
		internal void UpdateCabinGlow()
		{
			// Bn = 50 at dh = 0 gives 50. At dh = 10 it gives 50 / 13 × 100 / 100 ≈ 3.85, which
			// Convert.ToInt32 turns into 4.
			int level = Convert.ToInt32(this.Host.l.Bn / 100.0 / (Math.Abs(this.Host.l.Bi.ej.dh) * 1.2 + 1.0) * 100.0);
			if (this.Host.O[EffectId.CabinGlowMain][0].aV.D())
			{
				level = 100;
			}
			// Levels of 1 or less switch all five off at -15.
			if (level > 1)
			{
				// The position comes from l.A with 0, 100, ej.Eq and the main entry's aw, and only
				// its Y and Z are passed on.
				Point3D position = this.Host.l.A(0.0, 100.0, this.Host.l.Bi.ej.Eq, this.Host.O[EffectId.CabinGlowMain][0].aw);
				this.Host.l.A(this.Host, this.Host.O[EffectId.CabinGlowMain][0], true, level, 0.0, position.Y, position.Z, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.CabinGlowUpper][0], true, level, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.CabinGlowLower][0], true, level, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.CabinGlowLeft][0], true, level, 0.0, 0.0, 0.0, 0.0);
				this.Host.l.A(this.Host, this.Host.O[EffectId.CabinGlowRight][0], true, level, 0.0, 0.0, 0.0, 0.0);
				return;
			}
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinGlowMain][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinGlowUpper][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinGlowLower][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinGlowLeft][0], false, -15, 0.0, 0.0, 0.0, 0.0);
			this.Host.l.A(this.Host, this.Host.O[EffectId.CabinGlowRight][0], false, -15, 0.0, 0.0, 0.0, 0.0);
		}

		internal ScenarioOptions Source;

		internal EffectScenario Host;

		private double elapsedMs;

		private double simTimeMs;

		internal string LampKey = StringPool.GetString0();

		/// <summary>
		/// Stays at the origin until AdjustThrottle sets it, and only Y is ever read.
		/// </summary>
		private Point3D mountOffset = new Point3D(0.0, 0.0, 0.0);

		private int lightingMode = 0;

		/// <summary>
		/// The raw* fields change only in Refresh's poll block, so they hold the same values
		/// between poll ticks.
		/// </summary>
		private double rawLeftBeam = 0.0;

		private double rawRightBeam = 0.0;

		private double rawCenterBeam = 0.0;

		/// <summary>
		/// Always equal to rawCenterBeam, which makes the centerBeam target half the raw value.
		/// </summary>
		private double rawCenterOffset = 0.0;

		private double rawAuxLeft = 0.0;

		private double rawAuxRight = 0.0;

		private double rawLowerLeft = 0.0;

		private double rawLowerRight = 0.0;

		private double rawPosition = 0.0;

		private double rawSide = 0.0;

		/// <summary>
		/// Copied from rawSide. UpdateHeadlights acts on it only for the values 0 and 1.
		/// </summary>
		private double rawHazard = 0.0;

		private double lastWarning = 0.0;

		private double rawWarning = 0.0;

		/// <summary>
		/// The smoothed levels from Refresh start at 0 and rise toward the raw values after polling
		/// begins.
		/// </summary>
		private double leftBeam = 0.0;

		private double centerBeam = 0.0;

		private double rightBeam = 0.0;

		private double positionLevel = 0.0;

		private double auxLeftLevel = 0.0;

		private double auxRightLevel = 0.0;

		private double sideLevel = 0.0;

		private double ambientLevel;

		/// <summary>
		/// Starts at -300, so it climbs from that value toward its distance target over the first
		/// UpdateHeadlights calls.
		/// </summary>
		private double distanceFactor = -300.0;

		/// <summary>
		/// Written only by UpdateHeadlights and read by it and UpdateFogLamps.
		/// </summary>
		private double brightness = 0.0;

		private double modeFactor = 0.0;

		private double tailCenterLevel = 0.0;

		private double tailLeftLevel = 0.0;

		private double tailRightLevel;

		/// <summary>
		/// Previous ej.dz, ej.Ea and ej.EA readings from Refresh, used for the deltas and for
		/// UpdateSlidingLamps' thresholds.
		/// </summary>
		private double lastLeft = 0.0;

		private double lastCenter = 0.0;

		private double rightDelta = 0.0;

		private double leftDelta;

		private double centerDelta;

		private double lastRight;

		private double centerFlashTime;

		private int leftFlashLevel;

		private int centerFlashLevel = 0;

		private int rightFlashLevel = 0;

		private double stableSince = 0.0;

		private double steadiness = 0.0;

		/// <summary>
		/// Copied from steadiness, or 0.001 after a long negative stretch. Beacons and spark plumes
		/// need it positive, and Flicker scales non-steady levels by it.
		/// </summary>
		private double stability = 0.0;

		private double leftFlashTime;

		private double rightFlashTime;

		private long smokeReleaseTime;

		/// <summary>
		/// The nonzero start means the first UpdateSmokeStacks call with ej.dX not positive emits
		/// at level 75.
		/// </summary>
		private double smokeAmount = 75.0;

		/// <summary>
		/// Minimum gap in milliseconds between flickerPhase steps.
		/// </summary>
		private readonly double flickerInterval = 60.0;

		private double flickerPhase = 0.0;

		/// <summary>
		/// Milliseconds that must pass since the last stableSince reset before stability is set to
		/// 0.001.
		/// </summary>
		private readonly double stabilityWindow = 60000.0;

		/// <summary>
		/// Index 0 to 3 of the beacon pair lit by the next UpdateBeacons call.
		/// </summary>
		private int beaconStep = 0;

		/// <summary>
		/// Previous ej.EG and ej.Ef, updated only while the door lamp gate is open.
		/// </summary>
		private double lastRightBrake;

		private double lastLeftBrake;

		private double throttleStep = 0.0;

		private double mountSetting = 0.0;

		private double ambientTarget = 0.0;

		private double ambientSmoothed = 0.0;

		/// <summary>
		/// Milliseconds between polls of the raw values in Refresh.
		/// </summary>
		private readonly double pollInterval = 1000.0;

		private double lastPollTime;

		private double warningToggleTime;

		/// <summary>
		/// The warning and hazard blinks wait 1000 ms and 800 ms between lit windows. Their toggle
		/// times are compared with simTimeMs, not elapsedMs.
		/// </summary>
		private double warningInterval = 1000.0;

		private double hazardToggleTime;

		private double hazardInterval = 800.0;
	}
}
