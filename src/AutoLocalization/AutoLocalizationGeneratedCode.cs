/*
 * Declares keys for localized text, the languages on offer and an event-system handler interface
 * whose one method is UpdateUI.
 */
namespace AutoLocalization
{
	public enum LocalizedTextKey
	{
		BtnPlayStart,
		BtnLoadGame,
		BtnHowToPlay,
		Menu,
		Language,
		HelpTitle1,
		HelpTips1,
		HelpTitle2,
		HelpTips2,
		HelpTitle3,
		HelpTips3,
		HelpTitle4,
		HelpTips4,
		HelpTitle5,
		HelpTips5,
		WatchAds,
		Congrats,
		EscapeSuccess,
		LostData,
		WantToProceed,
		EscapeGame,
		Title,
		Answer,
		AdsError,
		TryAgain,
		Music,
		Sound,
		AdsInternet,
	}
	public enum AvailableLanguage
	{
		/// <summary>
		/// Numbering starts at 1, so Japanese is 2 and Portuguese 11, and no member has the value
		/// 0.
		/// </summary>
		English = 1,
		Japanese,
		ChineseSimplified,
		ChineseTraditional,
		Korean,
		Spanish,
		German,
		French,
		Russian,
		Italian,
		Portuguese,
	}
	public interface LocalizerInterface : UnityEngine.EventSystems.IEventSystemHandler
	{
		void UpdateUI();
	}
}
