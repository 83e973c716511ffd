/*
 * Shows one of three hint pages, moving between them with left and right buttons and offering an
 * answer button on the current page. Start picks the opening page from
 * ApplicationController.hintScreenNo. Every press plays the tap sound and punches its own button
 * image. The page swap or answer request then runs in the completion callback, and m_OnButton
 * rejects presses until that callback has run.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Hint5 : MonoBehaviour {

  int m_PageNo;
  public GameObject[] m_PageObj = new GameObject[3];

  bool m_OnButton;


  // Use this for initialization
  void Start () {
    for(int i = 0; i < m_PageObj.Length; i++){
      m_PageObj[i].SetActive(false);
    }

    // When hintScreenNo equals this value, the view opens on the second page (index 1). Any other
    // value opens on the first page.
    if(ApplicationController.hintScreenNo == 480){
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

    // The answer press uses the same guard and the same punch as the arrow buttons.
    GameObject.FindWithTag( "AudioMixerController" ).SendMessage("PlaySystemButtonTapSound");
    m_PageObj[m_PageNo].transform.FindChild("AnswerButton/AnswerImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(
      () => {
        // The answer board is requested by a message to the object tagged UIController. This view
        // keeps its current page.
        GameObject.FindWithTag( "UIController" ).SendMessage("DispWatchAdsAnswerBoard");

        m_OnButton = false;
      }
    );
  }

}
