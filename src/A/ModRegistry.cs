using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace A
{
	/// <summary>
	/// The simulator's mods, as mods.json lists them:
	/// [{"kind": 0, "key": "k1", "name": "Some mod", "folder": "/some/folder"}].
	/// </summary>
	internal class ModRegistry
	{
		internal ModRegistry(string file)
		{
			using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(file)))
			{
				foreach (JsonElement mod in document.RootElement.EnumerateArray())
				{
					this.ek.Add(new ModEntry(mod));
				}
			}
		}

		internal List<ModEntry> ek = new List<ModEntry>();

		/// <summary>
		/// One mod: its kind, key, name and folder.
		/// </summary>
		internal class ModEntry
		{
			internal ModEntry(JsonElement mod)
			{
				this.lz = mod.GetProperty("kind").GetInt32();
				this.key = mod.GetProperty("key").GetString();
				this.name = mod.GetProperty("name").GetString();
				this.folder = mod.GetProperty("folder").GetString();
			}

			/// <summary>
			/// The mod's folder.
			/// </summary>
			internal string E()
			{
				return this.folder;
			}

			/// <summary>
			/// The mod's key.
			/// </summary>
			internal string a()
			{
				return this.key;
			}

			/// <summary>
			/// The mod's name.
			/// </summary>
			internal string A()
			{
				return this.name;
			}

			/// <summary>
			/// True where the mod's folder exists.
			/// </summary>
			internal bool I()
			{
				return Directory.Exists(this.folder);
			}

			/// <summary>
			/// The mod's kind.
			/// </summary>
			internal int lz;

			private readonly string key;

			private readonly string name;

			private readonly string folder;
		}
	}
}
