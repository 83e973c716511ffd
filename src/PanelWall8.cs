/*
 * Drives a panel wall with a single screen. OnScreenButton clears every child of
 * m_PanelWall8CanvasParent, resets hintScreenNo to 0 and, for 600 only, instantiates
 * m_Screen600Prefab centred under the parent. GameStartInitProc opens 600.
 */
using UnityEngine;

// 北エリアのパネルウォールを操作する
// クラス名変更禁止
public class PanelWall8 : MonoBehaviour
{
    public RectTransform m_PanelWall8CanvasParent;
    public GameObject m_Screen600Prefab;   // 1枚目

    private void GameStartInitProc()
    {
        OnScreenButton(600);
    }

    private void OnScreenButton(int _buttonNo)
    {
        //配下のRectTransform下のすべてのゲームオブジェクトを削除
        foreach (Transform child in m_PanelWall8CanvasParent.transform)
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
            case 600:
                //Prefabから新規でオブジェクトを生成
                GameObject myObj600 = Instantiate(m_Screen600Prefab);
                myObj600.transform.SetParent(m_PanelWall8CanvasParent, false);
                myObj600.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;
        }
    }
}
