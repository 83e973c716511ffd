/*
 * Shares the game through a native share sheet. OnEnable sets the button's sprite to the Google
 * image and loads the share picture from Resources. A tap plays a sound and punches the icon. When
 * the animation completes, PostNativeShare builds a localized message and passes it, with that
 * picture, to AndroidSocialGate.StartShareIntent.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class ShareButton : MonoBehaviour 
{
	public GameObject m_ShareImageObj;
	public Image m_ShareButtonImage;
	public Sprite m_AppleShareImage;
	public Sprite m_GoogleShareImage;

	private Texture2D m_ShareImage;
	private bool m_OnButton;

    void OnEnable()
    {
		m_ShareButtonImage.sprite = m_GoogleShareImage;

		// The `as` cast leaves the texture null if the resource is missing or is not a Texture2D.
		Texture2D texture = Resources.Load ("Share/shareImage") as Texture2D;
		m_ShareImage = texture;
    }

	public void OnShareButton()
	{
		if( m_OnButton )
		{
			return;
		}

		m_OnButton = true;

		GameObject audioMixerControllerObj = GameObject.FindWithTag ("AudioMixerController");
		audioMixerControllerObj.SendMessage ("PlaySystemButtonTapSound");

		m_ShareImageObj.transform.DOPunchScale(
			new Vector3(0.5f,0.5f,0.5f), 0.2f, 1, 0f
		).OnComplete(()=>
			{
				// The flag is cleared before sharing, so the button works again once the share
				// sheet returns.
				m_OnButton = false;

				PostNativeShare();
			}
		);
	}

    private void PostNativeShare() 
	{
        string shareMessage = GetShareMessage();
        AndroidSocialGate.StartShareIntent("Hello Share Intent", shareMessage, m_ShareImage, string.Empty);
    }

    private string GetShareMessage() 
	{
        // Picks a title line for the current language. ENGLISH and any unmatched code fall to the
        // final else. The store and hashtag parts each begin with a space, so the result reads
        // title, store links, then hashtag.
        string message = string.Empty;
        string store =" iOS[https://goo.gl/example1] Android[https://goo.gl/example2]";
        string hashtag = " #milavo";
        if (ApplicationController.language == Const.Language.JAPANESE) 
		{
            message = "脱出ゲーム 満月が見える部屋";
        } 
		else if (ApplicationController.language == Const.Language.CHINESE_SIMPLIFIED) 
		{
            message = "逃脱游戏 看到满月的房间";
        } 
		else if (ApplicationController.language == Const.Language.CHINESE_TRADITIONAL) 
		{
            message = "逃脫遊戲 看到滿月的房間";
        } 
		else if (ApplicationController.language == Const.Language.KOREAN) 
		{
			message = "탈출 게임  보름달이 보이는 방";
        } 
		else if (ApplicationController.language == Const.Language.SPANISH) 
		{
			message = "Escape Juego La habitación donde se ve la luna llena";
        } 
		else if (ApplicationController.language == Const.Language.GERMAN) 
		{
			message = "Flucht Spiel Der Raum, in dem der Vollmond gesehen wird";
        } 
		else if (ApplicationController.language == Const.Language.FRENCH) 
		{
			message = "Escape Game La salle où la pleine lune est vue";
        } 
		else if (ApplicationController.language == Const.Language.RUSSIAN) 
		{
			message = "Побег игры В комнате, где видна полная луна";
        } 
		else if (ApplicationController.language == Const.Language.ITALIAN) 
		{
			message = "Escape Game La stanza in cui si vede la luna piena";
        } 
		else if (ApplicationController.language == Const.Language.PORTUGUESE) 
		{
			message = "Escape Jogo O quarto onde a lua cheia é visto";
        } 
		else if (ApplicationController.language == Const.Language.ARABIC) 
		{
			message = "لعبة الهروب الغرفة حيث ينظر إلى القمر الكامل";
		}
		else 
		{
			message = "Escape Game The room where the full moon is seen";
        }
        return message + store + hashtag;
    }
}
