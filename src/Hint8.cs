/*
 * Shows one of two hint pages with left and right buttons, starting on a page chosen from
 * ApplicationController.hintScreenNo. Each press plays the tap sound, punches the button image and
 * swaps the page in the completion callback. m_OnButton ignores presses until that callback has
 * run.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class Hint8 : MonoBehaviour {

  int m_PageNo;
  public GameObject[] m_PageObj = new GameObject[2];

  bool m_OnButton;


  // Use this for initialization
  void Start () {
    for(int i = 0; i < m_PageObj.Length; i++){
      m_PageObj[i].SetActive(false);
    }

    // Only this hintScreenNo value opens the view on the second page (index 1). Any other value
    // starts on the first page.
    if(ApplicationController.hintScreenNo == 441){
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
        // The current page is hidden before the index moves, so exactly one page stays active.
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

}
