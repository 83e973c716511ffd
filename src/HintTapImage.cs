using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Blinks a tap image, swapping sprites every 0.7 seconds.
/// </summary>
public class HintTapImage : MonoBehaviour {

  public Image m_TapImage;     //タップ画像

  public Sprite m_TapSprite;    //ノーマル
  public Sprite m_TapOffSprite;  //光る

  private float m_Timer;

  private bool m_OnTap;

	// Use this for initialization
	void OnEnable () {
    m_Timer = 0.0f;
	  // Each enable restarts the blink from the off sprite.
	  m_TapImage.sprite = m_TapOffSprite;
    m_OnTap = false;
	}

	// Update is called once per frame
	void Update () {
    m_Timer += Time.deltaTime;

    // After a swap the timer goes to 0, so any time past 0.7 s is dropped rather than carried
    // over.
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
