using System.Collections.Generic;

namespace A
{
	/// <summary>
	/// A family of lamps in the scenario's layout, with the options that the settings window
	/// shows for it.
	/// </summary>
	internal class EffectGroup
	{
		internal EffectGroup(LightingTarget owner)
		{
		}

		/// <summary>
		/// Keeps the ids of the lamps that the group lists.
		/// </summary>
		internal void A(List<EffectId> ids)
		{
			this.Ids = ids;
		}

		/// <summary>
		/// The group's preview switch, set from the settings window: while it is true, the lamp
		/// updates light the group's lamps at full level.
		/// </summary>
		internal bool D()
		{
			return this.Preview;
		}

		internal List<EffectId> Ids = new List<EffectId>();

		internal bool Preview;

		internal string bM;

		internal string bm;

		internal GroupMode bO;

		internal GroupTier bn;

		internal bool bN;

		internal List<string> bQ;

		internal List<EffectOption> bo;
	}
}
