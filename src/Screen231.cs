/*
 * Handles a three-dial combination lock. Start reads the dials from the first three characters of
 * the shared hakoPass, and OnDestroy writes the displayed digits back, so the dials survive
 * leaving the screen. Each button steps its digit 0 to 9 with wraparound and then calls CheckNo.
 * CheckNo unlocks only when the SOFA_YOKO_BOX hint is ON and the digits read 1, 8, 4. Once the
 * event is ON, the buttons are ignored.
 */
using UnityEngine;
using UnityEngine.UI;

// 231画面(暗証番号入力)を操作する
// クラス名変更禁止
public class Screen231 : MonoBehaviour
{
    public GameObject m_LockImageObj;

    public Text m_Button1Text;
    public Text m_Button2Text;
    public Text m_Button3Text;

    private int m_Button1No;
    private int m_Button2No;
    private int m_Button3No;

    /// <summary>
    /// hakoPass must hold at least three characters, each a single digit; a shorter string makes
    /// Substring throw, and a non-digit makes int.Parse throw.
    /// </summary>
    void Start()
    {
        //変換
        m_Button1No = int.Parse(ApplicationController.hakoPass.Substring(0 ,1));
        m_Button2No = int.Parse(ApplicationController.hakoPass.Substring(1 ,1));
        m_Button3No = int.Parse(ApplicationController.hakoPass.Substring(2 ,1));
        //反映
        m_Button1Text.text = m_Button1No.ToString();
        m_Button2Text.text = m_Button2No.ToString();
        m_Button3Text.text = m_Button3No.ToString();
    }

    void OnDestroy()
    {
        // The text fields are saved, not the int fields; the two always match because every change
        // updates both together.
        ApplicationController.hakoPass = m_Button1Text.text + m_Button2Text.text + m_Button3Text.text;
    }

    public void OnButton1()
    {
        if( ApplicationController.eventInfo[Const.Event.SOFA_YOKO_BOX] == Const.EventInfo.ON)
        {
            //箱が開いているからボタン無効
            return;
        }

        // Each button first checks the event, so an opened box keeps its digits frozen.
        m_Button1No = CountUpButtonNo(m_Button1No);
        //反映
        m_Button1Text.text = m_Button1No.ToString();
        CheckNo();
    }

    /// <summary>
    /// Wraps 9 back to 0: for example, 9 becomes 10, which is greater than 9, so 0 is returned.
    /// </summary>
    private int CountUpButtonNo(int _buttonNo)
    {
        _buttonNo++;
        if( _buttonNo > 9)
        {
            _buttonNo = 0;
        }
        return _buttonNo;
    }

    /// <summary>
    /// The tap sound plays before the hint check, so turning the dials always gives feedback even
    /// while solving is locked out.
    /// </summary>
    private void CheckNo()
    {
        //SEを鳴らす
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

        // Without the hint, the right combination is still not accepted; the player must set it
        // again after the hint turns ON.
        if ( ApplicationController.hintInfo[Const.Hint.SOFA_YOKO_BOX] == Const.HintInfo.OFF )
        {
            //ビンゴカードイベントが起こっていないからボタン無効
            return;
        }

        if( m_Button1No == 1 && m_Button2No == 8 && m_Button3No == 4 )
        {
            //カギが出現し、イベントを起こす
            m_LockImageObj.SendMessage("UnlockKey");
            // Once ON, the event disables all three buttons, and OnBackButton then leads to 240.
            ApplicationController.eventInfo[Const.Event.SOFA_YOKO_BOX] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");  //状態を保存
        }
    }

    public void OnButton2()
    {
        if (ApplicationController.eventInfo[Const.Event.SOFA_YOKO_BOX] == Const.EventInfo.ON)
        {
            //箱が開いているからボタン無効
            return;
        }

        m_Button2No = CountUpButtonNo(m_Button2No);
        //反映
        m_Button2Text.text = m_Button2No.ToString();
        CheckNo();
    }

    public void OnButton3()
    {
        if (ApplicationController.eventInfo[Const.Event.SOFA_YOKO_BOX] == Const.EventInfo.ON)
        {
            //箱が開いているからボタン無効
            return;
        }

        m_Button3No = CountUpButtonNo(m_Button3No);
        //反映
        m_Button3Text.text = m_Button3No.ToString();
        CheckNo();
    }

    public void OnBackButton()
    {
        if( ApplicationController.eventInfo[Const.Event.SOFA_YOKO_BOX] == Const.EventInfo.OFF)
        {
            //ロックされているなら230に戻る
            GameObject.FindWithTag("PanelWall4").SendMessage("OnScreenButton", 230);
        }
        else
        {
            //開いているなら240に飛ぶ
            GameObject.FindWithTag("PanelWall4").SendMessage("OnScreenButton", 240);
        }
    }
}
