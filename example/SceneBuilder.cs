using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's scene, built in code as a Unity scene file would hold it: only the objects and fields
/// that the scripts look up. It is built switched off and then switched on, so every Awake runs
/// before the first Start; prefabs wait under an inactive holder.
/// </summary>
public static class SceneBuilder
{
	static Transform s_Prefabs;

	public static void Build()
	{
		GameObject scene = new GameObject("Scene");
		scene.SetActive(false);
		Transform root = scene.transform;
		s_Prefabs = Obj(root, "Prefabs").transform;
		s_Prefabs.gameObject.SetActive(false);

		// The title, the room and the clear screen wait hidden: DispTitle shows the title once the
		// saved language is loaded, so its labels wake in that language.
		GameObject title = BuildTitle(root);
		title.SetActive(false);
		GameObject room = Obj(root, "GamePlay");
		room.SetActive(false);
		GameObject canvas = Script<PanelWallCanvas>(Obj(room.transform, "PanelWallCanvas")).gameObject;
		GameObject strip = BuildWalls(canvas.transform);
		Script<SwitchButton>(Obj(room.transform, "SwitchButton"));
		ItemObj items = Script<ItemObj>(Obj(room.transform, "ItemObj"));
		MenuObj menu = Obj(room.transform, "MenuObj").AddComponent<MenuObj>();
		menu.m_MusicButtonObj = Obj(menu.transform, "MenuMusicButton", "MenuMusicButton");
		Fill(menu);
		Script<MenuButton>(menu.m_MenuButtonObj);
		Script<MenuMusicButton>(menu.m_MusicButtonObj);
		Script<HintButton>(menu.m_HintButtonObj);
		GameObject left = WithImage(Script<LeftButton>(Obj(room.transform, "LeftButton", "MoveButton")).gameObject);
		GameObject right = WithImage(Script<RightButton>(Obj(room.transform, "RightButton", "MoveButton")).gameObject);

		GameObject clear = Obj(root, "GameClear");
		clear.SetActive(false);
		Script<ClearObj>(clear);
		Script<ClearButtonObj>(clear);

		UIController ui = Obj(root, "UIController", "UIController").AddComponent<UIController>();
		ui.m_TitleObj = title;
		ui.m_GamePlayObj = room;
		ui.m_PlayControlObj = new[] { menu.gameObject, items.gameObject, left, right };
		ui.m_MenuObj = menu.gameObject;
		ui.m_GameClearObj = clear;
		ui.m_BoardCanvas = (RectTransform)Obj(root, "BoardCanvas").transform;
		BuildBoards(ui);

		Script<ApplicationController>(Obj(root, "ApplicationController", "ApplicationController")).setVersionNo = 1;
		GameplayController game = Obj(root, "GameController", "GameController").AddComponent<GameplayController>();
		game.m_PanelWallsObj = strip;
		game.m_ItemObj = items.gameObject;
		Fill(game).m_AudioSource.clip = new AudioClip { name = "BGM" };
		Script<AudioMixerController>(Obj(root, "AudioMixerController", "AudioMixerController"));
		GameObject ads = Obj(root, "AdController", "AdController");
		Script<AdController>(ads).m_AdmobBannerId = "test-banner";
		ads.AddComponent<MovieAdController>();
		Script<ReviewManager>(Obj(root, "ReviewManager"));
		Obj(root, "AdfurikunMovieRewardUtility").AddComponent<AdfurikunMovieRewardUtility>();
		Obj(root, "AdfurikunMovieInterstitialUtility").AddComponent<AdfurikunMovieInterstitialUtility>();

		scene.SetActive(true);
	}

	static GameObject BuildTitle(Transform root)
	{
		GameObject title = Obj(root, "Title");
		TitleText(Script<StartButton>(Obj(title.transform, "StartButton")), "BtnPlayStart");
		TitleText(Script<LoadGameButton>(Obj(title.transform, "LoadGameButton")), "BtnLoadGame");
		TitleText(Script<HowToPlayButton>(Obj(title.transform, "HowToPlayButton")), "BtnHowToPlay");
		Script<LanguageButton>(Obj(title.transform, "LanguageButton"));
		Script<ShareButton>(Obj(title.transform, "ShareButton"));
		Script<BrarodexBannerButton>(Obj(title.transform, "BrarodexBannerButton"));
		Script<MyAdsBannerButton>(Obj(title.transform, "MyAdsBannerButton"));
		return title;
	}

	/// <summary>
	/// A title label: its text, and the Arabic image that replaces it.
	/// </summary>
	static void TitleText(Component button, string key)
	{
		ClearObj label = Script<ClearObj>(Obj(button.transform, "Label", "TitleLocalize"));
		label.m_TextObj.AddComponent<Text>().text = key;
		label.m_ARTextObj.AddComponent<Image>().sprite = new Sprite { name = key + "AR" };
	}

	/// <summary>
	/// The strip of walls 1 to 8, 1000 apart: four lit walls, then the four dark ones. Each screen
	/// has its buttons to the screens it opens and a back button.
	/// </summary>
	static GameObject BuildWalls(Transform canvas)
	{
		GameObject strip = Obj(canvas, "PanelWalls");
		Component[] walls = new Component[9];
		for (int no = 1; no <= 8; no++)
		{
			GameObject wallObj = Obj(strip.transform, "PanelWall" + no, "PanelWall" + no);
			wallObj.transform.localPosition = new Vector3((no - 1) * 1000f, 0f, 0f);
			walls[no] = Fill(wallObj.AddComponent(typeof(HintBoard).Assembly.GetType("PanelWall" + no)));
		}

		Script<Screen100>(Screen(walls[1], 100, 0, 110, 120, 140, 150, 160));
		Screen(walls[1], 110, 100);
		Script<Screen120>(Screen(walls[1], 120, 100));
		Script<Screen140>(Screen(walls[1], 140, 100));
		Script<Screen150>(Screen(walls[1], 150, 100));
		Script<Screen153>(Screen(walls[1], 153, 150));
		Screen160 screen160 = Screen(walls[1], 160, 0).AddComponent<Screen160>();
		screen160.m_BeforeImage = "160";
		screen160.m_BeforeZoomImage = "161";
		screen160.m_AfterImage = "162";
		Fill(screen160);

		Screen(walls[4], 200, 0, 210, 220, 230);
		Script<Screen210>(Screen(walls[4], 210, 200));
		Script<Screen220>(Screen(walls[4], 220, 200));
		Script<Screen230>(Screen(walls[4], 230, 200));
		Script<LockImageObj>(Script<Screen231>(Screen(walls[4], 231, 0)).m_LockImageObj);
		Script<Screen240>(Screen(walls[4], 240, 230));

		Script<Screen300>(Screen(walls[3], 300, 0, 310, 320, 330, 340, 360, 380));
		Screen(walls[3], 310, 300, 311);
		Screen(walls[3], 311, 310);
		Screen(walls[3], 320, 300);
		Screen(walls[3], 330, 300);
		Screen(walls[3], 340, 300);
		Screen(walls[3], 350, 300);
		Screen(walls[3], 360, 300, 361, 362, 363);
		Screen(walls[3], 361, 360);
		Screen(walls[3], 362, 360);
		Screen(walls[3], 363, 360);
		Screen(walls[3], 380, 0, 381);
		Screen(walls[3], 381, 0);

		Screen(walls[2], 400, 0, 410, 420, 430, 440, 441, 442, 480);
		Screen(walls[2], 410, 400);
		GameObject memo = Obj(Screen(walls[2], 420, 400).transform, "ZoomMemoBoard");
		Script<ZoomMemoBoard>(memo);
		memo.SetActive(false);
		foreach (int no in new[] { 430, 431, 440, 441, 442, 450 })
		{
			Screen(walls[2], no, 400);
		}
		Screen(walls[2], 460, 400, 461, 462);
		Screen(walls[2], 461, 460);
		Screen(walls[2], 462, 460);
		Screen(walls[2], 470, 400, 471, 472);
		Screen(walls[2], 471, 470);
		Screen(walls[2], 472, 470);
		Screen(walls[2], 480, 400, 482);
		Screen(walls[2], 482, 480);

		Screen(walls[5], 500, 0, 510, 520);
		Screen(walls[5], 510, 500);
		Screen(walls[5], 520, 500);
		Screen(walls[6], 800, 0);
		Screen(walls[7], 700, 0, 710);
		Screen(walls[7], 710, 700);
		Screen(walls[8], 600, 0);
		return strip;
	}

	/// <summary>
	/// A screen prefab for its wall, with a button to each screen it opens and, where back is not 0,
	/// a back button. Back buttons and these buttons carry BackButton and the MoveButton tag.
	/// </summary>
	static GameObject Screen(Component wall, int no, int back, params int[] buttons)
	{
		GameObject screen = Obj(s_Prefabs, "Screen" + no);
		wall.GetType().GetField("m_Screen" + no + "Prefab").SetValue(wall, screen);
		foreach (int to in buttons.Prepend(back).Where(to => to != 0))
		{
			BackButton button = Script<BackButton>(Obj(screen.transform, to == back ? "BackButton" : "Button" + to, "MoveButton"));
			button.m_PanelWallTag = wall.gameObject.tag;
			button.m_ScreenNo = to;
			WithImage(button.gameObject);
		}
		return screen;
	}

	static void BuildBoards(UIController ui)
	{
		ui.m_NewGameKakuninBoardPrefab = Script<NewGameKakuninBoard>(Obj(s_Prefabs, "NewGameKakuninBoard")).gameObject;
		HowToPlayBoard howToPlay = Script<HowToPlayBoard>(Obj(s_Prefabs, "HowToPlayBoard"));
		Script<HowToPlayPage1>(howToPlay.m_Page1Obj);
		Script<HowToPlayPage2>(howToPlay.m_Page2Obj).gameObject.SetActive(false);
		Script<HowToPlayPage3>(howToPlay.m_Page3Obj).gameObject.SetActive(false);
		Script<HowToPlayPage4>(howToPlay.m_Page4Obj).gameObject.SetActive(false);
		Script<HowToPlayPage5>(howToPlay.m_Page5Obj).gameObject.SetActive(false);
		ui.m_HowToPlayBoardPrefab = howToPlay.gameObject;
		ui.m_LanguageBoardPrefab = Script<LanguageBoard>(Obj(s_Prefabs, "LanguageBoard")).gameObject;
		ui.m_MenuBoardPrefab = Script<MenuBoard>(Obj(s_Prefabs, "MenuBoard")).gameObject;
		ui.m_SoundBoardPrefab = Script<SoundBoard>(Obj(s_Prefabs, "SoundBoard")).gameObject;
		Script<MusicButton>(Obj(ui.m_SoundBoardPrefab.transform, "MusicButton"));
		ui.m_WatchAdsBoardPrefab = Script<WatchAdsBoard>(Obj(s_Prefabs, "WatchAdsBoard")).gameObject;
		ui.m_ErrorMovieAdBoardPrefab = Script<ErrorMovieAdBoard>(Obj(s_Prefabs, "ErrorMovieAdBoard")).gameObject;

		HintBoard hintBoard = Obj(s_Prefabs, "HintBoard").AddComponent<HintBoard>();
		hintBoard.m_HintPrefab = Enumerable.Range(0, 26).Select(Hint).ToArray();
		ui.m_HintBoardPrefab = Fill(hintBoard).gameObject;
		AnswerBoard answerBoard = Obj(s_Prefabs, "AnswerBoard").AddComponent<AnswerBoard>();
		answerBoard.m_AnswerPrefab = Enumerable.Range(0, 26).Select(no => Obj(s_Prefabs, "Answer" + no)).ToArray();
		ui.m_AnswerBoardPrefab = Fill(answerBoard).gameObject;

		ZoomItemBoard zoom = Script<ZoomItemBoard>(Obj(s_Prefabs, "ZoomItemBoard"));
		zoom.m_BingocardPrefab = Obj(s_Prefabs, "BingoCard");
		zoom.m_BingocardKezuriPrefab = Obj(s_Prefabs, "BingoCardKezuri");
		for (int no = 0; no <= Const.Item.SCRATCH_BINGO; no++)
		{
			zoom.m_ItemImageName[no] = "item" + no;
		}
		ui.m_ZoomItemBoardPrefab = zoom.gameObject;
	}

	/// <summary>
	/// Hint prefab no: its Hint class, where there is one, with its pages; every page but the last
	/// has a right button, every page but the first a left one, and a hint with an answer has an
	/// answer button on each page. The first page shows the hint's screen and a blinking tap.
	/// </summary>
	static GameObject Hint(int no)
	{
		GameObject hint = Obj(s_Prefabs, "Hint" + no);
		Type type = typeof(HintBoard).Assembly.GetType("Hint" + no);
		GameObject[] pages = { Obj(hint.transform, "Page1") };
		if (type != null)
		{
			pages = (GameObject[])type.GetField("m_PageObj").GetValue(Fill(hint.AddComponent(type)));
		}
		for (int i = 0; i < pages.Length; i++)
		{
			if (i < pages.Length - 1)
			{
				GameObject rightButton = Obj(pages[i].transform, "RightButton");
				rightButton.AddComponent<HintRightButton>();
				Obj(Obj(rightButton.transform, "RightImageObj").transform, "Image").AddComponent<Image>();
			}
			if (i > 0)
			{
				Obj(Obj(pages[i].transform, "LeftButton").transform, "LeftImageObj");
			}
			if (type?.GetMethod("OnAnserButton") != null)
			{
				Obj(Obj(pages[i].transform, "AnswerButton").transform, "AnswerImageObj");
			}
		}
		GameObject screenImage = Obj(pages[0].transform, "ScreenImage");
		screenImage.AddComponent<RawImage>();
		screenImage.AddComponent<HintScreenSetImage>().m_ImageNo = "Hint/hint" + no;
		Script<HintTapImage>(Obj(pages[0].transform, "Tap"));
		return hint;
	}

	/// <summary>
	/// The child of that name, made when there is none.
	/// </summary>
	static GameObject Obj(Transform parent, string name, string tag = null)
	{
		Transform found = parent.FindChild(name);
		GameObject gameObject = found == null ? new GameObject(name) : found.gameObject;
		gameObject.transform.SetParent(parent, false);
		gameObject.tag = tag ?? gameObject.tag;
		return gameObject;
	}

	static GameObject WithImage(GameObject button)
	{
		button.AddComponent<Image>();
		Obj(button.transform, "Image").AddComponent<Image>();
		return button;
	}

	static T Script<T>(GameObject gameObject) where T : Component, new()
	{
		return Fill(gameObject.AddComponent<T>());
	}

	/// <summary>
	/// Fills every public field still empty, other than prefabs: an object or a component becomes a
	/// child named after the field (m_CloseImageObj is the child CloseImage), a sprite, clip or
	/// mixer gets the field's name, and each element of an array is filled the same way.
	/// </summary>
	static T Fill<T>(T component) where T : Component
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			string name = field.Name.Substring(2);
			name = name.EndsWith("Obj") ? name.Substring(0, name.Length - 3) : name;
			object value = field.GetValue(component);
			if (name.EndsWith("Prefab"))
			{
				continue;
			}
			if (value is Array array)
			{
				for (int i = 0; i < array.Length; i++)
				{
					array.SetValue(array.GetValue(i) ?? Make(component.transform, field.FieldType.GetElementType(), name + (i + 1)), i);
				}
			}
			else if (value == null)
			{
				field.SetValue(component, Make(component.transform, field.FieldType, name));
			}
		}
		return component;
	}

	static object Make(Transform parent, Type type, string name)
	{
		if (type == typeof(GameObject))
		{
			return Obj(parent, name);
		}
		if (typeof(Transform).IsAssignableFrom(type))
		{
			return Obj(parent, name).transform;
		}
		if (typeof(Component).IsAssignableFrom(type))
		{
			return Obj(parent, name).AddComponent(type);
		}
		if (typeof(UnityEngine.Object).IsAssignableFrom(type))
		{
			var asset = (UnityEngine.Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		return null;
	}
}
