/*
 * Shows one of two hint pages with left, right and answer buttons. Start opens the page chosen by
 * ApplicationController.hintScreenNo. Each press plays the tap sound and punches its button image,
 * then acts in the completion callback: it either swaps the active page or asks the UI controller
 * for the answer board. m_OnButton rejects presses while an animation is pending.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Hint7 : MonoBehaviour {

  int m_PageNo;
  public GameObject[] m_PageObj = new GameObject[2];

  bool m_OnButton;


  // Use this for initialization
  void Start () {
    for(int i = 0; i < m_PageObj.Length; i++){
      m_PageObj[i].SetActive(false);
    }

    // The second page (index 1) is shown first only when hintScreenNo matches this exact value.
    // Every other value starts on index 0.
    if(ApplicationController.hintScreenNo == 231){
      m_PageNo = 1;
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

  public void OnAnserButton(){
    if(m_OnButton) return;

    m_OnButton = true;

    GameObject.FindWithTag( "AudioMixerController" ).SendMessage("PlaySystemButtonTapSound");
    m_PageObj[m_PageNo].transform.FindChild("AnswerButton/AnswerImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(
      () => {
        // The flag is cleared after sending the message, so the arrow buttons work again once the
        // answer board has been requested.
        GameObject.FindWithTag( "UIController" ).SendMessage("DispWatchAdsAnswerBoard");

        m_OnButton = false;
      }
    );
  }

}
