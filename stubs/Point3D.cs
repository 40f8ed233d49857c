// Stand-in for WPF's System.Windows.Media.Media3D.Point3D, which does not run here: only the
// members that the program calls.
namespace System.Windows.Media.Media3D
{
	/// <summary>
	/// A point in 3D space.
	/// </summary>
	public struct Point3D
	{
		public Point3D(double x, double y, double z)
		{
			this.X = x;
			this.Y = y;
			this.Z = z;
		}

		public double X { get; }

		public double Y { get; }

		public double Z { get; }
	}
}
