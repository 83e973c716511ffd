/*
 * Runs a three-stage screen whose stage is read back from the name of the texture on
 * m_ScreenImage. At the m_NejiAriImage stage, a selected COIN fires the KAGAMI event and moves to
 * m_NejiNashiImage. A tap there moves to m_KagamiNashiImage and shows the item if KEY2 is NO_ITEM.
 * A tap at that stage then requests KEY2. Start picks the first or second stage from KAGAMI and
 * hides the item.
 */
using UnityEngine;
using UnityEngine.UI;

// 120画面(鏡&ネジ穴)を操作する
// クラス名変更禁止
public class Screen120 : MonoBehaviour
{
    public RawImage m_ScreenImage;

    public GameObject m_ItemObj;

    /// <summary>
    /// These strings are both the Resources paths and the names OnButton121 compares
    /// mainTexture.name against, so a stage is recognised only while the loaded texture's name
    /// equals its string.
    /// </summary>
    public string m_NejiAriImage = "120";
    public string m_NejiNashiImage = "121";
    public string m_KagamiNashiImage = "123";

    //=====================================================================================
    // 関数プロトタイプ宣言
    //=====================================================================================

    private void Start()
    {
        // If KAGAMI is ON, the screen starts at the second stage, so the coin step is never
        // offered again.
        if ( ApplicationController.eventInfo[Const.Event.KAGAMI] == Const.EventInfo.OFF)
        {
            //ネジ穴ありの画像を表示
            Texture2D myTex = Resources.Load(m_NejiAriImage) as Texture2D;     //画像読み込み
            m_ScreenImage.texture = myTex;
        }
        else
        {
            //ネジ穴なしの画像を表示
            Texture2D myTex = Resources.Load(m_NejiNashiImage) as Texture2D;     //画像読み込み
            m_ScreenImage.texture = myTex;
        }
        //アイテムは非表示
        m_ItemObj.SetActive(false);
    }

    /// <summary>
    /// At most one branch runs per tap, and each branch returns. A texture whose name matches none
    /// of the three strings makes the tap do nothing.
    /// </summary>
    public void OnButton121()
    {
        //使っていい
        if( m_ScreenImage.mainTexture.name == m_NejiAriImage)
        {
            // The coin is accepted only while it is the selected item; otherwise the tap is
            // forwarded to PanelWall1 as screen 150.
            if (ApplicationController.itemInfo[Const.Item.COIN] == Const.ItemInfo.SELECT_ITEM)
            {
                //SEを鳴らす
                GameObject.FindWithTag("AudioMixerController").SendMessage("PlayNejiSound");
                //イベントを起こす
                ApplicationController.eventInfo[Const.Event.KAGAMI] = Const.EventInfo.ON;
                // The event is saved before the coin is handed back, so the saved KAGAMI state is
                // ON even if the item messages change other state.
                GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");  //状態を保存

                // イベントが起こっている場合はコイン削除
                if (ApplicationController.eventInfo[Const.Event.SCRATCH] == Const.EventInfo.ON)
                {
                    // With SCRATCH ON, the coin is sent as DeleteItem; otherwise it is sent as
                    // UseItem, and the GameController receiver handles the difference.
                    GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.COIN);
                }
                else
                {
                    GameObject.FindWithTag("GameController").SendMessage("UseItem", Const.Item.COIN);
                }

                //ネジ穴なしの画像を表示
                Texture2D myTex1 = Resources.Load(m_NejiNashiImage) as Texture2D;     //画像読み込み
                m_ScreenImage.texture = myTex1;
            }
            else
            {
                GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", 150);
            }
            return;
        }

        //クリックしたらカギを後で表示させて破壊する
        if (m_ScreenImage.mainTexture.name == m_NejiNashiImage)
        {
            // The image switches to the third stage whether or not KEY2 is still available, so
            // this step happens only once per visit.
            Texture2D myTex = Resources.Load(m_KagamiNashiImage) as Texture2D;     //画像読み込み
            m_ScreenImage.texture = myTex;

            //カギが表示できる状態であれば
            if (ApplicationController.itemInfo[Const.Item.KEY2] == Const.ItemInfo.NO_ITEM)
            {
                m_ItemObj.SetActive(true);
            }
            else
            {
                m_ItemObj.SetActive(false);
            }
            return;
        }

        //押したらカギを消してすぐに入手する
        if (m_ScreenImage.mainTexture.name == m_KagamiNashiImage)
        {
            // With KEY2 in any state other than NO_ITEM, a tap at this stage just returns.
            if (ApplicationController.itemInfo[Const.Item.KEY2] == Const.ItemInfo.NO_ITEM)
            {
                GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.KEY2);
                m_ItemObj.SetActive(false);
            }
            return;
        }
    }
}
