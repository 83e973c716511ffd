/*
 * Loops a tap demonstration in which a tap image moves onto a door, marks it selected, presses it
 * open, holds, then resets and plays again. Awake builds the sequence paused. OnEnable resets the
 * objects and restarts the sequence, and the final step restarts it by itself.
 */
using UnityEngine;
using DG.Tweening;

//ページ2用
public class HowToPlayPage2 : HowToPlayPage {

  public GameObject m_TapImageObj;  //タップ画像

  public GameObject m_SelectImageObj; //選択中
  public GameObject m_DoorObj;     //ドア
  public GameObject m_OpenDoorObj;   //開いた状態

  private Sequence sequence;


  void Awake(){
    sequence = DOTween.Sequence();

    //ドアを選択しているところへ移動
    //選択中
    sequence.Append(
      m_TapImageObj.transform.DOLocalMove(new Vector3(-16, -275, 0), 1.5f).SetDelay(1.0f).OnComplete(() => m_SelectImageObj.SetActive(true))
    );

    //ドアを押す
    sequence.Append(
      m_TapImageObj.transform.DOLocalMove(new Vector3(0, -70, 0), 1.5f).OnComplete(() =>
        {
          m_DoorObj.SetActive(false);
          m_OpenDoorObj.SetActive(true);
        }
      )
    );

    //移動し終わったタイミングで位置情報を初期化して、またアニメーション再生
    sequence.Append(
      m_TapImageObj.transform.DOLocalMove(new Vector3(0, -70, 0), 2).OnComplete(() =>
        {
          AnimationInitProc();

          sequence.Restart();
        }
      )
    );

    //最初は実行させない
    sequence.Pause();
  }

	// Use this for initialization
 protected override void OnEnable () {
    base.OnEnable();
    // Awake runs before OnEnable, so the sequence already exists here. Resetting first makes each
    // enable start from the closed door.
    AnimationInitProc();
    sequence.Restart();
  }

  // The sequence restarts itself forever, so it is killed with the page.
  void OnDestroy(){
    sequence.Kill();
  }


  //アニメーションを再生前の状態に初期化する
  void AnimationInitProc(){
    m_TapImageObj.transform.localPosition = new Vector3(0, -70, 0);
    m_SelectImageObj.SetActive(false);
    m_DoorObj.SetActive(true);
    m_OpenDoorObj.SetActive(false);
  }
}
