/*
 * On start, shows the item image only while BINGO_CARD is NO_ITEM. OnButton141 then requests the
 * card, turns on and saves the SOFA_YOKO_BOX hint, and hides the image.
 */
using UnityEngine;
using UnityEngine.UI;

// 140画面(メイン)を操作する
// クラス名変更禁止
public class Screen140 : MonoBehaviour
{
    public GameObject m_ItemObj;
    //=====================================================================================
    // 関数プロトタイプ宣言
    //=====================================================================================

    private void Start()
    {
        if (ApplicationController.itemInfo[Const.Item.BINGO_CARD] == Const.ItemInfo.NO_ITEM)
        {
            m_ItemObj.SetActive(true);
        } else
        {
            m_ItemObj.SetActive(false);
        }
    }

    //箱を全部クリックしたら（押したらすぐ撮る）
    public void OnButton141()
    {
        // The NO_ITEM check makes repeated taps harmless: once the card's state changes, the
        // handler does nothing. The hint is set ON every time this branch runs, without checking
        // whether it is already ON.
        if (ApplicationController.itemInfo[Const.Item.BINGO_CARD] == Const.ItemInfo.NO_ITEM)
        {
            //入手済み扱いにして
            GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.BINGO_CARD);
            //ヒントを灯して
            ApplicationController.hintInfo[Const.Hint.SOFA_YOKO_BOX] = Const.HintInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");  //状態を保存
            //画像を消す
            m_ItemObj.SetActive(false);
        }
    }
}
