/*
 * On start, hides all three images and then turns on those that match the state. A completed
 * PUZZLE9 shows the finished image, plus the open box if PRESENT is ON. Otherwise, PIC_PARTS in
 * PUT_ITEM shows the unfinished image. Any other state leaves everything hidden.
 */
using UnityEngine;
using UnityEngine.UI;

// 300画面(ゲームクリア)を操作する
// クラス名変更禁止
public class Screen300 : MonoBehaviour
{
    public GameObject m_MikanseiPartsAriImageObj;
    public GameObject m_KanseiImageObj;
    public GameObject m_PresentBoxOpenImageObj;

	void Start()
	{
		m_MikanseiPartsAriImageObj.SetActive(false);
		m_KanseiImageObj.SetActive(false);
		m_PresentBoxOpenImageObj.SetActive(false);

        if (ApplicationController.eventInfo[Const.Event.PUZZLE9] == Const.EventInfo.ON)
        {
			//パズルが完成状態である
			m_KanseiImageObj.SetActive(true);

            if(ApplicationController.eventInfo[Const.Event.PRESENT] == Const.EventInfo.ON)
            {
				m_PresentBoxOpenImageObj.SetActive(true);
            }
        }
        else if (ApplicationController.itemInfo[Const.Item.PIC_PARTS] == Const.ItemInfo.PUT_ITEM)
        {
            //パズルが未完成だがピクチャーパーツがある
            m_MikanseiPartsAriImageObj.SetActive(true);
        }
	}
}
