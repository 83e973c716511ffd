/*
 * Holds the game's named constants: PlayerPrefs key strings and int codes for on/off flags, items,
 * item states, events, hints, bingo card sides and languages. They are static readonly, not const,
 * so they cannot be switch case labels and are compared with ==.
 */
using UnityEngine;

public static class Const 
{
	/// <summary>
	/// Keys under which the settings and progress are saved. GameplayController writes the state
	/// arrays under EventInfo, HintInfo, ItemInfo, DobutuTBL and GlassTBL as concatenated digit
	/// strings.
	/// </summary>
	public static class PlayerPrefsKey
	{
		public static readonly string VersionNo = "VersionNo";
		public static readonly string ChargeOn = "ChargeOn";
		public static readonly string SoundOn = "SoundOn";
		public static readonly string MusicVolume = "MusicVolume";
		public static readonly string EffectVolume = "EffectVolume";
		public static readonly string SaveGameOn = "SaveGameOn";
		public static readonly string LightOn = "LightOn";
		public static readonly string EventInfo = "EventInfo";
		public static readonly string HintInfo = "HintInfo";
		public static readonly string ItemInfo = "ItemInfo";
		public static readonly string Item1 = "Item1";
		public static readonly string Item2 = "Item2";
		public static readonly string Item3 = "Item3";
		public static readonly string Item4 = "Item4";
		public static readonly string Item5 = "Item5";
		public static readonly string Item6 = "Item6";
		public static readonly string DobutuTBL = "DobutuTBL";
		public static readonly string GlassTBL = "GlassTBL";
		public static readonly string Language = "Language";
		public static readonly string PanelWallNo = "PanelWallNo";
	}

	public static class Sound
	{
		public static readonly int SOUND_OFF = 0;
		public static readonly int SOUND_ON = 1;
	}

	/// <summary>
	/// Stored as an int under SaveGameOn. StartButton goes straight into play only while the value
	/// is DATA_NASHI and flips it to DATA_ARI when it does.
	/// </summary>
	public static class SaveGame
	{
		public static readonly int DATA_NASHI = 0;
		public static readonly int DATA_ARI = 1;
	}

	/// <summary>
	/// Stored under LightOn. GameplayController toggles between these two values and picks the lit
	/// or dark row of walls from them.
	/// </summary>
	public static class Light
	{
		public static readonly int LIGHT_OFF = 0;
		public static readonly int LIGHT_ON = 1;
	}

	/// <summary>
	/// Item numbers, which GameplayController uses as indices into ApplicationController.itemInfo.
	/// Every number here must stay below that array's length.
	/// </summary>
	public static class Item
	{
		public static readonly int BINGO_CARD  = 0;
		public static readonly int PIC_PARTS  = 1;
		public static readonly int TILE_MARU  = 2;
		public static readonly int TILE_BATSU = 3;
		public static readonly int TILE_PLUS = 4;
		public static readonly int GLASS_BALL1 = 5;
		public static readonly int GLASS_BALL2 = 6;
		public static readonly int KEY1  = 7;
		public static readonly int KEY2  = 8;
		public static readonly int LAST_KEY = 9;
		public static readonly int TELESCOPE = 10;
		public static readonly int COIN = 11;
		public static readonly int HASAMI = 12;
		public static readonly int SCRATCH_BINGO = 13;
	}

	/// <summary>
	/// Per-item states kept in ApplicationController.itemInfo. Each value is a single digit, so the
	/// save string keeps exactly one character per item. For example, states {1,3,9} save as "139".
	/// A two-digit state would shift every later entry in that string.
	/// </summary>
	public static class ItemInfo
	{
		public static readonly int NO_ITEM  = 0;
		public static readonly int GET_ITEM  = 1;
		public static readonly int SELECT_ITEM  = 2;
		public static readonly int PUT_ITEM  = 3;
		public static readonly int ZOOM_ITEM = 4;
		public static readonly int DELETE_ITEM = 9;
	}

	public static class Event
	{
		public static readonly int SOFA_YOKO_BOX = 0;
		public static readonly int CURTAIN = 1;
		public static readonly int DOBUTU = 2;
		public static readonly int HIKIDASHI1 = 3;
		public static readonly int HIKIDASHI2 = 4;
		public static readonly int HIKIDASHI3 = 5;
		public static readonly int SHIKAKE1 = 6;
		public static readonly int SHIKAKE2 = 7;
		public static readonly int SHIKAKE3 = 8;
		public static readonly int PUZZLE9 = 9;
		public static readonly int LOOSE = 10;
		public static readonly int SEIZABAN = 11;
		public static readonly int KAGAMI = 12;
		public static readonly int PRESENT = 13;
		public static readonly int SCRATCH = 14;
		public static readonly int DOOR = 15;
		public static readonly int SHIKAKE4 = 16;
	}

	/// <summary>
	/// On/off values for event entries. Like ItemInfo, they are single digits so the concatenated
	/// save string keeps one character per entry.
	/// </summary>
	public static class EventInfo
	{
		public static readonly int OFF = 0;
		public static readonly int ON = 1;
	}

	public static class Hint
	{
		public static readonly int SOFA_YOKO_BOX = 0;
		public static readonly int DOBUTU = 1;
		public static readonly int HIKIDASHI1 = 2;
		public static readonly int SHIKAKE1 = 3;
		public static readonly int SHIKAKE2 = 4;
		public static readonly int SHIKAKE3 = 5;
		public static readonly int KODANA_HIKIDASHI = 6;
		public static readonly int SEIZABAN = 7;
		public static readonly int SHIKAKE4 = 8;
		public static readonly int SHIKAKE3BOOK = 9;
	}

	/// <summary>
	/// On/off values for hint entries, saved the same way as events: one digit per entry.
	/// </summary>
	public static class HintInfo
	{
		public static readonly int OFF = 0;
		public static readonly int ON = 1;
	}

	public static class BingoCard
	{
		public static readonly int OMOTE = 0;
		public static readonly int URA  = 1;
	}

	/// <summary>
	/// Codes compared with ApplicationController.language. ARABIC swaps several screens to
	/// image-based text. ShareButton uses the English message for ENGLISH and for any value not
	/// handled there.
	/// </summary>
	public static class Language
	{
		public static readonly int ENGLISH = 0;
		public static readonly int JAPANESE = 1;
		public static readonly int CHINESE_SIMPLIFIED = 2;
		public static readonly int CHINESE_TRADITIONAL = 3;
		public static readonly int KOREAN = 4;
		public static readonly int SPANISH = 5;
		public static readonly int GERMAN = 6;
		public static readonly int FRENCH = 7;
		public static readonly int RUSSIAN = 8;
		public static readonly int ITALIAN = 9;
		public static readonly int PORTUGUESE = 10;
		public static readonly int ARABIC = 11;
	}
}
