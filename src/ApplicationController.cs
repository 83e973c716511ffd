/*
 * Sets up the app at launch and holds the game's shared state in static fields that other scripts
 * read and change directly. Start runs SetAspect, then NoSaveGameDataInit, then DataLoadProc,
 * which fills the statics from PlayerPrefs or uses defaults where a key is absent. LocalizeProc
 * comes next because it needs the language DataLoadProc chose. Only then does Start show the title
 * and send the loaded mute and volume settings to the AudioMixerController object. DeleteDataProc
 * removes the progress keys and restores the matching statics to the same defaults DataLoadProc
 * uses, keeping version, sound, volume and language.
 */
using UnityEngine;

public class ApplicationController : MonoBehaviour {
	/// <summary>
	/// Set in the Inspector; DataLoadProc raises a lower stored version number to this value and
	/// never lowers a higher one.
	/// </summary>
	public int setVersionNo;
	/// <summary>
	/// Static so any script can read and write these without holding this component, as MusicButton
	/// does with soundOn; they hold loaded values only after Start has run DataLoadProc.
	/// </summary>
	public static int versionNo;
	public static int chargeOn;
	public static int soundOn;	 
	public static int language;
	public static float musicVolume;
	public static float effectVolume;
	public static int saveGameOn;
	public static bool onAspect34;
	public static int panelWallNo;
	public static int lightOn;
	/// <summary>
	/// Each array's length fixes how many characters DataLoadProc reads from its saved string, one
	/// decimal digit per element, so a loaded element is 0 to 9; a saved string shorter than the
	/// array makes Substring throw, and a non-digit makes int.Parse throw.
	/// </summary>
	public static int[] eventInfo = new int[20];
	public static int[] itemInfo = new int[20];
	public static int[] hintInfo = new int[20];
	/// <summary>
	/// Loaded from six separate integer keys, not from a digit string; a slot whose key is missing
	/// keeps 99.
	/// </summary>
	public static int[] itemTBL = new int[6];
	public static int[] dobutuTBL = new int[3];
	public static int[] glassTBL = new int[27];

	//IDヒントメモ線ひきパズル
	public static string hakoPass;

	//IDヒントメモ引き出し1パズル
	public static string hikidashi1Pass;
	
	//IDヒントメモ引き出し2パズル
	public static string hikidashi2Pass;
	
	//IDヒントメモ引き出し3パズル
	public static string hikidashi3Pass;
	
	//ネジ回し
	public static string loosePass;

	//仕掛板用ダイアルロック
	public static string shikakeColorPass;

	//ビンゴカードぱたぱた
	public static int bingocardMuki;

	//キッチンの引き出しヒント表示
	public static int hintNo;

	//ヒントシート表示用
	public static int hintScreenNo;

#region APPLICATION SETUP
	/// <summary>
	/// The order matters: LocalizeProc reads language, and the audio messages read soundOn,
	/// musicVolume and effectVolume, all set by DataLoadProc first. Each FindWithTag call needs an
	/// active object with that tag, otherwise it returns null and the SendMessage call throws.
	/// </summary>
	void Start () {

		//マルチタッチをオフ
		Input.multiTouchEnabled = false;

		SetAspect();

		// DataLoadProc does not load the puzzle strings, so every launch starts them from these
		// values.
		NoSaveGameDataInit();

		DataLoadProc();

		LocalizeProc();

		//タイトル画面表示
		GameObject.FindWithTag("UIController").SendMessage("DispTitle");

		// Any stored value other than SOUND_ON leads to muting, not only SOUND_OFF.
		if(soundOn == Const.Sound.SOUND_ON){
			GameObject.FindWithTag("AudioMixerController").SendMessage("UnmuteSoundVolume");
		}else{
			GameObject.FindWithTag("AudioMixerController").SendMessage("MuteSoundVolume");
		}

		// Volumes are 0 to 1 fractions that the mixer controller turns into decibels, so the
		// default 1.0 gives 0 dB.
		GameObject.FindWithTag("AudioMixerController").SendMessage("SetMusicVolumeValue",musicVolume);
		GameObject.FindWithTag("AudioMixerController").SendMessage("SetEffectVolumeValue",effectVolume);
	}


	//SET ASPECT
	void SetAspect(){
		GetAspect getAspect = new GetAspect ();
		onAspect34 = getAspect.CheckAspect34 ();
	}


	//NO DATA
	void NoSaveGameDataInit(){
		// Starting values for the puzzle strings; DeleteDataProc calls this method too, so
		// deleting the save restarts them from the same values.
		hakoPass = "000";
		hikidashi1Pass = "0000";
		hikidashi2Pass = "00000000";
		hikidashi3Pass = "0000";
		loosePass = "AAAAA";
		shikakeColorPass = "0000";
		bingocardMuki = Const.BingoCard.OMOTE;
		hintScreenNo = 0;
	}
#endregion
	

#region LOAD DATA
	/// <summary>
	/// Each setting follows one pattern: use the PlayerPrefs value when its key exists, otherwise a
	/// default. Only the version number is ever written back here.
	/// </summary>
	void DataLoadProc(){

		//バージョンNO
		string playerPrefsKeyStr = Const.PlayerPrefsKey.VersionNo;
		// Example: stored 3 with setVersionNo 5 is replaced by 5 and saved; stored 7 stays 7; with
		// no key, setVersionNo is stored.
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			versionNo = PlayerPrefs.GetInt(playerPrefsKeyStr);
			if(versionNo < setVersionNo){
				versionNo = setVersionNo;
				PlayerPrefs.SetInt(playerPrefsKeyStr,versionNo);
				PlayerPrefs.Save();
			}
		}else{
			versionNo = setVersionNo;
			PlayerPrefs.SetInt(playerPrefsKeyStr,versionNo);
			PlayerPrefs.Save();
		}

		//サウンド
		playerPrefsKeyStr = Const.PlayerPrefsKey.SoundOn;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			soundOn = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}else{
			// Defaults are kept in memory only; the key is not created here and appears only when
			// other code writes it, as MusicButton does for SoundOn.
			soundOn = Const.Sound.SOUND_ON;
		}

		//BGM VOLUME
		playerPrefsKeyStr = Const.PlayerPrefsKey.MusicVolume;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			musicVolume = PlayerPrefs.GetFloat(playerPrefsKeyStr);
		}else{
			musicVolume = 1.0f;
		}

		//SE VOLUME
		playerPrefsKeyStr = Const.PlayerPrefsKey.EffectVolume;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			effectVolume = PlayerPrefs.GetFloat(playerPrefsKeyStr);
		}else{
			effectVolume = 1.0f;
		}
		
		//セーブゲームフラグ
		playerPrefsKeyStr = Const.PlayerPrefsKey.SaveGameOn;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			saveGameOn = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}else{
			saveGameOn = Const.SaveGame.DATA_NASHI;
		}

		//ライトスイッチフラグ
		playerPrefsKeyStr = Const.PlayerPrefsKey.LightOn;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			lightOn = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}else{
			lightOn = Const.Light.LIGHT_ON;
		}

		//イベント情報
		playerPrefsKeyStr = Const.PlayerPrefsKey.EventInfo;
		// Example: a saved string beginning "102" gives eventInfo[0] = 1, [1] = 0 and [2] = 2.
		// Characters past the array's 20 entries are ignored.
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			string str = PlayerPrefs.GetString(playerPrefsKeyStr);
			for(int loop = 0;loop < eventInfo.Length;loop++){
				eventInfo[loop] = int.Parse(str.Substring(loop,1));
			}
		}else{
			for(int loop = 0;loop < eventInfo.Length;loop++){
				eventInfo[loop] = Const.EventInfo.OFF;
			}
		}
	
		
		//ヒント情報
		playerPrefsKeyStr = Const.PlayerPrefsKey.HintInfo;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			string str = PlayerPrefs.GetString(playerPrefsKeyStr);
			for(int loop = 0;loop < hintInfo.Length;loop++){
				hintInfo[loop] = int.Parse(str.Substring(loop,1));
			}
		}else{
			for(int loop = 0;loop < hintInfo.Length;loop++){
				hintInfo[loop] = Const.HintInfo.OFF;
			}
		}

		//アイテム情報
		playerPrefsKeyStr = Const.PlayerPrefsKey.ItemInfo;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			string str = PlayerPrefs.GetString(playerPrefsKeyStr);
			for(int loop = 0;loop < itemInfo.Length;loop++){
				itemInfo[loop] = int.Parse(str.Substring(loop,1));
			}
		}else{
			for(int loop = 0;loop < itemInfo.Length;loop++){
				itemInfo[loop] = Const.ItemInfo.NO_ITEM;
			}
		}

		// The 99 prefill means that any of the six slots whose key is absent keeps 99 after the
		// loads below.
		for(int loop = 0;loop < itemTBL.Length;loop++){
			itemTBL[loop] = 99;
		}

		//アイテム番号配列
		playerPrefsKeyStr = Const.PlayerPrefsKey.Item1;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			itemTBL[0] = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}

		playerPrefsKeyStr = Const.PlayerPrefsKey.Item2;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			itemTBL[1] = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}
		
		playerPrefsKeyStr = Const.PlayerPrefsKey.Item3;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			itemTBL[2] = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}

		playerPrefsKeyStr = Const.PlayerPrefsKey.Item4;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			itemTBL[3] = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}

		playerPrefsKeyStr = Const.PlayerPrefsKey.Item5;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			itemTBL[4] = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}

		playerPrefsKeyStr = Const.PlayerPrefsKey.Item6;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			itemTBL[5] = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}



		//ドブC配置テーブル
		playerPrefsKeyStr = Const.PlayerPrefsKey.DobutuTBL;
		// Defaults to all zeros when no table is saved; a saved table needs at least 3 digits here
		// and 27 for glassTBL.
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			string str = PlayerPrefs.GetString(playerPrefsKeyStr);
			for(int loop = 0;loop < dobutuTBL.Length;loop++){
				dobutuTBL[loop] = int.Parse(str.Substring(loop,1));
			}
		}else{
			for(int loop = 0;loop < dobutuTBL.Length;loop++){
				dobutuTBL[loop] = 0;
			}
		}	

		//グラス動物園配置テーブル
		playerPrefsKeyStr = Const.PlayerPrefsKey.GlassTBL;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			string str = PlayerPrefs.GetString(playerPrefsKeyStr);
			for(int loop = 0;loop < glassTBL.Length;loop++){
				glassTBL[loop] = int.Parse(str.Substring(loop,1));
			}
		}else{
			for(int loop = 0;loop < glassTBL.Length;loop++){
				glassTBL[loop] = 0;
			}
		}


		//PANELWALL NO
		playerPrefsKeyStr = Const.PlayerPrefsKey.PanelWallNo;
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			panelWallNo = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}else{
			panelWallNo = 1;
		}

		//LANGUAGE
		playerPrefsKeyStr = Const.PlayerPrefsKey.Language;
		// A saved language always wins. The system language is consulted only when the key is
		// absent, and DeleteDataProc never removes it.
		if(PlayerPrefs.HasKey(playerPrefsKeyStr)){
			language = PlayerPrefs.GetInt(playerPrefsKeyStr);
		}else{
			if(Application.systemLanguage == SystemLanguage.Japanese){
				language = Const.Language.JAPANESE;
			}else if(Application.systemLanguage == SystemLanguage.ChineseSimplified 
			         || Application.systemLanguage == SystemLanguage.Chinese){
				language = Const.Language.CHINESE_SIMPLIFIED;
			}else if(Application.systemLanguage == SystemLanguage.ChineseTraditional){
				language = Const.Language.CHINESE_TRADITIONAL;
			}else if(Application.systemLanguage == SystemLanguage.Korean){
				language = Const.Language.KOREAN;
			}else if(Application.systemLanguage == SystemLanguage.Spanish){
				language = Const.Language.SPANISH;
			}else if(Application.systemLanguage == SystemLanguage.German){
				language = Const.Language.GERMAN;
			}else if(Application.systemLanguage == SystemLanguage.French){
				language = Const.Language.FRENCH;
			}else if(Application.systemLanguage == SystemLanguage.Russian){
				language = Const.Language.RUSSIAN;
			}else if(Application.systemLanguage == SystemLanguage.Italian){
				language = Const.Language.ITALIAN;
			}else if(Application.systemLanguage == SystemLanguage.Portuguese){
				language = Const.Language.PORTUGUESE;
			}else if(Application.systemLanguage == SystemLanguage.Arabic){
				language = Const.Language.ARABIC;
			}else{
				language = Const.Language.ENGLISH;
			}
		}
	}
#endregion



#region DELETE DATA
	/// <summary>
	/// Resets progress by giving each removed key's static the same default DataLoadProc picks when
	/// that key is absent, so the running session matches what a fresh load would produce.
	/// </summary>
	void DeleteDataProc(){
		//復活用フラグ
		NoSaveGameDataInit();
		
		//SaveGameOn
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.SaveGameOn);
		saveGameOn = Const.SaveGame.DATA_NASHI;
		
		//LightOn
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.LightOn);
		lightOn = Const.Light.LIGHT_ON;
		
		//イベント情報
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.EventInfo);
		for(int loop = 0;loop < eventInfo.Length;loop++){
			eventInfo[loop] = Const.EventInfo.OFF;
		}
	
		//ヒント情報
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.HintInfo);
		for(int loop = 0;loop < hintInfo.Length;loop++){
			hintInfo[loop] = Const.HintInfo.OFF;
		}
		
		//アイテム情報
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.ItemInfo);
		for(int loop = 0;loop < itemInfo.Length;loop++){
			itemInfo[loop] = Const.ItemInfo.NO_ITEM;
		}

		
		// Same 99 prefill as in DataLoadProc, for the six item slots whose keys are deleted next.
		for(int loop = 0;loop < itemTBL.Length;loop++){
			itemTBL[loop] = 99;
		}
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.Item1);
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.Item2);
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.Item3);
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.Item4);
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.Item5);
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.Item6);

		
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.DobutuTBL);
		for(int loop = 0;loop < dobutuTBL.Length;loop++){
			dobutuTBL[loop] = 0;
		}	

		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.GlassTBL);
		for(int loop = 0;loop < glassTBL.Length;loop++){
			glassTBL[loop] = 0;
		}
		
		//PANELWALL NO
		PlayerPrefs.DeleteKey(Const.PlayerPrefsKey.PanelWallNo);
		panelWallNo = 1;
	}
#endregion


#region LANGUAGE
	/// <summary>
	/// Maps the numeric language setting onto the localization asset's languages; the first
	/// matching branch wins.
	/// </summary>
	void LocalizeProc(){
		//言語切替
		if(language == Const.Language.JAPANESE){
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.Japanese);
		}else if(language == Const.Language.CHINESE_SIMPLIFIED){
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.ChineseSimplified);
		}else if(language == Const.Language.CHINESE_TRADITIONAL){
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.ChineseTraditional);
		}else if(language == Const.Language.KOREAN){
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.Korean);
		}else if(language == Const.Language.SPANISH){
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.Spanish);
		}else if(language == Const.Language.GERMAN){
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.German);
		}else if(language == Const.Language.FRENCH){
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.French);
		}else if(language == Const.Language.RUSSIAN){
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.Russian);
		}else if(language == Const.Language.ITALIAN){
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.Italian);
		}else if(language == Const.Language.PORTUGUESE){
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.Portuguese);
		}else{
			// Any value not matched above selects English, including Const.Language.ARABIC, which
			// DataLoadProc can pick.
			AutoLocalization.SingletonScriptableObject<AutoLocalization.LocalizationData>
				.Entity.ChangeLanguage(AutoLocalization.AvailableLanguage.English);

		}
	}
#endregion
}
