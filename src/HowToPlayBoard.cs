/*
 * Pages through a five-page how-to-play board with left and right buttons that wrap around, and
 * closes it with a close button. Start fills m_PageObjTable from the five page fields in Page
 * order. Each press plays the tap sound and punches its button image, then swaps the active page
 * or destroys the board once that animation completes. m_OnButton blocks presses while an
 * animation runs.
 */
using UnityEngine;
using DG.Tweening;

public class HowToPlayBoard : MonoBehaviour {

  public GameObject m_Page1Obj;       //1ページ目
  public GameObject m_Page2Obj;       //2ページ目
  public GameObject m_Page3Obj;       //3ページ目
  public GameObject m_Page4Obj;       //4ページ目
  public GameObject m_Page5Obj;       //5ページ目

  public GameObject m_LeftButtonImageObj; //戻るボタンの画像
  public GameObject m_RightButtonImageObj; //次へボタンの画像

  public GameObject m_CloseImageObj;     //閉じるボタンの画像

  public GameObject m_BGObj;         //背景パネル

  int m_PageNo;             //現在見ているページ

  bool m_OnButton;

  /// <summary>
  /// Sized by Page.MAX and indexed by Page values cast to int. The wrap checks below keep m_PageNo
  /// between PAGE1 and PAGE5.
  /// </summary>
  GameObject[] m_PageObjTable = new GameObject[(int)Page.MAX];

  // Use this for initialization
  void Awake () {
    if(ApplicationController.onAspect34){
      m_BGObj.transform.localPosition = new Vector3(0, 50, 0);
      m_BGObj.GetComponent<RectTransform>().sizeDelta = new Vector2(860, 1060);
    }
  }

  void Start(){
    m_PageNo = (int)Page.PAGE1;

    m_PageObjTable[(int)Page.PAGE1] = m_Page1Obj;
    m_PageObjTable[(int)Page.PAGE2] = m_Page2Obj;
    m_PageObjTable[(int)Page.PAGE3] = m_Page3Obj;
    m_PageObjTable[(int)Page.PAGE4] = m_Page4Obj;
    m_PageObjTable[(int)Page.PAGE5] = m_Page5Obj;
  }

  public void OnLeftButton(){
    if(m_OnButton){
      return;
    }

    GameObject.FindWithTag( "AudioMixerController" ).SendMessage("PlaySystemButtonTapSound");
    m_OnButton = true;
    m_LeftButtonImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(
      () => {
        m_PageObjTable[m_PageNo].SetActive(false);
        m_PageNo--;
        // Wraps backward, so pressing left on PAGE1 shows PAGE5.
        if(m_PageNo < (int)Page.PAGE1){
          m_PageNo = (int)Page.PAGE5;
        }
        m_PageObjTable[m_PageNo].SetActive(true);

        m_OnButton = false;
      }
    );


  }

  public void OnRightButton(){
    if(m_OnButton){
      return;
    }

    GameObject.FindWithTag( "AudioMixerController" ).SendMessage("PlaySystemButtonTapSound");
    m_OnButton = true;
    m_RightButtonImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(
      () => {
        m_PageObjTable[m_PageNo].SetActive(false);
        m_PageNo++;
        // Wraps forward, so pressing right on PAGE5 returns to PAGE1.
        if(m_PageNo > (int)Page.PAGE5){
          m_PageNo = (int)Page.PAGE1;
        }
        m_PageObjTable[m_PageNo].SetActive(true);

        m_OnButton = false;
      }
    );

  }

  public void OnCloseButton(){
    if(m_OnButton){
      return;
    }

    GameObject.FindWithTag( "AudioMixerController" ).SendMessage("PlaySystemButtonTapSound");
    m_OnButton = true;
    m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(
      () => {
        // m_OnButton stays set from this point, so no other button can act while the board is
        // being destroyed.
        Destroy(this.gameObject);
      }
    );
  }
}
