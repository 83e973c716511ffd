// Stand-in for the AutoLocalization runtime's LocalizationData: it keeps the current language and
// prints a change; there are no localized texts here.
using System;

namespace AutoLocalization
{
	public class LocalizationData : SingletonScriptableObject<LocalizationData>
	{
		public AvailableLanguage CurrentLanguage { get; private set; }

		public void ChangeLanguage(AvailableLanguage language)
		{
			CurrentLanguage = language;
			Console.WriteLine("[Localization] " + language);
		}
	}
}
