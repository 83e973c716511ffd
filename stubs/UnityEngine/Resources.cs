// Stand-in for Unity's UnityEngine.Resources: the game's Resources folder is copied beside the
// build, and a file found there loads as a Texture2D named after it.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path)
		{
			string folder = Path.GetDirectoryName(Path.Combine(AppContext.BaseDirectory, "Resources", path));
			string name = Path.GetFileName(path);
			if (Directory.Exists(folder) && Directory.GetFiles(folder, name + ".*").Length > 0)
			{
				return new Texture2D { name = name };
			}
			return null;
		}
	}
}
