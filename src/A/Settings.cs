using System.IO;
using System.Text.Json;

namespace A
{
	/// <summary>
	/// The settings in settings.json: {"DM": "/some/folder", "D": 8, "DI": false}. A key left out
	/// is empty, 0 or false.
	/// </summary>
	internal class Settings
	{
		internal Settings(string file)
		{
			using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(file)))
			{
				JsonElement root = document.RootElement;
				JsonElement value;
				this.DM = root.TryGetProperty("DM", out value) ? value.GetString() : "";
				this.dValue = root.TryGetProperty("D", out value) ? value.GetInt32() : 0;
				this.DI = root.TryGetProperty("DI", out value) && value.GetBoolean();
			}
		}

		/// <summary>
		/// The number under "D".
		/// </summary>
		internal int D()
		{
			return this.dValue;
		}

		/// <summary>
		/// The folder of the simulator's lamp models.
		/// </summary>
		internal string DM;

		/// <summary>
		/// No flicker.
		/// </summary>
		internal bool DI;

		private readonly int dValue;
	}
}
