/*
 * On start, shows the curtain image only while the CURTAIN event is ON, so the screen always
 * matches the current event state whenever it is created.
 */
using UnityEngine;

// 100画面(通行止め)を操作する
// クラス名変更禁止
public class Screen100 : MonoBehaviour
{
    public GameObject m_CurtainImageObj;

    private void Start()
    {
        if ( ApplicationController.eventInfo[Const.Event.CURTAIN] == Const.EventInfo.ON)
        {
            //イベントが起きているのでカーテンを見せる
            m_CurtainImageObj.SetActive(true);
        }
        else
        {
            //イベントが起きていないのでカーテンを隠す
            m_CurtainImageObj.SetActive(false);
        }
    }
}
