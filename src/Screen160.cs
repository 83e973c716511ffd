/*
 * Runs a cutting screen with three images. Start shows m_AfterImage if CURTAIN is ON, and
 * otherwise shows m_BeforeImage with button 161. Button 161 zooms to m_BeforeZoomImage and swaps
 * itself for button 162. With HASAMI selected, 162 fires and saves the CURTAIN event and the
 * SHIKAKE3 hint, consumes the item and shows m_AfterImage. OnBackButton leaves the zoom, or
 * otherwise returns PanelWall1 to screen 100.
 */
using UnityEngine;
using UnityEngine.UI;

// 160画面(カーテンレール)を操作する
// クラス名変更禁止
public class Screen160 : MonoBehaviour
{
    public RawImage m_ScreenImage;
    public string m_BeforeImage;
    public string m_BeforeZoomImage;
    public string m_AfterImage;
    public GameObject m_Button161Obj;
    public GameObject m_Button162Obj;

    //=====================================================================================
    // 関数プロトタイプ宣言
    //=====================================================================================

    private void Start()
    {
        // Button 162 starts hidden, so cutting is only possible after zooming in with 161.
        m_Button162Obj.SetActive(false);

        // Screen100 checks this same CURTAIN flag, which keeps both screens consistent.
        if ( ApplicationController.eventInfo[Const.Event.CURTAIN] == Const.EventInfo.ON)
        {
            //表画像を表示
            Texture2D myTex = Resources.Load(m_AfterImage) as Texture2D;     //画像読み込み
            m_ScreenImage.texture = myTex;
            m_Button161Obj.SetActive(false);
        }
        else
        {
            Texture2D myTex = Resources.Load(m_BeforeImage) as Texture2D;     //画像読み込み
            m_ScreenImage.texture = myTex;
            m_Button161Obj.SetActive(true);
        }
    }

    /// <summary>
    /// The zoomed state is recorded only by the texture name, which OnBackButton compares against
    /// m_BeforeZoomImage.
    /// </summary>
    public void OnButton161()
    {
        //切る箇所を拡大する
        Texture2D myTex = Resources.Load(m_BeforeZoomImage) as Texture2D;     //画像読み込み
        m_ScreenImage.texture = myTex;
        m_Button161Obj.SetActive(false);
        m_Button162Obj.SetActive(true);

        return;
    }

    /// <summary>
    /// When HASAMI is not the selected item, the tap does nothing and the zoom stays.
    /// </summary>
    public void OnButton162()
    {
        if (ApplicationController.itemInfo[Const.Item.HASAMI] == Const.ItemInfo.SELECT_ITEM)
        {
            //SEを鳴らす
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayCutScissorsSound");

            //イベントを起こす
            ApplicationController.eventInfo[Const.Event.CURTAIN] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");  //状態を保存

            //ヒントを灯す
            ApplicationController.hintInfo[Const.Hint.SHIKAKE3] = Const.HintInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");  //状態を保存

            // イベントが起こっている場合にはハサミを削除
            if (ApplicationController.eventInfo[Const.Event.PRESENT] == Const.EventInfo.ON)
            {
				// With PRESENT ON, the scissors are sent as DeleteItem; otherwise they are sent as
				// UseItem.
				GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.HASAMI);
			}
			else
			{
				GameObject.FindWithTag("GameController").SendMessage("UseItem", Const.Item.HASAMI);
			}

			//表画像を表示
			Texture2D myTex = Resources.Load(m_AfterImage) as Texture2D;     //画像読み込み
			// Button 162 is left active after the cut, so while CURTAIN is ON a selected HASAMI
			// can trigger this branch again.
			m_ScreenImage.texture = myTex;
        }
        return;
    }

    public void OnBackButton()
    {
        //切る箇所を拡大中である場合、拡大を解除する
        if (m_ScreenImage.mainTexture.name == m_BeforeZoomImage)
        {
            //元に戻す
            Texture2D myTex = Resources.Load(m_BeforeImage) as Texture2D;     //画像読み込み
            m_ScreenImage.texture = myTex;
            m_Button161Obj.SetActive(true);
            m_Button162Obj.SetActive(false);
            return;
        }
        else
        {
            //100画面に戻る
            GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", 100);
            return;
        }
    }
}
