/*
 * On start, shows the item image only while PIC_PARTS is NO_ITEM. OnButton211 requests that item
 * from the GameController and hides the image.
 */
using UnityEngine;
using UnityEngine.UI;

// 210画面(写真立て)を操作する
// クラス名変更禁止
public class Screen210 : MonoBehaviour
{
    public GameObject m_ItemImageObj;

    void Start()
    {
        if (ApplicationController.itemInfo[Const.Item.PIC_PARTS] == Const.ItemInfo.NO_ITEM)
        {
            //アイテムあり
            m_ItemImageObj.SetActive(true);
        } else
        {
            //アイテムなし
            m_ItemImageObj.SetActive(false);
        }
    }

    public void OnButton211()
    {
        //アイテムを入手できる
        if (ApplicationController.itemInfo[Const.Item.PIC_PARTS] == Const.ItemInfo.NO_ITEM)
        {
            GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.PIC_PARTS);
            m_ItemImageObj.SetActive(false);
        }
    }
}
