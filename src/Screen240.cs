/*
 * On start, shows the item image only while GLASS_BALL1 is NO_ITEM. OnButton241 requests the item
 * once and hides the image.
 */
using UnityEngine;
using UnityEngine.UI;

// 240画面(ガラス球)を操作する
// クラス名変更禁止
public class Screen240 : MonoBehaviour
{
    public GameObject m_ItemImageObj;

    void Start()
    {
        if (ApplicationController.itemInfo[Const.Item.GLASS_BALL1] == Const.ItemInfo.NO_ITEM)
        {
            //アイテムあり
            m_ItemImageObj.SetActive(true);
        } else
        {
            //アイテムなし
            m_ItemImageObj.SetActive(false);
        }
    }

    public void OnButton241()
    {
        //アイテムを入手できる
        if (ApplicationController.itemInfo[Const.Item.GLASS_BALL1] == Const.ItemInfo.NO_ITEM)
        {
            GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.GLASS_BALL1);
            m_ItemImageObj.SetActive(false);
        }
    }
}
