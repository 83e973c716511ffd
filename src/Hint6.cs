/*
 * Shows one of two hint pages and steps between them with left and right buttons. Each press plays
 * the tap sound and punches that button's image, and the visible page changes only in the
 * animation's completion callback. While the animation plays, m_OnButton makes the other button
 * and repeat taps do nothing.
 */
using UnityEngine;
using DG.Tweening;

public class Hint6 : MonoBehaviour {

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
    // Repeat taps are ignored until the running punch animation has finished and reset the flag.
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
}
