// Stand-in for Unity's UnityEngine.Application. Device setting: UNITY_LANGUAGE, a SystemLanguage
// name (default: the machine's language).
using System;
using System.Globalization;

namespace UnityEngine
{
	public static class Application
	{
		public static SystemLanguage systemLanguage
		{
			get
			{
				string language = Environment.GetEnvironmentVariable("UNITY_LANGUAGE")
					?? new CultureInfo(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName).EnglishName;
				return Enum.TryParse(language, out SystemLanguage found) ? found : SystemLanguage.Unknown;
			}
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("[URL] " + url);
		}
	}
}
