/*
 * Opens the hint that matches how far the player has progressed. Start runs SetHintNo to pick an
 * index from the shared item, hint and event state in ApplicationController, stores that index in
 * ApplicationController.hintNo, and reports it as an analytics event. It then instantiates the
 * matching prefab under this board. Awake only resizes the background panel for the onAspect34
 * layout, and the close button destroys the board after its punch animation.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.Analytics;

public class HintBoard : MonoBehaviour {

  public GameObject m_BGObj;         //背景パネル

  /// <summary>
  /// Indexed by the value SetHintNo chooses, which runs from 0 through 25, so all 26 slots can be
  /// selected.
  /// </summary>
  public GameObject[] m_HintPrefab = new GameObject[26];   //ヒントプレハブ

  public GameObject m_CloseImageObj; //閉じるボタン

  int m_HintNo;               //現在開いているヒント

	// Use this for initialization
	void Awake () {
    if(ApplicationController.onAspect34){
      m_BGObj.transform.localPosition = new Vector3(0, 50, 0);
      m_BGObj.GetComponent<RectTransform>().sizeDelta = new Vector2(860, 1060);
    }
  }

  void Start(){
    //ヒントNoの判定
    m_HintNo = 0;
    SetHintNo();
    ApplicationController.hintNo = m_HintNo;

    string EVENT_NAME = "Hint";
    var param = new Dictionary<string, object>();
    param.Add("HintNo", m_HintNo);
    Analytics.CustomEvent(EVENT_NAME, param);

    //ヒントの表示
    GameObject hintObj = Instantiate(m_HintPrefab[m_HintNo]);
    // Passing false keeps the prefab's local layout rather than its world position. The next line
    // then places the hint 50 units up.
    hintObj.transform.SetParent(this.gameObject.transform, false);
    hintObj.transform.localPosition = new Vector3(0, 50, 0);


  }

  //現在開いているヒントを判定
  void SetHintNo(){
    // The checks run in progression order and the first unmet condition wins. For example, with
    // PIC_PARTS anything but NO_ITEM and TILE_PLUS still NO_ITEM, the second check sets 2 and
    // returns, whatever later entries hold. The indices do not follow check order, since 22 sits
    // between 4 and 5.
    if(ApplicationController.itemInfo[Const.Item.PIC_PARTS] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 1;
      return;
    }
    if(ApplicationController.itemInfo[Const.Item.TILE_PLUS] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 2;
      return;
    }
    if(ApplicationController.itemInfo[Const.Item.TILE_BATSU] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 3;
      return;
    }
    if(ApplicationController.itemInfo[Const.Item.TILE_MARU] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 4;
      return;
    }

    if(ApplicationController.hintInfo[Const.Hint.DOBUTU] == Const.HintInfo.OFF){
      m_HintNo = 22;
      return;
    }

    if(ApplicationController.itemInfo[Const.Item.KEY1] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 5;
      return;
    }
    if(ApplicationController.itemInfo[Const.Item.BINGO_CARD] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 6;
      return;
    }
    if(ApplicationController.itemInfo[Const.Item.GLASS_BALL1] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 7;
      return;
    }
    // This check is reached only when KEY1 is not NO_ITEM. Hint 8 therefore covers KEY1 in any
    // state other than NO_ITEM and DELETE_ITEM. KEY2 (12, 13) and LAST_KEY (19, 20) repeat the
    // same pairing.
    if(ApplicationController.itemInfo[Const.Item.KEY1] != Const.ItemInfo.DELETE_ITEM){
      m_HintNo = 8;
      return;
    }
    if(ApplicationController.itemInfo[Const.Item.GLASS_BALL2] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 9;
      return;
    }
    if(ApplicationController.hintInfo[Const.Hint.KODANA_HIKIDASHI] == Const.HintInfo.OFF){
      m_HintNo = 23;
      return;
    }
    if(ApplicationController.itemInfo[Const.Item.TELESCOPE] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 10;
      return;
    }

    if(ApplicationController.hintInfo[Const.Hint.SEIZABAN] == Const.HintInfo.OFF){
      m_HintNo = 24;
      return;
    }

    if(ApplicationController.itemInfo[Const.Item.COIN] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 11;
      return;
    }
    if(ApplicationController.itemInfo[Const.Item.KEY2] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 12;
      return;
    }

    if(ApplicationController.itemInfo[Const.Item.KEY2] != Const.ItemInfo.DELETE_ITEM){
      m_HintNo = 13;
      return;
    }

    if(ApplicationController.hintInfo[Const.Hint.SHIKAKE2] == Const.HintInfo.OFF){
      m_HintNo = 14;
      return;
    }
    if(ApplicationController.itemInfo[Const.Item.HASAMI] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 15;
      return;
    }

    if(ApplicationController.eventInfo[Const.Event.PRESENT] == Const.EventInfo.OFF){
      m_HintNo = 16;
      return;
    }
    if(ApplicationController.eventInfo[Const.Event.CURTAIN] == Const.EventInfo.OFF){
      m_HintNo = 17;
      return;
    }

    if(ApplicationController.hintInfo[Const.Hint.SHIKAKE3BOOK] == Const.HintInfo.OFF){
      m_HintNo = 18;
      return;
    }

    if(ApplicationController.itemInfo[Const.Item.LAST_KEY] == Const.ItemInfo.NO_ITEM){
      m_HintNo = 19;
      return;
    }

    if(ApplicationController.itemInfo[Const.Item.LAST_KEY] != Const.ItemInfo.DELETE_ITEM){
      m_HintNo = 20;
      return;
    }

    if(ApplicationController.hintInfo[Const.Hint.SHIKAKE4] == Const.HintInfo.OFF){
      m_HintNo = 25;
      return;
    }

    if(ApplicationController.eventInfo[Const.Event.SHIKAKE4] == Const.EventInfo.OFF){
      m_HintNo = 21;
      return;
    }
  }

  public void OnCloseButton(){
    GameObject.FindWithTag( "AudioMixerController" ).SendMessage("PlaySystemButtonTapSound");
    m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0.0f).OnComplete(
      () => {
        // Destroying the board also removes the hint instantiated under it, because that hint was
        // parented to this object.
        Destroy(this.gameObject);
      }
    );
  }

}
