using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Screen231Tests : GameTest
{
	[Fact]
	public void DialsWrapAndOpenThePadlockOn184OnlyOnceTheHintIsLit()
	{
		MakeAudioMixerController();
		Make<GameplayController>("GameController");
		var unlocked = new Sprite { name = "unlock" };
		LockImageObj padlock = Make<LockImageObj>(setup: l =>
		{
			l.m_LockImage = l.gameObject.AddComponent<Image>();
			l.m_UnLockSprite = unlocked;
		});
		Screen231 screen = Make<Screen231>(setup: s =>
		{
			s.m_LockImageObj = padlock.gameObject;
			s.m_Button1Text = new GameObject("1").AddComponent<Text>();
			s.m_Button2Text = new GameObject("2").AddComponent<Text>();
			s.m_Button3Text = new GameObject("3").AddComponent<Text>();
		});
		ApplicationController.hakoPass = "173";
		ApplicationController.eventInfo = new int[20];
		ApplicationController.hintInfo = new int[20];
		Frames(0.02f);

		screen.OnButton2();
		screen.OnButton3();
		Assert.Equal("184", screen.m_Button1Text.text + screen.m_Button2Text.text + screen.m_Button3Text.text);
		Assert.Equal(Const.EventInfo.OFF, ApplicationController.eventInfo[Const.Event.SOFA_YOKO_BOX]);

		ApplicationController.hintInfo[Const.Hint.SOFA_YOKO_BOX] = Const.HintInfo.ON;
		for (int i = 0; i < 10; i++)
		{
			screen.OnButton3();
		}
		Assert.Equal(Const.EventInfo.ON, ApplicationController.eventInfo[Const.Event.SOFA_YOKO_BOX]);
		Assert.Same(unlocked, padlock.m_LockImage.sprite);
		Assert.Equal('1', PlayerPrefs.GetString(Const.PlayerPrefsKey.EventInfo)[Const.Event.SOFA_YOKO_BOX]);

		screen.OnButton1();
		Object.Destroy(screen.gameObject);
		Frames(0.02f);
		Assert.Equal("184", ApplicationController.hakoPass);
	}
}
