/*
 * Drives a panel wall with a single screen. OnScreenButton clears every child of
 * m_PanelWall6CanvasParent, resets hintScreenNo to 0 and, for 800 only, instantiates
 * m_Screen800Prefab centred under that parent. GameStartInitProc opens 800.
 */
using UnityEngine;

// 東エリアのパネルウォールを操作する
// クラス名変更禁止
public class PanelWall6 : MonoBehaviour
{
    public RectTransform m_PanelWall6CanvasParent;
    public GameObject m_Screen800Prefab;   // 1枚目

    private void GameStartInitProc()
    {
        OnScreenButton(800);
    }

    private void OnScreenButton(int _buttonNo)
    {
        //配下のRectTransform下のすべてのゲームオブジェクトを削除
        foreach (Transform child in m_PanelWall6CanvasParent.transform)
        {
            // Destruction is deferred to the end of the frame, so the loop visits every existing
            // child.
            GameObject.Destroy(child.gameObject);
        }
        //非表示をリセット
        ApplicationController.hintScreenNo = 0;

        switch (_buttonNo)
        {
            // Any other number leaves the wall empty after the clear.
            case 800:
                //Prefabから新規でオブジェクトを生成
                GameObject myObj800 = Instantiate(m_Screen800Prefab);
                myObj800.transform.SetParent(m_PanelWall6CanvasParent, false);
                myObj800.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;
        }
    }
}
