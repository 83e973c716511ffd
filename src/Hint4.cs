/*
 * Shows one of two hint pages at a time and moves between them with left and right buttons. Each
 * press plays the tap sound and punches the pressed button's image. The page swap happens only
 * when that animation completes, and m_OnButton blocks further presses until then.
 */
using UnityEngine;
using DG.Tweening;

public class Hint4 : MonoBehaviour {

  int m_PageNo;
  public GameObject[] m_PageObj = new GameObject[2];

  bool m_OnButton;

  // Use this for initialization
  void Start () {
    for(int i = 0; i < m_PageObj.Length; i++){
      m_PageObj[i].SetActive(false);
    }

    m_PageNo = 0;
    m_PageObj[m_PageNo].SetActive(true);
  }

  public void OnRightButton(){
    // A tap that arrives while a punch animation is still running is dropped. The completion
    // callback clears the flag again.
    if(m_OnButton) return;

    m_OnButton = true;

    GameObject.FindWithTag( "AudioMixerController" ).SendMessage("PlaySystemButtonTapSound");
    m_PageObj[m_PageNo].transform.FindChild("RightButton/RightImageObj").transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(
      () => {
        // The page shown is the one under the button that was pressed, because the callback reads
        // m_PageNo before changing it.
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
