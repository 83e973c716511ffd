/*
 * Routes a tap to PanelWall4: screen 231 while the SOFA_YOKO_BOX event is OFF, and screen 240 once
 * it is ON.
 */
using UnityEngine;
using UnityEngine.UI;

// 230画面(ソファ)を操作する
// クラス名変更禁止
public class Screen230 : MonoBehaviour
{
    public void OnButton231()
    {
        if (ApplicationController.eventInfo[Const.Event.SOFA_YOKO_BOX] == Const.EventInfo.OFF)
        {
            //箱がロックされている場合は231に飛ぶ
            GameObject.FindWithTag("PanelWall4").SendMessage("OnScreenButton", 231);
        }
        else
        {
            //開いているなら240呼ぶ
            GameObject.FindWithTag("PanelWall4").SendMessage("OnScreenButton", 240);
        }
    }
}
