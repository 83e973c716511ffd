/*
 * Drives an in-game menu board whose buttons return to the title, open the how-to-play or language
 * board, or close the menu. Each handler is guarded by m_OnButton, plays a tap sound, asks the
 * UIController found by tag to show the next board, and destroys this board. Awake fits the
 * background to 3:4 screens and swaps the three text labels for image versions in Arabic.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class MenuBoard : MonoBehaviour
{
    public GameObject m_TitleImageObj;
    public GameObject m_CloseImageObj;
    public GameObject m_TitleTextObj;
    public GameObject m_TitleARImageObj;
    public GameObject m_HowToPlayTextObj;
    public GameObject m_HowToPlayARImageObj;
    public GameObject m_LanguageTextObj;
    public GameObject m_LanguageARImageObj;

    public GameObject m_BGObj;

    /// <summary>
    /// One-way latch: the first accepted tap sets it, so no second button acts before the board is
    /// destroyed.
    /// </summary>
    bool m_OnButton = false;

    void Awake()
    {
        if(ApplicationController.onAspect34 == true)
        {
            m_BGObj.transform.localPosition = new Vector3(0f, 50f, 0f);
            m_BGObj.GetComponent<RectTransform>().sizeDelta = new Vector2(860f, 1060f);
        }

        if (ApplicationController.language == Const.Language.ARABIC)
        {
            m_TitleTextObj.SetActive(false);
            m_HowToPlayTextObj.SetActive(false);
            m_LanguageTextObj.SetActive(false);
            m_TitleARImageObj.SetActive(true);
            m_HowToPlayARImageObj.SetActive(true);
            m_LanguageARImageObj.SetActive(true);
        }
        else
        {
            m_TitleTextObj.SetActive(true);
            m_HowToPlayTextObj.SetActive(true);
            m_LanguageTextObj.SetActive(true);
            m_TitleARImageObj.SetActive(false);
            m_HowToPlayARImageObj.SetActive(false);
            m_LanguageARImageObj.SetActive(false);
        }
    }

    public void OnGoTitleButton()
    {
        if (m_OnButton)
        {
            return;
        }
        m_OnButton = true;

        GameObject AudioMixerController = GameObject.FindWithTag("AudioMixerController");
        AudioMixerController.SendMessage("PlaySystemButtonTapSound");

        m_TitleImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
        {
            // Development builds go straight to the title; other builds first ask the AdController
            // to show an interstitial ad and switch after a delay.
            if (Debug.isDebugBuild)
            {
                GameObject UIController = GameObject.FindWithTag("UIController");
                UIController.SendMessage("DispTitle");
                Destroy(gameObject);
            }
            else
            {
                GameObject AdController = GameObject.FindWithTag("AdController");
                AdController.SendMessage("ShowMovieInterstitialAds");
                // Started by name, so the coroutine method must keep the name CoDispTitle.
                StartCoroutine("CoDispTitle");
            }
        });

        
	}

    IEnumerator CoDispTitle()
    {
        // Waits 0.5 s after the ad request; Destroy comes last, since destroying the board would
        // stop this coroutine.
        yield return new WaitForSeconds(0.5f);

        GameObject UIController = GameObject.FindWithTag("UIController");
        UIController.SendMessage("DispTitle");
        Destroy(gameObject);
    }

    public void OnHowToPlayButton()
    {
        if (m_OnButton)
        {
            return;
        }

        GameObject AudioMixerController = GameObject.FindWithTag("AudioMixerController");
        AudioMixerController.SendMessage("PlaySystemButtonTapSound");
        m_OnButton = true;

        GameObject UIController = GameObject.FindWithTag("UIController");
		// Destroyed at once, without the punch animation used by the title and close buttons.
		UIController.SendMessage("DispHowToPlayBoard");
		Destroy(gameObject);
	}

    public void OnLanguageButton()
    {
        if (m_OnButton)
        {
            return;
        }

        GameObject AudioMixerController = GameObject.FindWithTag("AudioMixerController");
        AudioMixerController.SendMessage("PlaySystemButtonTapSound");
        m_OnButton = true;

        GameObject UIController = GameObject.FindWithTag("UIController");
        UIController.SendMessage("DispLanguageBoard");
        Destroy(gameObject);
    }





    public void OnCloseButton()
	{
		if (m_OnButton)
		{
			return;
		}

		GameObject AudioMixerController = GameObject.FindWithTag("AudioMixerController");
        AudioMixerController.SendMessage("PlaySystemButtonTapSound");
        m_OnButton = true;

        m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0).OnComplete(() =>
        {
            Destroy(gameObject);
        });
		
	}
}
