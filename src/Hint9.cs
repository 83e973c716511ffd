/*
 * Shows three hint pages with left, right and answer buttons, and turns on a saved hint flag once
 * the third page is shown. The third page is reached either by stepping right onto it or by Start
 * opening there when hintScreenNo matches. Both paths call SaveHintInfo. Presses follow the same
 * pattern of tap sound, punch animation, then the action in the completion callback under the
 * m_OnButton guard.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Hint9 : MonoBehaviour {

  int m_PageNo;
  public GameObject[] m_PageObj = new GameObject[3];

  bool m_OnButton;


  // Use this for initialization
  void Start () {
    for(int i = 0; i < m_PageObj.Length; i++){
      m_PageObj[i].SetActive(false);
    }

    // Opening directly on the last page counts as seeing it, so the flag is recorded here as well
    // as from the right button.
    if(ApplicationController.hintScreenNo == 461){
      m_PageNo = 2;
      SaveHintInfo();
    }else{
      m_PageNo = 0;
    }

    m_PageObj[m_PageNo].SetActive(true);
  }

  public void OnRightButton(){
    if(m_OnButton) return;

    m_OnButton = true;

    GameObject.FindWithTag( "AudioMixerController" ).SendMessage("PlaySystemButtonTapSound");
    m_PageObj[m_PageNo].transform.FindChild("RightButton/RightImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(
      () => {
        m_PageObj[m_PageNo].SetActive(false);
        m_PageNo++;
        m_PageObj[m_PageNo].SetActive(true);
        m_OnButton = false;

        // Index 2 is the last page, so arriving there by the right button records the same flag
        // that Start records.
        if(m_PageNo == 2){
          SaveHintInfo();
        }
      }
    );




  }

  public void OnLeftButton(){
    if(m_OnButton) return;

    m_OnButton = true;

    GameObject.FindWithTag( "AudioMixerController" ).SendMessage("PlaySystemButtonTapSound");
    m_PageObj[m_PageNo].transform.FindChild("LeftButton/LeftImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(
      () => {
        m_PageObj[m_PageNo].SetActive(false);
        m_PageNo--;
        m_PageObj[m_PageNo].SetActive(true);
        m_OnButton = false;
      }
    );

  }

  //ヒント情報を更新
  void SaveHintInfo(){
    // Only an OFF flag is changed and saved. Reaching the last page again therefore sends no
    // further save message.
    if(ApplicationController.hintInfo[Const.Hint.SHIKAKE1] == Const.HintInfo.OFF){
      ApplicationController.hintInfo[Const.Hint.SHIKAKE1] = Const.HintInfo.ON;
      //セーブ
      GameObject.FindWithTag("GameController").SendMessage("SaveHintInfo");
    }
  }

  public void OnAnserButton(){
    if(m_OnButton) return;

    m_OnButton = true;

    GameObject.FindWithTag( "AudioMixerController" ).SendMessage("PlaySystemButtonTapSound");
    m_PageObj[m_PageNo].transform.FindChild("AnswerButton/AnswerImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(
      () => {
        GameObject.FindWithTag( "UIController" ).SendMessage("DispWatchAdsAnswerBoard");

        m_OnButton = false;
      }
    );
  }

}
