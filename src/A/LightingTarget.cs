using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Media.Media3D;

namespace A
{
	/// <summary>
	/// Base of a lighting scenario: holds its layout of lamp groups, its registered effects and the
	/// actions it schedules, and sets it up in Initialize.
	/// </summary>
	public abstract class LightingTarget
	{
		protected LightingTarget(ScenarioOptions options, ScenarioContext context)
		{
			this.L = options;
			this.l = context;
			this.E = new List<string>();
			this.e = new List<string>();
			this.O = new Dictionary<EffectId, List<EffectData>>();
			this.n = new EffectRegistry(this.O);
		}

		/// <summary>
		/// Builds the layout, shows its toggles, registers the effects and schedules the tick.
		/// </summary>
		public virtual bool Initialize(Assembly assembly = null)
		{
			this.BuildLayout();
			this.ShowToggles();
			this.LoadEffects();
			this.ScheduleSetup();
			return true;
		}

		/// <summary>
		/// Gives every registered effect the group whose ids list its id.
		/// </summary>
		public virtual void LoadEffects()
		{
			foreach (List<EffectData> list in this.O.Values)
			{
				foreach (EffectData data in list)
				{
					data.aV = this.m.Find((EffectGroup group) => group.Ids.Contains(data.Id));
				}
			}
		}

		/// <summary>
		/// This program's base holds no files of its own.
		/// </summary>
		public virtual void SyncFiles(bool enabled)
		{
		}

		public abstract void BuildLayout();

		public abstract void ScheduleSetup();

		public abstract void CaptureAssembly();

		/// <summary>
		/// Schedules the action: it runs once each tick, after the actions scheduled before it.
		/// </summary>
		internal void A(Action action)
		{
			this.scheduled.Add(action);
		}

		/// <summary>
		/// Runs the scheduled actions once, in order.
		/// </summary>
		internal void Tick()
		{
			foreach (Action action in this.scheduled)
			{
				action();
			}
		}

		/// <summary>
		/// Gives each toggle of the layout its checkbox, checked as its value. A change of the
		/// checkbox is stored in the option and handed to its change handler.
		/// </summary>
		private void ShowToggles()
		{
			foreach (EffectGroup group in this.m)
			{
				if (group.bo == null)
				{
					continue;
				}
				foreach (EffectOption option in group.bo)
				{
					if (option.BV != EffectOption.OptionKind.Kind1)
					{
						continue;
					}
					option.bA = new CheckBox
					{
						IsChecked = option.BoolValue
					};
					option.bA.Checked += delegate
					{
						this.OnToggled(group, option);
					};
					option.bA.Unchecked += delegate
					{
						this.OnToggled(group, option);
					};
				}
			}
		}

		private void OnToggled(EffectGroup group, EffectOption option)
		{
			option.BoolValue = option.bA.IsChecked == true;
			if (option.bd != null)
			{
				option.bd(group, option, option.BoolValue);
			}
		}

		internal string B;

		internal string C;

		internal string c;

		internal List<string> E;

		internal List<string> e;

		internal int[] N;

		internal List<string> F;

		internal Dictionary<string, List<string>> f;

		internal Dictionary<float, Point3D> G;

		internal int I;

		internal ScenarioOptions L;

		internal Assembly M;

		internal bool b;

		internal List<EffectGroup> m;

		internal EffectRegistry n;

		internal Dictionary<EffectId, List<EffectData>> O;

		internal ScenarioContext l;

		private readonly List<Action> scheduled = new List<Action>();
	}
}
