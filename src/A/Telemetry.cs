namespace A
{
	/// <summary>
	/// The simulator's telemetry, as the last frame set it.
	/// </summary>
	internal class Telemetry
	{
		internal VehicleValues ej = new VehicleValues();

		internal int eE;

		internal int eF;

		internal double ef;
	}

	/// <summary>
	/// The vehicle's values in the telemetry. Some names differ only by case.
	/// </summary>
	internal class VehicleValues
	{
		internal double df;

		internal double dR;

		internal double dz;

		internal double Ea;

		internal double EA;

		internal double dq;

		internal double Eb;

		internal double EC;

		internal double Ef;

		internal double EG;

		internal double Eg;

		internal double EH;

		internal double dh;

		internal double @do;

		internal double dO;

		internal double dX;

		internal double dY;

		internal double dx;

		internal double dH;

		internal double Es;

		internal double EB;

		internal double dU;

		internal double dW;

		internal double de;

		internal double dS;

		internal double Eq;

		internal double ER;

		internal double El;

		internal double EM;

		internal double Ed;

		internal double EE;

		internal double dZ;

		internal double dn;
	}
}
