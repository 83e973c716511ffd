/*
 * Shows a language picker board that marks the current ApplicationController.language with a
 * checked sprite and switches it on a button tap. Awake fits the background to 3:4 screens and
 * picks the title form, and Start draws the checks. Each language button calls ChangeLanguage,
 * which plays a tap sound, stores and saves the choice, redraws title and checks, and sends
 * SetLocalize to every object tagged TitleLocalize; all buttons but Arabic then switch the
 * AutoLocalization data to the matching language. The close button plays a short punch animation
 * and destroys the board.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using AutoLocalization;

public class LanguageBoard : MonoBehaviour
{
			public Image	m_EnglishButtonImage;
			public Image	m_JapaneseButtonImage;
			public Image	m_CSButtonImage;			//--- 中国語（簡体字）
			public Image	m_CTButtonImage;			//--- 中国語（繁体字）
			public Image	m_SpanishButtonImage;
			public Image	m_FrenchButtonImage;
			public Image	m_GermanButtonImage;
			public Image	m_RussianButtonImage;
			public Image	m_PortugueseButtonImage;
			public Image	m_ItalianButtonImage;
			public Image	m_KoreanButtonImage;
	        public Image    m_ArabicButtonImage;

	        public Sprite	m_CheckedSprite;
			public Sprite	m_UnCheckedSprite;

			public GameObject	m_CloseImageObj;
			public GameObject	m_TitleTextObj;
			public GameObject	m_TitleARImageObj;

        public GameObject	m_BGObj;

        /// <summary>
        /// Set by the first close tap and never cleared, so repeat taps during the 0.2 s punch do
        /// nothing before the board is destroyed.
        /// </summary>
        bool m_OnButton;

        void Awake()
        {
            // On 3:4 screens the background moves to y 50 and is resized to 860 by 1060.
            if(ApplicationController.onAspect34 == true)
            {
                m_BGObj.transform.localPosition = new Vector3(0f, 50f, 0f);
                m_BGObj.GetComponent<RectTransform>().sizeDelta = new Vector2(860f, 1060f);
            }

            DispTitle();
        }

    private void DispTitle()
    {
        // Arabic uses an image title instead of the text object; every other language shows the
        // text.
        if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_TitleTextObj.SetActive(false);
            m_TitleARImageObj.SetActive(true);
        }
        else
        {
            m_TitleTextObj.SetActive(true);
            m_TitleARImageObj.SetActive(false);
        }
    }

    void Start()
	{
		DispCheck();
	}

	/// <summary>
	/// Unchecks all twelve buttons first so only one check remains after a change, then checks the
	/// current language; any value not listed, English included, checks the English button.
	/// </summary>
	void DispCheck()
	{
		//--- 初めにすべてにUnCheckedを描画 ---
		SetAllUnCheckedSprite();

		//--- すでに選識されている言語にCheckedを描画 ---
		if (ApplicationController.language == Const.Language.JAPANESE)
		{
			m_JapaneseButtonImage.sprite = m_CheckedSprite;
		}
        else if (ApplicationController.language == Const.Language.CHINESE_SIMPLIFIED)
        {
            m_CSButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.CHINESE_TRADITIONAL)
        {
            m_CTButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.SPANISH)
        {
            m_SpanishButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.FRENCH)
        {
            m_FrenchButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.GERMAN)
        {
            m_GermanButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.RUSSIAN)
        {
            m_RussianButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.PORTUGUESE)
        {
                m_PortugueseButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.ITALIAN)
        {
            m_ItalianButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.KOREAN)
        {
            m_KoreanButtonImage.sprite = m_CheckedSprite;
        }
        else if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_ArabicButtonImage.sprite = m_CheckedSprite;
        }
        else
        {
            m_EnglishButtonImage.sprite = m_CheckedSprite;
        }
	}

	void SetAllUnCheckedSprite()
	{
        m_EnglishButtonImage.sprite = m_UnCheckedSprite;
        m_JapaneseButtonImage.sprite = m_UnCheckedSprite;
        m_CSButtonImage.sprite = m_UnCheckedSprite;
        m_CTButtonImage.sprite = m_UnCheckedSprite;
        m_SpanishButtonImage.sprite = m_UnCheckedSprite;
        m_FrenchButtonImage.sprite = m_UnCheckedSprite;
        m_GermanButtonImage.sprite = m_UnCheckedSprite;
        m_RussianButtonImage.sprite = m_UnCheckedSprite;
        m_PortugueseButtonImage.sprite = m_UnCheckedSprite;
        m_ItalianButtonImage.sprite = m_UnCheckedSprite;
        m_KoreanButtonImage.sprite = m_UnCheckedSprite;
        m_ArabicButtonImage.sprite = m_UnCheckedSprite;
	}

    public void OnEnglishButton()
    {
        ChangeLanguage(Const.Language.ENGLISH);
        // The library switch follows ChangeLanguage, so SetLocalize receivers run while
        // ApplicationController.language already holds the new value but before this call.
        LocalizationData.Entity.ChangeLanguage(AvailableLanguage.English);
    }

    void ChangeLanguage( int _language )
	{
		PlayTapSound();

		// Set before saving and redrawing, since SaveLanguage, DispTitle and DispCheck all read
		// this shared value.
		ApplicationController.language = _language;
		SaveLanguage();

        DispTitle();

        DispCheck();

        // Objects tagged TitleLocalize get SetLocalize by message, so text outside this board
        // refreshes without a direct reference.
        GameObject[] TitleLocalizeObj = GameObject.FindGameObjectsWithTag("TitleLocalize");
        for(int no = 0; no < TitleLocalizeObj.Length; no++)
        {
            TitleLocalizeObj[no].SendMessage("SetLocalize");
        }
    }

	void PlayTapSound()
	{
		GameObject AudioMixerController = GameObject.FindWithTag("AudioMixerController");
        AudioMixerController.SendMessage("PlaySystemButtonTapSound");
	}

    public void OnJapaneseButton()
	{
		ChangeLanguage(Const.Language.JAPANESE);
        LocalizationData.Entity.ChangeLanguage(AvailableLanguage.Japanese);
    }

    public void OnCSButton()
    {     
			ChangeLanguage(Const.Language.CHINESE_SIMPLIFIED);
            LocalizationData.Entity.ChangeLanguage(AvailableLanguage.ChineseSimplified);
     }

     public void OnCTButton()
     {
         ChangeLanguage(Const.Language.CHINESE_TRADITIONAL);
         LocalizationData.Entity.ChangeLanguage(AvailableLanguage.ChineseTraditional);
     }

    public void OnSpanishButton()
    {
        ChangeLanguage(Const.Language.SPANISH);
        LocalizationData.Entity.ChangeLanguage(AvailableLanguage.Spanish);
    }

    public void OnFrenchButton()
    {
        ChangeLanguage(Const.Language.FRENCH);
        LocalizationData.Entity.ChangeLanguage(AvailableLanguage.French);
    }

    public void OnGermanButton()
    {
        ChangeLanguage(Const.Language.GERMAN);
        LocalizationData.Entity.ChangeLanguage(AvailableLanguage.German);
    }

    public void OnRussianButton()
    {
        ChangeLanguage(Const.Language.RUSSIAN);
        LocalizationData.Entity.ChangeLanguage(AvailableLanguage.Russian);
    }

    
    public void OnPortugueseButton()
    {
        ChangeLanguage(Const.Language.PORTUGUESE);
            LocalizationData.Entity.ChangeLanguage(AvailableLanguage.Portuguese);
    }

    public void OnItalianButton()
    {
        ChangeLanguage(Const.Language.ITALIAN);
        LocalizationData.Entity.ChangeLanguage(AvailableLanguage.Italian);
    }

    public void OnKoreanButton()
    {
        ChangeLanguage(Const.Language.KOREAN);
        LocalizationData.Entity.ChangeLanguage(AvailableLanguage.Korean);
    }

    public void OnArabicButton()
    {
        // Goes through ChangeLanguage only, whose DispTitle call swaps the title to its image
        // form.
        ChangeLanguage(Const.Language.ARABIC);
    }

    void SaveLanguage()
	{
		// Stored as the integer language code under the Language key; Save writes it to disk at
		// once.
		PlayerPrefs.SetInt(Const.PlayerPrefsKey.Language, ApplicationController.language);
		PlayerPrefs.Save();
	}

	public void	OnCloseButton()
	{
		if(m_OnButton)
		{
			return;
		}
		PlayTapSound();
        m_OnButton = true;

        // Punch scale of 0.5 over 0.2 s with one vibration and no elasticity; the board is
        // destroyed only when it completes.
        m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
        {
	        Destroy(gameObject);		
		});
	}
}
