/*
 * Start shows one of two overlays, or neither, from the PIC_PARTS item state. DELETE_ITEM also
 * lights the KODANA_HIKIDASHI hint once. OnButton153 accepts a selected COIN: it sets and saves
 * the KAGAMI event, consumes the coin and sends PanelWall1 to screen 120. Any other tap sends
 * PanelWall1 to screen 153.
 */
using UnityEngine;
using UnityEngine.UI;

// 150画面(コイン投入口)を操作する
// クラス名変更禁止
public class Screen150 : MonoBehaviour
{
    public GameObject m_SorottenaiPartsAriImageObj;
    public GameObject m_SorotteiruImageObj;

    //=====================================================================================
    // 関数プロトタイプ宣言
    //=====================================================================================

    private void Start()
    {
        // The three item states map to overlays as follows: DELETE_ITEM shows only
        // m_SorotteiruImageObj, PUT_ITEM shows only m_SorottenaiPartsAriImageObj, and any other
        // value hides both.
        if( ApplicationController.itemInfo[Const.Item.PIC_PARTS] == Const.ItemInfo.DELETE_ITEM)
        {
            //ピクチャーパーツセット済みである
            m_SorottenaiPartsAriImageObj.SetActive(false);
            m_SorotteiruImageObj.SetActive(true);

            //ヒントを灯す
            if (ApplicationController.hintInfo[Const.Hint.KODANA_HIKIDASHI] == Const.HintInfo.OFF)
            {
                // Guarded by the OFF check, so the hint is saved only on the first visit after the
                // parts are placed.
                ApplicationController.hintInfo[Const.Hint.KODANA_HIKIDASHI] = Const.HintInfo.ON;
                GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");  //状態を保存
            }
        }
        else if (ApplicationController.itemInfo[Const.Item.PIC_PARTS] == Const.ItemInfo.PUT_ITEM)
        {
            //ピクチャーパーツセット可能である
            m_SorottenaiPartsAriImageObj.SetActive(true);
            m_SorotteiruImageObj.SetActive(false);
        }
        else
        {
            //ピクチャーパーツがない
            m_SorottenaiPartsAriImageObj.SetActive(false);
            m_SorotteiruImageObj.SetActive(false);
        }
    }

    /// <summary>
    /// This handler sets the same KAGAMI event and consumes the coin the same way as
    /// Screen120.OnButton121, then moves straight to screen 120.
    /// </summary>
    public void OnButton153()
    {
        //使っていい
        if (ApplicationController.itemInfo[Const.Item.COIN] == Const.ItemInfo.SELECT_ITEM)
        {
            //SEを鳴らす
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayNejiSound");
            //イベントを起こす
            ApplicationController.eventInfo[Const.Event.KAGAMI] = Const.EventInfo.ON;
            // KAGAMI is saved before the coin is handled. The SCRATCH state decides whether the
            // coin is deleted or used.
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");  //状態を保存

            // イベントが起こっている場合はコイン削除
            if (ApplicationController.eventInfo[Const.Event.SCRATCH] == Const.EventInfo.ON)
            {
                GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.COIN);
            }
            else
            {
                GameObject.FindWithTag("GameController").SendMessage("UseItem", Const.Item.COIN);
            }

            //そのまま120画面に飛ぶ
            GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", 120);
            // The return stops the fall-through navigation to 153 below from also running.
            return;
        }

        //認めず
        GameObject.FindWithTag("PanelWall1").SendMessage("OnScreenButton", 153);


    }
}
