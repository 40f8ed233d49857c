/*
 * Builds mods.json entries of several kinds, keys and folders and checks which folders the start
 * fills with the eleven files s250 to s260 from the embedded resource. It also checks what the
 * start logs and that a start with disable empties those folders again.
 */
using System;
using System.IO;
using System.Linq;
using App.Resources;
using Xunit;

namespace Tests
{
	[Collection("console")]
	public class SyncTests
	{
		private static readonly string[] Files = Enumerable.Range(250, 11).Select((int number) => "s" + number).ToArray();

		private static string Mod(int kind, string key, string folder)
		{
			return "{\"kind\": " + kind + ", \"key\": \"" + key + "\", \"name\": \"" + folder + "\", \"folder\": \"" + folder + "\"}";
		}

		/// <summary>
		/// The settings file's path as SyncFiles joins it: folder, the pooled separator, file.
		/// </summary>
		private static string Target(string folder, string file)
		{
			return folder + "s261" + file;
		}

		[Fact]
		public void StartCopiesTheSettingsFilesIntoSupportedModsAndDisableRemovesThem()
		{
			string root = Directory.CreateTempSubdirectory("mods").FullName;
			// Each folder path ends in a slash. Folder m3 is never created, and the start must not
			// create it.
			string[] folders = Enumerable.Range(0, 5).Select((int i) => Path.Combine(root, "m" + i) + "/").ToArray();
			foreach (string folder in folders.Where((string folder, int i) => i != 3))
			{
				Directory.CreateDirectory(folder);
			}
			// Kind 0 and kind 1 with key k1 receive the files. Kind 2 and the k2 entry stay empty,
			// and each file gets a logged line for k2 starting s266.
			string mods = "[" + string.Join(", ", Mod(0, "k1", folders[0]), Mod(1, "k1", folders[1]), Mod(2, "k1", folders[2]), Mod(0, "k1", folders[3]), Mod(1, "k2", folders[4])) + "]";
			Harness harness = new Harness(mods);
			string[] log = Harness.Log(() => harness.Start());
			string text = new StreamReader(typeof(EffectScenario).Assembly.GetManifestResourceStream("s262k1s263")).ReadToEnd();
			foreach (string file in Files)
			{
				Assert.Equal(text, File.ReadAllText(Target(folders[0], file)));
				Assert.Equal(text, File.ReadAllText(Target(folders[1], file)));
				Assert.Contains("s264" + file + "s265" + folders[0], log);
				Assert.Contains(log, (string line) => line.StartsWith("s266" + file + "s267" + folders[4] + "s268"));
			}
			Assert.Empty(Directory.GetFileSystemEntries(folders[2]));
			Assert.Empty(Directory.GetFileSystemEntries(folders[4]));
			Assert.False(Directory.Exists(folders[3]));
			// A second start over the same folders logs 22 lines starting s270, one for each file
			// in the two filled folders.
			log = Harness.Log(() => new Harness(mods).Start());
			Assert.Equal(22, log.Count((string line) => line.StartsWith("s270")));
			Assert.Contains("s270s250s271" + folders[1], log);
			Harness.Log(() => new Harness(mods).Start(disable: true));
			Assert.Empty(Directory.GetFileSystemEntries(folders[0]));
			Assert.Empty(Directory.GetFileSystemEntries(folders[1]));
		}

		[Fact]
		public void AFileAlreadyThereStaysAndAFailureDoesNotStopTheLoop()
		{
			string root = Directory.CreateTempSubdirectory("mods").FullName + "/";
			File.WriteAllText(Target(root, "s255"), "own text");
			// The k9 entry comes first, and the loop must still reach the k1 entry. The s255 file
			// already there keeps its text, leaving 11 files in root.
			Harness harness = new Harness("[" + Mod(0, "k9", root) + ", " + Mod(0, "k1", root) + "]");
			Harness.Log(() => harness.Start());
			Assert.Equal("own text", File.ReadAllText(Target(root, "s255")));
			Assert.Equal(11, Directory.GetFiles(root).Length);
		}
	}
}
