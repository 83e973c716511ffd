/*
 * On start, shows the item image only while TILE_MARU is NO_ITEM. OnButton221 requests the item
 * once and hides the image.
 */
using UnityEngine;
using UnityEngine.UI;

// 220画面(塊)を操作する
// クラス名変更禁止
public class Screen220 : MonoBehaviour
{
    public GameObject m_ItemImageObj;

	void Start()
	{
		if (ApplicationController.itemInfo[Const.Item.TILE_MARU] == Const.ItemInfo.NO_ITEM)
		{
			//アイテムあり
			m_ItemImageObj.SetActive(true);
		}
		else
		{
			//アイテムなし
			m_ItemImageObj.SetActive(false);
		}
	}

	public void OnButton221()
    {
        //アイテムを入手できる
        if (ApplicationController.itemInfo[Const.Item.TILE_MARU] == Const.ItemInfo.NO_ITEM)
        {
            GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.TILE_MARU);
            m_ItemImageObj.SetActive(false);
        }
    }
}
