/*
 * Switches the screen shown on this panel wall. Each OnScreenButton call destroys every child
 * under m_PanelWall5CanvasParent and resets the shared hintScreenNo to 0. It then instantiates the
 * prefab for the requested number (500, 510 or 520) and centres it under that parent. Opening 520
 * also turns on the SEIZABAN hint once. GameStartInitProc starts the wall on 500.
 */
using UnityEngine;

// 東エリアのパネルウォールを操作する
// クラス名変更禁止
public class PanelWall5 : MonoBehaviour
{
    public RectTransform m_PanelWall5CanvasParent;
    public GameObject m_Screen500Prefab;   // 1枚目
    public GameObject m_Screen510Prefab;   // 水色の壁紙
    public GameObject m_Screen520Prefab;    // 青の壁紙

    private void GameStartInitProc()
    {
        OnScreenButton(500);
    }

    private void OnScreenButton(int _buttonNo)
    {
        //配下のRectTransform下のすべてのゲームオブジェクトを削除
        foreach (Transform child in m_PanelWall5CanvasParent.transform)
        {
            // Destroy takes effect at the end of the frame, so destroying inside the loop does not
            // disturb the iteration over the children.
            GameObject.Destroy(child.gameObject);
        }
        //非表示をリセット
        ApplicationController.hintScreenNo = 0;

        // A number with no matching case leaves the parent empty, because the old screen has
        // already been cleared.
        switch (_buttonNo)
        {
            case 500:
                //Prefabから新規でオブジェクトを生成
                GameObject myObj500 = Instantiate(m_Screen500Prefab);
                // Passing false keeps the prefab's local layout relative to the canvas parent, and
                // the next line then centres it.
                myObj500.transform.SetParent(m_PanelWall5CanvasParent, false);
                myObj500.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;
            case 510:
                GameObject myObj510 = Instantiate(m_Screen510Prefab);
                myObj510.transform.SetParent(m_PanelWall5CanvasParent, false);
                myObj510.transform.localPosition = new Vector3(0f, 0f, 0f);
                break;
            case 520:
                GameObject myObj520 = Instantiate(m_Screen520Prefab);
                myObj520.transform.SetParent(m_PanelWall5CanvasParent, false);
                myObj520.transform.localPosition = new Vector3(0f, 0f, 0f);
                //ヒントを灯す
                if (ApplicationController.hintInfo[Const.Hint.SEIZABAN] == Const.HintInfo.OFF)
                {
                    // Because of the OFF check, the hint is set and saved only on the first visit,
                    // and later visits write nothing.
                    ApplicationController.hintInfo[Const.Hint.SEIZABAN] = Const.HintInfo.ON;
                    GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");  //状態を保存
                }
                break;
        }
    }
}
