using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace A
{
	/// <summary>
	/// An option of a lamp group: a toggle (kind Kind1) or a number, with the lamps it acts on and
	/// the handler called when its toggle changes.
	/// </summary>
	internal class EffectOption
	{
		internal EffectOption(LightingTarget owner)
		{
		}

		internal string Bw;

		internal string BX;

		internal string Bx;

		internal string BY;

		internal string BZ;

		internal bool BoolValue;

		internal bool By;

		internal double DoubleValue;

		internal double bC;

		internal double bc;

		internal double bD;

		internal OptionKind BV;

		internal OptionScope Bz;

		internal OptionType BU;

		internal List<EffectId> Bu;

		internal Action<EffectGroup, EffectOption, object> bd;

		internal CheckBox bA;

		/// <summary>
		/// The kind of an option: Kind1 is a toggle.
		/// </summary>
		internal enum OptionKind
		{
			Kind1 = 1
		}

		/// <summary>
		/// The scope of an option.
		/// </summary>
		internal enum OptionScope
		{
			Scope2 = 2
		}
	}
}
