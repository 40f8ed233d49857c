using System.IO;

namespace A
{
	/// <summary>
	/// Path helpers.
	/// </summary>
	internal static class Paths
	{
		/// <summary>
		/// The two joined as a path.
		/// </summary>
		internal static string A(string a, string b)
		{
			return Path.Combine(a, b);
		}

		/// <summary>
		/// The trimmed text of the file at path inside folder; "" where there is none.
		/// </summary>
		internal static string a(string folder, string path)
		{
			string file = Path.Combine(folder, path);
			return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
		}
	}
}
