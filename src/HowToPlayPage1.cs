using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//ページ1用
public class HowToPlayPage1 : HowToPlayPage {

  public Image m_TapImage;     //タップ画像

  public Sprite m_TapSprite;    //ノーマル
  public Sprite m_TapOffSprite;  //光る

  private float m_Timer;

  private bool m_OnTap;

  // Use this for initialization
  protected override void OnEnable () {
    // Runs the base call first so the language layout is set before the blink starts.
    base.OnEnable();
    m_Timer = 0.0f;
    m_TapImage.sprite = m_TapOffSprite;
    m_OnTap = false;
  }

  // Update is called once per frame
  void Update () {
    m_Timer += Time.deltaTime;

    // Reaching 0.7 s swaps the sprite and restarts the timer from zero.
    if(m_Timer >= 0.7f){
      //出現
      if(m_OnTap){
        m_TapImage.sprite = m_TapOffSprite;
      //消える
      }else{
        m_TapImage.sprite = m_TapSprite;
      }

      //フラグ反転
      m_OnTap = !m_OnTap;
      //タイマー初期化
      m_Timer = 0.0f;
    }
  }
}
