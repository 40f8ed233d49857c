using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace A
{
	/// <summary>
	/// The definition of a lamp or effect, as the scenario registers it.
	/// </summary>
	internal class EffectDefinition
	{
		internal EffectId q;

		internal List<string> S;

		internal int T;

		internal bool s;

		internal int t;

		internal float U;

		internal Dictionary<float, Point3D> u;
	}

	/// <summary>
	/// A registered lamp or effect: its definition, its group, its keyframes and its state as the
	/// last lamp call left it.
	/// </summary>
	internal class EffectData : ICloneable
	{
		internal EffectData(EffectDefinition definition)
		{
			this.Id = definition.q;
			this.Definition = definition;
			this.aw = definition.u;
		}

		/// <summary>
		/// True while the lamp is on.
		/// </summary>
		internal bool B()
		{
			return this.On;
		}

		public object Clone()
		{
			return this.MemberwiseClone();
		}

		internal EffectId Id;

		internal EffectDefinition Definition;

		internal EffectGroup aV;

		internal Dictionary<float, Point3D> aw;

		internal bool On;

		internal int Level;

		internal double X;

		internal double Y;

		internal double Z;

		internal double W;
	}

	/// <summary>
	/// Registers the scenario's effects in its dictionary of effect data by id.
	/// </summary>
	internal class EffectRegistry
	{
		internal EffectRegistry(Dictionary<EffectId, List<EffectData>> effects)
		{
			this.effects = effects;
		}

		/// <summary>
		/// Makes the data of the definition and adds it under the definition's id.
		/// </summary>
		internal void A(EffectDefinition definition)
		{
			this.A(definition.q, new EffectData(definition));
		}

		/// <summary>
		/// Adds the data under the id, which becomes its id.
		/// </summary>
		internal void A(EffectId id, EffectData data)
		{
			data.Id = id;
			if (!this.effects.ContainsKey(id))
			{
				this.effects[id] = new List<EffectData>();
			}
			this.effects[id].Add(data);
		}

		private readonly Dictionary<EffectId, List<EffectData>> effects;
	}
}
