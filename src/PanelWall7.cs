/*
 * Switches this panel wall between two screens. Each OnScreenButton call destroys the current
 * children of m_PanelWall7CanvasParent and resets hintScreenNo to 0. It then instantiates
 * m_Screen700Prefab or m_Screen710Prefab for 700 or 710 and centres it under the parent.
 * GameStartInitProc opens 700.
 */
using UnityEngine;

// 西エリアのパネルウォールを操作する
// クラス名変更禁止
public class PanelWall7 : MonoBehaviour
{
    public RectTransform m_PanelWall7CanvasParent;
    public GameObject m_Screen700Prefab;   // 1枚目
    public GameObject m_Screen710Prefab;   // 2枚目

    private void GameStartInitProc()
    {
        OnScreenButton(700);
    }

    private void OnScreenButton(int _buttonNo)
    {
        //配下のRectTransform下のすべてのゲームオブジェクトを削除
        foreach (Transform child in m_PanelWall7CanvasParent.transform)
        {
            // Destroy is deferred to the end of the frame, so removing children while looping over
            // the transform does not skip any of them.
            GameObject.Destroy(child.gameObject);
        }
        //非表示をリセット
        ApplicationController.hintScreenNo = 0;

        // Only 700 and 710 create a screen; any other number leaves the parent empty.
        switch (_buttonNo)
        {
            case 700:
                //Prefabから新規でオブジェクトを生成
                GameObject myObj700 = Instantiate(m_Screen700Prefab);
                myObj700.transform.SetParent(m_PanelWall7CanvasParent, false);
                myObj700.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;
            case 710:
                GameObject myObj710 = Instantiate(m_Screen710Prefab);
                myObj710.transform.SetParent(m_PanelWall7CanvasParent, false);
                myObj710.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;
        }
    }
}
